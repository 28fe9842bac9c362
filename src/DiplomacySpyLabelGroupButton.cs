/*
 * Reports the country in myCountryCode to the Administrator: a click beeps, records the code in
 * Admin.lastClickedSpyCode and passes it to Admin.SpyButtonClicked; the sprite darkens while held.
 */
using UnityEngine;

public class DiplomacySpyLabelGroupButton : MonoBehaviour
{
	private Administrator Admin;
	public int myCountryCode;
	private UISprite mySprite;

	Color32 ColorOri = new Color32 (78, 218, 200, 255);
	Color32 ColorPress = new Color32 (60, 200, 180, 255);
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}
	void OnPress (bool isPressed)
	{
		if (isPressed) {
			mySprite.color = ColorPress;
		} else {
			mySprite.color = ColorOri;
		}
	}
		void OnClick ()
		{
				Admin.beepSound.Play ();
				Admin.lastClickedSpyCode = myCountryCode;
				Admin.SpyButtonClicked (myCountryCode);
		}
}
