// Stand-in for SIS's IAPManager: announces a purchase's success to its subscribers. No store pays here;
// only a test's own call to RaisePurchaseSucceeded raises the event.
using System;

namespace SIS {
	public static class IAPManager {
		public static event Action<string> purchaseSucceededEvent;

		// For tests only: nothing in the game or the start calls it.
		public static void RaisePurchaseSucceeded (string productId) {
			if (purchaseSucceededEvent != null)
				purchaseSucceededEvent(productId);
		}
	}
}
