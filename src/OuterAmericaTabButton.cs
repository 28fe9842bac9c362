/*
 * Forwards clicks to MainManager.AmericaTabClicked, finding MainManager by object name at start.
 */
using UnityEngine;

public class OuterAmericaTabButton : MonoBehaviour {

	private MainManager MM;
	
	private void Start () {

		MM = GameObject.Find("MainManager").GetComponent<MainManager>();
	}
	
	private void OnClick () {

		MM.AmericaTabClicked();
	}

}
