/*
 * Forwards clicks to MainManager.CountrySelectRightArrowClicked, finding MainManager by tag at
 * start; OnClick is public.
 */
using UnityEngine;

public class CountrySelectRightArrow : MonoBehaviour {

	private MainManager MM;

	private void Start () {
	
		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
	}

	public void OnClick () {

		MM.CountrySelectRightArrowClicked();
	}
}
