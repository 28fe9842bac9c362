/*
 * Each click increments a counter and passes 4000 and text News1, News2, and so on, to
 * NoticeNewsAdd.
 */
using UnityEngine;

public class TestAddDNews : MonoBehaviour {
	private Administrator Admin;

	private int n;

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
		n += 1;
		Admin.NoticeNewsAdd(4000,"News"+n.ToString());
	}
}
