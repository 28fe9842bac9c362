/*
 * Hides an achievement panel three seconds after every enable except the first, playing its exit
 * animation before deactivating.
 */
using UnityEngine;
using System.Collections;

public class AchieveGetPanel : MonoBehaviour
{
    private bool first = true;

    // Use this for initialization
    void OnEnable()
    {
        // The first enable is skipped, so the initial activation starts no timer.
        if (first)
            first = false;
        else
        {
            StartCoroutine(AutoFalse());
        }
    }

    void Start()
    {
    
    }

    IEnumerator AutoFalse()
    {
        yield return new WaitForSeconds(3f);
        gameObject.animation.Play("AchievementOut");
        gameObject.SetActive(false);
    }
}
