/*
 * Each click plays the check sound, shows OBJESeriesCheck and plays its CheckCome clip, then hides
 * OBJKSeriesCheck, so only one of the two check marks stays visible.
 */
using UnityEngine;

public class ESeriesCheckButton : MonoBehaviour {

	// Use this for initialization
	private Administrator Admin;
	private MilitaryWindow MW;
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		MW = GameObject.Find("MilitaryWindow").GetComponent<MilitaryWindow>();
	}
	
	void OnClick () {
		Admin.checkSound.Play();
		Admin.OBJESeriesCheck.SetActive(true);
		Admin.OBJESeriesCheck.animation.Play("CheckCome");
		Admin.OBJKSeriesCheck.SetActive(false);
	}
}
