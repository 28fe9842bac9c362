/*
 * Marks a country as the pincer target on click: it stores the country's code in the Administrator
 * and moves the shared outliner under this object to frame it.
 */
using UnityEngine;

public class CooGroup : MonoBehaviour
{
    private Administrator Admin;

    public int myCode; //My Country Code

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
    }

    void OnClick()
    {
        Admin.popSound.Play();
        Admin.selectedPincerCountryCode = myCode;
        // Reparenting first lets the reset scale and position lay the outliner exactly over this
        // group.
        Admin.OBJcooOutliner.transform.parent = gameObject.transform;
        Admin.OBJcooOutliner.transform.localScale = Vector3.one;
        Admin.OBJcooOutliner.transform.localPosition = Vector3.zero;
        Admin.OBJcooOutliner.SetActive(true);
    }
}
