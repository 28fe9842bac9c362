using UnityEngine;

/// <summary>
/// One row of the show-cities list; clicking it moves the camera to that city's country, as the
/// find window's move button does.
/// </summary>
public class ShowCityLabel : MonoBehaviour
{
	private Administrator Admin;

	public int myCode;

	void Start ()
	{
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}

	void OnClick ()
	{
		Admin.popSound.Play();
		// The outliner marks the clicked row.
		Admin.OBJshowCityOutliner.transform.position = gameObject.transform.position;
		Admin.OBJshowCityOutliner.SetActive(true);

		Admin.SetNormalPoint(Admin.dicCountryPos[myCode.ToString()]);
		Admin.ClickedCountry(myCode);
		// Counted on the camera pivot before the automatic move starts.
		Admin.CamPivotScript.clickCount++;
		Admin.CamPivotScript.StartAutoMove(Admin.dicCountryPos[myCode.ToString()]);
	}
}
