/*
 * Confirms the upgrade panel: on click it runs the upgrade whose kind and level were last stored
 * on the Administrator, then closes the panel, and it shows a darker teal while pressed.
 */
using UnityEngine;

public class UpgradeYesButton : MonoBehaviour {

	Administrator Admin;
	UISprite mySprite;
	Color32 ColorOri = new Color32(78, 218, 200, 255);
	Color32 ColorPress = new Color32(60, 200, 180, 255);
		
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		mySprite = gameObject.GetComponent<UISprite>();
	}

	void OnPress(bool isPressed)
	{
		if (isPressed) {
            mySprite.color = ColorPress;
		}else
		{
            mySprite.color = ColorOri;
		}
	}

	void OnClick()
	{
		// Kind 0 calls UpgradeExecuteMD and 1 calls UpgradeExecuteD; any other value falls through
		// to UpgradeExecuteSpeed.
		if(Admin.lastClickedUpgradeButtonKind == 0)
		{
			Admin.UpgradeExecuteMD(Admin.lastClickedUpgradeLevel);
		}else if(Admin.lastClickedUpgradeButtonKind == 1)
		{
			Admin.UpgradeExecuteD(Admin.lastClickedUpgradeLevel);
		}else {
			Admin.UpgradeExecuteSpeed(Admin.lastClickedUpgradeLevel);
		}
		Admin.OBJupgradePanel.SetActive(false);
	}
}
