/*
 * Plays a one-shot big explosion each time the object is re-enabled, then switches itself off. The
 * first enable only caches parts and sets up the shockwave's LookAtConstraint toward
 * Admin.OBJzero. Each later enable replays every child particle system, updates the constraint
 * once, and fades the shockwave. AutoFalse hides the shockwave after 2 s and the whole object 5 s
 * after that.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BigBangEffect : MonoBehaviour
{
	private ParticleSystem[] partis;
	private LookAtConstraint laShockwave;
	private GameObject OBJshockwave;
	private Administrator Admin;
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

			laShockwave.enabled = true;
			laShockwave.lookAtType = LookAtConstraint.lookType.Nodes;

			// The node is added only when the list is empty, so a list that already has entries is
			// kept as it is.
			if (laShockwave.lookAtNodeList.Count == 0)
			{
				laShockwave.lookAtNodeList.Add(Admin.OBJzero.transform);
			}

			laShockwave.lookAtAxis = LookAtConstraint.axisType.Z;
			laShockwave.lookAtFilp = false;
			laShockwave.upAxisType = LookAtConstraint.upType.Node;
			laShockwave.Update();
			laShockwave.enabled = false;
		}
		else
		{
			foreach (ParticleSystem p in partis)
			{
				p.Play();
			}

			OBJshockwave.SetActive(true);

			// The constraint is enabled only for this one manual Update call and is then disabled
			// again.
			laShockwave.enabled = true;
			laShockwave.Update();
			laShockwave.enabled = false;

			TweenAlpha ta = TweenAlpha.Begin(OBJshockwave, 0.0f, 1.0f);
			
			OBJshockwave.animation.Play("ShockwaveBigBang");
			
			TweenAlpha afterTA = TweenAlpha.Begin(OBJshockwave, 0.4f, 0.0f);
			
			StartCoroutine(AutoFalse());
		}
	}
	
	void Start () {
		
	}
	
	private IEnumerator AutoFalse()
	{
		yield return new WaitForSeconds(2.0f);
		OBJshockwave.SetActive(false);

		yield return new WaitForSeconds(5.0f);

		this.gameObject.SetActive(false);
	}
}
