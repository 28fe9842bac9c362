/*
 * Switches the military window to its technology tab, brightening the tech tab sprite, greying the
 * rest, and leaving only the sixth back panel active.
 */
using UnityEngine;

public class MilitaryTechnologyTabButton : MonoBehaviour {
	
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
		Admin.ProduceTabSprite.color = TabColorGray;
		Admin.InvestmentTabSprite.color = TabColorGray;
		Admin.SellTabSprite.color = TabColorGray;
		Admin.TechTabSprite.color = TabColorOri;
		Admin.OBJpanelMilitaryBack1.SetActive(false);
		Admin.OBJpanelMilitaryBack2.SetActive(false);
		Admin.OBJpanelMilitaryBack3.SetActive(false);
		Admin.OBJpanelMilitaryBack4.SetActive(false);
		Admin.OBJpanelMilitaryBack5.SetActive(false);
		Admin.OBJpanelMilitaryBack6.SetActive(true);
		// Notifies the Administrator only after the sixth panel is active, so TechTabOpened runs
		// with the tech panel already showing.
		Admin.TechTabOpened();
		
	}
}
