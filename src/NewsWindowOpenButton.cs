/*
 * Toggles the news window, using local position zero to mean open.
 */
using UnityEngine;

public class NewsWindowOpenButton : MonoBehaviour {

	private Administrator Admin;
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
		Admin.beepSound.Play();
		// Unity's Vector3 equality is approximate, so a position within tiny float error of the
		// origin still counts as open.
		if(Admin.OBJnewsWindow.transform.localPosition != Vector3.zero){
			Admin.DoOpenWindowEvent();
			Admin.OBJnewsWindow.transform.localPosition = new Vector3(0f, 0f, 0f);
			Admin.OpenWindowEvent += Admin.newsWindowScript.CloseNW;
		}
		else{
			Admin.newsWindowScript.CloseNW();
		}
	
	}
}
