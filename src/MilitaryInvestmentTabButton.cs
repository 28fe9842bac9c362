/*
 * Switches the military window to its investment tab: the investment tab sprite takes the brighter
 * blue while the other four go grey, and only the fifth back panel stays active.
 */
using UnityEngine;

public class MilitaryInvestmentTabButton : MonoBehaviour {
	
	// Use this for initialization
	private Administrator Admin;
	private MilitaryWindow MW;
	private Color32 TabColorOri = new Color32(96, 168, 251, 255);
	private Color32 TabColorGray = new Color32(80, 150, 240, 255);
	
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		MW = GameObject.Find("MilitaryWindow").GetComponent<MilitaryWindow>();
	}
	
	void OnClick () {
		Admin.beepSound.Play();

		// All five tab buttons share these two colours and each sets every tab sprite, so the last
		// tab clicked fully decides the look.
		Admin.ManageTabSprite.color = TabColorGray;
		Admin.ProduceTabSprite.color = TabColorGray;
		Admin.InvestmentTabSprite.color = TabColorOri;
		Admin.SellTabSprite.color = TabColorGray;
		Admin.TechTabSprite.color = TabColorGray;
		Admin.OBJpanelMilitaryBack1.SetActive(false);
		Admin.OBJpanelMilitaryBack2.SetActive(false);
		Admin.OBJpanelMilitaryBack3.SetActive(false);
		Admin.OBJpanelMilitaryBack4.SetActive(false);
		Admin.OBJpanelMilitaryBack5.SetActive(true);
		Admin.OBJpanelMilitaryBack6.SetActive(false);
		
	}
}
