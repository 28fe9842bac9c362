/*
 * Turns a click into a raise or cut of one of three policies for the player's own country, chosen
 * by lawCode and up. While another country is selected, a click only plays the error sound. Start
 * finds the references by tag and name.
 */
using UnityEngine;

public class PoliticalArrowButton : MonoBehaviour {
	private Administrator Admin;
	private PoliticWindow PW;

	public int lawCode;
	public bool up = true;
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag ("Administrator").GetComponent<Administrator> ();
		PW = GameObject.Find ("PoliticWindow").GetComponent<PoliticWindow> ();
	}

	void OnClick()
	{
		// Both branches pass myCountryCode, so only the player's own laws can change.
		if(Admin.selectedCountryCode == Admin.myCountryCode)
		{
			if(up)
			{
				Admin.checkSound.Play();
				// lawCode 0, 1 and 2 map to income tax, VAT and interest rate. Any other value
				// plays the sound but changes nothing.
				switch(lawCode)
				{
				case 0:
					PW.IncomeTaxUp(Admin.myCountryCode);
					break;
				case 1:
					PW.VATUp(Admin.myCountryCode);
					break;
				case 2:
					PW.StandardInterestRateUp(Admin.myCountryCode);
					break;
				}
			}
			else
			{
				Admin.checkSound.Play();
				switch(lawCode)
				{
				case 0:
					PW.IncomeTaxDown(Admin.myCountryCode);
					break;
				case 1:
					PW.VATDown(Admin.myCountryCode);
					break;
				case 2:
					PW.StandardInterestRateDown(Admin.myCountryCode);
					break;
				}
			}
		}
		else
		{
			Admin.wrongSound.Play();
		}
	}
}
