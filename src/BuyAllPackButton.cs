/*
 * On click buys "pack_" plus groupCode through this object's SIS.IAPItem; for example, groupCode 4
 * gives "pack_4".
 */
using UnityEngine;

public class BuyAllPackButton : MonoBehaviour {

	public int groupCode;
	private SIS.IAPItem myItem;
	
	// Use this for initialization
	void Start () {
	
		myItem = this.GetComponent<SIS.IAPItem>();
	}
	
	void OnClick()
	{
		// Looked up again here if Start left it null.
		if (myItem == null)
		{
			myItem = this.gameObject.GetComponent<SIS.IAPItem>();
		}
		
		myItem.productId = "pack_" + groupCode.ToString();
		myItem.Purchase();
	}
}
