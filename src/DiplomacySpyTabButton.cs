/*
 * Beeps and tells the Administrator the spy tab was clicked, through DiplomacySpyTabClicked.
 */
using UnityEngine;

public class DiplomacySpyTabButton : MonoBehaviour {
	
	private Administrator Admin;
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}

	void OnClick () {
		Admin.beepSound.Play();
		Admin.DiplomacySpyTabClicked();
	}
}
