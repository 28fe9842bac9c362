/*
 * Beeps, then forwards clicks to the Administrator's diplomacy help next handler.
 */
using UnityEngine;

public class DiplomacyHelpNextButton : MonoBehaviour
{
    private Administrator Admin;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
    }

    void OnClick()
    {
        Admin.beepSound.Play();
        Admin.DiplomacyHelpNextButtonClicked();
    }
}
