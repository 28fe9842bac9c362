// Stand-in for SIS's DBManager, the store's record of virtual currency: it exists only where a scene holds
// it, and since nothing is ever paid every balance is 0.
using System;
using UnityEngine;

namespace SIS {
	public class DBManager : MonoBehaviour {
		public static event Action updatedDataEvent;
		static DBManager instance;

		void Awake () {
			instance = this;
		}

		public static DBManager GetInstance () {
			return instance;
		}

		public static int GetFunds (string currency) {
			return 0;
		}
	}
}
