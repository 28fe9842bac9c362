/*
 * Each click beeps and calls the Administrator's ProductUpButtonClicked; pressing shows the darker
 * ColorPress and releasing returns ColorOri, the same blues as the down button.
 */
using UnityEngine;

public class ProductMissileUpButton : MonoBehaviour {
	private Administrator Admin;
	private UISprite mySprite;
	private Color32 ColorOri = new Color32(96, 168, 251, 255);
	private Color32 ColorPress = new Color32(80, 140, 240, 255);
	
	void Start () {
		mySprite = gameObject.GetComponent<UISprite>();
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	void OnClick () {
		Admin.beepSound.Play();
		Admin.ProductUpButtonClicked();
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
