/*
 * On click plays the Administrator's beep and then calls IntroNextClicked; Admin is found by tag
 * in Start.
 */
using UnityEngine;

public class IntroNextButton : MonoBehaviour {

	private Administrator Admin;
	
	// Use this for initialization
	void Start () {
		
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();	
	}
	
	void OnClick()
	{		
		Admin.beepSound.Play();
		Admin.IntroNextClicked();
	}
}
