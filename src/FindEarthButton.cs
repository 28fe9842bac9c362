/*
 * Toggles the find window on each click, with a beep, and grows the button by 5 percent while it
 * is pressed.
 */
using UnityEngine;

public class FindEarthButton : MonoBehaviour
{
    private Administrator Admin;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
    }

    void OnClick()
    {
        Admin.beepSound.Play();
        if (Admin.OBJfindWindow.activeInHierarchy)
        {
            Admin.OBJfindWindow.SetActive(false);
        }
        else
        {
            Admin.OBJfindWindow.SetActive(true);
        }
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            gameObject.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
        }
        else
        {
            // Release sets the scale to exactly 1 rather than to a stored original, so the button
            // is assumed to rest at unit scale.
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
}
