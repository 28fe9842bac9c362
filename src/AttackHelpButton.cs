/*
 * Tints its sprite darker blue while pressed and restores the lighter blue on release; a click
 * calls the Administrator's attack-help handler.
 */
using UnityEngine;

public class AttackHelpButton : MonoBehaviour {
	private Administrator Admin;
	private UISprite mySprite;

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = this.gameObject.GetComponent<UISprite>();
	}
	
	void OnPress (bool isPressed) {
		if(isPressed)
		{
			mySprite.color = new Color32(160,200,235,255);
		}
		else
		{
			mySprite.color = new Color32(182,216,255,255);
		}
	}

	void OnClick () {
		Admin.AttackHelpButtonClicked();
	}
}
