/*
 * On click, beeps, increments Admin.diplomacyFindClickCount and then calls
 * Admin.DiplomacyFindFriendshipAll, so the call sees the new count; its sprite darkens while
 * pressed.
 */
using UnityEngine;

public class DiplomacyFriendshipFindAllButton : MonoBehaviour {
	
	private Administrator Admin;
	private UISprite mySprite;
	
	Color32 ColorOri = new Color32 (96, 168, 251, 255);
	Color32 ColorPress = new Color32 (80, 140, 230, 255);

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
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
	void OnClick () {
		Admin.beepSound.Play();
		Admin.diplomacyFindClickCount++;
		
		Admin.DiplomacyFindFriendshipAll();
	}
}
