/*
 * Tints its sprite a darker shade while pressed and restores the lighter one on release; each
 * click plays the Administrator's pop sound before calling SendSpyButtonClicked.
 */
using UnityEngine;

public class IntelligenceSendSpyButton : MonoBehaviour {

	// Use this for initialization
	private Administrator Admin;
	private UISprite mySprite;
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	
	}

	void OnPress(bool isPressed){
		if(isPressed){
			mySprite.color = new Color32(185, 235, 230, 255);
		}
		else{
			mySprite.color = new Color32(206, 255, 253, 255);
		}
	}

	void OnClick(){
		Admin.popSound.Play();
		Admin.SendSpyButtonClicked();
	}
}
