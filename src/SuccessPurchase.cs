/*
 * A purchase-success popup that closes on a click with a beep, or by itself after 20 seconds. Its
 * first enable only caches MainManager; later enables recenter it and start the timer.
 */
using UnityEngine;
using System.Collections;

public class SuccessPurchase : MonoBehaviour {

	private MainManager MM;
	private bool first = true;

	private void OnEnable() {
		if(first) {
			first = false;
			MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
		} else {
			gameObject.transform.localPosition = Vector3.zero;
			StartCoroutine(AutoFalse());
		}

	}

	private void Start() {
	}

	private void OnClick () {

		MM.beepSound.Play();
		gameObject.SetActive(false);
	}

	private IEnumerator AutoFalse () {

		yield return new WaitForSeconds(20);
		gameObject.SetActive(false);
	}
}
