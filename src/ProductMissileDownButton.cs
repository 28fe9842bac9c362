/*
 * Each click beeps and calls the Administrator's ProductDownButtonClicked; pressing swaps the
 * sprite between two stored blues.
 */
using UnityEngine;

public class ProductMissileDownButton : MonoBehaviour {
	private Administrator Admin;
	private UISprite mySprite;
	private Color32 ColorOri = new Color32(96, 168, 251, 255);
	private Color32 ColorPress = new Color32(80, 140, 240, 255);
	
	void Start () {
		mySprite = gameObject.GetComponent<UISprite>();
		// Looks the Administrator up by object name, not by tag as the up button does, so the
		// object must be named Administrator.
		Admin = GameObject.Find("Administrator").GetComponent<Administrator>();
	}
	void OnClick () {
		Admin.beepSound.Play();
		Admin.ProductDownButtonClicked();
	}
	void OnPress (bool isPressed) {
		if(isPressed){
			mySprite.color = ColorPress;
		}
		else{
			mySprite.color = ColorOri;
		}
	}
}
