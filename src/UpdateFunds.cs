/*
 * Shows funds in one currency and, on each successful purchase or data update, counts the label to
 * the new total over duration seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using SIS;

public class UpdateFunds : MonoBehaviour {
	public Text label;
	public string currency;

	private int curValue;
	public float duration = 2f;
	
	void OnEnable() {
		IAPManager.purchaseSucceededEvent += UpdateValue;
		DBManager.updatedDataEvent += UpdateValue;
		
		if(!DBManager.GetInstance())
		return;
		
		int value = DBManager.GetFunds(currency);
		label.text = value.ToString();
		this.curValue = value;
	}

	void OnDisable(){
		IAPManager.purchaseSucceededEvent -= UpdateValue;
		DBManager.updatedDataEvent -= UpdateValue;
	}
	
	private void UpdateValue() { UpdateValue(null); }
	private void UpdateValue(string s) {
		// Coroutines started by name can be stopped by name, so a newer update cancels a count
		// still running.
		StopCoroutine("CountTo");

		if (gameObject.activeInHierarchy)
			StartCoroutine("CountTo", DBManager.GetFunds(currency));
	}

	IEnumerator CountTo (int target) {
		int start = curValue;
		for (float timer = 0; timer < duration; timer += Time.deltaTime) {
			float progress = timer / duration;
			curValue = (int)Mathf.Lerp(start, target, progress);
			label.text = curValue + "";
			yield return null;
		}
		
		// The loop stops short of progress 1, so the exact target is set here; 100 to 300 over 2 s
		// shows 200 at 1 s.
		curValue = target;
		label.text = curValue + "";
	}
}
