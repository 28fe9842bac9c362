/*
 * Replays an explosion on each re-enable: the first enable only caches the child particle systems
 * and the first child as the shockwave, later enables restart both, and AutoFalse hides the
 * shockwave and then deactivates the object.
 */
using UnityEngine;
using System.Collections;

public class ExplosionTest : MonoBehaviour {

	ParticleSystem[] partis;
	GameObject OBJshockwave;
	bool first = true;

	void OnEnable () 
	{	
		// No effect plays on the first enable; it only caches.
		if (first) {
			first = false ;
			partis = gameObject.GetComponentsInChildren<ParticleSystem>();
			OBJshockwave = gameObject.transform.GetChild(0).gameObject;
		} else {
			
			foreach(ParticleSystem p in partis)
			{
				p.Play();       
			}
			OBJshockwave.SetActive (true);
			TweenAlpha tween1 = TweenAlpha.Begin(OBJshockwave , 0f , 1f); 
			OBJshockwave.animation.Play("Shockwave");
			TweenAlpha tween = TweenAlpha.Begin(OBJshockwave , 0.4f , 0f); 
			StartCoroutine (AutoFalse ());
		}
	}

	void Start () {

	
	}

	IEnumerator AutoFalse()
	{
		// The shockwave goes off at 0.4 s and the whole object at 1 s, ready for the next
		// OnEnable.
		yield return new WaitForSeconds(0.4f);

		OBJshockwave.SetActive (false);
		
		yield return new WaitForSeconds(0.6f);
		gameObject.SetActive (false);
	}


}
