using UnityEngine;

public class EditWindowLeftArrowButton : MonoBehaviour {
	
	private MainManager MM;

	private void Start () {

		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
	}

	private void OnClick(){
		// Raising clickedCount ends any camera turn in progress at its next step.
		MM.clickedCount++;
		MM.EditWindowLeftArrowClicked();
	}	
}
