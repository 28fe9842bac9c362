/*
 * Swaps its sprite to a darker pressed colour while held and back to its base colour on release;
 * the Administrator reference is looked up at start.
 */
using UnityEngine;

public class DiplomacyAssistanceMoveButton : MonoBehaviour
{
	private Administrator Admin;
	private UISprite mySprite;
	
	Color32 ColorOri = new Color32 (96, 168, 251, 255);
	Color32 ColorPress = new Color32 (80, 140, 230, 255);

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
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
	void OnClick ()
	{
	}
}
