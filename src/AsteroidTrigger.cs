/*
 * Each re-enable grows the sphere collider and then deactivates the object; the first enable only
 * caches the collider.
 */
using UnityEngine;
using System.Collections;

public class AsteroidTrigger : MonoBehaviour
{
	private SphereCollider Sp;
	private bool first = true;

	private void OnEnable()
	{
		if (first)
		{
			first = false;
			Sp = this.gameObject.GetComponent<SphereCollider>();
		}
		else
		{
			StartCoroutine(AutoFalse());
		}		
	}
	
	void Start () {
	
	}
	
	private IEnumerator AutoFalse()
	{
		// Starting at 0.01, 170 steps of 0.005 end at 0.86 after at least 1.7 s.
		Sp.radius = 0.01f;

		for (int i = 0; i < 170; i++)
		{
			yield return new WaitForSeconds(0.01f);
			Sp.radius += 0.005f;
		}

		this.gameObject.SetActive(false);
	}
}
