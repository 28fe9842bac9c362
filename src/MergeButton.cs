/*
 * Tints its teal sprite darker while pressed and back to the lighter teal on release; a click
 * forwards to the Administrator's MergeButtonClicked handler.
 */
using UnityEngine;

public class MergeButton : MonoBehaviour {

	// Use this for initialization
	private Administrator Admin;
	private UISprite mySprite;
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnPress (bool isPressed) {
		if(isPressed){
			mySprite.color = new Color32(60, 200, 180, 255);
		}
		else{
			mySprite.color = new Color32(78, 218, 200, 255);
		}
	}
	void OnClick () {
		Admin.MergeButtonClicked();
	}
}
