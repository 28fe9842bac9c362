/*
 * Beeps and tells the Administrator the friendship tab was clicked; the Administrator is looked up
 * in Start.
 */
using UnityEngine;

public class DiplomacyFriendshipTabButton : MonoBehaviour {
	
	private Administrator Admin;
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
		Admin.beepSound.Play();
		Admin.DiplomacyFriendshipTabClicked();
	}
}
