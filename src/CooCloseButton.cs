/*
 * Closes the coo window on click by deactivating the Administrator's window object, and greys the
 * button's sprite to 80% while it is held.
 */
using UnityEngine;

public class CooCloseButton : MonoBehaviour
{
    private Administrator Admin;
    private UISprite mySprite;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        mySprite = gameObject.GetComponent<UISprite>();
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        { mySprite.color = new Color(0.8f, 0.8f, 0.8f); }
        else
        { mySprite.color = new Color(1, 1, 1); }
    }

    void OnClick()
    {
        Admin.OBJcooWindow.SetActive(false);
    }

}
