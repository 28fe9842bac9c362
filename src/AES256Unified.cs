using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// AES-256 (CBC, PKCS7) for the purchase records kept in PlayerPrefs. The key is the 32-character
/// string from MainManager.GID_Converter; its UTF-8 bytes are the 256-bit key (cut or padded with
/// zeros to 32 bytes). Each Encrypt draws a random IV and writes it before the cipher text, and
/// the whole is given as base64.
/// </summary>
public static class AES256Unified
{
	public static string Encrypt(string plainText, string key)
	{
		using (Aes aes = Aes.Create())
		{
			aes.Key = GetKeyBytes(key);
			aes.GenerateIV();
			byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
			byte[] cipherBytes;
			using (ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				cipherBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
			}
			byte[] result = new byte[aes.IV.Length + cipherBytes.Length];
			Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
			Buffer.BlockCopy(cipherBytes, 0, result, aes.IV.Length, cipherBytes.Length);
			return Convert.ToBase64String(result);
		}
	}

	/// <summary>
	/// Gives "" for data that is not a record of Encrypt or was written with another key, so the
	/// callers' comparison with a product name fails instead of throwing.
	/// </summary>
	public static string Decrypt(string cipherText, string key)
	{
		try
		{
			byte[] data = Convert.FromBase64String(cipherText);
			// An IV and at least one block.
			if (data.Length < 32)
			{
				return "";
			}
			using (Aes aes = Aes.Create())
			{
				aes.Key = GetKeyBytes(key);
				byte[] iv = new byte[16];
				Buffer.BlockCopy(data, 0, iv, 0, iv.Length);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					byte[] plainBytes = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
					return Encoding.UTF8.GetString(plainBytes);
				}
			}
		}
		catch (Exception)
		{
			return "";
		}
	}

	static byte[] GetKeyBytes(string key)
	{
		byte[] keyBytes = new byte[32];
		byte[] givenBytes = Encoding.UTF8.GetBytes(key);
		Buffer.BlockCopy(givenBytes, 0, keyBytes, 0, Math.Min(givenBytes.Length, keyBytes.Length));
		return keyBytes;
	}
}
