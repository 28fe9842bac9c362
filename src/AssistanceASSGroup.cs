/*
 * Finds the Administrator by its tag on Start and holds it next to two public integers, myIndex
 * and myOrder.
 */
using UnityEngine;

public class AssistanceASSGroup : MonoBehaviour {
	private Administrator Admin;
	public int myIndex;
	public int myOrder;

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
	}
}
