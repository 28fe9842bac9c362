/*
 * Slides the parent news bar in or out on click, flipping Administrator.newsBarOpen, and 0.8 s
 * later turns this button to Y 180 when opening or Y 0 when closing.
 */
using UnityEngine;
using System.Collections;

public class NewsCloseComeButton : MonoBehaviour {

	private Administrator Admin;
	private GameObject OBJnewsBar;
	private bool onChange;
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		OBJnewsBar = gameObject.transform.parent.gameObject;
	}
	
	void OnClick () {
		// onChange stays true for 1 s via ChangeBlock, so clicks during the slide are ignored and
		// cannot start the opposite animation.
		if(!onChange){
		Admin.slideSound.Play();
		Admin.beepSound.Play();
		if(Admin.newsBarOpen){
			StartCoroutine(ChangeBlock());
			StartCoroutine(RotLeft());
			Admin.newsBarOpen = false;
			OBJnewsBar.animation.Play("NewsOut");
		}
		else{
			StartCoroutine(ChangeBlock());
			StartCoroutine(RotRight());
			Admin.newsBarOpen = true;
			OBJnewsBar.animation.Play("NewsCome");
		}
		}
	}
	IEnumerator ChangeBlock(){
		onChange = true;
		yield return new WaitForSeconds(1f);
		onChange = false;
	}
	/// <summary>
	/// Paired with RotLeft: once settled, the button sits at Y 180 while open and Y 0 while closed.
	/// </summary>
	IEnumerator RotRight(){
		yield return new WaitForSeconds(0.8f);
		gameObject.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
	}
	IEnumerator RotLeft(){
		yield return new WaitForSeconds(0.8f);
		gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
	}
}
