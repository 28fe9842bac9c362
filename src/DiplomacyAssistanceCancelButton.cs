/*
 * Leaves the assistance window for the diplomacy window on click with a beep, and greys its sprite
 * to 80% while pressed, back to white on release.
 */
using UnityEngine;

public class DiplomacyAssistanceCancelButton : MonoBehaviour {

	private Administrator Admin;
	private UISprite mySprite;

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}
	void OnPress(bool isPressed)
	{
		if(isPressed)
		{			
			mySprite.color = new Color(0.8f, 0.8f, 0.8f);
		}
		else
		{
			mySprite.color = new Color(1, 1, 1);
		}
	}
	void OnClick () {
		Admin.beepSound.Play();
		Admin.OBJassistanceWindow.SetActive(false);
		Admin.OBJdiplomacyWindow.SetActive(true);
	}
}
