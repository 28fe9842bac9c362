/*
 * Sells the ProductMissile this button belongs to, darkening its sprite while held.
 */
using UnityEngine;

public class ProductSellButton : MonoBehaviour {
	private ProductMissile PM;
	private UISprite mySprite;
	private Color32 ColorOri = new Color32(78, 218, 200, 255);
	private Color32 ColorPress = new Color32(50, 200, 180, 255);
	// Use this for initialization
	void Start () {
	
		// Expects the ProductMissile on the grandparent transform; moving the button elsewhere in
		// the hierarchy breaks this lookup.
		PM = gameObject.transform.parent.parent.GetComponent<ProductMissile>();
		mySprite = gameObject.GetComponent<UISprite>();
	}

	void OnClick () {
		PM.SellThisMisile();
	}
	void OnPress (bool isPressed) {
		if(isPressed){
			mySprite.color = ColorPress;
		}
		else{
			mySprite.color = ColorOri;
		}
	}
}
