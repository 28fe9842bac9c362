/*
 * Records this news bar group's number on the shared Administrator before hiding the group.
 */
using UnityEngine;

public class NewsBarGroup : MonoBehaviour {

	Administrator Admin;
	public int myN;

	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	public void SetFalse()
	{
		Admin.listBottomNewsGroupFalse.Add(myN);
		gameObject.SetActive(false);
	}
}
