/*
 * On click, beeps, has the Administrator apply the friendship criterion and then hides
 * Admin.OBJDFShipOuliner; the sprite darkens while held and returns to its base colour on release.
 */
using UnityEngine;

public class DiplomacyFriendshipSetCriterionButton : MonoBehaviour {
	
	private UISprite mySprite;
	private Administrator Admin;
	
	Color32 ColorOri = new Color32 (163, 229, 169, 255);
	Color32 ColorPress = new Color32 (140, 210, 150, 255);

	void Start ()
	{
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
		Admin.beepSound.Play();
		Admin.SetFriendshipCriterion();
		Admin.OBJDFShipOuliner.SetActive(false);
	}
}
