/*
 * Finds the tagged Administrator on Start; each click plays its beep sound, then calls its
 * help-button handler.
 */
using UnityEngine;

public class AssistanceHelpButton : MonoBehaviour {
	private Administrator Admin;

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}

	void OnClick () {
		Admin.beepSound.Play();
		Admin.ASSHelpButtonClicked();
	}
}
