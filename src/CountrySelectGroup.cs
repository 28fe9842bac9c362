/*
 * Handles a click on one country entry through the shared MainManager. Clicking the country
 * already chosen acts like the right arrow. A new country is recorded, the outline marker moves
 * onto this entry, the globe camera turns toward it, a waypoint star is placed and the right arrow
 * starts blinking.
 */
using UnityEngine;
using System.Collections;

public class CountrySelectGroup : MonoBehaviour {

	private MainManager MM;
	public int myCountryCode;

	private void Start () {

		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
	}

	private void OnClick () {

		// Clicks are ignored while the scroll cover is showing.
		if(MM.OBJSelectScrollCover.activeInHierarchy == false) {
			if(MM.clickedCountryCode == myCountryCode) {
				MM.CountrySelectRightArrowClicked();
				MM.popSound.Play();
			} else {
				MM.selectCountryClickCount++;
				MM.popSound.Play();

				Vector3 vCountry = MM.listCountryPos[myCountryCode];

				MM.clickedCount++;
				MM.clickedCountryCode = myCountryCode;
				MM.OBJcountryOuliner.transform.parent = gameObject.transform;
				MM.OBJcountryOuliner.transform.localPosition = new Vector3(20f, 0f, 0f);
				MM.OBJcountryOuliner.SetActive(true);

				MM.GlobeCamScript.StartAutoMove(vCountry);

				// The star sits 2% farther from the origin than the country point, e.g. (0,0,10)
				// becomes (0,0,10.2).
				MM.SetWayPointStar(
					new Vector3(vCountry.x * 1.02f, vCountry.y * 1.02f, vCountry.z * 1.02f)
				);

				StartCoroutine(RightArrowTwincle());
			}
		}
	}

	private IEnumerator RightArrowTwincle() {

		// Blinks every 0.8 seconds until a later new-country click raises selectCountryClickCount,
		// which is checked once per cycle.
		int sc = MM.selectCountryClickCount;
		while(true) {
			yield return new WaitForSeconds(0.4f);
			if(sc != MM.selectCountryClickCount) yield break;
			
			MM.selectRightArrowSprite.color = new Color(0.8f, 0.8f, 0.8f);
			yield return new WaitForSeconds(0.4f);
			MM.selectRightArrowSprite.color = new Color(1f, 1f, 1f);
		}
	}
}
