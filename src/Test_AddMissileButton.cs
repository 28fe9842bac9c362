/*
 * Each click calls the Administrator's UseProductMissile_AI with the fixed arguments 140 and 50.
 */
using UnityEngine;

public class Test_AddMissileButton : MonoBehaviour {
	private Administrator Admin;

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	void OnClick () {
		Admin.UseProductMissile_AI(140,50);
	}
}
