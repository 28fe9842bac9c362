using UnityEngine;

public class TrialCountryGroup : MonoBehaviour {

	private MainManager MM;
	public int myCountryCode;

	private void Start () {

		MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();
	}

	private void OnClick () {

		// One of the trial panel's three countries, as CountrySelectGroup picks on the select panel,
		// kept in clickedTrialCountryCode. TrialConfirmClicked starts the trial on it.
		MM.popSound.Play();

		Vector3 vCountry = MM.listCountryPos[myCountryCode];

		MM.clickedTrialCountryCode = myCountryCode;
		MM.OBJtrialOuliner.transform.parent = gameObject.transform;
		MM.OBJtrialOuliner.transform.localPosition = new Vector3(20f, 0f, 0f);
		MM.OBJtrialOuliner.SetActive(true);

		MM.GlobeCamScript.StartAutoMove(vCountry);

		MM.SetWayPointStar(
			new Vector3(vCountry.x * 1.02f, vCountry.y * 1.02f, vCountry.z * 1.02f)
		);
	}
}
