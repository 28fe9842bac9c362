// Stand-in for the Unity engine's services that the scripts call: Time (a fixed step a frame),
// Random (seedable), Debug (prints to standard output), Application (persistentDataPath from
// PERSISTENT_DATA_PATH, systemLanguage from SYSTEM_LANGUAGE, level loading), PlayerPrefs (a real
// file in persistentDataPath), Resources (blank assets), Input (what the start feeds it for one
// frame), Physics.Raycast (the collider the start taps), and WWW (a real HTTP request).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// These static services keep their state for the whole process. Time moves only through
	/// Advance and Reset, Input holds what was fed until its Clear runs, and PlayerPrefs caches the
	/// file it read until the data path changes or Reload is called.
	/// </summary>
	public static class Time
	{
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static float timeSinceLevelLoad { get { return time; } }
		public static float timeScale = 1f;
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
		public static float unscaledDeltaTime { get { return Engine.FrameTime; } }
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get; private set; }
		internal static void Advance () { frameCount++; time += deltaTime; unscaledTime += Engine.FrameTime; }
		internal static void Reset () { time = 0; unscaledTime = 0; frameCount = 0; timeScale = 1f; }
	}

	public static class Random
	{
		/// <summary>
		/// Without RANDOM_SEED every run starts from seed 1 and repeats the same sequence, unlike
		/// Unity, which seeds differently at each start.
		/// </summary>
		static System.Random rng = new System.Random (Environment.GetEnvironmentVariable ("RANDOM_SEED") is string s ? int.Parse (s) : 1);
		public static void InitState (int seed) { rng = new System.Random (seed); }
		public static float value { get { return (float)rng.NextDouble (); } }
		public static int Range (int min, int max) { return max <= min ? min : rng.Next (min, max); }
		public static float Range (float min, float max) { return min + (float)rng.NextDouble () * (max - min); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogWarning (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
		public static void LogException (Exception e) { Engine.LogException (e); }
		public static void Break () { }
	}

	public enum SystemLanguage { English, Korean, Unknown }
	public enum RuntimePlatform { Android, IPhonePlayer, WindowsEditor, LinuxPlayer }

	public static class Application
	{
		public static string persistentDataPath {
			get {
				string p = Environment.GetEnvironmentVariable ("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty (p)) p = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".game-data");
				Directory.CreateDirectory (p);
				return p;
			}
		}
		public static SystemLanguage systemLanguage {
			get { return string.Equals (Environment.GetEnvironmentVariable ("SYSTEM_LANGUAGE"), "Korean", StringComparison.OrdinalIgnoreCase) ? SystemLanguage.Korean : SystemLanguage.English; }
		}
		public static bool runInBackground;
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string loadedLevelName { get { return Engine.LoadedScene; } }
		public static void LoadLevel (string name) { Engine.LoadSceneLater (name); }
		public static AsyncOperation LoadLevelAsync (string name) { return Engine.LoadSceneLater (name); }
		/// <summary>
		/// Writes no file, unlike Unity, which saves a PNG.
		/// </summary>
		public static void CaptureScreenshot (string path) { }
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
		public static void Quit () { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;
		static string FilePath { get { return Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Values {
			get {
				string path = FilePath;
				if (values == null || loadedFrom != path) {
					values = new Dictionary<string, string> ();
					loadedFrom = path;
					if (File.Exists (path))
						foreach (string line in File.ReadAllLines (path)) {
							int tab = line.IndexOf ('\t');
							if (tab > 0) values [Unescape (line.Substring (0, tab))] = Unescape (line.Substring (tab + 1));
						}
				}
				return values;
			}
		}
		static string Escape (string s) { return s.Replace ("\\", "\\\\").Replace ("\t", "\\t").Replace ("\n", "\\n").Replace ("\r", "\\r"); }
		static string Unescape (string s)
		{
			StringBuilder b = new StringBuilder ();
			for (int i = 0; i < s.Length; i++) {
				if (s [i] == '\\' && i + 1 < s.Length) {
					char c = s [++i];
					b.Append (c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				} else b.Append (s [i]);
			}
			return b.ToString ();
		}

		public static bool HasKey (string key) { return Values.ContainsKey (key); }
		public static string GetString (string key) { return GetString (key, ""); }
		public static string GetString (string key, string defaultValue) { string v; return Values.TryGetValue (key, out v) ? v : defaultValue; }
		/// <summary>
		/// Each change is written to the file at once, while Unity writes on Save or when the
		/// application quits.
		/// </summary>
		public static void SetString (string key, string value) { Values [key] = value ?? ""; Save (); }
		public static int GetInt (string key, int defaultValue = 0) { int v; return int.TryParse (GetString (key, null), out v) ? v : defaultValue; }
		public static void SetInt (string key, int value) { SetString (key, value.ToString ()); }
		public static float GetFloat (string key, float defaultValue = 0f) { float v; return float.TryParse (GetString (key, null), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue; }
		public static void SetFloat (string key, float value) { SetString (key, value.ToString (System.Globalization.CultureInfo.InvariantCulture)); }
		public static void DeleteKey (string key) { Values.Remove (key); Save (); }
		public static void DeleteAll () { Values.Clear (); Save (); }
		public static void Save ()
		{
			File.WriteAllLines (FilePath, Values.Select (p => Escape (p.Key) + "\t" + Escape (p.Value)));
		}
		/// <summary>Forgets what was read, so the next call reads the file again (a new run).</summary>
		public static void Reload () { values = null; }
	}

	public static class Resources
	{
		public static Object Load (string path) { return Load (path, typeof (Object)); }
		public static Object Load (string path, Type type)
		{
			string name = path.Substring (path.LastIndexOf ('/') + 1);
			// Untyped, the asset is of the kind its folder holds.
			if (type == typeof (Object))
				type = path.StartsWith ("Audio") || path.StartsWith ("SFX") ? typeof (AudioClip)
					: path.Contains ("/Materials/") ? typeof (Material)
					: path.StartsWith ("Animation") ? typeof (AnimationClip) : typeof (GameObject);
			// Gives a blank asset even for a path where Unity would give null.
			return Engine.BlankAsset (type, name);
		}
		public static T Load<T> (string path) where T : Object { return (T)Load (path, typeof (T)); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}

	public enum KeyCode { None, Escape, E, F1, RightShift, Return, Space, Mouse0 }

	public static class Input
	{
		static readonly List<Touch> touches = new List<Touch> ();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		static bool mouseDown;
		public static Vector3 mousePosition;

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches [index]; }
		public static Touch[] GetTouches () { return touches.ToArray (); }
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }
		/// <summary>
		/// Reads the same set as GetKeyDown, unlike Unity, where GetKey stays true on every frame
		/// while the key is held.
		/// </summary>
		public static bool GetKey (KeyCode key) { return keysDown.Contains (key); }
		public static bool anyKeyDown { get { return keysDown.Count > 0 || mouseDown; } }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButton (int button) { return button == 0 && mouseDown; }
		public static float GetAxis (string axis) { return 0f; }

		/// <summary>The start's input for the next frame.</summary>
		public static void AddTouch (Touch t) { touches.Add (t); }
		public static void PressKey (KeyCode key) { keysDown.Add (key); }
		internal static void Clear () { touches.Clear (); keysDown.Clear (); mouseDown = false; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		/// <summary>The collider under the finger for this frame: the start's tap sets it.</summary>
		public static Collider forcedHit;
		/// <summary>
		/// origin and direction are not used to find a hit; only forcedHit decides it.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit ();
			if (forcedHit == null) return false;
			hit.collider = forcedHit;
			hit.point = forcedHit.transform.position;
			hit.distance = Vector3.Distance (origin, hit.point);
			return true;
		}
		public static bool Raycast (Ray ray, out RaycastHit hit) { return Raycast (ray.origin, ray.direction, out hit); }
	}

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>> ();
		public void AddField (string name, string value) { fields.Add (new KeyValuePair<string, string> (name, value)); }
		public void AddField (string name, int value) { AddField (name, value.ToString ()); }
	}

	public sealed class WWW : IDisposable
	{
		public string url { get; private set; }
		public string text { get; private set; }
		public byte[] bytes { get; private set; }
		public string error { get; private set; }
		public bool isDone { get; private set; }
		public float progress { get { return isDone ? 1f : 0f; } }

		public WWW (string url) : this (url, (WWWForm)null) { }
		// A real request: the game's own servers are not here, so it ends in an error.
		public WWW (string url, WWWForm form)
		{
			this.url = url;
			// Blocks until the response arrives or the 10-second timeout passes, so isDone is
			// already true when the constructor returns, unlike Unity, where WWW runs in the
			// background.
			try {
				using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) }) {
					HttpResponseMessage r = form == null ? client.GetAsync (url).Result
						: client.PostAsync (url, new FormUrlEncodedContent (form.fields)).Result;
					bytes = r.Content.ReadAsByteArrayAsync ().Result;
					text = Encoding.UTF8.GetString (bytes);
					if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
			} catch (Exception e) {
				error = (e.InnerException ?? e).Message;
				text = "";
				bytes = new byte[0];
			}
			isDone = true;
		}
		public void Dispose () { }
	}
}

namespace UnityEngine
{
	public class UnityException : Exception
	{
		public UnityException (string message) : base (message) { }
	}
}
