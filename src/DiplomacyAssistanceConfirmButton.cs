/*
 * Confirms an assistance amount typed in Admin.L_ASSInput, with press tinting and a pop sound on
 * each click.
 */
using UnityEngine;

public class DiplomacyAssistanceConfirmButton : MonoBehaviour {
	
	private Administrator Admin;
	private UISprite mySprite;
	
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}

	void OnPress(bool isPressed)
	{
		if(isPressed)
		{			
			mySprite.color = new Color(0.8f, 0.8f, 0.8f);
		}
		else
		{
			mySprite.color = new Color(1, 1, 1);
		}
	}

	void OnClick () {
		Admin.popSound.Play();
		int intValue = int.Parse(Admin.L_ASSInput.value.Replace(",", string.Empty).ToString ());
		if(intValue == 0)
		{
			return;
		}
		// Dividing by 0.000001 multiplies by a million: an economy size of 3 allows amounts below
		// 3,000,000; larger amounts, like zero, leave the windows as they are.
		if(intValue < (Admin.GetEconomySize (Admin.myCountryCode) / 0.000001))
		{
			Admin.AssistanceConfirmButtonClicked();
			Admin.OBJassistanceWindow.SetActive(false);
			Admin.OBJdiplomacyWindow.SetActive(true);
		}
	}
}
