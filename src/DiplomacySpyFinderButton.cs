/*
 * On click, increments Admin.diplomacySpyFindButtonClickedCount and then calls
 * Admin.DiplomacySpyFindButton, so the call sees the updated count; no sound is played here.
 */
using UnityEngine;

public class DiplomacySpyFinderButton : MonoBehaviour {
	
	private Administrator Admin;
	private UISprite mySprite;
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnPress(bool isPressed)
	{
	}
	void OnClick () {
		Admin.diplomacySpyFindButtonClickedCount++;
		Admin.DiplomacySpyFindButton();
	}
}
