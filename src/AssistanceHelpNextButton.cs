/*
 * Finds the tagged Administrator on Start; each click plays its beep, then calls its help
 * right-arrow handler.
 */
using UnityEngine;

public class AssistanceHelpNextButton : MonoBehaviour {
	private Administrator Admin;
	
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
		Admin.beepSound.Play();
		Admin.ASSHelpRightArrowClicked();
	}
}
