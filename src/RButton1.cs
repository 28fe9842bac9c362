/*
 * Toggles the attack window on click, with beep and slide sounds. While pressed it shows a white
 * cover over the button and plays its animations.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RButton1 : MonoBehaviour
{
    private Administrator Admin;
    private GameObject OBJRBWhite1;
    private GameObject OBJattackCounterGroup;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        // The child at index 1 is the white cover, hidden until the button is pressed.
        OBJRBWhite1 = gameObject.transform.GetChild(1).gameObject;
        OBJRBWhite1.SetActive(false);
    }

    void OnClick()
    {
        Admin.beepSound.Play();
        Admin.slideSound.Play();
        if (!Admin.OBJattackWindow.activeInHierarchy)
        {
            Admin.OBJattackWindow.SetActive(true);
        }
        else
        {
            Admin.OBJattackWindow.SetActive(false);
        }
    }

    /// <summary>
    /// On press, shows the cover, plays its cover animation and enlarges the button; on release,
    /// hides the cover.
    /// </summary>
    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            OBJRBWhite1.SetActive(true);
            OBJRBWhite1.animation.Play("PoliticalWhiteCover");
            animation.Play("LButtonBigger");
        }
        else
        {
            OBJRBWhite1.SetActive(false);
        }
        // Started on release too; the check inside makes that call do nothing, as the cover is
        // already hidden.
        StartCoroutine(PingPong());
    }

    IEnumerator PingPong()
    {
        yield return new WaitForSeconds(0.25f);
        // After 0.25 seconds, switches to the ping-pong animation only if the cover is still
        // showing, i.e. the button is still held.
        if (OBJRBWhite1.activeInHierarchy)
        {
            OBJRBWhite1.animation.Play("PoliticalWhiteCoverPingPong");
        }
    }
}
