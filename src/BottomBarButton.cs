/*
 * Toggles the country information window held by the Administrator on each click, with a beep.
 */
using UnityEngine;

public class BottomBarButton : MonoBehaviour
{
	private Administrator Admin;

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	

	void OnClick()
	{
		Admin.beepSound.Play();
		// activeInHierarchy is also false when a parent is inactive.
		if(Admin.OBJcountryInformationWindow.activeInHierarchy == false )
		{
			Admin.OBJcountryInformationWindow.SetActive(true);
		}
		else
		{
			Admin.OBJcountryInformationWindow.SetActive(false); 
		}
	}
}
