/*
 * Finds the tagged Administrator on Start and forwards each click to its attack-help next handler.
 */
using UnityEngine;

public class AttackHelpNextButton : MonoBehaviour {
	private Administrator Admin;
	
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
		Admin.AttackHelpNextButtonClicked();
	}
}
