/*
 * Lists every country in the find window on click, with a beep, and tints the button a darker blue
 * while it is pressed.
 */
using UnityEngine;

public class SearchAllButton : MonoBehaviour
{
    private Administrator Admin;
    private FindWindow FW;
    private UISprite mySprite;
    /// <summary>
    /// Resting and pressed tints; OnPress swaps between them.
    /// </summary>
    private Color32 ColorOri = new Color32(96, 168, 251, 255);
    private Color32 ColorPress = new Color32(80, 140, 230, 255);

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        FW = GameObject.Find("FindWindow").GetComponent<FindWindow>();
        mySprite = gameObject.GetComponent<UISprite>();
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            mySprite.color = ColorPress;
        }
        else
        {
            mySprite.color = ColorOri;
        }
    }

    void OnClick()
    {
        Admin.beepSound.Play();

        // Hides the list marker before ListAllCountries runs, so no entry stays marked while the
        // list is rebuilt.
        FW.OBJCLEmphasizer.SetActive(false);
        FW.ListAllCountries();
    }
}
