/*
 * Keeps its game object alive across scene loads, from Start onward.
 */
using UnityEngine;

public class DontDestroyShopManager : MonoBehaviour {

	private void Start() {
		DontDestroyOnLoad(gameObject);
	}
}
