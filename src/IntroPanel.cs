/*
 * Each time the panel is enabled, it snaps back to its parent's origin.
 */
using UnityEngine;

public class IntroPanel : MonoBehaviour {

	void Start () {
		
	}


	void OnEnable()
	{
		this.gameObject.transform.localPosition = Vector3.zero;
	}
	
}
