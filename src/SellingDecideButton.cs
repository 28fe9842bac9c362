/*
 * Confirms a missile sale on click and tints the button darker blue while it is pressed.
 */
using UnityEngine;

public class SellingDecideButton : MonoBehaviour
{
    private Administrator Admin;
    private UISprite mySprite;
    private Color32 ColorOri = new Color32(96, 168, 251, 255);
    private Color32 ColorPress = new Color32(80, 140, 240, 255);

    void Start ()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        mySprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnClick ()
    {
        // Only checks that both label texts are not null, then plays the pop sound and confirms
        // the sale with the selling window's index and order.
        if (Admin.SW.L_sellingPrice1.text != null && Admin.SW.L_sellingCount.text != null)
        {
            Admin.popSound.Play();
            Admin.SellingConfirm(Admin.SW.sellingIndex, Admin.SW.sellingOrder);
            // Reopens the military window, then sends OnClick to the manage tab. SendMessage calls
            // OnClick on every script attached to that object, so the tab reacts as if clicked.
            Admin.OBJmilitaryWindow.SetActive(true);
            Admin.OBJMManageTab.SendMessage("OnClick");
        }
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
}
