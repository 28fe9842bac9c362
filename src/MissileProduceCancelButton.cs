/*
 * Pressing darkens the orange sprite; a click passes this instance's order value to the
 * Administrator's CancelProduce.
 */
using UnityEngine;

public class MissileProduceCancelButton : MonoBehaviour {
	private Administrator Admin;
	/// <summary>
	/// Set per instance in the inspector and passed unchanged to CancelProduce.
	/// </summary>
	public int order;
	private UISprite mySprite;
	private Color32 ColorOri = new Color32(246, 95, 27, 255);
	
	void Start () {
		mySprite = gameObject.GetComponent<UISprite>();
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	void OnClick () {
		Admin.CancelProduce(order);
	}
	void OnPress (bool isPressed) {
		if(isPressed){
			mySprite.color = new Color32(220, 80, 7, 255);
		}
		else{
			mySprite.color = ColorOri;
		}
	}
}
