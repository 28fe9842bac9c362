/*
 * Forwards clicks to the Administrator's military help close handler, with no sound.
 */
using UnityEngine;

public class MilitaryHelpCloseButton : MonoBehaviour
{
    private Administrator Admin;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
    }

    void OnClick()
    {
        Admin.MilitaryHelpCloseButtonClicked();
    }

}
