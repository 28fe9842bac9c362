/*
 * Toggles the diplomacy window on click, with a beep. While pressed it shows a white cover over
 * the button and plays its animations.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RButton2 : MonoBehaviour
{
    private Administrator Admin;
    private GameObject OBJRBWhite2;

	void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        // The child at index 1 is the white cover, hidden until the button is pressed.
        OBJRBWhite2 = gameObject.transform.GetChild(1).gameObject;
        OBJRBWhite2.SetActive(false);
	}

    void OnClick()
    {
        Admin.beepSound.Play();
        
        if (!Admin.OBJdiplomacyWindow.activeInHierarchy)
        {
            Admin.OBJdiplomacyWindow.SetActive(true);
        }
        else
        {
            Admin.OBJdiplomacyWindow.SetActive(false);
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
            OBJRBWhite2.SetActive(true);
            OBJRBWhite2.animation.Play("PoliticalWhiteCover");
            animation.Play("LButtonBigger");
        }
        else
        {
            OBJRBWhite2.SetActive(false);
        }
        // Started on release too, but the check below leaves a hidden cover alone.
        StartCoroutine(PingPong());
    }

    IEnumerator PingPong()
    {
        yield return new WaitForSeconds(0.25f);
        // After 0.25 seconds, plays the ping-pong animation only while the cover is still showing.
        if (OBJRBWhite2.activeInHierarchy)
        {
            OBJRBWhite2.animation.Play("PoliticalWhiteCoverPingPong");
        }
    }
}
