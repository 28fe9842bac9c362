/*
 * Slides the bottom bar out or back in on click, flipping Admin.bottomBarOpen, playing the
 * matching clip on the parent's Animation and turning the close icon after 0.8 seconds.
 */
using UnityEngine;
using System.Collections;

public class BottomCloseButton : MonoBehaviour
{
	private Administrator Admin;

	GameObject OBJicon;

	private bool onChange;
	
	void Start ()
	{
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		OBJicon = GameObject.Find("BottomBarCloseIcon");
	}

	void OnClick()
	{
		// Clicks are ignored while onChange is set, which OnChange holds for one second after each
		// accepted click.
		if(onChange == false)
		{
			Admin.slideSound.Play();
			Admin.beepSound.Play();
			if(Admin.bottomBarOpen == true)
			{
				Admin.bottomBarOpen = false;
				StartCoroutine(OnChange());
				StartCoroutine(RotRight());
				gameObject.transform.parent.animation.Play("BottomBarOut"); 
			}
			else
			{
				Admin.bottomBarOpen = true;
				StartCoroutine(OnChange());
				StartCoroutine(RotLeft());
				gameObject.transform.parent.animation.Play("BottomBarCome"); 
			}
		}
	}

	IEnumerator OnChange()
	{
		onChange = true;
		yield return new WaitForSeconds(1);
		onChange = false;
	}
	IEnumerator RotLeft()
	{
		yield return new WaitForSeconds(0.8f);
		// A 180-degree turn about Y mirrors the icon once the bar has come back in.
		OBJicon.transform.localRotation = Quaternion.Euler(0, -180, 0);
	}
	IEnumerator RotRight()
	{
		yield return new WaitForSeconds(0.8f);
		OBJicon.transform.localRotation = Quaternion.Euler(0, 0, 0);
	}
}
