/*
 * Forwards clicks to MainManager.CountrySelectLeftArrowClicked, finding MainManager by tag at
 * start.
 */
using UnityEngine;

public class CountrySelectLeftArrow : MonoBehaviour {

	private MainManager MM;

	private void Start () {

		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
	}

	private void OnClick () {

		MM.CountrySelectLeftArrowClicked();
	}
}
