/*
 * A load-slot button that darkens while pressed. Its click, accepted at most once per two seconds,
 * asks MainManager to load the slot only when the matching save file exists in persistent data.
 */
using UnityEngine;
using System.Collections;

public class RealLoadButton : MonoBehaviour {

	private MainManager MM;
	private UISprite mySprite;
	public int slotNum;
	private bool blocked;

	private void Start () {
	
		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
		mySprite = gameObject.GetComponent<UISprite>();
	}

	private void OnPress(bool isPressed) {

		if(isPressed) {

			mySprite.color = new Color(0.8f, 0.8f, 0.8f);

		} else {

			mySprite.color = new Color(1f, 1f, 1f);
		}

	}

	private void OnClick() {

		if(blocked == false) {

			// The block starts before the file check, so a click on an empty slot also blocks
			// further clicks for two seconds.
			StartCoroutine(AutoBlock());

			// A slotNum outside 0–2 loads nothing.
			switch (slotNum) {
				
			case 0 :
				if(System.IO.File.Exists(Application.persistentDataPath+"/SaveSlot_0.dat") == true) {
					MM.LoadSlotClicked(0);
				}
				break;
			case 1 :
				if(System.IO.File.Exists(Application.persistentDataPath+"/SaveSlot_1.dat") == true) {
					MM.LoadSlotClicked(1);
				}
				break;
			case 2 :
				if(System.IO.File.Exists(Application.persistentDataPath+"/SaveSlot_2.dat") == true) {
					MM.LoadSlotClicked(2);
				}
				break;
			}
		}
	}

	private IEnumerator AutoBlock() {
		blocked = true;
		yield return new WaitForSeconds(2f);
		blocked = false;
	}
}
