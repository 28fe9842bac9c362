/*
 * Moves the view back to the player's country: a click marks that country's position, selects it,
 * counts a click on the camera pivot and starts an automatic camera move there.
 */
using UnityEngine;

public class HomeButton : MonoBehaviour {

	private Administrator Admin;
	private CamPivotScript CP;
	private Vector3 temp;
	
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		CP = GameObject.Find("CamPivot").GetComponent<CamPivotScript>();
	}

	void OnClick()
	{
		// dicCountryPos is keyed by the code as a string and must contain the player's country.
		temp = Admin.dicCountryPos[Admin.myCountryCode.ToString()];
		Admin.SetNormalPoint(temp);
		Admin.ClickedCountry(Admin.myCountryCode);
		CP.clickCount++;
		Admin.CamPivotScript.StartAutoMove(temp);
		Admin.SetSelectPoint(temp);
	}

	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		else
		{
			gameObject.transform.localScale = new Vector3(1f,1f,1f);
		}
	}
}
