/*
 * Each click plays the check sound, shows OBJKSeriesCheck and plays its CheckCome clip, then hides
 * OBJESeriesCheck, mirroring ESeriesCheckButton so the marks stay exclusive.
 */
using UnityEngine;

public class KSeriesCheckButton : MonoBehaviour {

	// Use this for initialization
	private Administrator Admin;
	private MilitaryWindow MW;
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		MW = GameObject.Find("MilitaryWindow").GetComponent<MilitaryWindow>();
	}
	
	void OnClick () {
		Admin.checkSound.Play();
		Admin.OBJKSeriesCheck.SetActive(true);
		Admin.OBJKSeriesCheck.animation.Play("CheckCome");
		Admin.OBJESeriesCheck.SetActive(false);
	}

}
