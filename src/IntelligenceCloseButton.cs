/*
 * Leaves the intelligence window for the diplomacy window on click with a beep; while pressed its
 * sprite is greyed to 80% and restored to white on release.
 */
using UnityEngine;

public class IntelligenceCloseButton : MonoBehaviour
{
	private Administrator Admin;
	private UISprite mySprite;

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnClick () {
		Admin.beepSound.Play();
		Admin.OBJintelligenceWindow.SetActive(false);
		Admin.OBJdiplomacyWindow.SetActive(true);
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
}
