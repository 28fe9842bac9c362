/*
 * Toggles the Administrator's military window with a beep on click. Pressing shows child 1 as a
 * white cover and plays the grow and cover animations; releasing hides it.
 */
using UnityEngine;
using System.Collections;

public class LButton3 : MonoBehaviour {
	private Administrator Admin;
	private GameObject OBJLBWhite3;
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		OBJLBWhite3 = gameObject.transform.GetChild(1).gameObject;
		OBJLBWhite3.SetActive(false);
	}
	
	void OnClick () {
		Admin.beepSound.Play();
		if(!Admin.OBJmilitaryWindow.activeInHierarchy){
			Admin.OBJmilitaryWindow.SetActive(true);
		}
		else{
			Admin.OBJmilitaryWindow.SetActive(false);
		}
	}
	void OnPress(bool isPressed){
		if(isPressed){
			OBJLBWhite3.SetActive(true);
			OBJLBWhite3.animation.Play("PoliticalWhiteCover");
			animation.Play("LButtonBigger");
		}
		else{
			OBJLBWhite3.SetActive(false);
		}
		// Starts on both press and release; the PingPong clip plays after 0.25 s only while the
		// cover is still active, i.e. the button is still held.
		StartCoroutine(PingPong());
	}
	IEnumerator PingPong(){
		yield return new WaitForSeconds(0.25f);
		if(OBJLBWhite3.activeInHierarchy){	
			OBJLBWhite3.animation.Play("PoliticalWhiteCoverPingPong");
		}
	}
}
