/*
 * On click calls the Administrator's IntroStartClicked without playing the beep that the previous
 * and next buttons play.
 */
using UnityEngine;

public class IntroStartButton : MonoBehaviour {

	private Administrator Admin;
	
	// Use this for initialization
	void Start () {
		
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();		
	}
	
	void OnClick()
	{
		Admin.IntroStartClicked();
	}
}
