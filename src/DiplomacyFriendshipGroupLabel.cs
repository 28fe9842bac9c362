/*
 * Selects a country in the friendship list on click: it records the country's code in the
 * Administrator and reparents the shared outliner to this label, 60 units to the right.
 */
using UnityEngine;

public class DiplomacyFriendshipGroupLabel : MonoBehaviour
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
        Admin.OBJDFShipOuliner.transform.parent = gameObject.transform;
        Admin.OBJDFShipOuliner.transform.localPosition = new Vector3(60, 0, 0);
        Admin.diplomacyFriendshipClickedCountryCode = myCode;
        Admin.OBJDFShipOuliner.SetActive(true);
    }




}
