/*
 * Only looks up the tagged MainManager at start and does nothing else.
 */
using UnityEngine;

public class LoadPanel : MonoBehaviour {

	private MainManager MM;

	private void Start () {
	
		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
	}

}
