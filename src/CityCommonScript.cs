/*
 * Handles clicks on a city: it selects that country in Administrator according to its status,
 * moves the camera there and marks it as the current attack selection.
 */
using UnityEngine;

public class CityCommonScript : MonoBehaviour
{
    private MainManager MM;
    private Administrator Admin;
    public int myCode;
    public int cityCode;

    // Use this for initialization
    void Start()
    {
        // Admin is found by object name, not by tag, and only outside the scene named Main.
        if (Application.loadedLevelName == "Main")
        {
        }
        else
        {
            Admin = GameObject.Find("Administrator").GetComponent<Administrator>();
        }
    }

    void OnClickCity()
    {
        // Each of statuses 0, 1 and 2 resets the normal point, calls its own click handler and
        // moves the camera to this object. Any other status returns before the attack selection or
        // LAB is updated.
        int status = Admin.GetCountryStatus(myCode);

        if (status == 0)
        {
            // dicCountryPos is keyed by the code as a string, e.g. code 12 looks up "12"; a
            // missing key throws KeyNotFoundException.
            Admin.SetNormalPoint(Admin.dicCountryPos[myCode.ToString()]);
            Admin.ClickedCountry(myCode);
            Admin.CamPivotScript.StartAutoMove(gameObject.transform.position);
            // Status 0 places the select point at this object, while statuses 1 and 2 place it at
            // the stored country position.
            Admin.SetSelectPoint(gameObject.transform.position);
        }
        else if (status == 1)
        {
            Admin.SetNormalPoint(Admin.dicCountryPos[myCode.ToString()]);
            Admin.ClickedCountryOnMerged(myCode);
            Admin.CamPivotScript.StartAutoMove(gameObject.transform.position);
            Admin.SetSelectPoint(Admin.dicCountryPos[myCode.ToString()]);
        }
        else if (status == 2)
        {
            Admin.SetNormalPoint(Admin.dicCountryPos[myCode.ToString()]);
            Admin.ClickedCountryOnColony(myCode);
            Admin.CamPivotScript.StartAutoMove(gameObject.transform.position);
            Admin.SetSelectPoint(Admin.dicCountryPos[myCode.ToString()]);
        }
        else
        {
            return;
        }
        Admin.tempSelectedCountryCodeAttack = myCode;
        Admin.AW.UpdateLAB();
    }

    public void OnClickCityAttack()
    {
        Admin.tempSelectedCountryCodeAttack = myCode;
    }

    /// <summary>
    /// Refreshes the LAB view, then opens the attack decision window with the message for this
    /// city's code.
    /// </summary>
    public void OnClickCityAttack2()
    {
        Admin.AW.UpdateLAB();
        Admin.OBJattackDecideWindow.SetActive(true);
        Admin.ADW.SetMessage(myCode);
    }
}
