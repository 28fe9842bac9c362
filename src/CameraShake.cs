/*
 * Shakes a camera at random for a set time after a delay, at full strength until a fade over the
 * last quarter, then puts it at a fixed position.
 */
using UnityEngine;
using System.Collections;
public class CameraShake : MonoBehaviour {
	public void CameraShakeMethod (float duration, float magnitude, Camera camera, float wait) {
		StartCoroutine(Shake(duration, magnitude *1.2f,camera, wait));			
	}

	
	IEnumerator Shake (float duration, float magnitude, Camera camera, float wait) {		
		
		float elapsed = 0.0f;
		Vector3 originalCamPos = new Vector3 (0f, 15f, 0.12f);
		
		yield return new WaitForSeconds (wait);
		
		while(elapsed < duration) {
			
			elapsed += Time.deltaTime;
			
			float percentComplete = elapsed / duration;			
			// Stays at 1 until 75% of the time has passed, then falls to 0; at 87.5% it is 0.5.
			float damper = 1f - Mathf.Clamp(4.0f * percentComplete - 3.0f, 0f, 1f);
			
			// map value to [-1, 1]
			float x = Random.value * 2.0f - 1.0f;
			float y = Random.value * 2.0f - 1.0f;
			x *= magnitude * damper;
			y *= magnitude * damper;

			camera.transform.position = new Vector3(originalCamPos.x + x , originalCamPos.y + y , originalCamPos.z);
			
			yield return null;
		}
		// Sets the fixed position (0, 15, 0.12), not the camera's earlier position.
		camera.transform.position = originalCamPos;
	}
}
