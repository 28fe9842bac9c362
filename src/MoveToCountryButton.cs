/*
 * Moves the camera to the country chosen in the find window. It also selects that country in
 * Administrator and tints the button darker green while it is pressed.
 */
using UnityEngine;

public class MoveToCountryButton : MonoBehaviour
{
    private Administrator Admin;
    private FindWindow FW;
    private UISprite mySprite;
    private CamPivotScript CP;

    private int tempCode;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        FW = GameObject.Find("FindWindow").GetComponent<FindWindow>();
        mySprite = gameObject.GetComponent<UISprite>();
        CP = GameObject.Find("CamPivot").GetComponent<CamPivotScript>();
    }

    void OnClick()
    {
        Admin.beepSound.Play();
        // Acts only when a list or favorites marker is showing; those markers are shown by the
        // entries that set countryCodeToGo, so a click with nothing picked does nothing.
        if (FW.OBJCLEmphasizer.activeInHierarchy || FW.OBJfavEmphasizer.activeInHierarchy)
        {
            tempCode = FW.countryCodeToGo;
            Admin.SetNormalPoint(Admin.dicCountryPos[tempCode.ToString()]);
            Admin.ClickedCountry(tempCode);
            // CamPivotScript found by the name CamPivot gets its click count raised before the
            // move is started through Admin's reference.
            CP.clickCount++;
            Admin.CamPivotScript.StartAutoMove(Admin.dicCountryPos[tempCode.ToString()]);
        }
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            mySprite.color = new Color32(128, 200, 147, 255);
        }
        else
        {
            mySprite.color = new Color32(148, 214, 167, 255);
        }
    }
}
