/*
 * Calls PoliticWindow.MakeLegal or MakeIlegal for myCode depending on isTrue, but only while the
 * selected country is the player's own; otherwise the wrong sound plays.
 */
using UnityEngine;

public class ScienceCheck : MonoBehaviour
{
	Administrator Admin;
	PoliticWindow PW;

	public int myCode;
	public Transform oppsite;
	public bool isTrue = true;

	void Start ()
	{
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		PW = GameObject.Find ("PoliticWindow").GetComponent<PoliticWindow>();
	}

	void OnClick ()
	{
		Admin.checkSound.Play();
		if (Admin.myCountryCode == Admin.selectedCountryCode)
		{
			Admin.checkSound.Play();
			if(isTrue == true)
			{
				PW.MakeLegal(myCode);
				// Showing this check's first child and hiding oppsite's first child keeps just one
				// of the pair marked.
				gameObject.transform.GetChild(0).gameObject.SetActive(true);
				gameObject.transform.GetChild(0).gameObject.animation.Play("CheckCome");
				oppsite.GetChild(0).gameObject.SetActive(false);
			}
			else
			{
				PW.MakeIlegal(myCode);
				gameObject.transform.GetChild(0).gameObject.SetActive(true);
				gameObject.transform.GetChild(0).gameObject.animation.Play("CheckCome");
				oppsite.GetChild(0).gameObject.SetActive(false);
			}
		}
		else
		{
			Admin.wrongSound.Play();
		}
	}
}
