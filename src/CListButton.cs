/*
 * A country-list entry: clicking it makes its myCode the find window's travel target, hides the
 * favorites marker and shows the list marker 38 units left of this entry.
 */
using UnityEngine;

public class CListButton : MonoBehaviour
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
        FW.OBJfavEmphasizer.SetActive(false);
        FW.OBJCLEmphasizer.transform.localPosition = gameObject.transform.localPosition + new Vector3(-38,0,0);
        FW.OBJCLEmphasizer.SetActive(true);
	}
}
