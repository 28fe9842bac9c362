/*
 * Tints its sprite to 80% grey while held and back to white on release; a click hands off to the
 * Administrator's AbandonButtonClicked.
 */
using UnityEngine;

public class AbandonButton : MonoBehaviour {

	// Use this for initialization
	private Administrator Admin;
	private UISprite mySprite;
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnPress (bool isPressed) {
		if(isPressed){
			mySprite.color = new Color(0.8f, 0.8f, 0.8f);
		}
		else{
			mySprite.color = new Color(1, 1, 1);
		}
	}
	void OnClick () {
		Admin.AbandonButtonClicked();
	}
}
