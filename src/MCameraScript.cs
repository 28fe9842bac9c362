/*
 * Turns a tap or click on a city collider into either a city selection or an attack target,
 * depending on Admin.UImode. Each frame it handles the end of the first touch and a left mouse
 * press, skipping both while the pointer is over a 2D UI collider. It casts a ray from the pressed
 * screen point along the camera's forward. In mode 0 it sends OnClickCity. In mode 1 it calls
 * OnClickCityAttack and then, if Admin.tempSelectedCountryCodeAttack differs from
 * Admin.myCountryCode, it sends OnClickCityAttack2 and records the city as the attack point.
 */
using UnityEngine;

public class MCameraScript : MonoBehaviour
{
    private Administrator Admin;

    /// <summary>
    /// Shared by all four branches. Each branch checks only hit.collider and never the bool that
    /// Raycast returns.
    /// </summary>
    RaycastHit hit;

    Vector3 myForward = Vector3.zero;

    Camera myCamera;
    Camera eCamera;

    UILabel touch;
    UILabel worldp;
    UILabel forward;
    UILabel uns;

    // Use this for initialization
    void Start ()
    {
        // Start needs an object tagged Administrator, a Camera on this object and a Camera on its
        // first child, or the lookups throw.
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        myCamera = gameObject.GetComponent<Camera>();
        eCamera = gameObject.transform.GetChild(0).GetComponent<Camera>();
    }
    
    // Update is called once per frame
    void Update ()
    {

        if(Input.touchCount > 0 && UICamera.hoveredObject.collider2D == null)
        {
            // The touch path acts when the touch ends, while the mouse path below acts on the
            // frame the button goes down.
            if(Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                if(Admin.UImode == 0)
                {
                    myForward = gameObject.transform.forward;
                    // ScreenToWorldPoint gives a point on the camera's near plane, and the ray is
                    // cast from there along the camera's forward, not through a perspective ray.
                    Physics.Raycast(myCamera.ScreenToWorldPoint(Input.GetTouch(0).position), myForward, out hit);

                    // Only the touch path in mode 0 also requires that CamPivotScript.autoMove is
                    // false.
                    if(hit.collider != null && hit.collider.tag == "City" && !Admin.CamPivotScript.autoMove)
                    {
                        hit.collider.SendMessage("OnClickCity");
                    }

                }
                else if(Admin.UImode == 1)
                {
                    myForward = gameObject.transform.forward;
                    Physics.Raycast(myCamera.ScreenToWorldPoint(Input.GetTouch(0).position), myForward, out hit);

                    if(hit.collider != null && hit.collider.tag == "City")
                    {
                        CityCommonScript cs = hit.collider.GetComponent<CityCommonScript>();
                        // The comparison below reads Admin.tempSelectedCountryCodeAttack after
                        // this call has run, so whatever the call leaves there decides the
                        // outcome.
                        cs.OnClickCityAttack();

                        if(Admin.tempSelectedCountryCodeAttack != Admin.myCountryCode)
                        {
                            hit.collider.SendMessage("OnClickCityAttack2");

                            // The attack point is the city collider's transform position, not the
                            // exact point where the ray hit.
                            Admin.SetAttackPoint(hit.collider.transform.position);
                        }
                        

                    }
                }
            }
        }

        if(Input.GetMouseButtonDown(0) && UICamera.hoveredObject.collider2D == null)
        {
            if(Admin.UImode == 0)
            {
                myForward = gameObject.transform.forward;
                Physics.Raycast(myCamera.ScreenToWorldPoint(Input.mousePosition), myForward, out hit);

                 
                if(hit.collider != null && hit.collider.tag == "City" )
                {
                    hit.collider.SendMessage("OnClickCity");
                }

            }
            else if(Admin.UImode == 1)
            {
                myForward = gameObject.transform.forward;
                Physics.Raycast(myCamera.ScreenToWorldPoint(Input.mousePosition), myForward, out hit);

                if(hit.collider != null && hit.collider.tag == "City")
                {

                    CityCommonScript cs = hit.collider.GetComponent<CityCommonScript>();
                    cs.OnClickCityAttack();

                    if(Admin.tempSelectedCountryCodeAttack != Admin.myCountryCode)
                    {
                        hit.collider.SendMessage("OnClickCityAttack2");

                        Admin.SetAttackPoint(hit.collider.transform.position);
                    }

                }
            }
        }
	}
}
