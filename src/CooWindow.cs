/*
 * Runs the coo window's open and close side effects. The first OnEnable only caches the
 * Administrator. Later enables raise the open-window event before subscribing CloseCoo, so
 * CloseCoo is left out of that raise, then recentre the window, hide the outliner, load countries
 * and spawn the effect.
 */
using UnityEngine;

public class CooWindow : MonoBehaviour
{
    private Administrator Admin;
    private bool first = true;
    private bool first2 = true;

    void Start()
    {

    }

    void OnEnable()
    {
        if (first)
        {
            first = false;
            Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        }
        else
        {
            Admin.DoOpenWindowEvent();
            Admin.OpenWindowEvent += CloseCoo;

            gameObject.transform.localPosition = Vector3.zero;
            Admin.OBJcooOutliner.SetActive(false);
            Admin.LoadCooCountry();
            Admin.SpawnWindowEffect(gameObject.transform.position);
        }
    }

    void OnDisable()
    {
        Admin.OpenWindowEvent -= CloseCoo;
        // The first disable skips hiding the indicator.
        if (first2)
        { first2 = false; }
        else
        { Admin.OBJcooIndicator.SetActive(false); }

    }

    private void CloseCoo()
    {
        Admin.beepSound.Play();
        gameObject.SetActive(false);
    }
}
