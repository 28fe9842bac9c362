/*
 * Caches the Administrator on the first enable; later enables recentre the panel and subscribe it
 * to the open-window event, so opening another window hides it until it is enabled again.
 */
using UnityEngine;

public class AssistanceHelpPanel : MonoBehaviour
{
    private Administrator Admin;

    private bool first = true;

    // Use this for initialization
    void OnEnable()
    {
        if (first)
        {
            first = false;
            Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();

            
        }
        else
        {
            gameObject.transform.localPosition = Vector3.zero;
            Admin.OpenWindowEvent += new Administrator.EventDeligate(CloseAHP); 
            
            
        }
    }

    void OnDisable()
    {
        // A new delegate for the same method still removes the earlier subscription.
        Admin.OpenWindowEvent -= new Administrator.EventDeligate(CloseAHP); 
    }

    void Start()
    {
    
    }

    private void CloseAHP()
    {
        gameObject.SetActive(false);
    }
}
