/*
 * When an object named Asteroid enters the Earth's trigger, this spawns the big-bang effect at its
 * position and deactivates it. All other colliders are ignored.
 */
using UnityEngine;

public class Earth : MonoBehaviour
{
    private Administrator Admin;

    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.collider.name == "Asteroid")
        {
            Admin.MakeBigBangEffect(col.gameObject.transform.position);
            col.collider.gameObject.SetActive(false);
        }
    }
}
