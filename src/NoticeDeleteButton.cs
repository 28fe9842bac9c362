/*
 * Forwards each click to the Administrator's NoticeDeleteClicked handler, with no checks of its
 * own.
 */
using UnityEngine;

public class NoticeDeleteButton : MonoBehaviour {

	Administrator Admin;
	
	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}

	void OnClick()
	{
        Admin.NoticeDeleteClicked();
	}

	
}
