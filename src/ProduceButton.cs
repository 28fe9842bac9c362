/*
 * Darkens its teal sprite while pressed and restores the stored original colour on release; a
 * click calls the Administrator's ClickedMissileProduceButton.
 */
using UnityEngine;

public class ProduceButton : MonoBehaviour {
	private Administrator Admin;
	private UISprite mySprite;
	private Color32 ColorOri = new Color32(78, 218, 200, 255);
	
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}
	void OnClick () {
		Admin.ClickedMissileProduceButton();
	}
	void OnPress (bool isPressed) {
		if(isPressed){
			mySprite.color = new Color32(60, 200, 180, 255);
		}
		else{
			mySprite.color = ColorOri;
		}
	}
}
