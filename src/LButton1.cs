/*
 * Toggles the Administrator's political information window with a beep on click. Pressing shows
 * child 1 as a white cover and plays the grow and cover animations; releasing hides it.
 */
using UnityEngine;
using System.Collections;

public class LButton1 : MonoBehaviour {
	private Administrator Admin;
	private GameObject OBJLBWhite1;
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		OBJLBWhite1 = gameObject.transform.GetChild(1).gameObject;
		OBJLBWhite1.SetActive(false);
	
	}
	
	void OnClick () {
		Admin.beepSound.Play();
		if(!Admin.OBJpoliticalInformationWindow.activeInHierarchy){
			Admin.OBJpoliticalInformationWindow.SetActive(true);
		}
		else{
			Admin.OBJpoliticalInformationWindow.SetActive(false);
		}
	
	}
	void OnPress(bool isPressed){
		if(isPressed){
			OBJLBWhite1.SetActive(true);
			OBJLBWhite1.animation.Play("PoliticalWhiteCover");
			animation.Play("LButtonBigger");
		}
		else{
			OBJLBWhite1.SetActive(false);
		}
		// Runs on press and release alike; after 0.25 s the coroutine plays the ping-pong clip
		// only if the cover is still active, so a quick release skips it.
		StartCoroutine(PingPong());
	}
	IEnumerator PingPong(){
		yield return new WaitForSeconds(0.25f);
		if(OBJLBWhite1.activeInHierarchy){	
			OBJLBWhite1.animation.Play("PoliticalWhiteCoverPingPong");
		}
	}
}
