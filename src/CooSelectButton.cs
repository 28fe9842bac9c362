/*
 * Confirms the pincer movement on click. It sets the Administrator's flag and icon, raises the
 * open-window event that CooWindow and FindWindow subscribe their close handlers to, then opens
 * the attack window.
 */
using UnityEngine;

public class CooSelectButton : MonoBehaviour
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
        Admin.popSound.Play();
        Admin.pincerMovementOn = true;
        Admin.S_PMIcon.spriteName = "CooIconX";
        Admin.DoOpenWindowEvent();
        Admin.OBJattackWindow.SetActive(true);
    }

}
