using UnityEngine;

public class EditWindowLeftArrowButton : MonoBehaviour {
	
	private MainManager MM;

	private void Start () {

		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
	}

	private void OnClick(){
		// Raising clickedCount leaves a pending edit error label alone; the camera turn that
		// EditWindowLeftArrowClicked starts ends any turn in progress.
		MM.clickedCount++;
		MM.EditWindowLeftArrowClicked();
	}	
}
