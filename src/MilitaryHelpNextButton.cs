/*
 * Forwards clicks to the Administrator's military help next handler, with no sound.
 */
using UnityEngine;

public class MilitaryHelpNextButton : MonoBehaviour
{
    private Administrator Admin;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
    }

    void OnClick()
    {
        Admin.MilitaryHelpNextButtonClicked();
    }
}
