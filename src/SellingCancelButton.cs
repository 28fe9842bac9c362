/*
 * Closes the missile-selling window through its own close handler on click, with a beep, and greys
 * the button while it is pressed.
 */
using UnityEngine;

public class SellingCancelButton : MonoBehaviour
{
    private Administrator Admin;
    private UISprite mySprite;
    private SellingMissilesWindow SMW;

	void Start ()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        mySprite = gameObject.GetComponent<UISprite>();
        // The selling window is taken from this button's direct parent, so the button must stay
        // its child.
        SMW = gameObject.transform.parent.GetComponent<SellingMissilesWindow>();
	}
	
	void OnClick ()
    {
        Admin.beepSound.Play();
        SMW.CloseButtonClicked();
	}

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            // 0.8 on each channel dims the sprite to light grey while pressed; release restores
            // white.
            mySprite.color = new Color(0.8f, 0.8f, 0.8f);
        }
        else
        {
            mySprite.color = new Color(1f, 1f, 1f);
        }
    }
}
