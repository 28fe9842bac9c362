/*
 * Sends a production upgrade request for this button's level to the Administrator, but only when
 * three checks pass.
 */
using UnityEngine;

public class TechProductionButton : MonoBehaviour {

	Administrator Admin;
	UISprite mySprite;
	public int myLevelNum = 1;
	
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}

	void OnClick()
	{
		// Only the next level responds, so at level 5 only myLevelNum 6 passes; either point pool
		// suffices, and the cap is 12.
		if (myLevelNum == (Admin.current_production_level + 1)) {
			if ((Admin.availableTechPoint > 0) || (Admin.bonusTechPoint > 0)) {
				if(Admin.current_production_level < 12)
				{
					Admin.SpeedButtonClicked(myLevelNum);
				}
			}
		}
	}
}
