/*
 * Plays a beep and calls SelectEconomy on the PoliticWindow attached to this object's parent.
 */
using UnityEngine;

public class PoliticalEconomyButton : MonoBehaviour {

	private PoliticWindow PW;
	private Administrator Admin;

	private bool first = true;
	// Use this for initialization
	void OnEnable () 
	{
		// OnEnable runs before Start and before any click, so the references exist in time.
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
		PW.SelectEconomy ();
	}


}
