/*
 * On click hides the achievement panel object held by MainManager, which is found by tag in Start.
 */
using UnityEngine;

public class AchievementX : MonoBehaviour {

	private MainManager MM;
	
	// Use this for initialization
	void Start () {
		
		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
	}
	
	void OnClick()
	{
		MM.OBJachievementPanel.SetActive(false);
	}
}
