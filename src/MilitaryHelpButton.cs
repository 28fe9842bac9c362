/*
 * Forwards clicks to the Administrator's military help handler, and shows a darker teal while the
 * button is held, restoring the resting teal on release.
 */
using UnityEngine;

public class MilitaryHelpButton : MonoBehaviour
{
    private Administrator Admin;

    private UISprite mySprite;
    private Color32 ColorOri = new Color32(78, 218, 200, 255);
    private Color32 ColorPress = new Color32(60, 200, 180, 255);

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        mySprite = gameObject.GetComponent<UISprite>();
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        { mySprite.color = ColorPress; }
        else
        { mySprite.color = ColorOri; }
    }

    void OnClick()
    {
        Admin.MilitaryHelpButtonClicked();
    }
}
