/*
 * Forwards clicks to the Administrator's diplomacy help handler, and switches the sprite between
 * two teal shades while it is pressed.
 */
using UnityEngine;

public class DiplomacyHelpButton : MonoBehaviour
{
    private Administrator Admin;

    private UISprite mySprite;
    private Color32 ColorOri = new Color32(78, 218, 200, 255);
    /// <summary>
    /// Written as 0–1 floats, this converts to Color32 (60, 200, 180, 255).
    /// </summary>
    private Color32 ColorPress = new Color(60 / 255.0f, 200 / 255.0f, 180 / 255.0f, 255 / 255.0f);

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
        Admin.DiplomacyHelpButtonClicked();
    }
}
