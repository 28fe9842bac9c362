/*
 * Forwards clicks to the Administrator's military help previous handler, with no sound.
 */
using UnityEngine;

public class MilitaryHelpPrevButton : MonoBehaviour
{
    private Administrator Admin;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
    }

    void OnClick()
    {
        Admin.MilitaryHelpPrevButtonClicked();
    }
}
