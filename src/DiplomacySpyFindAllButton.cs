/*
 * Beeps and calls Admin.DiplomacySpyFindAll on click, using the Administrator found by tag in
 * Start.
 */
using UnityEngine;

public class DiplomacySpyFindAllButton : MonoBehaviour {
	
	private Administrator Admin;
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnPress(bool isPressed)
	{
	}
	void OnClick () {
		Admin.beepSound.Play();
		Admin.DiplomacySpyFindAll();
	}
}
