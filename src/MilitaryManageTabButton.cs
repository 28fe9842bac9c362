/*
 * Switches the military window to its manage tab: brightens the manage tab sprite, greys the other
 * four, and leaves only the third back panel active.
 */
using UnityEngine;

public class MilitaryManageTabButton : MonoBehaviour {

	// Use this for initialization
	private Administrator Admin;
	private Color32 TabColorOri = new Color32(96, 168, 251, 255);
	private Color32 TabColorGray = new Color32(80, 150, 240, 255);
	
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
		Admin.beepSound.Play();

		Admin.ManageTabSprite.color = TabColorOri;
		Admin.ProduceTabSprite.color = TabColorGray;
		Admin.InvestmentTabSprite.color = TabColorGray;
		Admin.SellTabSprite.color = TabColorGray;
		Admin.TechTabSprite.color = TabColorGray;
		Admin.OBJpanelMilitaryBack1.SetActive(false);
		Admin.OBJpanelMilitaryBack2.SetActive(false);
		Admin.OBJpanelMilitaryBack3.SetActive(true);
		Admin.OBJpanelMilitaryBack4.SetActive(false);
		Admin.OBJpanelMilitaryBack5.SetActive(false);
		Admin.OBJpanelMilitaryBack6.SetActive(false);
		// Called after the panel swap, so the Administrator repositions its product missiles while
		// the third panel is the one showing.
		Admin.ResetProductMissilesPosition();
		
	}
}
