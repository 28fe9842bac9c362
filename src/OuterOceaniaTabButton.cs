/*
 * Forwards clicks to MainManager.OceaniaTabClicked, finding MainManager by object name at start.
 */
using UnityEngine;

public class OuterOceaniaTabButton : MonoBehaviour {

	private MainManager MM;
	
	private void Start () {
		
		MM = GameObject.Find("MainManager").GetComponent<MainManager>();
	}
	
	private void OnClick () {

		MM.OceaniaTabClicked();
	}
	
}
