/*
 * On click buys "subpack_" plus groupCode through the SIS.IAPItem cached in Start; for example,
 * groupCode 2 gives "subpack_2".
 */
using UnityEngine;

public class SubPackBuyButton : MonoBehaviour {

	public int groupCode;
	private SIS.IAPItem myItem;
	
	// Use this for initialization
	void Start () {
	
		myItem = this.GetComponent<SIS.IAPItem>();
	}
	
	void OnClick()
	{
		myItem.productId = "subpack_" + groupCode.ToString();
		myItem.Purchase();
	}
}
