/*
 * Dismisses the attack-decision window on click with a beep, tinting its sprite darker while held
 * and back to its base colour on release.
 */
using UnityEngine;

public class AttackDecideNoButton : MonoBehaviour
{
	private Administrator Admin;
	private GameObject OBJattackDecideWindow;
	private UISprite mySprite;

	Color32 ColorOri = new Color32 (143, 246, 233, 255);
	Color32 ColorPress = new Color32 (120, 220, 210, 255);

	bool first = true;

  private void OnEnable()
	{
		// OnEnable runs before Start and on every activation; the flag limits the lookups to the
		// first one.
		if(first)
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
			OBJattackDecideWindow = GameObject.Find("AttackDecideWindow");
			mySprite = gameObject.GetComponent<UISprite>();
		}
	}
	
	void Start ()
	{
	}
	
	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			mySprite.color = ColorPress;
		}
		else
		{
			mySprite.color = ColorOri;
		}
	}

	void OnClick()
	{
		Admin.beepSound.Play();
		OBJattackDecideWindow.SetActive(false);
	}
}
