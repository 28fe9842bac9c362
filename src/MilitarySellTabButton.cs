/*
 * Switches the military window to its sell tab: only the sell tab sprite gets the bright blue and
 * only the fourth back panel stays active.
 */
using UnityEngine;

public class MilitarySellTabButton : MonoBehaviour {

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
		Admin.SellTabSprite.color = TabColorOri;
		Admin.TechTabSprite.color = TabColorGray;
		// Every panel is set explicitly rather than only the previous one, so the result does not
		// depend on which tab was open before.
		Admin.OBJpanelMilitaryBack1.SetActive(false);
		Admin.OBJpanelMilitaryBack2.SetActive(false);
		Admin.OBJpanelMilitaryBack3.SetActive(false);
		Admin.OBJpanelMilitaryBack4.SetActive(true);
		Admin.OBJpanelMilitaryBack5.SetActive(false);
		Admin.OBJpanelMilitaryBack6.SetActive(false);
		
	}
}
