/*
 * Forwards clicks to MainManager.EuropeTabClicked, finding MainManager by object name at start.
 */
using UnityEngine;
public class OuterEuropeTabButton : MonoBehaviour {
	
	private MainManager MM;
	
	private void Start () {
		
		MM = GameObject.Find("MainManager").GetComponent<MainManager>();
	}
	
	private void OnClick () {

		MM.EuropeTabClicked();
	}
	
}
