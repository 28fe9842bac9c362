/*
 * Fills the attack counter box with the total count returned by Admin.GetTotalProductMissileCount
 * for the player's country, beeping on click and tinting the sprite while held.
 */
using UnityEngine;

public class AttackMaxButton : MonoBehaviour
{
	private Administrator Admin;
	private UISprite mySprite;
	private UIInput inputScript;
	private UILabel L_counter;

	Color ColorPress = new Color (0.8f, 0.8f, 0.8f);

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		inputScript = GameObject.Find("AttackCounterBox").GetComponent<UIInput>(); 
		L_counter = inputScript.gameObject.transform.GetChild(0).GetComponent<UILabel>(); 

		mySprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnClick()
	{
		Admin.beepSound.Play();
		int intValue = Admin.GetTotalProductMissileCount(Admin.myCountryCode);
		// For zero the box's child label is also set to "0" directly, as well as the input value.
		if(intValue == 0)
			{
				inputScript.value = intValue.ToString();
				L_counter.text = "0";
			}
		else
		{
			inputScript.value = intValue.ToString();
		}
	}
	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			mySprite.color = ColorPress;
		}
		else
		{
			mySprite.color = new Color(1, 1, 1);
		}
	}
}
