/*
 * Closes the attack window on click through an AttackWindow component looked up at start, and
 * tints its own sprite while held.
 */
using UnityEngine;

public class AttackCancelButton : MonoBehaviour {

	private Administrator Admin;
	private AttackWindow AW;
	private GameObject OBJattackWindow;
	
	private UISprite mySprite;

	Color ColorPress = new Color (0.8f, 0.8f, 0.8f);

	void Start ()
	{
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		// GameObject.Find only returns active objects, so AttackWindow must be active when Start
		// runs.
		AW = GameObject.Find("AttackWindow").GetComponent<AttackWindow>();
		OBJattackWindow = gameObject.transform.parent.parent.gameObject;

		mySprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnClick()
	{
		AW.CloseAW();
	}

	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			mySprite.color = ColorPress;
		}
		else
		{
			mySprite.color = new Color (1, 1, 1);
		}
	}
}
