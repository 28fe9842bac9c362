/*
 * Turns clicks on the pincer-movement button into actions on the shared Administrator. A click
 * beeps, then either cancels an active pincer movement and resets its icon, or opens the coo
 * window.
 */
using UnityEngine;

public class CooButton : MonoBehaviour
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
        // While held, the sprite takes a darker tint of its resting blue; releasing restores the
        // resting colour.
        if (isPressed)
        { mySprite.color = new Color32(160, 200, 235, 255); }
        else
        { mySprite.color = new Color32(182, 216, 255, 255); }
    }

    void OnClick()
    {
        Admin.beepSound.Play();
        // In game mode 99 the click only beeps and shows the blocked message.
        if (PlayerInformation.gameMode == 99)
            Admin.LastAttackButtonBlockedMessage();
        else
        {
            if (Admin.pincerMovementOn)
            {
                Admin.pincerMovementOn = false;
                Admin.S_PMIcon.spriteName = "CooIcon256";
            }
            else
            {
                Admin.OBJcooWindow.SetActive(true);
            }
        }
    }
}
