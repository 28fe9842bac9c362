/*
 * Tints its sprite a darker cyan while pressed and the lighter cyan on release; a click forwards
 * to the tagged Administrator's ColonizeButtonClicked handler.
 */
using UnityEngine;

public class ColonizeButton : MonoBehaviour {

	// Use this for initialization
	private Administrator Admin;
	private UISprite mySprite;
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnPress (bool isPressed) {
		if(isPressed){
			mySprite.color = new Color32(110, 235, 230, 255);
		}
		else{
			mySprite.color = new Color32(131, 255, 250, 255);
		}
	}
	void OnClick () {
		Admin.ColonizeButtonClicked();
	}
}
