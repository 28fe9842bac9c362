/*
 * Toggles the notice window on each click, playing a beep either way and counting every click on
 * the Administrator, and enlarges the button while it is held.
 */
using UnityEngine;

public class NoticeButton : MonoBehaviour {

	Administrator Admin;
	int count;

	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}

	void OnClick()
	{
		Admin.noticeClickCount++;

		if(Admin.OBJnoticeWindow.activeInHierarchy)
		{
			Admin.beepSound.Play();
			Admin.OBJnoticeWindow.SetActive(false);
		}else
		{
			Admin.beepSound.Play();
			Admin.OBJnoticeWindow.SetActive(true);
			// Only the opening path notifies the Administrator; closing just hides the window.
			Admin.NoticeWindowOpened();
		}
	}

	void OnPress(bool isPressed)
	{
		if (isPressed) {
			gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}else
		{
			gameObject.transform.localScale = Vector3.one;
		}
	}
}
