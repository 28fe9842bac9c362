/*
 * Adds the country currently picked in the find window to its favorites on click, after a beep,
 * and skips codes the favorites list already holds, so no code is stored twice.
 */
using UnityEngine;

public class AddFavButton : MonoBehaviour {
    private Administrator Admin;
    private FindWindow FW;

	void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        FW = GameObject.Find("FindWindow").GetComponent<FindWindow>();
	}
	
	void OnClick ()
    {
        Admin.beepSound.Play();
        int temp = FW.countryCodeToGo;


        if (!FW.listFavorites.Contains(temp))
        {
            FW.AddFavorite(temp);
        }
	}
}
