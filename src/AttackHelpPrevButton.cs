/*
 * Finds the tagged Administrator on Start and forwards each click to its attack-help previous
 * handler.
 */
using UnityEngine;

public class AttackHelpPrevButton : MonoBehaviour {
	private Administrator Admin;
	
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
		Admin.AttackHelpPrevButtonClicked();
	}
}
