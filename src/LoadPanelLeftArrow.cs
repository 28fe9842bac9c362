/*
 * Forwards clicks to MainManager.LoadPanelLeftArrowClicked, finding MainManager by tag at start.
 */
using UnityEngine;

public class LoadPanelLeftArrow : MonoBehaviour {

	private MainManager MM;

	private void Start () {
	
		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
	}

	private void OnClick () {

		MM.LoadPanelLeftArrowClicked();

		
	}

}
