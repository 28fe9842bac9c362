using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Sits on every pooled missile. AttackStart fills in who fires at whom and with what damage; the
/// city the missile reaches (CityAttackBaseScript) reads that through the Administrator's temp
/// fields, which the two Upload methods set.
/// </summary>
public class MissileCommonScript : MonoBehaviour
{
	private Administrator Admin;

	/// <summary>
	/// This missile's index in its pool.
	/// </summary>
	public int myN;
	/// <summary>
	/// The pool: 1 = S1, 2 = S2, 3 = S3, 4 = B1, 5 = B2, 6 = B3.
	/// </summary>
	public int whatMissile;
	public int attackerCountryCode;
	public int targetCountryCode;
	public double eda;
	public double kpa;
	/// <summary>
	/// Only the first missile of a volley applies its damage; the others are shown only.
	/// </summary>
	public bool apply;

	void Awake () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}

	/// <summary>
	/// Called by every city the missile enters, so the city can tell whether it is the target.
	/// </summary>
	public void UploadTargetData () {
		Admin.tempTargetCountryCode = targetCountryCode;
	}

	/// <summary>
	/// Called by the target city at the hit. After handing over the attack the missile is put
	/// away, and its index goes back to its pool's free list (after the Administrator's delay).
	/// </summary>
	public void UploadMissileData () {
		Admin.tempAttackerCountryCode = attackerCountryCode;
		Admin.tempAttackEDA = eda;
		Admin.tempAttackKPA = kpa;
		Admin.tempAttackApply = apply;

		this.gameObject.SetActive(false);
		Admin.MissileFalseAdder(GetFalseList(), myN);
	}

	private List<int> GetFalseList () {
		if(whatMissile == 1){
			return Admin.listMissileS1False;
		}else if(whatMissile == 2){
			return Admin.listMissileS2False;
		}else if(whatMissile == 3){
			return Admin.listMissileS3False;
		}else if(whatMissile == 4){
			return Admin.listMissileB1False;
		}else if(whatMissile == 5){
			return Admin.listMissileB2False;
		}else{
			return Admin.listMissileB3False;
		}
	}
}
