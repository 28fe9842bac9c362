/*
 * Forwards clicks to MainManager.AfricaTabClicked, finding MainManager by object name at start.
 */
using UnityEngine;

public class OuterAfricaTabButton : MonoBehaviour {

	private MainManager MM;

	private void Start () {
	
		MM = GameObject.Find("MainManager").GetComponent<MainManager>();
	}

	private void OnClick () {

		MM.AfricaTabClicked();
	}
	
}
