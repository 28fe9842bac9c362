/*
 * Each click plays the check sound and calls the Administrator's ScienceNumDown; the sprite dims
 * to 80% grey while pressed and returns to white on release.
 */
using UnityEngine;

public class ScienceLeftArrow : MonoBehaviour {

	// Use this for initialization
	private Administrator Admin;
	private UISprite mySprite;
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnClick () {
		Admin.checkSound.Play();
		Admin.ScienceNumDown();
	}
	void OnPress (bool isPressed) {
		if(isPressed){
			mySprite.color = new Color(0.8f, 0.8f, 0.8f);
		}
		else{
			mySprite.color = new Color(1, 1, 1);
		}
	}
}
