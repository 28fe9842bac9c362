/*
 * Caches MainManager on its first disable; each later disable hides the waypoint star, swallowing
 * any UnityException.
 */
using UnityEngine;

public class MainGlobeScript : MonoBehaviour {

	private MainManager MM;
	private bool first = true;

	private void OnDisable() {
		if(first) {

			MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
			first = false;

		} else {

			try {

				if(MM.OBJwayPointStar != null)
					MM.OBJwayPointStar.SetActive(false);
			} catch(UnityException) {

			}			
		}

	}


	
}
