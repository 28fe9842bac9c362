/*
 * Plays a short particle effect each time the object is re-enabled; the first enable only caches
 * references. AutoFalse waits 1 s, adds myN to Admin.listWindowCloseEffectFalse and then
 * deactivates the object.
 */
using UnityEngine;
using System.Collections;

public class WindowDustEffect : MonoBehaviour {

	private Administrator Admin;
	private ParticleSystem ps;
	
	public int myN;
	private bool first = true;

	private void OnEnable()
	{
		if (first)
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
			ps = this.GetComponent<ParticleSystem>();
		}
		else
		{
			ps.Play();
			StartCoroutine(AutoFalse());
		}
	}
	
	// Use this for initialization
	void Start () {

		// Admin is fetched here again, after the first OnEnable has already set it.
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	private IEnumerator AutoFalse()
	{
		yield return new WaitForSeconds(1.0f);
		
		Admin.listWindowCloseEffectFalse.Add(myN);

		this.gameObject.SetActive(false);
	}
}
