/*
 * Launches pooled missiles from one country to another along circular arcs and animates each
 * flight. InitMissileB3 fills the B3 pool: each index owns one missile and a set of helper objects
 * (origin, destination, a midpoint orienter and a circle centre carrying CircleCenter), all
 * inactive, and the index goes onto both a missile free list and a helper free list. A player
 * launch runs AttackSetting, SetAttack and AttackStart, and an ally launch runs DoPincerMovement,
 * SetAttack_AI, AttackStart_AI and LaunchMissile_AI. Both paths take the first entry of each free
 * list, place a circle centre at or just beyond the chord's midpoint and parent the missile to it.
 * They then start RotateMissileOneDi, which turns the centre through the angle GetSpinAngle works
 * out and hands the helper index back. A pool has to be filled before anything launches from it,
 * because each launch reads entry 0 of its free lists, which throws when a list is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using ICSharpCode;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Core;

public partial class Administrator : CustomStructure {

	/// <summary>
	/// Builds every B3 slot in one pass: the slot's missile and five helper objects, all parented
	/// under OBJmissileFolder except the up marker. Each slot ends inactive, with its index added
	/// once to each of the two B3 free lists.
	/// </summary>
	private void InitMissileB3() {
		// The counter indexes every B3 array at once, so each OBJ…MissileB3 and la…MissileB3 array
		// must be at least as long as OBJmissileB3.
		for(int missileB3Count=0; missileB3Count<OBJmissileB3.Length; missileB3Count++){
			Instantiate(PREFmissileB3, new Vector3(0,0,0), Quaternion.Euler(0,0,0));
			// The new instance is found by its default clone name, not taken from Instantiate's
			// return value. Renaming it on the next line is what stops the following lookup from
			// finding this same object again.
			OBJmissileB3[missileB3Count] = GameObject.Find ("MissileB3(Clone)");
			OBJmissileB3[missileB3Count].name = "MissileB3_" + missileB3Count;
			OBJmissileB3[missileB3Count].transform.parent = OBJmissileFolder.transform;
			// This LookAtConstraint is the one a launch fetches with GetComponent to point the
			// missile at OBJzero.
			OBJmissileB3[missileB3Count].AddComponent<LookAtConstraint>();
			MissileCommonScript tempMissile = OBJmissileB3[missileB3Count].GetComponent<MissileCommonScript>();
			// myN is the missile's own index into OBJmissileB3, and whatMissile is set to 6 for
			// every B3 missile.
			tempMissile.myN = missileB3Count;
			tempMissile.whatMissile = 6;
			OBJmissileB3[missileB3Count].SetActive(false);
			// The missile starts inactive and free. A launch takes listMissileB3False[0], so
			// indices come back out in the order they were added here.
			listMissileB3False.Add(missileB3Count);

			Instantiate(PREFempty, new Vector3(0,0,0), Quaternion.Euler(0,0,0));
			OBJoriginMissileB3[missileB3Count] = GameObject.Find ("Empty(Clone)");
			OBJoriginMissileB3[missileB3Count].name = "OriginB3_" + missileB3Count;
			OBJoriginMissileB3[missileB3Count].transform.parent = OBJmissileFolder.transform;
			OBJoriginMissileB3[missileB3Count].SetActive(false);
			// The helper free list gets the index only once, and that one entry stands for the
			// whole helper set sharing it: origin, destination, OD centre and circle centre.
			listIndicatorB3False.Add(missileB3Count);

			Instantiate(PREFempty, new Vector3(0,0,0), Quaternion.Euler(0,0,0));
			OBJdestinationMissileB3[missileB3Count] = GameObject.Find ("Empty(Clone)");
			OBJdestinationMissileB3[missileB3Count].name = "DestinationB3_" + missileB3Count;
			OBJdestinationMissileB3[missileB3Count].transform.parent = OBJmissileFolder.transform;
			OBJdestinationMissileB3[missileB3Count].SetActive(false);

			Instantiate(PREFempty, new Vector3(0,0,0), Quaternion.Euler(0,0,0));
			OBJODcenterMissileB3[missileB3Count] = GameObject.Find ("Empty(Clone)");
			OBJODcenterMissileB3[missileB3Count].name = "ODCenterB3_" + missileB3Count;
			OBJODcenterMissileB3[missileB3Count].transform.parent = OBJmissileFolder.transform;
			OBJODcenterMissileB3[missileB3Count].AddComponent<LookAtConstraint>();
			// The OD centre's constraint is cached here so that a launch can set it up without a
			// GetComponent call.
			laODMissileB3[missileB3Count] = OBJODcenterMissileB3[missileB3Count].GetComponent<LookAtConstraint>();
			OBJODcenterMissileB3[missileB3Count].SetActive(false);

			Instantiate(PREFempty, new Vector3(0,0,0), Quaternion.Euler(0,0,0));
			OBJcCenterMissileB3[missileB3Count] = GameObject.Find ("Empty(Clone)");
			OBJcCenterMissileB3[missileB3Count].name = "CircleCenterB2_" + missileB3Count;
			OBJcCenterMissileB3[missileB3Count].transform.parent = OBJmissileFolder.transform;
			OBJcCenterMissileB3[missileB3Count].AddComponent<LookAtConstraint>();
			// The circle centre's constraint is cached in laCCMissileB3, and every launch disables
			// it before setting the centre's rotation itself.
			laCCMissileB3[missileB3Count] = OBJcCenterMissileB3[missileB3Count].GetComponent<LookAtConstraint>();

			Instantiate(PREFempty, new Vector3(0,0,0), Quaternion.Euler(0,0,0));
			OBJcCenterUpMissileB3[missileB3Count] = GameObject.Find ("Empty(Clone)");
			OBJcCenterUpMissileB3[missileB3Count].name = "CircleCenterUpB3_" + missileB3Count;
			// The up marker is a child one unit along the circle centre's local X, so it turns
			// with the centre.
			OBJcCenterUpMissileB3[missileB3Count].transform.parent = OBJcCenterMissileB3[missileB3Count].transform;
			OBJcCenterUpMissileB3[missileB3Count].transform.localPosition = new Vector3(1,0,0);
			// CircleCenter holds the spinCount that RotateMissileOneDi uses to count degrees
			// flown.
			OBJcCenterMissileB3[missileB3Count].AddComponent<CircleCenter>();
			// The circle centre is deactivated only after its child and components are in place,
			// and a launch activates it again.
			OBJcCenterMissileB3[missileB3Count].SetActive(false);

		}
	}





	/// <summary>
	/// Launches from myCountryCode at tempSelectedCountryCodeAttack. Only the first launch passes
	/// apply=true and so spends stock; any others are extra missiles in the same volley. Example:
	/// useMissiles 2 gives two missiles but only one UseProductMissile call. Any value other than 1
	/// or 2, including 0 or a negative number, takes the three-missile branch.
	/// </summary>
	public void AttackSetting(int useMissiles) {
		if(useMissiles == 1){
			SetAttack(myCountryCode, tempSelectedCountryCodeAttack, true);
		}else if(useMissiles == 2){
			SetAttack(myCountryCode, tempSelectedCountryCodeAttack, true);
			SetAttack(myCountryCode, tempSelectedCountryCodeAttack, false);
		}else{
			SetAttack(myCountryCode, tempSelectedCountryCodeAttack, true);
			SetAttack(myCountryCode, tempSelectedCountryCodeAttack, false);
			SetAttack(myCountryCode, tempSelectedCountryCodeAttack, false);
		}
		// Runs after the player's launches, so the ally joins against the same
		// tempSelectedCountryCodeAttack. It does nothing unless pincerMovementOn is set.
		DoPincerMovement();
	}

	/// <summary>
	/// While pincer movement is on, the selected ally spends a random part of its stock and fires
	/// at the player's current target, using the same one-to-three missile rule as AttackSetting.
	/// </summary>
	public void DoPincerMovement(){
		if(pincerMovementOn){
			// This counts every call made while pincer movement is on, including calls where the
			// ally has nothing in stock.
			pincerMovementCounter++;
			int allyStock = GetTotalProductMissileCount(selectedPincerCountryCode);
			if(allyStock > 0){
				// With UnityEngine.Random's int overload the upper bound is exclusive, so this
				// draws from 1 up to allyStock-1. When the count is 1 it returns 1.
				int pincerUseCount = UnityEngine.Random.Range(1, allyStock);
				// Damage is worked out once for the whole volley, and every missile below carries
				// this same struct.
				DamageStruct whatDamage = UseProductMissile_AI(selectedPincerCountryCode, pincerUseCount);
				// If either damage value is zero, the method returns with no missile launched,
				// after UseProductMissile_AI has already run.
				if(whatDamage.tempEDA == 0 || whatDamage.tempKPA == 0){
					return;
				}
				// Uses the same count rule as AttackSetting: one applied launch, plus up to two
				// visual ones. All of them share the same damage struct and count.
				if(allyStock == 1){
					// The missile count depends on allyStock, not on pincerUseCount. Example: with
					// allyStock 5 and pincerUseCount 2, the else branch still sends three
					// missiles.
					SetAttack_AI(selectedPincerCountryCode, tempSelectedCountryCodeAttack, true, whatDamage, pincerUseCount);
				}else if(allyStock == 2){
					SetAttack_AI(selectedPincerCountryCode, tempSelectedCountryCodeAttack, true, whatDamage, pincerUseCount);
					SetAttack_AI(selectedPincerCountryCode, tempSelectedCountryCodeAttack, false, whatDamage, pincerUseCount);
				}else{
					SetAttack_AI(selectedPincerCountryCode, tempSelectedCountryCodeAttack, true, whatDamage, pincerUseCount);
					SetAttack_AI(selectedPincerCountryCode, tempSelectedCountryCodeAttack, false, whatDamage, pincerUseCount);
					SetAttack_AI(selectedPincerCountryCode, tempSelectedCountryCodeAttack, false, whatDamage, pincerUseCount);
				}
			}
		}
	}

	/// <summary>
	/// Country codes are used as child indices of OBJcountry, and those children's world positions
	/// become the launch and target points. A code with no matching child makes GetChild throw.
	/// </summary>
	public void SetAttack(int attackerCode, int targetCode, bool apply) {
		AttackStart(attackerCode,
		            targetCode,
		            OBJcountry.transform.GetChild(attackerCode).position,
		            OBJcountry.transform.GetChild(targetCode).position,
		            apply);
	}

	/// <summary>
	/// Chooses a long-range B pool or a short-range S pool by the straight distance between the two
	/// points, then one of that class's three pools at random. It places the helpers and the
	/// missile, charges stock when apply is true, and starts the flight. When attacker and target
	/// are the same country the distance is 0, so the short branch is taken.
	/// </summary>
	public void AttackStart(int attackerCode, int targetCode, Vector3 vOrigin, Vector3 vDestination, bool apply) {
		// 1.1 world units is the cut: strictly greater goes to the B pools, and exactly 1.1 or
		// less goes to the S pools.
		if(Vector3.Distance(vOrigin, vDestination) > 1.1f){
			// With ints, Random.Range(0, 3) returns 0, 1 or 2, one value per pool, so each pool is
			// equally likely.
			int poolIndex = UnityEngine.Random.Range(0, 3);
			if(poolIndex == 0) {
				int availableNumber = listIndicatorB1False[0];
				// The helper set is removed from the free list at once and only comes back when
				// RotateMissileOneDi finishes. If every set in the chosen pool is still in flight,
				// the list is empty and the read above throws.
				listIndicatorB1False.RemoveAt(0);
				
				OBJoriginMissileB1[availableNumber].transform.position = vOrigin;
				OBJdestinationMissileB1[availableNumber].transform.position = vDestination;
				// Component-wise midpoint of the chord from origin to destination.
				Vector3 vODcenter = new Vector3((vOrigin.x+vDestination.x)/2,
				                                (vOrigin.y+vDestination.y)/2,
				                                (vOrigin.z+vDestination.z)/2);
				OBJODcenterMissileB1[availableNumber].transform.position = vODcenter;
				// The OD centre's constraint is enabled just long enough for one direct Update
				// call, which turns its X axis toward the destination using OBJzero as the up
				// reference. It is then disabled, so the pose is worked out once and not every
				// frame.
				laODMissileB1[availableNumber].enabled = true;	
				laODMissileB1[availableNumber].lookAtType = LookAtConstraint.lookType.Nodes;
				laODMissileB1[availableNumber].lookAtNodeList.Add(OBJdestinationMissileB1[availableNumber].transform);
				laODMissileB1[availableNumber].lookAtAxis = LookAtConstraint.axisType.X;
				laODMissileB1[availableNumber].upAxisType = LookAtConstraint.upType.Node;
				laODMissileB1[availableNumber].upNode = OBJzero.transform;
				laODMissileB1[availableNumber].upControl = LookAtConstraint.upCtrType.LootAt;
				laODMissileB1[availableNumber].sourceAxis = LookAtConstraint.axisType.Z;
				laODMissileB1[availableNumber].Update();
				laODMissileB1[availableNumber].enabled = false;
				
				//갱신된 ODcenter좌표 >> bigW/bigWpow = smallW/smallWpow ... smallW = bigW/bigWpow * smallWpow
				float bigW = Mathf.Pow(Mathf.Pow((vOrigin.x-vDestination.x),2) + 
				                       Mathf.Pow((vOrigin.y-vDestination.y),2) + 
				                       Mathf.Pow((vOrigin.z-vDestination.z),2), (float)1/2);
				
				// bigW above is the chord length. bigWpow is the midpoint's distance from the
				// world origin (0,0,0), not from OBJzero.
				float bigWpow= Mathf.Pow(Mathf.Pow(vODcenter.x,2)+Mathf.Pow(vODcenter.y,2)+Mathf.Pow(vODcenter.z,2), (float)1/2);
				// Scaling the midpoint by 1 + smallW moves it outward along the line from the
				// world origin by smallW·bigWpow, which is √3/6·0.9·bigW ≈ 0.156·bigW, whatever
				// bigWpow is. Example: origin (10,0,0) and destination (0,10,0) give midpoint
				// (5,5,0), bigW 14.14, bigWpow 7.07 and smallW ≈ 0.52, so the centre lands at
				// about (7.60,7.60,0).
				float smallW = Mathf.Pow(3,(float)1/2)/6 * bigW/bigWpow * 0.9f; 
				Vector3 vNewODcenter = new Vector3(
					vODcenter.x+vODcenter.x*smallW,
					vODcenter.y+vODcenter.y*smallW,
					vODcenter.z+vODcenter.z*smallW);
				OBJcCenterMissileB1[availableNumber].transform.position = vNewODcenter;
				// The circle centre is active for the length of the flight, and RotateMissileOneDi
				// hides it again at the end.
				OBJcCenterMissileB1[availableNumber].SetActive(true);
				
				// The centre's own constraint is kept off so that it cannot overwrite the rotation
				// copied in on the next line.
				laCCMissileB1[availableNumber].enabled = false;
				// InitMissileB3 parents the OD centre and circle centre of the same slot under the
				// same OBJmissileFolder, so copying the local rotation gives the circle centre the
				// OD centre's orientation.
				OBJcCenterMissileB1[availableNumber].transform.localRotation = OBJODcenterMissileB1[availableNumber].transform.localRotation;
				
				// listMissileB1False[0] is read again on each of the following lines and only
				// removed at the end of the branch, so nothing in between may change that list, or
				// the lines would refer to different missiles.
				OBJmissileB1[listMissileB1False[0]].transform.position = vOrigin;
				OBJmissileB1[listMissileB1False[0]].SetActive(true);
				// The missile is placed at the origin first, then parented. Because it sits off
				// the centre, turning the centre swings it around the circle.
				OBJmissileB1[listMissileB1False[0]].transform.parent = OBJcCenterMissileB1[availableNumber].transform;
				LookAtConstraint laMissileB1 = OBJmissileB1[listMissileB1False[0]].GetComponent<LookAtConstraint>();
				// A one-shot orientation again: the missile's Z axis is aimed through OBJzero,
				// flipped, and then the constraint is switched off.
				laMissileB1.enabled = true;	
				laMissileB1.lookAtType = LookAtConstraint.lookType.Nodes;
				laMissileB1.lookAtNodeList.Add(OBJzero.transform);
				laMissileB1.lookAtAxis = LookAtConstraint.axisType.Z;
				laMissileB1.lookAtFilp = true;
				laMissileB1.upAxisType = LookAtConstraint.upType.Node;
				laMissileB1.Update();
				laMissileB1.enabled = false;
				// A random tilt of up to 3 degrees about the centre's local X spreads out the arcs
				// of missiles flying between the same two countries.
				OBJcCenterMissileB1[availableNumber].transform.Rotate(UnityEngine.Random.Range(-3f,3f), 0, 0, Space.Self);
				
				if(apply){
					// Only the applied launch charges stock. The count comes from the attack
					// counter label with thousands separators stripped, so "1,250" becomes 1250;
					// text that is not a whole number makes int.Parse throw.
					UseProductMissile(attackerCode, int.Parse(AW.L_AttackCounter.value.Replace(",", string.Empty)));
				}
				MissileCommonScript tempMissile = OBJmissileB1[listMissileB1False[0]].GetComponent<MissileCommonScript>();
				tempMissile.attackerCountryCode = attackerCode;
				tempMissile.targetCountryCode = targetCode;
				// newTempEDA and newTempKPA are read after the UseProductMissile call, so an
				// applied missile carries whatever that call left there. A launch with apply false
				// carries the values left by the most recent earlier call.
				tempMissile.eda = newTempEDA;
				tempMissile.kpa = newTempKPA;
				if(apply) {
					// The missile keeps the apply flag, telling it whether this launch is the one
					// with apply set.
					tempMissile.apply = true;
				}else{
					tempMissile.apply = false;
				}
				
				// Only now does the missile leave the free list.
				listMissileB1False.RemoveAt(0);
				// Starts the flight, passing the list that will receive the helper index back when
				// the flight ends.
				StartCoroutine(RotateMissileOneDi(
					OBJcCenterMissileB1[availableNumber],
					OBJoriginMissileB1[availableNumber],
					OBJdestinationMissileB1[availableNumber],
					availableNumber,
					listIndicatorB1False));
				// This records the target for every launch, with or without apply.
				SetLastAttackedCountry(targetCode);
			}else if(poolIndex == 1) {
				// Same steps as the B1 branch, on the B2 arrays and lists.
				int availableNumber = listIndicatorB2False[0];
				listIndicatorB2False.RemoveAt(0);
				
				OBJoriginMissileB2[availableNumber].transform.position = vOrigin;
				OBJdestinationMissileB2[availableNumber].transform.position = vDestination;
				Vector3 vODcenter = new Vector3((vOrigin.x+vDestination.x)/2,
				                                (vOrigin.y+vDestination.y)/2,
				                                (vOrigin.z+vDestination.z)/2);
				OBJODcenterMissileB2[availableNumber].transform.position = vODcenter;
				laODMissileB2[availableNumber].enabled = true;	
				laODMissileB2[availableNumber].lookAtType = LookAtConstraint.lookType.Nodes;
				laODMissileB2[availableNumber].lookAtNodeList.Add(OBJdestinationMissileB2[availableNumber].transform);
				laODMissileB2[availableNumber].lookAtAxis = LookAtConstraint.axisType.X;
				laODMissileB2[availableNumber].upAxisType = LookAtConstraint.upType.Node;
				laODMissileB2[availableNumber].upNode = OBJzero.transform;
				laODMissileB2[availableNumber].upControl = LookAtConstraint.upCtrType.LootAt;
				laODMissileB2[availableNumber].sourceAxis = LookAtConstraint.axisType.Z;
				laODMissileB2[availableNumber].Update();
				laODMissileB2[availableNumber].enabled = false;
				
				//갱신된 ODcenter좌표 >> bigW/bigWpow = smallW/smallWpow ... smallW = bigW/bigWpow * smallWpow
				float bigW = Mathf.Pow(Mathf.Pow((vOrigin.x-vDestination.x),2) + 
				                       Mathf.Pow((vOrigin.y-vDestination.y),2) + 
				                       Mathf.Pow((vOrigin.z-vDestination.z),2), (float)1/2);
				
				float bigWpow= Mathf.Pow(Mathf.Pow(vODcenter.x,2)+Mathf.Pow(vODcenter.y,2)+Mathf.Pow(vODcenter.z,2), (float)1/2);
				// Same lift as in the B1 branch: about 0.156 of the chord length, outward from the
				// world origin.
				float smallW = Mathf.Pow(3,(float)1/2)/6 * bigW/bigWpow * 0.9f; 
				Vector3 vNewODcenter = new Vector3(
					vODcenter.x+vODcenter.x*smallW,
					vODcenter.y+vODcenter.y*smallW,
					vODcenter.z+vODcenter.z*smallW);
				OBJcCenterMissileB2[availableNumber].transform.position = vNewODcenter;
				OBJcCenterMissileB2[availableNumber].SetActive(true);
				
				laCCMissileB2[availableNumber].enabled = false;
				OBJcCenterMissileB2[availableNumber].transform.localRotation = OBJODcenterMissileB2[availableNumber].transform.localRotation;
				
				OBJmissileB2[listMissileB2False[0]].transform.position = vOrigin;
				OBJmissileB2[listMissileB2False[0]].SetActive(true);
				OBJmissileB2[listMissileB2False[0]].transform.parent = OBJcCenterMissileB2[availableNumber].transform;
				LookAtConstraint laMissileB2 = OBJmissileB2[listMissileB2False[0]].GetComponent<LookAtConstraint>();
				laMissileB2.enabled = true;	
				laMissileB2.lookAtType = LookAtConstraint.lookType.Nodes;
				laMissileB2.lookAtNodeList.Add(OBJzero.transform);
				laMissileB2.lookAtAxis = LookAtConstraint.axisType.Z;
				laMissileB2.lookAtFilp = true;
				laMissileB2.upAxisType = LookAtConstraint.upType.Node;
				laMissileB2.Update();
				laMissileB2.enabled = false;
				OBJcCenterMissileB2[availableNumber].transform.Rotate(UnityEngine.Random.Range(-3f,3f), 0, 0, Space.Self);
				
				if(apply){
					UseProductMissile(attackerCode, int.Parse(AW.L_AttackCounter.value.Replace(",", string.Empty)));
				}
				MissileCommonScript tempMissile = OBJmissileB2[listMissileB2False[0]].GetComponent<MissileCommonScript>();
				tempMissile.attackerCountryCode = attackerCode;
				tempMissile.targetCountryCode = targetCode;
				tempMissile.eda = newTempEDA;
				tempMissile.kpa = newTempKPA;
				if(apply) {
					tempMissile.apply = true;
				}else{
					tempMissile.apply = false;
				}
				
				// As in B1, the missile index is removed only after every use of
				// listMissileB2False[0] above.
				listMissileB2False.RemoveAt(0);
				StartCoroutine(RotateMissileOneDi(
					OBJcCenterMissileB2[availableNumber],
					OBJoriginMissileB2[availableNumber],
					OBJdestinationMissileB2[availableNumber],
					availableNumber,
					listIndicatorB2False));
				SetLastAttackedCountry(targetCode);
			}else if(poolIndex == 2) {
				// Same steps as the B1 branch, on the B3 arrays and the lists filled by
				// InitMissileB3.
				int availableNumber = listIndicatorB3False[0];
				listIndicatorB3False.RemoveAt(0);
				
				OBJoriginMissileB3[availableNumber].transform.position = vOrigin;
				OBJdestinationMissileB3[availableNumber].transform.position = vDestination;
				Vector3 vODcenter = new Vector3((vOrigin.x+vDestination.x)/2,
				                                (vOrigin.y+vDestination.y)/2,
				                                (vOrigin.z+vDestination.z)/2);
				OBJODcenterMissileB3[availableNumber].transform.position = vODcenter;
				laODMissileB3[availableNumber].enabled = true;	
				laODMissileB3[availableNumber].lookAtType = LookAtConstraint.lookType.Nodes;
				laODMissileB3[availableNumber].lookAtNodeList.Add(OBJdestinationMissileB3[availableNumber].transform);
				laODMissileB3[availableNumber].lookAtAxis = LookAtConstraint.axisType.X;
				laODMissileB3[availableNumber].upAxisType = LookAtConstraint.upType.Node;
				laODMissileB3[availableNumber].upNode = OBJzero.transform;
				laODMissileB3[availableNumber].upControl = LookAtConstraint.upCtrType.LootAt;
				laODMissileB3[availableNumber].sourceAxis = LookAtConstraint.axisType.Z;
				laODMissileB3[availableNumber].Update();
				laODMissileB3[availableNumber].enabled = false;
				
				//갱신된 ODcenter좌표 >> bigW/bigWpow = smallW/smallWpow ... smallW = bigW/bigWpow * smallWpow
				float bigW = Mathf.Pow(Mathf.Pow((vOrigin.x-vDestination.x),2) + 
				                       Mathf.Pow((vOrigin.y-vDestination.y),2) + 
				                       Mathf.Pow((vOrigin.z-vDestination.z),2), (float)1/2);
				
				float bigWpow= Mathf.Pow(Mathf.Pow(vODcenter.x,2)+Mathf.Pow(vODcenter.y,2)+Mathf.Pow(vODcenter.z,2), (float)1/2);
				// Same lift as in the B1 branch.
				float smallW = Mathf.Pow(3,(float)1/2)/6 * bigW/bigWpow * 0.9f; 
				Vector3 vNewODcenter = new Vector3(
					vODcenter.x+vODcenter.x*smallW,
					vODcenter.y+vODcenter.y*smallW,
					vODcenter.z+vODcenter.z*smallW);
				OBJcCenterMissileB3[availableNumber].transform.position = vNewODcenter;
				OBJcCenterMissileB3[availableNumber].SetActive(true);
				
				laCCMissileB3[availableNumber].enabled = false;
				OBJcCenterMissileB3[availableNumber].transform.localRotation = OBJODcenterMissileB3[availableNumber].transform.localRotation;
				
				OBJmissileB3[listMissileB3False[0]].transform.position = vOrigin;
				OBJmissileB3[listMissileB3False[0]].SetActive(true);
				OBJmissileB3[listMissileB3False[0]].transform.parent = OBJcCenterMissileB3[availableNumber].transform;
				LookAtConstraint laMissileB3 = OBJmissileB3[listMissileB3False[0]].GetComponent<LookAtConstraint>();
				laMissileB3.enabled = true;	
				laMissileB3.lookAtType = LookAtConstraint.lookType.Nodes;
				laMissileB3.lookAtNodeList.Add(OBJzero.transform);
				laMissileB3.lookAtAxis = LookAtConstraint.axisType.Z;
				laMissileB3.lookAtFilp = true;
				laMissileB3.upAxisType = LookAtConstraint.upType.Node;
				laMissileB3.Update();
				laMissileB3.enabled = false;
				OBJcCenterMissileB3[availableNumber].transform.Rotate(UnityEngine.Random.Range(-3f,3f), 0, 0, Space.Self);
				
				if(apply){
					UseProductMissile(attackerCode, int.Parse(AW.L_AttackCounter.value.Replace(",", string.Empty)));
				}
				MissileCommonScript tempMissile = OBJmissileB3[listMissileB3False[0]].GetComponent<MissileCommonScript>();
				tempMissile.attackerCountryCode = attackerCode;
				tempMissile.targetCountryCode = targetCode;
				tempMissile.eda = newTempEDA;
				tempMissile.kpa = newTempKPA;
				if(apply) {
					tempMissile.apply = true;
				}else{
					tempMissile.apply = false;
				}
				
				// Removes the B3 missile that every listMissileB3False[0] read above referred to.
				listMissileB3False.RemoveAt(0);
				StartCoroutine(RotateMissileOneDi(OBJcCenterMissileB3[availableNumber],
					OBJoriginMissileB3[availableNumber],
					OBJdestinationMissileB3[availableNumber],
					availableNumber,
					listIndicatorB3False));
				SetLastAttackedCountry(targetCode);
			}
		}else{
			// Short-range branch: it works like the long-range one, except there is no outward
			// lift and the tilt can be up to 15 degrees.
			int poolIndex = UnityEngine.Random.Range(0, 3);
			if(poolIndex == 0) {
				int availableNumber = listIndicatorS1False[0];
				listIndicatorS1False.RemoveAt(0);
				
				OBJoriginMissileS1[availableNumber].transform.position = vOrigin;
				OBJdestinationMissileS1[availableNumber].transform.position = vDestination;
				Vector3 vODcenter = new Vector3((vOrigin.x+vDestination.x)/2,
				                                (vOrigin.y+vDestination.y)/2,
				                                (vOrigin.z+vDestination.z)/2);
				OBJODcenterMissileS1[availableNumber].transform.position = vODcenter;
				laODMissileS1[availableNumber].enabled = true;	
				laODMissileS1[availableNumber].lookAtType = LookAtConstraint.lookType.Nodes;
				laODMissileS1[availableNumber].lookAtNodeList.Add(OBJdestinationMissileS1[availableNumber].transform);
				laODMissileS1[availableNumber].lookAtAxis = LookAtConstraint.axisType.X;
				laODMissileS1[availableNumber].upAxisType = LookAtConstraint.upType.Node;
				laODMissileS1[availableNumber].upNode = OBJzero.transform;
				laODMissileS1[availableNumber].upControl = LookAtConstraint.upCtrType.LootAt;
				laODMissileS1[availableNumber].sourceAxis = LookAtConstraint.axisType.Z;
				laODMissileS1[availableNumber].Update();
				laODMissileS1[availableNumber].enabled = false;
				// The circle centre sits exactly on the chord's midpoint, so origin and
				// destination lie on opposite sides of it and GetSpinAngle gives a 180-degree
				// half-circle.
				OBJcCenterMisileS1[availableNumber].transform.position = vODcenter;
				OBJcCenterMisileS1[availableNumber].SetActive(true);
				laCCMissileS1[availableNumber].enabled = false;
				OBJcCenterMisileS1[availableNumber].transform.localRotation = OBJODcenterMissileS1[availableNumber].transform.localRotation;
				
				OBJmissileS1[listMissileS1False[0]].transform.position = vOrigin;
				OBJmissileS1[listMissileS1False[0]].SetActive(true);
				OBJmissileS1[listMissileS1False[0]].transform.parent = OBJcCenterMisileS1[availableNumber].transform;
				LookAtConstraint laMissileS1 = OBJmissileS1[listMissileS1False[0]].GetComponent<LookAtConstraint>();
				laMissileS1.enabled = true;	
				laMissileS1.lookAtType = LookAtConstraint.lookType.Nodes;
				laMissileS1.lookAtNodeList.Add(OBJzero.transform);
				laMissileS1.lookAtAxis = LookAtConstraint.axisType.Z;
				laMissileS1.lookAtFilp = true;
				laMissileS1.upAxisType = LookAtConstraint.upType.Node;
				laMissileS1.Update();
				laMissileS1.enabled = false;
				// The wider ±15-degree tilt spreads the flat half-circle arcs of short hops
				// further apart than the ±3 used for long range.
				OBJcCenterMisileS1[availableNumber].transform.Rotate(UnityEngine.Random.Range(-15f,15f), 0, 0, Space.Self);
				
				if(apply){
					// The stock charge works as in the long-range branches.
					UseProductMissile(attackerCode, int.Parse(AW.L_AttackCounter.value.Replace(",", string.Empty)));
				}
				MissileCommonScript tempMissile = OBJmissileS1[listMissileS1False[0]].GetComponent<MissileCommonScript>();
				tempMissile.attackerCountryCode = attackerCode;
				tempMissile.targetCountryCode = targetCode;
				tempMissile.eda = newTempEDA;
				tempMissile.kpa = newTempKPA;
				if(apply) {
					tempMissile.apply = true;
				}else{
					tempMissile.apply = false;
				}
				
				listMissileS1False.RemoveAt(0);
				StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS1[availableNumber],
					OBJoriginMissileS1[availableNumber],
					OBJdestinationMissileS1[availableNumber],
					availableNumber,
					listIndicatorS1False));			
				SetLastAttackedCountry(targetCode);
			}else if(poolIndex == 1) {
				// Same steps as the S1 branch, on the S2 arrays and lists.
				int availableNumber = listIndicatorS2False[0];
				listIndicatorS2False.RemoveAt(0);
				
				OBJoriginMissileS2[availableNumber].transform.position = vOrigin;
				OBJdestinationMissileS2[availableNumber].transform.position = vDestination;
				Vector3 vODcenter = new Vector3((vOrigin.x+vDestination.x)/2,
				                                (vOrigin.y+vDestination.y)/2,
				                                (vOrigin.z+vDestination.z)/2);
				OBJODcenterMissileS2[availableNumber].transform.position = vODcenter;
				laODMissileS2[availableNumber].enabled = true;	
				laODMissileS2[availableNumber].lookAtType = LookAtConstraint.lookType.Nodes;
				laODMissileS2[availableNumber].lookAtNodeList.Add(OBJdestinationMissileS2[availableNumber].transform);
				laODMissileS2[availableNumber].lookAtAxis = LookAtConstraint.axisType.X;
				laODMissileS2[availableNumber].upAxisType = LookAtConstraint.upType.Node;
				laODMissileS2[availableNumber].upNode = OBJzero.transform;
				laODMissileS2[availableNumber].upControl = LookAtConstraint.upCtrType.LootAt;
				laODMissileS2[availableNumber].sourceAxis = LookAtConstraint.axisType.Z;
				laODMissileS2[availableNumber].Update();
				laODMissileS2[availableNumber].enabled = false;
				// The centre again sits at the midpoint, with no lift.
				OBJcCenterMisileS2[availableNumber].transform.position = vODcenter;
				OBJcCenterMisileS2[availableNumber].SetActive(true);
				laCCMissileS2[availableNumber].enabled = false;
				OBJcCenterMisileS2[availableNumber].transform.localRotation = OBJODcenterMissileS2[availableNumber].transform.localRotation;
				
				OBJmissileS2[listMissileS2False[0]].transform.position = vOrigin;
				OBJmissileS2[listMissileS2False[0]].SetActive(true);
				OBJmissileS2[listMissileS2False[0]].transform.parent = OBJcCenterMisileS2[availableNumber].transform;
				LookAtConstraint laMissileS2 = OBJmissileS2[listMissileS2False[0]].GetComponent<LookAtConstraint>();
				laMissileS2.enabled = true;	
				laMissileS2.lookAtType = LookAtConstraint.lookType.Nodes;
				laMissileS2.lookAtNodeList.Add(OBJzero.transform);
				laMissileS2.lookAtAxis = LookAtConstraint.axisType.Z;
				laMissileS2.lookAtFilp = true;
				laMissileS2.upAxisType = LookAtConstraint.upType.Node;
				laMissileS2.Update();
				laMissileS2.enabled = false;
				OBJcCenterMisileS2[availableNumber].transform.Rotate(UnityEngine.Random.Range(-15f,15f), 0, 0, Space.Self);
				
				if(apply){
					UseProductMissile(attackerCode, int.Parse(AW.L_AttackCounter.value.Replace(",", string.Empty)));
				}
				MissileCommonScript tempMissile = OBJmissileS2[listMissileS2False[0]].GetComponent<MissileCommonScript>();
				tempMissile.attackerCountryCode = attackerCode;
				tempMissile.targetCountryCode = targetCode;
				tempMissile.eda = newTempEDA;
				tempMissile.kpa = newTempKPA;
				if(apply) {
					tempMissile.apply = true;
				}else{
					tempMissile.apply = false;
				}
				
				listMissileS2False.RemoveAt(0);
				StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS2[availableNumber],
					OBJoriginMissileS2[availableNumber],
					OBJdestinationMissileS2[availableNumber],
					availableNumber,
					listIndicatorS2False));
				SetLastAttackedCountry(targetCode);
			}else if(poolIndex == 2) {
				// Same steps as the S1 branch, on the S3 arrays and lists.
				int availableNumber = listIndicatorS3False[0];
				listIndicatorS3False.RemoveAt(0);
				
				OBJoriginMissileS3[availableNumber].transform.position = vOrigin;
				OBJdestinationMissileS3[availableNumber].transform.position = vDestination;
				Vector3 vODcenter = new Vector3((vOrigin.x+vDestination.x)/2,
				                                (vOrigin.y+vDestination.y)/2,
				                                (vOrigin.z+vDestination.z)/2);
				OBJODcenterMissileS3[availableNumber].transform.position = vODcenter;
				laODMissileS3[availableNumber].enabled = true;	
				laODMissileS3[availableNumber].lookAtType = LookAtConstraint.lookType.Nodes;
				laODMissileS3[availableNumber].lookAtNodeList.Add(OBJdestinationMissileS3[availableNumber].transform);
				laODMissileS3[availableNumber].lookAtAxis = LookAtConstraint.axisType.X;
				laODMissileS3[availableNumber].upAxisType = LookAtConstraint.upType.Node;
				laODMissileS3[availableNumber].upNode = OBJzero.transform;
				laODMissileS3[availableNumber].upControl = LookAtConstraint.upCtrType.LootAt;
				laODMissileS3[availableNumber].sourceAxis = LookAtConstraint.axisType.Z;
				laODMissileS3[availableNumber].Update();
				laODMissileS3[availableNumber].enabled = false;
				// The centre again sits at the midpoint, so the flight is a half-circle.
				OBJcCenterMisileS3[availableNumber].transform.position = vODcenter;
				OBJcCenterMisileS3[availableNumber].SetActive(true);
				laCCMissileS3[availableNumber].enabled = false;
				OBJcCenterMisileS3[availableNumber].transform.localRotation = OBJODcenterMissileS3[availableNumber].transform.localRotation;
				
				OBJmissileS3[listMissileS3False[0]].transform.position = vOrigin;
				OBJmissileS3[listMissileS3False[0]].SetActive(true);
				OBJmissileS3[listMissileS3False[0]].transform.parent = OBJcCenterMisileS3[availableNumber].transform;
				LookAtConstraint laMissileS3 = OBJmissileS3[listMissileS3False[0]].GetComponent<LookAtConstraint>();
				laMissileS3.enabled = true;	
				laMissileS3.lookAtType = LookAtConstraint.lookType.Nodes;
				laMissileS3.lookAtNodeList.Add(OBJzero.transform);
				laMissileS3.lookAtAxis = LookAtConstraint.axisType.Z;
				laMissileS3.lookAtFilp = true;
				laMissileS3.upAxisType = LookAtConstraint.upType.Node;
				laMissileS3.Update();
				laMissileS3.enabled = false;
				OBJcCenterMisileS3[availableNumber].transform.Rotate(UnityEngine.Random.Range(-15f,15f), 0, 0, Space.Self);
				
				if(apply){
					UseProductMissile(attackerCode, int.Parse(AW.L_AttackCounter.value.Replace(",", string.Empty)));
				}
				MissileCommonScript tempMissile = OBJmissileS3[listMissileS3False[0]].GetComponent<MissileCommonScript>();
				tempMissile.attackerCountryCode = attackerCode;
				tempMissile.targetCountryCode = targetCode;
				tempMissile.eda = newTempEDA;
				tempMissile.kpa = newTempKPA;
				if(apply) {
					tempMissile.apply = true;
				}else{
					tempMissile.apply = false;
				}
				
				listMissileS3False.RemoveAt(0);
				StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS3[availableNumber],
					OBJoriginMissileS3[availableNumber],
					OBJdestinationMissileS3[availableNumber],
					availableNumber,
					listIndicatorS3False));
				SetLastAttackedCountry(targetCode);
			}
		}
	}

	/// <summary>
	/// The AI's form of SetAttack: the same launch between the two countries' positions, with the
	/// damage that UseProductMissile_AI drew for the volley.
	/// </summary>
	public void SetAttack_AI(int attackerCode, int targetCode, bool apply, DamageStruct ds, int missileIndex) {
		// As in SetAttack, both codes index OBJcountry's children. In DoPincerMovement the
		// attacker is the allied country, not the player.
		AttackStart_AI(attackerCode,
		               targetCode,
		               OBJcountry.transform.GetChild(attackerCode).position,
		               OBJcountry.transform.GetChild(targetCode).position,
		               apply,
		               ds,
		               missileIndex);
	}

	/// <summary>
	/// The AI's form of AttackStart: the same pools, arc and flight, but the missile carries the
	/// damage in ds, and nothing is taken from the player's stock (the AI's stock was already
	/// spent by UseProductMissile_AI) nor recorded as the player's last attacked country.
	/// missileIndex is the number of missiles that ds was drawn for; the whole of ds goes with the
	/// applied missile, as newTempEDA/newTempKPA do in AttackStart.
	/// </summary>
	public void AttackStart_AI(int attackerCode, int targetCode, Vector3 vOrigin, Vector3 vDestination, bool apply, DamageStruct ds, int missileIndex) {
		// Random.Range(0, 3) with ints gives 0, 1 or 2, one value for each pool, as in AttackStart.
		int poolIndex = UnityEngine.Random.Range(0, 3);
		// The pool is drawn before the range test, so the same draw chooses among B1–B3 or among
		// S1–S3, with the same 1.1 cut as AttackStart.
		if(Vector3.Distance(vOrigin, vDestination) > 1.1f){
			if(poolIndex == 0){
				// longRange true selects the outward lift and the ±3-degree tilt inside
				// LaunchMissile_AI.
				LaunchMissile_AI(attackerCode, targetCode, vOrigin, vDestination, apply, ds, true,
				                 OBJmissileB1, listMissileB1False, OBJoriginMissileB1, OBJdestinationMissileB1,
				                 OBJODcenterMissileB1, laODMissileB1, OBJcCenterMissileB1, laCCMissileB1, listIndicatorB1False);
			}else if(poolIndex == 1){
				LaunchMissile_AI(attackerCode, targetCode, vOrigin, vDestination, apply, ds, true,
				                 OBJmissileB2, listMissileB2False, OBJoriginMissileB2, OBJdestinationMissileB2,
				                 OBJODcenterMissileB2, laODMissileB2, OBJcCenterMissileB2, laCCMissileB2, listIndicatorB2False);
			}else{
				LaunchMissile_AI(attackerCode, targetCode, vOrigin, vDestination, apply, ds, true,
				                 OBJmissileB3, listMissileB3False, OBJoriginMissileB3, OBJdestinationMissileB3,
				                 OBJODcenterMissileB3, laODMissileB3, OBJcCenterMissileB3, laCCMissileB3, listIndicatorB3False);
			}
		}else{
			if(poolIndex == 0){
				// longRange false keeps the centre at the midpoint and tilts by up to ±15 degrees.
				LaunchMissile_AI(attackerCode, targetCode, vOrigin, vDestination, apply, ds, false,
				                 OBJmissileS1, listMissileS1False, OBJoriginMissileS1, OBJdestinationMissileS1,
				                 OBJODcenterMissileS1, laODMissileS1, OBJcCenterMisileS1, laCCMissileS1, listIndicatorS1False);
			}else if(poolIndex == 1){
				LaunchMissile_AI(attackerCode, targetCode, vOrigin, vDestination, apply, ds, false,
				                 OBJmissileS2, listMissileS2False, OBJoriginMissileS2, OBJdestinationMissileS2,
				                 OBJODcenterMissileS2, laODMissileS2, OBJcCenterMisileS2, laCCMissileS2, listIndicatorS2False);
			}else{
				LaunchMissile_AI(attackerCode, targetCode, vOrigin, vDestination, apply, ds, false,
				                 OBJmissileS3, listMissileS3False, OBJoriginMissileS3, OBJdestinationMissileS3,
				                 OBJODcenterMissileS3, laODMissileS3, OBJcCenterMisileS3, laCCMissileS3, listIndicatorS3False);
			}
		}
	}

	/// <summary>
	/// One AttackStart branch for the pool whose arrays are given: longRange lifts the circle
	/// centre and tilts by ±3 degrees, otherwise the centre stays at the midpoint and tilts by ±15.
	/// </summary>
	private void LaunchMissile_AI(int attackerCode, int targetCode, Vector3 vOrigin, Vector3 vDestination, bool apply, DamageStruct ds, bool longRange,
	                              GameObject[] OBJmissile, List<int> listMissileFalse, GameObject[] OBJorigin, GameObject[] OBJdestination,
	                              GameObject[] OBJODcenter, LookAtConstraint[] laOD, GameObject[] OBJcCenter, LookAtConstraint[] laCC, List<int> listIndicatorFalse) {
		// Takes the first free helper set of the pool it is given. An empty list throws here, just
		// as it does in AttackStart.
		int availableNumber = listIndicatorFalse[0];
		listIndicatorFalse.RemoveAt(0);

		OBJorigin[availableNumber].transform.position = vOrigin;
		OBJdestination[availableNumber].transform.position = vDestination;
		Vector3 vODcenter = new Vector3((vOrigin.x+vDestination.x)/2,
		                                (vOrigin.y+vDestination.y)/2,
		                                (vOrigin.z+vDestination.z)/2);
		OBJODcenter[availableNumber].transform.position = vODcenter;
		// A one-shot orientation of the OD centre toward the destination, as in AttackStart.
		laOD[availableNumber].enabled = true;
		laOD[availableNumber].lookAtType = LookAtConstraint.lookType.Nodes;
		laOD[availableNumber].lookAtNodeList.Add(OBJdestination[availableNumber].transform);
		laOD[availableNumber].lookAtAxis = LookAtConstraint.axisType.X;
		laOD[availableNumber].upAxisType = LookAtConstraint.upType.Node;
		laOD[availableNumber].upNode = OBJzero.transform;
		laOD[availableNumber].upControl = LookAtConstraint.upCtrType.LootAt;
		laOD[availableNumber].sourceAxis = LookAtConstraint.axisType.Z;
		laOD[availableNumber].Update();
		laOD[availableNumber].enabled = false;

		// Short range keeps this midpoint as the centre, and long range replaces it with the
		// lifted point below.
		Vector3 vCircleCenter = vODcenter;
		if(longRange){
			float bigW = Mathf.Pow(Mathf.Pow((vOrigin.x-vDestination.x),2) +
			                       Mathf.Pow((vOrigin.y-vDestination.y),2) +
			                       Mathf.Pow((vOrigin.z-vDestination.z),2), (float)1/2);
			float bigWpow= Mathf.Pow(Mathf.Pow(vODcenter.x,2)+Mathf.Pow(vODcenter.y,2)+Mathf.Pow(vODcenter.z,2), (float)1/2);
			// Example: chord 14.14 with the midpoint 7.07 from the world origin gives smallW ≈
			// 0.52 and a lift of about 2.2 units.
			float smallW = Mathf.Pow(3,(float)1/2)/6 * bigW/bigWpow * 0.9f;
			vCircleCenter = new Vector3(
				vODcenter.x+vODcenter.x*smallW,
				vODcenter.y+vODcenter.y*smallW,
				vODcenter.z+vODcenter.z*smallW);
		}
		OBJcCenter[availableNumber].transform.position = vCircleCenter;
		OBJcCenter[availableNumber].SetActive(true);
		laCC[availableNumber].enabled = false;
		// The centre's own constraint is off, and it takes the OD centre's orientation, as in
		// AttackStart.
		OBJcCenter[availableNumber].transform.localRotation = OBJODcenter[availableNumber].transform.localRotation;

		int missileNumber = listMissileFalse[0];
		// The missile index is captured once and removed at once, so the lines below all refer to
		// this one missile.
		listMissileFalse.RemoveAt(0);
		OBJmissile[missileNumber].transform.position = vOrigin;
		OBJmissile[missileNumber].SetActive(true);
		OBJmissile[missileNumber].transform.parent = OBJcCenter[availableNumber].transform;
		LookAtConstraint laMissile = OBJmissile[missileNumber].GetComponent<LookAtConstraint>();
		laMissile.enabled = true;
		laMissile.lookAtType = LookAtConstraint.lookType.Nodes;
		laMissile.lookAtNodeList.Add(OBJzero.transform);
		laMissile.lookAtAxis = LookAtConstraint.axisType.Z;
		laMissile.lookAtFilp = true;
		laMissile.upAxisType = LookAtConstraint.upType.Node;
		laMissile.Update();
		laMissile.enabled = false;
		if(longRange){
			OBJcCenter[availableNumber].transform.Rotate(UnityEngine.Random.Range(-3f,3f), 0, 0, Space.Self);
		}else{
			OBJcCenter[availableNumber].transform.Rotate(UnityEngine.Random.Range(-15f,15f), 0, 0, Space.Self);
		}

		MissileCommonScript tempMissile = OBJmissile[missileNumber].GetComponent<MissileCommonScript>();
		tempMissile.attackerCountryCode = attackerCode;
		tempMissile.targetCountryCode = targetCode;
		// Every missile in the volley, applied or not, carries the full damage in ds.
		tempMissile.eda = ds.tempEDA;
		tempMissile.kpa = ds.tempKPA;
		tempMissile.apply = apply;

		// The helper index returns to listIndicatorFalse when RotateMissileOneDi ends.
		StartCoroutine(RotateMissileOneDi(OBJcCenter[availableNumber],
			OBJorigin[availableNumber],
			OBJdestination[availableNumber],
			availableNumber,
			listIndicatorFalse));
	}

	/// <summary>
	/// Spins the circle centre about world Y in whichever direction is shorter from origin to
	/// destination, on the ground plane, for a fixed 10 seconds, then hides the helpers and frees
	/// the index.
	/// </summary>
	IEnumerator RotateMissileY(GameObject OBJcCenter, GameObject OBJori, GameObject OBJdest, int index, List<int> listMissileIndicator) {
		// Both points are flattened onto the XZ plane before their angles are taken with
		// GetAngleX360.
		Vector3 vOri = new Vector3(OBJori.transform.position.x, 0f, OBJori.transform.position.z);
		Vector3 vDest = new Vector3(OBJdest.transform.position.x, 0f, OBJdest.transform.position.z);
		float angleOri360 = CamPivotScript.GetAngleX360(vOri);
		float angleDest360 = CamPivotScript.GetAngleX360(vDest);
		// Example: origin at 350 and destination at 10 take the else branch; 350 − 10 = 340 is not
		// under 180, so RotatePlusY is chosen and crosses 360 over the short 20-degree way.
		if(angleDest360 > angleOri360){
			if(angleDest360 - angleOri360 < 180){
				StartCoroutine(RotatePlusY(OBJcCenter));
			}else{
				StartCoroutine(RotateMinusY(OBJcCenter));
			}
		}else{
			if(angleOri360 - angleDest360 < 180){
				StartCoroutine(RotateMinusY(OBJcCenter));
			}else{
				StartCoroutine(RotatePlusY(OBJcCenter));
			}
		}
		// The turn coroutines stop by themselves once OBJcCenter is inactive, so hiding it after
		// the wait also ends the spin.
		yield return new WaitForSeconds(10f);
		OBJcCenter.SetActive(false);
		OBJori.SetActive(false);
		OBJdest.SetActive(false);
		listMissileIndicator.Add(index);
	}

	/// <summary>
	/// Carries the missile (a child of OBJcCenter) along its arc from OBJori to OBJdest: the
	/// circle centre turns one degree about its local Y every 0.02 s, over the outer side of the
	/// arc, and CircleCenter.spinCount counts the degrees done. A flight that starts with a
	/// spinCount above 0 (a loaded one, see RotateMissileOneDiForLoad) only does the rest. At the
	/// end the helpers are hidden, spinCount is cleared for the next flight and index goes back to
	/// listMissileIndicator. The missile itself is put away by the city it hits
	/// (MissileCommonScript.UploadMissileData).
	/// </summary>
	IEnumerator RotateMissileOneDi(GameObject OBJcCenter, GameObject OBJori, GameObject OBJdest, int index, List<int> listMissileIndicator) {
		CircleCenter circleCenter = OBJcCenter.GetComponent<CircleCenter>();
		// Only the size of the angle decides how long the flight lasts, and the sign decides which
		// way the centre turns.
		float spinAngle = GetSpinAngle(OBJcCenter, OBJori, OBJdest);
		float spinSign = Mathf.Sign(spinAngle);
		// spinCount is read again on every pass, so a loaded flight starts partway along. Example:
		// spinAngle −235.4 runs 236 passes, 235 one-degree steps and then a 0.4-degree step, for
		// at least about 4.7 s.
		while(circleCenter.spinCount < Mathf.Abs(spinAngle)){
			// The wait comes before each step, so the missile first moves 0.02 s after launch.
			yield return new WaitForSeconds(0.02f);
			// The last step is only what is left of the angle, so the missile ends on the target.
			float step = Mathf.Min(1f, Mathf.Abs(spinAngle) - circleCenter.spinCount);
			OBJcCenter.transform.Rotate(0, step * spinSign, 0, Space.Self);
			circleCenter.spinCount++;
		}
		circleCenter.spinCount = 0;
		// The missile is still a child of this centre, but it is not deactivated here.
		OBJcCenter.SetActive(false);
		OBJori.SetActive(false);
		OBJdest.SetActive(false);
		listMissileIndicator.Add(index);
	}

	/// <summary>
	/// For a flight restored from a save: the loader rebuilds the arc with the missile at the
	/// origin and sets CircleCenter.spinCount to the saved progress, and this turns the circle
	/// centre by those spinCount degrees at once, so the missile is back where it was saved. The
	/// loader starts RotateMissileOneDi right after, which flies the rest and gives index back to
	/// listMissileIndicator, so it goes back once only; this form gives nothing back.
	/// </summary>
	IEnumerator RotateMissileOneDiForLoad(GameObject OBJcCenter, GameObject OBJori, GameObject OBJdest, int index, List<int> listMissileIndicator) {
		CircleCenter circleCenter = OBJcCenter.GetComponent<CircleCenter>();
		float spinAngle = GetSpinAngle(OBJcCenter, OBJori, OBJdest);
		// The saved progress is capped at the full angle. Example: spinCount 100 with spinAngle
		// −235.4 turns the centre −100 degrees, and spinCount stays 100.
		float doneAngle = Mathf.Min(circleCenter.spinCount, Mathf.Abs(spinAngle));
		OBJcCenter.transform.Rotate(0, doneAngle * Mathf.Sign(spinAngle), 0, Space.Self);
		// The whole turn happens before the first yield, so this coroutine finishes within the
		// StartCoroutine call that starts it.
		yield break;
	}

	/// <summary>
	/// The signed angle about the circle centre's local Y (its arc plane's normal) that takes the
	/// missile from OBJori to OBJdest over the side facing away from OBJzero. The centre lies on
	/// that side of the chord (or on it, for short range), so this is the larger part of the
	/// circle: 360 minus the angle between origin and destination seen from the centre. Example:
	/// the long-range lift gives 125 degrees between them, so the missile turns 235.
	/// </summary>
	float GetSpinAngle(GameObject OBJcCenter, GameObject OBJori, GameObject OBJdest) {
		Vector3 vCenter = OBJcCenter.transform.position;
		Vector3 vOri = OBJori.transform.position - vCenter;
		Vector3 vDest = OBJdest.transform.position - vCenter;
		// The outward direction is measured from OBJzero, while the lift in AttackStart pushes
		// away from the world origin.
		Vector3 vOut = vCenter - OBJzero.transform.position;
		// Vector3.Angle returns 0 to 180, so the result is always between 180 and 360 in size.
		// With a centre at the midpoint, origin and destination are opposite each other, giving
		// exactly 180.
		float angle = 360f - Vector3.Angle(vOri, vDest);
		// A positive turn about Cross(vOri, vOut) heads the missile outward first; when local Y
		// points the other way, the turn about Y is negative.
		if(Vector3.Dot(Vector3.Cross(vOri, vOut), OBJcCenter.transform.up) < 0f){
			// If the origin vector is parallel to vOut, the cross product is zero and the dot
			// product is 0, so the angle stays positive.
			angle = -angle;
		}
		// Example: with the centre on the chord's midpoint the result is ±180, and the sign
		// depends only on which way the centre's local Y points.
		return angle;
	}

	/// <summary>
	/// Turns OBJ about world Y one degree every 0.02 s the way GetAngleX360 counts up, for as long
	/// as OBJ is active (RotateMissileY hides it after 10 seconds).
	/// </summary>
	IEnumerator RotatePlusY(GameObject OBJ) {
		// activeSelf is checked before each wait. RotateMissileY hides the object after 10 s,
		// which allows at most about 500 one-degree steps, and fewer when frames run longer than
		// 0.02 s.
		while(OBJ.activeSelf){
			yield return new WaitForSeconds(0.02f);
			OBJ.transform.Rotate(0, 1, 0, Space.World);
		}
	}

	/// <summary>
	/// As RotatePlusY, the other way round.
	/// </summary>
	IEnumerator RotateMinusY(GameObject OBJ) {
		// Stops on the same activeSelf check as RotatePlusY.
		while(OBJ.activeSelf){
			yield return new WaitForSeconds(0.02f);
			OBJ.transform.Rotate(0, -1, 0, Space.World);
		}
	}
	
	
}
