/*
 * Handles what reaches a city's base trigger: a missile aimed at this city explodes here and, when
 * flagged, changes game state, while the asteroid trigger applies asteroid damage. Missile hits
 * read the attacker, target, KPA and EDA values that Administrator keeps in temp fields, which are
 * filled for the current missile before they are checked. The city's status decides whether
 * effects go to the city code itself or to its group code. Status 1 uses the group code and also
 * posts damage news.
 */
using UnityEngine;

public class CityAttackBaseScript : MonoBehaviour
{
    private Administrator Admin;
    private CityCommonScript myCityScript;

    public int myCityCode;

    // Use this for initialization
    void Start()
    {
        Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
        myCityScript = gameObject.transform.parent.GetComponent<CityCommonScript>();
    }
    void OnTriggerEnter(Collider col)
    {
        // Runs before the tag check, so whatever UploadTargetData writes is in place when Admin's
        // temp fields are read. A collider without MissileCommonScript gives a null MCS, and the
        // exception this throws is swallowed, so such colliders fall through to the checks below.
        try
        {
            MissileCommonScript MCS = col.GetComponent<MissileCommonScript>();
            MCS.UploadTargetData();
        }
        catch
        {

        }

        // Only a missile whose current target code equals this city's code detonates here;
        // missiles aimed elsewhere pass through.
        if (col.collider.tag == "Missile" && Admin.tempTargetCountryCode == myCityCode)
        {
            //Missile Explodes
            if (Admin.GetCountryStatus(myCityCode) != 1)
            {
                Admin.OBJexplosionSound.transform.position = gameObject.transform.position;
                Admin.explosionSound.Play();
                MissileCommonScript MCS = col.GetComponent<MissileCommonScript>();
                MCS.UploadMissileData();
                Admin.MakeExplosion(myCityCode);

                // The explosion, sound and missile upload happen in both cases; tempAttackApply
                // only gates the diplomatic and AI effects.
                if (Admin.tempAttackApply)
                {
                    Admin.ApplyAttackInfo(Admin.tempAttackerCountryCode, myCityCode);
                    Admin.DecreaseFriendshipByAttack(Admin.tempAttackerCountryCode, myCityCode, Admin.tempAttackKPA);
                    // AI retaliation runs only when the target is not the player's own country and
                    // its status is 0.
                    if (Admin.myCountryCode != Admin.tempTargetCountryCode && Admin.GetCountryStatus(Admin.tempTargetCountryCode) == 0)
                    {
                        Admin.Revenge_AI(Admin.tempAttackerCountryCode, Admin.tempTargetCountryCode);
                        Admin.ProduceMissile_AI(Admin.GetGroupCode(Admin.tempTargetCountryCode));
                    }
                }
            }
            else
            {
                Admin.OBJexplosionSound.transform.position = gameObject.transform.position;
                Admin.explosionSound.Play();
                MissileCommonScript MCS = col.GetComponent<MissileCommonScript>();
                MCS.UploadMissileData();
                Admin.MakeExplosion(myCityCode);

                if (Admin.tempAttackApply)
                {
                    // Status 1: effects are sent to the group code of this city instead, and
                    // damage news is posted with the KPA and EDA values.
                    Admin.ApplyAttackInfo(Admin.tempAttackerCountryCode, Admin.GetGroupCode(myCityCode));
                    Admin.DamageNews(Admin.GetGroupCode(myCityCode), Admin.tempAttackKPA, Admin.tempAttackEDA);
                    Admin.DecreaseFriendshipByAttack(Admin.tempAttackerCountryCode, Admin.GetGroupCode(myCityCode), Admin.tempAttackKPA);
                    if (Admin.myCountryCode != Admin.tempTargetCountryCode && Admin.GetCountryStatus(Admin.tempTargetCountryCode) == 0)
                    {
                        // Revenge is aimed at the target's group code here, unlike the branch
                        // above.
                        Admin.Revenge_AI(Admin.tempAttackerCountryCode, Admin.GetGroupCode(Admin.tempTargetCountryCode));
                        Admin.ProduceMissile_AI(Admin.GetGroupCode(Admin.tempTargetCountryCode));
                    }
                }
            }
        }
        else if (col.collider.name == "AsteroidTrigger")
        {
            // Records the city as asteroid-damaged, applies the damage, posts news and clears
            // asteroidOn, so the hit is handled once per trigger entry.
            Admin.listAsteroidDamagedCountry.Add(myCityCode);
            Admin.AsteroidDamageApply(myCityCode);
            Admin.MakeNews(myCityCode, "Damaged by the asteroid.");
            Admin.asteroidOn = false;
        }
    }
}
