/*
 * Closes the upgrade panel on click and dims the sprite to 80% brightness while pressed.
 */
using UnityEngine;

public class UpgradeNoButton : MonoBehaviour {

	Administrator Admin;
	UISprite mySprite;
	
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}

	void OnPress(bool isPressed)
	{
		if (isPressed) {
			mySprite.color = new Color(0.8f, 0.8f, 0.8f);
		}else
		{
			mySprite.color = new Color(1.0f, 1.0f, 1.0f);
		}
	}

	
	void OnClick()
	{
      	// Closing here calls no upgrade method, so the pending choice is left unapplied.
      	Admin.OBJupgradePanel.SetActive(false);
	}
}
