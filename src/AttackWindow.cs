/*
 * Drives the attack window. The first enable caches the Administrator and named scene objects and
 * calls InitAttackHelp. Each later enable recentres the window, plays the counter group's entry
 * animation and labels the last-attack button with the last selected country. It then closes other
 * windows through the open-window event and sets UImode to 1. Disabling unsubscribes, resets
 * UImode to 0 and spawns a window effect at UC10's position.
 */
using UnityEngine;

public class AttackWindow : MonoBehaviour
{
    private Administrator Admin;
    private GameObject OBJlastAttackButton;
    private GameObject OBJattackCounterGroup;
    public UILabel L_LAB;
    public UIInput L_AttackCounter;
    private GameObject OBJUC10;

    private bool first = true;
    // Use this for initialization
    void OnEnable()
    {
        if (first)
        {
            first = false;
            Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
            // GameObject.Find sees only active objects, so these named objects must be active at
            // the first enable.
            OBJlastAttackButton = GameObject.Find("LastAttackButton");
            OBJattackCounterGroup = GameObject.Find("AttackCounterGroup");
            L_LAB = GameObject.Find("LastAttackButtonL").GetComponent<UILabel>();
            L_AttackCounter = GameObject.Find("AttackCounterBox").GetComponent<UIInput>();
            OBJUC10 = GameObject.Find("UC10");

            Admin.InitAttackHelp();
        }
        else
        {
            gameObject.transform.localPosition = Vector3.zero;
            OBJattackCounterGroup.animation.Play("AttackCounterGroupCome");

            // 999 means no country was chosen. Any other code builds a key of code, underscore and
            // Admin.language, so code 12 looks up "12_" plus the language.
            if (Admin.tempSelectedCountryCodeAttack != 999)
            {
                // The label's wording follows the device language, while Admin.language only
                // selects the country name entry.
                if (Application.systemLanguage == SystemLanguage.Korean)
                    L_LAB.text = ">> 마지막으로 선택한 국가를 공격 : " + Admin.dicCountryName[Admin.tempSelectedCountryCodeAttack + "_" + Admin.language] + " <<";
                else
                    L_LAB.text = ">> Attack on the last selected Country : " + Admin.dicCountryName[Admin.tempSelectedCountryCodeAttack + "_" + Admin.language] + " <<";
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Korean)
                    L_LAB.text = ">> 마지막으로 선택한 국가를 공격 : 없음 <<";
                else
                    L_LAB.text = ">> Attack on the last selected Country : None <<";
            }

            Admin.DoOpenWindowEvent();
            Admin.OpenWindowEvent += new Administrator.EventDeligate(CloseAW);
            Admin.UImode = 1;
        }
    }

    void OnDisable()
    {
        Admin.OpenWindowEvent -= new Administrator.EventDeligate(CloseAW);
        Admin.UImode = 0;
        Admin.SpawnWindowEffect(OBJUC10.transform.position);
    }

    /* -----------------------------------
       - Attack Window
       ---------------------------------*/

    //AttackWindow를 잠시 지움
    public void CloseAW()
    {
        Admin.beepSound.Play();
        // The attack decide window is hidden together with this one.
        Admin.OBJattackDecideWindow.SetActive(false);  //임시지움
        gameObject.SetActive(false);
    }

    //UImode 0으로
    private void ModeChanger0()
    {
        Admin.UImode = 0;
    }

    void Start()
    {
    }

    /// <summary>
    /// This expects tempSelectedCountryCodeAttack to hold a real country code, because only
    /// OnEnable handles 999.
    /// </summary>
    public void UpdateLAB()
    {
        if (Application.systemLanguage == SystemLanguage.Korean)
        L_LAB.text = ">> 마지막으로 선택한 국가를 공격 : " + Admin.dicCountryName[Admin.tempSelectedCountryCodeAttack + "_" + Admin.language] + " <<";
        else
        L_LAB.text = ">> Attack on the last selected Country : " + Admin.dicCountryName[Admin.tempSelectedCountryCodeAttack + "_" + Admin.language] + " <<";
    }
}
