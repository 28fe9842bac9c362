/*
 * Shows the assistance friendship window. Each enable after the first moves it to (0, 50, 0) and
 * fires the open-window event to close other windows. It then subscribes its own close handler and
 * has the Administrator clear its index list and refresh the names, GDP and friendship values
 * before spawning an effect.
 */
using UnityEngine;

public class AssistanceWindow : MonoBehaviour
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
            gameObject.transform.localPosition = new Vector3(0, 50, 0);
            // The event fires before this window subscribes, so it does not close itself.
            Admin.DoOpenWindowEvent();
            Admin.OpenWindowEvent += new Administrator.EventDeligate(CloseASSW);
            Admin.listAssistanceASSIndex.Clear();
            Admin.AssistanceWindowCountryName();
            Admin.AssistanceWindowGDP();
            Admin.UpdateAssistanceWindowPreviousFriendship();
            Admin.UpdateAppliedFriendship();
            Admin.AutoUpdatePrevAndAppliedFriendship();
            Admin.SpawnWindowEffect(gameObject.transform.position);
        }
    }

    void OnDisable()
    {
        // Unsubscribing here keeps a hidden window from reacting when another window opens.
        Admin.OpenWindowEvent -= new Administrator.EventDeligate(CloseASSW);
        
    }

    /* -----------------------------------
       - Assistance Friendship Window x버튼
       ---------------------------------*/

    private void CloseASSW()
    {
        gameObject.SetActive(false);
    }

   
    void Start()
    {
    }
}
