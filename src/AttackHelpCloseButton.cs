/*
 * Finds the tagged Administrator on Start and forwards each click to its attack-help close
 * handler.
 */
using UnityEngine;

public class AttackHelpCloseButton : MonoBehaviour {
	private Administrator Admin;
	
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
		Admin.AttackHelpCloseButtonClicked();
	}
}
