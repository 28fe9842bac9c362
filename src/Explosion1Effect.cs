/*
 * Plays an explosion each time the object is re-enabled. The first enable only caches parts and
 * adds Admin.OBJzero to the shockwave's look-at list. Each later enable replays the child
 * particles and fades the shockwave. AutoFalse hides the shockwave after 0.4 s, then 1.6 s later
 * records myN in Admin.listExplosion1False and deactivates the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Explosion1Effect : MonoBehaviour
{
	private ParticleSystem[] partis;
	private LookAtConstraint laShockwave;
	private GameObject OBJshockwave;
	private Administrator Admin;

	public int myN;
	private bool first = true;

	private void OnEnable()
	{
		if (first)
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
			partis = this.gameObject.GetComponentsInChildren<ParticleSystem>();

			OBJshockwave = this.gameObject.transform.GetChild(0).gameObject;
			laShockwave = OBJshockwave.GetComponent<LookAtConstraint>();
			// This runs only on the first enable, so each instance adds the node once.
			laShockwave.lookAtNodeList.Add(Admin.OBJzero.transform);
		}
		else
		{
			foreach (ParticleSystem p in partis)
			{
				p.Play();
			}

			OBJshockwave.SetActive(true);

			TweenAlpha ta = TweenAlpha.Begin(OBJshockwave, 0.0f, 1.0f);
			
			OBJshockwave.animation.Play("Shockwave");
			
			TweenAlpha afterTA = TweenAlpha.Begin(OBJshockwave, 0.4f, 0.0f);
			
			StartCoroutine(AutoFalse());
		}
	}
	
	void Start () {
		
	}
	
	private IEnumerator AutoFalse()
	{
		yield return new WaitForSeconds(0.4f);
		OBJshockwave.SetActive(false);

		yield return new WaitForSeconds(1.6f);

		Admin.listExplosion1False.Add(myN);
		this.gameObject.SetActive(false);
	}
}
