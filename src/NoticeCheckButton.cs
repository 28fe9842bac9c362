/*
 * Toggles the notice check mark and copies its new visibility into the Administrator's noticeOn
 * flag.
 */
using UnityEngine;

public class NoticeCheckButton : MonoBehaviour {

	Administrator Admin;
	
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick()
	{
		Admin.checkSound.Play();
		// The mark's current visibility, not noticeOn, decides which way the toggle goes.
		if(Admin.OBJnoticeCheck.activeInHierarchy)
		{
			Admin.OBJnoticeCheck.SetActive(false);
			Admin.noticeOn = false;
		}else
		{
			Admin.OBJnoticeCheck.SetActive(true);
			Admin.noticeOn = true;
		}
	}
}
