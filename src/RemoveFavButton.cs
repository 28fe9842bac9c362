/*
 * Removes the country currently picked in the find window from its favorites on click, after a
 * beep.
 */
using UnityEngine;

public class RemoveFavButton : MonoBehaviour {
    private Administrator Admin;
    private FindWindow FW;

	// Use this for initialization
	void Start ()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        FW = GameObject.Find("FindWindow").GetComponent<FindWindow>();
	}
	
	void OnClick () {
        Admin.beepSound.Play();
        FW.RemoveFavorite(FW.countryCodeToGo);
	}
}
