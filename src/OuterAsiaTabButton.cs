/*
 * Forwards clicks to MainManager.AsiaTabClicked, finding MainManager by object name at start.
 */
using UnityEngine;

public class OuterAsiaTabButton : MonoBehaviour {

	private MainManager MM;
	
	private void Start () {
		
		MM = GameObject.Find("MainManager").GetComponent<MainManager>();
	}
	
	private void OnClick () {

		MM.AsiaTabClicked();
	}
	
}
