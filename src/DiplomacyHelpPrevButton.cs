/*
 * Beeps, then forwards clicks to the Administrator's diplomacy help previous handler.
 */
using UnityEngine;

public class DiplomacyHelpPrevButton : MonoBehaviour
{
    private Administrator Admin;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
    }

    void OnClick()
    {
        Admin.beepSound.Play();
        Admin.DiplomacyHelpPrevButtonClicked();
    }
}
