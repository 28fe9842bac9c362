/*
 * Beeps, then asks the Administrator to close the diplomacy help on click.
 */
using UnityEngine;

public class DiplomacyHelpCloseButton : MonoBehaviour
{
    private Administrator Admin;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
    }

    void OnClick()
    {
        Admin.beepSound.Play();
        Admin.DiplomacyHelpCloseButton();
    }

}
