/*
 * Switches the military window to its produce tab, which unlike the other tabs keeps two back
 * panels, the first and second, active while greying the other tab sprites.
 */
using UnityEngine;

public class MilitaryProduceTabButton : MonoBehaviour {

	// Use this for initialization
	private Administrator Admin;
	private Color32 TabColorOri = new Color32(96, 168, 251, 255);
	private Color32 TabColorGray = new Color32(80, 150, 240, 255);

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
		Admin.beepSound.Play();

		Admin.ManageTabSprite.color = TabColorGray;
		Admin.ProduceTabSprite.color = TabColorOri;
		Admin.InvestmentTabSprite.color = TabColorGray;
		Admin.SellTabSprite.color = TabColorGray;
		Admin.TechTabSprite.color = TabColorGray;
		Admin.OBJpanelMilitaryBack1.SetActive(true);
		Admin.OBJpanelMilitaryBack2.SetActive(true);
		Admin.OBJpanelMilitaryBack3.SetActive(false);
		Admin.OBJpanelMilitaryBack4.SetActive(false);
		Admin.OBJpanelMilitaryBack5.SetActive(false);
		Admin.OBJpanelMilitaryBack6.SetActive(false);
		// Refreshes the production level through the Administrator's MW reference after the panels
		// are switched on, so the level shown is current.
		Admin.MW.UpdateProductionLevel();
		
	}
}
