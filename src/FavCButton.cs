/*
 * A favorites entry: clicking it makes its code the travel target, hides the list marker and
 * attaches the favorites marker to this entry.
 */
using UnityEngine;

public class FavCButton : MonoBehaviour
{
    private Administrator Admin;
    private FindWindow FW;

    public int myCode;
	// Use this for initialization
	void Start ()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        FW = GameObject.Find("FindWindow").GetComponent<FindWindow>();
	}
	
	void OnClick ()
    {
        Admin.popSound.Play();

        FW.countryCodeToGo = myCode;
        FW.OBJCLEmphasizer.SetActive(false);
        // Reparenting makes the marker follow this entry, so the local position set next is
        // measured from the entry itself.
        FW.OBJfavEmphasizer.transform.parent = gameObject.transform;
        FW.OBJfavEmphasizer.transform.localPosition = new Vector3(-40, 0, 0);
        FW.OBJfavEmphasizer.SetActive(true);
	}
}
