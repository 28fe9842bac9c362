/*
 * Each click plays the Administrator's check sound and then calls ScienceInvestmentUp, leaving the
 * actual change and any limits to the Administrator.
 */
using UnityEngine;

public class MilitaryInvestmentScienceRightButton : MonoBehaviour {

	// Use this for initialization
	private Administrator Admin;
	private MilitaryWindow MW;
	
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		MW = GameObject.Find("MilitaryWindow").GetComponent<MilitaryWindow>();
	}
	
	void OnClick () {
		Admin.checkSound.Play();
		Admin.ScienceInvestmentUp();
	}
}
