// Stand-in for SIS's IAPItem (Simple IAP System), the shop button of one product: the store here answers
// unpaid, so a purchase asked for never succeeds.
using UnityEngine;

namespace SIS {
	public class IAPItem : MonoBehaviour {
		public string productId;

		public void Purchase () {
			Debug.Log("IAPItem: the store answered unpaid for " + productId);
		}
	}
}
