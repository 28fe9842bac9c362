/*
 * Plays a beep and calls SelectScience on the PoliticWindow attached to this object's parent.
 */
using UnityEngine;

public class PoliticalScienceButton : MonoBehaviour {

	private PoliticWindow PW;
	private Administrator Admin;
	
	private bool first = true;
	// Use this for initialization
	void OnEnable () 
	{
		// The lookup runs only on the first enable. Later enables keep the cached references.
		if (first) 
		{
			first = false;

			Admin = GameObject.Find ("Administrator").GetComponent<Administrator> ();
			PW = this.gameObject.transform.parent.gameObject.GetComponent<PoliticWindow> ();
		} 
		else 
		{
		}
	}
	
	void Start () 
	{
	}
	
	void OnClick()
	{
		Admin.beepSound.Play ();
		PW.SelectScience ();
	}
}
