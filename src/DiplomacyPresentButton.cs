/*
 * Opens the assistance window for the entry this button sits in: on click it beeps, copies myCode
 * from the parent's DiplomacyFriendshipGroupLabel into Admin.diplomacyClickedPresentButtonCode and
 * then activates the window.
 */
using UnityEngine;

public class DiplomacyPresentButton : MonoBehaviour
{
	private Administrator Admin;
	private DiplomacyFriendshipGroupLabel myParentScript;
	private UISprite mySprite;
	
	Color32 ColorOri = new Color32 (78, 218, 200, 255);
	Color32 ColorPress = new Color32 (60, 200, 180, 255);

	bool first = true;

	void OnEnable()
	{
		// Lookups run once, on the first activation; OnEnable precedes Start, so they are ready
		// before any press.
		if(first)
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
			myParentScript = gameObject.transform.parent.GetComponent<DiplomacyFriendshipGroupLabel>();
			mySprite = gameObject.GetComponent<UISprite>();
		}
	}
	void OnPress(bool isPressed)
	{
		if(isPressed)
		{			
			mySprite.color = ColorPress;
		}
		else
		{
			mySprite.color = ColorOri;
		}
	}
	
	void OnClick()
	{
		Admin.beepSound.Play();
		Admin.diplomacyClickedPresentButtonCode = myParentScript.myCode;
		Admin.OBJassistanceWindow.SetActive(true);
	}
}
