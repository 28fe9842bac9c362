/*
 * Forwards clicks to MainManager.EditWindowRightArrowClicked without changing clickedCount, unlike
 * the left button.
 */
using UnityEngine;

public class EditWindowRightArrowButton : MonoBehaviour {

	private MainManager MM;
	
	private void Start () {
		
		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
	}
	
	private void OnClick(){
		MM.EditWindowRightArrowClicked();
	}	

}
