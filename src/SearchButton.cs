/*
 * Starts a search in the find window on click, with a beep, and tints the button a darker blue
 * while it is pressed.
 */
using UnityEngine;

public class SearchButton : MonoBehaviour
{
    private Administrator Admin;
    private FindWindow FW;
    private UISprite mySprite;
    private Color32 ColorOri = new Color32(96, 168, 251, 255);
    private Color32 ColorPress = new Color32(80, 140, 230, 255);

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        // The find window is taken from this button's grandparent, not looked up by name, so the
        // button must stay two levels below it.
        FW = gameObject.transform.parent.transform.parent.gameObject.GetComponent<FindWindow>();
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
        // Hides the list marker before StartSearching runs, so no entry stays marked while the
        // results are rebuilt.
        FW.OBJCLEmphasizer.SetActive(false);
        FW.StartSearching();
    }
}
