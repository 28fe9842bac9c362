/*
 * Snapshots every active missile from six fixed pools of scene objects into saveable data, in two
 * shapes: SaveMissileData2 returns one MissileData record per missile, and SaveMissileData returns
 * one MissileDataStruct of parallel lists. Both walk the pools in the same order, S1, S2, S3, B1,
 * B2, B3 (tagged kinds 1 to 6), and within a pool by ascending index, so output order is fixed for
 * a given scene state. The missile at index i is paired with the helper objects at the same index
 * i in its pool's origin, destination, ODcenter and cCenter arrays, so those arrays must be at
 * least as long as the missile array. Every vector passes through TransToCustomV3 before it is
 * stored.
 */
using UnityEngine;
using System.Collections.Generic;
public partial class Administrator : CustomStructure
{
	/// <summary>
	/// Builds the list-of-records form of the snapshot. Only missiles whose GameObject is active in
	/// the hierarchy are included, so pools that hold only idle missiles give an empty list, not
	/// null. Unlike SaveMissileData, each record also carries the spin count read from the
	/// missile's circle-center helper.
	/// </summary>
	public List<MissileData> SaveMissileData2()
	{
		List<MissileData> missileRecords = new List<MissileData>();
		// Pool S1, kind 1. Inactive entries are skipped but still use up their index, so list
		// position differs from pool index: with S1 entries 0 and 2 active and entry 1 idle, the
		// first two records come from indices 0 and 2.
		for (int i = 0; i < OBJmissileS1.Length; i++) {
			// activeInHierarchy is false when the object or any of its parents is disabled, so
			// disabling a parent container drops its whole pool from the save.
			if (OBJmissileS1 [i].activeInHierarchy) {
				MissileData m;
				m = new MissileData ();
				
				// The kind number is the only field that tells which pool a record came from; it
				// is set by which loop runs, with kinds 1 to 3 for the S pools and 4 to 6 for the
				// B pools.
				m.missileKind = 1;
				// Position and rotation are taken in world space, while scale is localScale, so a
				// missile under a scaled parent saves only its own scale factor.
				m.missilePosition = TransToCustomV3(OBJmissileS1 [i].transform.position);
				// Rotation is stored as Euler angles read from the quaternion; Unity gives each
				// component in degrees from 0 to 360, so a tilt of -10 degrees is saved as 350.
				m.missileRotation = TransToCustomV3(OBJmissileS1 [i].transform.rotation.eulerAngles);
				m.missileScale = TransToCustomV3(OBJmissileS1 [i].transform.localScale);
				// The four helpers are looked up with the same index i as the missile; if any
				// helper array is shorter than OBJmissileS1, this throws IndexOutOfRangeException
				// and no list is returned.
				m.missileOriginPosition = TransToCustomV3(OBJoriginMissileS1 [i].transform.position);
				m.missileDestPosition = TransToCustomV3(OBJdestinationMissileS1 [i].transform.position);
				m.missileODcenterPosition = TransToCustomV3(OBJODcenterMissileS1 [i].transform.position);
				m.missilecCenterPosition = TransToCustomV3(OBJcCenterMisileS1 [i].transform.position);
				// The circle-center helper is the only helper whose rotation is saved as well as
				// its position.
				m.missilecCenterRotation = TransToCustomV3(OBJcCenterMisileS1 [i].transform.rotation.eulerAngles);
				
				// GetComponent returns null when the component is absent, so every active missile
				// must carry MissileCommonScript or the reads below throw NullReferenceException.
				MissileCommonScript _MC = OBJmissileS1 [i].GetComponent<MissileCommonScript> ();
				// These fields are numeric and boolean values (SaveMissileData feeds them into
				// List<double>, List<int> and List<bool>), so the record holds their values as of
				// this call and later changes on the component do not reach it.
				m.eda = _MC.eda;
				m.kpa = _MC.kpa;
				m.attackerCode = _MC.attackerCountryCode;
				m.targetCode = _MC.targetCountryCode;
				m.apply = _MC.apply;
				
				// Spin count is read from the CircleCenter on the cCenter helper, not from the
				// missile itself, so that helper must carry CircleCenter.
				CircleCenter _CC = OBJcCenterMisileS1 [i].GetComponent<CircleCenter> ();
				m.spinCount = _CC.spinCount;
				missileRecords.Add (m);
			}
		}
		
		// Pool S2, kind 2. The body mirrors the S1 loop field for field, so a field added to the
		// record has to be added in all six loops to keep every kind complete.
		for (int i = 0; i < OBJmissileS2.Length; i++) {
			if (OBJmissileS2 [i].activeInHierarchy) {
				MissileData m;
				m = new MissileData ();
				
				m.missileKind = 2;
				m.missilePosition = TransToCustomV3(OBJmissileS2 [i].transform.position);
				m.missileRotation = TransToCustomV3(OBJmissileS2 [i].transform.rotation.eulerAngles);
				m.missileScale = TransToCustomV3(OBJmissileS2 [i].transform.localScale);
				m.missileOriginPosition = TransToCustomV3(OBJoriginMissileS2 [i].transform.position);
				m.missileDestPosition = TransToCustomV3(OBJdestinationMissileS2 [i].transform.position);
				m.missileODcenterPosition = TransToCustomV3(OBJODcenterMissileS2 [i].transform.position);
				m.missilecCenterPosition = TransToCustomV3(OBJcCenterMisileS2 [i].transform.position);
				m.missilecCenterRotation = TransToCustomV3(OBJcCenterMisileS2 [i].transform.rotation.eulerAngles);
				
				MissileCommonScript _MC = OBJmissileS2 [i].GetComponent<MissileCommonScript> ();
				m.eda = _MC.eda;
				m.kpa = _MC.kpa;
				m.attackerCode = _MC.attackerCountryCode;
				m.targetCode = _MC.targetCountryCode;
				m.apply = _MC.apply;
				
				CircleCenter _CC = OBJcCenterMisileS2 [i].GetComponent<CircleCenter> ();
				m.spinCount = _CC.spinCount;
				missileRecords.Add (m);
			}
		}
		
		
		// Pool S3, kind 3, same steps and the same index pairing with the S3 helper arrays.
		for (int i = 0; i < OBJmissileS3.Length; i++) {
			if (OBJmissileS3 [i].activeInHierarchy) {
				MissileData m;
				m = new MissileData ();
				
				m.missileKind = 3;
				m.missilePosition = TransToCustomV3(OBJmissileS3 [i].transform.position);
				m.missileRotation = TransToCustomV3(OBJmissileS3 [i].transform.rotation.eulerAngles);
				m.missileScale = TransToCustomV3(OBJmissileS3 [i].transform.localScale);
				m.missileOriginPosition = TransToCustomV3(OBJoriginMissileS3 [i].transform.position);
				m.missileDestPosition = TransToCustomV3(OBJdestinationMissileS3 [i].transform.position);
				m.missileODcenterPosition = TransToCustomV3(OBJODcenterMissileS3 [i].transform.position);
				m.missilecCenterPosition = TransToCustomV3(OBJcCenterMisileS3 [i].transform.position);
				m.missilecCenterRotation = TransToCustomV3(OBJcCenterMisileS3 [i].transform.rotation.eulerAngles);
				
				MissileCommonScript _MC = OBJmissileS3 [i].GetComponent<MissileCommonScript> ();
				m.eda = _MC.eda;
				m.kpa = _MC.kpa;
				m.attackerCode = _MC.attackerCountryCode;
				m.targetCode = _MC.targetCountryCode;
				m.apply = _MC.apply;
				
				CircleCenter _CC = OBJcCenterMisileS3 [i].GetComponent<CircleCenter> ();
				m.spinCount = _CC.spinCount;
				missileRecords.Add (m);
			}
		}
		
		// Pool B1, kind 4; missile and helpers are again paired by index, here through the B1
		// arrays.
		for (int i = 0; i < OBJmissileB1.Length; i++) {
			if (OBJmissileB1 [i].activeInHierarchy) {
				MissileData m;
				m = new MissileData ();
				
				m.missileKind = 4;
				m.missilePosition = TransToCustomV3(OBJmissileB1 [i].transform.position);
				m.missileRotation = TransToCustomV3(OBJmissileB1 [i].transform.rotation.eulerAngles);
				m.missileScale = TransToCustomV3(OBJmissileB1 [i].transform.localScale);
				m.missileOriginPosition = TransToCustomV3(OBJoriginMissileB1 [i].transform.position);
				m.missileDestPosition = TransToCustomV3(OBJdestinationMissileB1 [i].transform.position);
				m.missileODcenterPosition = TransToCustomV3(OBJODcenterMissileB1 [i].transform.position);
				m.missilecCenterPosition = TransToCustomV3(OBJcCenterMissileB1 [i].transform.position);
				m.missilecCenterRotation = TransToCustomV3(OBJcCenterMissileB1 [i].transform.rotation.eulerAngles);
				
				MissileCommonScript _MC = OBJmissileB1 [i].GetComponent<MissileCommonScript> ();
				m.eda = _MC.eda;
				m.kpa = _MC.kpa;
				m.attackerCode = _MC.attackerCountryCode;
				m.targetCode = _MC.targetCountryCode;
				m.apply = _MC.apply;
				
				CircleCenter _CC = OBJcCenterMissileB1 [i].GetComponent<CircleCenter> ();
				m.spinCount = _CC.spinCount;
				missileRecords.Add (m);
			}
		}
		
		
		// Pool B2, kind 5, same steps as the loops above.
		for (int i = 0; i < OBJmissileB2.Length; i++) {
			if (OBJmissileB2 [i].activeInHierarchy) {
				MissileData m;
				m = new MissileData ();
				
				m.missileKind = 5;
				m.missilePosition = TransToCustomV3(OBJmissileB2 [i].transform.position);
				m.missileRotation = TransToCustomV3(OBJmissileB2 [i].transform.rotation.eulerAngles);
				m.missileScale = TransToCustomV3(OBJmissileB2 [i].transform.localScale);
				m.missileOriginPosition = TransToCustomV3(OBJoriginMissileB2 [i].transform.position);
				m.missileDestPosition = TransToCustomV3(OBJdestinationMissileB2 [i].transform.position);
				m.missileODcenterPosition = TransToCustomV3(OBJODcenterMissileB2 [i].transform.position);
				m.missilecCenterPosition = TransToCustomV3(OBJcCenterMissileB2 [i].transform.position);
				m.missilecCenterRotation = TransToCustomV3(OBJcCenterMissileB2 [i].transform.rotation.eulerAngles);
				
				MissileCommonScript _MC = OBJmissileB2 [i].GetComponent<MissileCommonScript> ();
				m.eda = _MC.eda;
				m.kpa = _MC.kpa;
				m.attackerCode = _MC.attackerCountryCode;
				m.targetCode = _MC.targetCountryCode;
				m.apply = _MC.apply;
				
				CircleCenter _CC = OBJcCenterMissileB2 [i].GetComponent<CircleCenter> ();
				m.spinCount = _CC.spinCount;
				missileRecords.Add (m);
			}
		}
		
		
		// Pool B3, kind 6, the last pool, so its records end the list.
		for (int i = 0; i < OBJmissileB3.Length; i++) {
			if (OBJmissileB3 [i].activeInHierarchy) {
				MissileData m;
				m = new MissileData ();
				
				m.missileKind = 6;
				m.missilePosition = TransToCustomV3(OBJmissileB3 [i].transform.position);
				m.missileRotation = TransToCustomV3(OBJmissileB3 [i].transform.rotation.eulerAngles);
				m.missileScale = TransToCustomV3(OBJmissileB3 [i].transform.localScale);
				m.missileOriginPosition = TransToCustomV3(OBJoriginMissileB3 [i].transform.position);
				m.missileDestPosition = TransToCustomV3(OBJdestinationMissileB3 [i].transform.position);
				m.missileODcenterPosition = TransToCustomV3(OBJODcenterMissileB3 [i].transform.position);
				m.missilecCenterPosition = TransToCustomV3(OBJcCenterMissileB3 [i].transform.position);
				m.missilecCenterRotation = TransToCustomV3(OBJcCenterMissileB3 [i].transform.rotation.eulerAngles);
				
				MissileCommonScript _MC = OBJmissileB3 [i].GetComponent<MissileCommonScript> ();
				m.eda = _MC.eda;
				m.kpa = _MC.kpa;
				m.attackerCode = _MC.attackerCountryCode;
				m.targetCode = _MC.targetCountryCode;
				m.apply = _MC.apply;
				
				CircleCenter _CC = OBJcCenterMissileB3 [i].GetComponent<CircleCenter> ();
				m.spinCount = _CC.spinCount;
				missileRecords.Add (m);
			}
		}
		// Example: two active in S1, none in S2, S3 or B1, one in B2 and none in B3 gives three
		// records with kinds 1, 1 and 5, in that order.
		return missileRecords;
	}
	
	
	/// <summary>
	/// Builds the column form of the same snapshot: one MissileDataStruct whose fourteen lists are
	/// filled in lockstep, so entry k of every list describes the same missile. It records the same
	/// fields as SaveMissileData2 except the spin count.
	/// </summary>
	public MissileDataStruct SaveMissileData()
	{
		MissileDataStruct m;
		m = new MissileDataStruct ();
		
		// All lists are created before any loop runs, so the Add calls below always have a list to
		// add to and a scene with no active missiles returns empty lists rather than nulls.
		m.listMissileKind = new List<int>();
		m.listMissilePosition = new List<CustomVector3> ();
		m.listMissileRotation = new List<CustomVector3> ();
		m.listMissileScale = new List<CustomVector3> ();
		m.listMissileOriginPositon = new List<CustomVector3> ();
		m.listMissileDestPosition = new List<CustomVector3> ();
		m.listMissileODcenterPosition = new List<CustomVector3> ();
		m.listMissilecCenterPosition = new List<CustomVector3> ();
		m.listMissilecCenterRotation = new List<CustomVector3> ();
		m.listEDA = new List<double> ();
		m.listKPA = new List<double> ();
		m.attackerCode = new List<int> ();
		m.targetCode = new List<int> ();
		m.apply = new List<bool> ();
		
		// Each active missile adds exactly one entry to each of the fourteen lists; leaving out
		// one Add in any loop would shift that column against the others for every later missile.
		// After S1 with indices 0 and 2 active, every list has Count 2.
		for (int i = 0; i < OBJmissileS1.Length; i++) {
			if (OBJmissileS1 [i].activeInHierarchy) {
				m.listMissileKind.Add(1);
				m.listMissilePosition.Add (TransToCustomV3(OBJmissileS1 [i].transform.position));
				m.listMissileRotation.Add (TransToCustomV3(OBJmissileS1 [i].transform.rotation.eulerAngles));
				m.listMissileScale.Add (TransToCustomV3(OBJmissileS1 [i].transform.localScale));
				// Helpers are indexed by i as in SaveMissileData2, with the same requirement that
				// the S1 helper arrays be at least as long as OBJmissileS1.
				m.listMissileOriginPositon.Add (TransToCustomV3(OBJoriginMissileS1 [i].transform.position));
				m.listMissileDestPosition.Add (TransToCustomV3(OBJdestinationMissileS1 [i].transform.position));
				m.listMissileODcenterPosition.Add (TransToCustomV3(OBJODcenterMissileS1 [i].transform.position));
				m.listMissilecCenterPosition.Add (TransToCustomV3(OBJcCenterMisileS1 [i].transform.position));
				m.listMissilecCenterRotation.Add (TransToCustomV3(OBJcCenterMisileS1 [i].transform.rotation.eulerAngles));
				
				// An active missile without MissileCommonScript makes GetComponent return null,
				// and the exception that follows stops the method before the partly filled struct
				// is returned.
				MissileCommonScript _MC = OBJmissileS1 [i].GetComponent<MissileCommonScript> ();
				m.listEDA.Add (_MC.eda);
				m.listKPA.Add (_MC.kpa);
				m.attackerCode.Add (_MC.attackerCountryCode);
				m.targetCode.Add (_MC.targetCountryCode);
				m.apply.Add (_MC.apply);
			}
		}
		
		// Pool S2, kind 2; same per-missile steps as S1.
		for (int i = 0; i < OBJmissileS2.Length; i++) {
			if (OBJmissileS2 [i].activeInHierarchy) {
				m.listMissileKind.Add(2);
				m.listMissilePosition.Add (TransToCustomV3(OBJmissileS2 [i].transform.position));
				m.listMissileRotation.Add (TransToCustomV3(OBJmissileS2 [i].transform.rotation.eulerAngles));
				m.listMissileScale.Add (TransToCustomV3(OBJmissileS2 [i].transform.localScale));
				m.listMissileOriginPositon.Add (TransToCustomV3(OBJoriginMissileS2 [i].transform.position));
				m.listMissileDestPosition.Add (TransToCustomV3(OBJdestinationMissileS2 [i].transform.position));
				m.listMissileODcenterPosition.Add (TransToCustomV3(OBJODcenterMissileS2 [i].transform.position));
				m.listMissilecCenterPosition.Add (TransToCustomV3(OBJcCenterMisileS2 [i].transform.position));
				m.listMissilecCenterRotation.Add (TransToCustomV3(OBJcCenterMisileS2 [i].transform.rotation.eulerAngles));
				
				MissileCommonScript _MC = OBJmissileS2 [i].GetComponent<MissileCommonScript> ();
				m.listEDA.Add (_MC.eda);
				m.listKPA.Add (_MC.kpa);
				m.attackerCode.Add (_MC.attackerCountryCode);
				m.targetCode.Add (_MC.targetCountryCode);
				m.apply.Add (_MC.apply);
			}
		}
		
		
		// Pool S3, kind 3; same per-missile steps as S1.
		for (int i = 0; i < OBJmissileS3.Length; i++) {
			if (OBJmissileS3 [i].activeInHierarchy) {
				m.listMissileKind.Add(3);
				m.listMissilePosition.Add (TransToCustomV3(OBJmissileS3 [i].transform.position));
				m.listMissileRotation.Add (TransToCustomV3(OBJmissileS3 [i].transform.rotation.eulerAngles));
				m.listMissileScale.Add (TransToCustomV3(OBJmissileS3 [i].transform.localScale));
				m.listMissileOriginPositon.Add (TransToCustomV3(OBJoriginMissileS3 [i].transform.position));
				m.listMissileDestPosition.Add (TransToCustomV3(OBJdestinationMissileS3 [i].transform.position));
				m.listMissileODcenterPosition.Add (TransToCustomV3(OBJODcenterMissileS3 [i].transform.position));
				m.listMissilecCenterPosition.Add (TransToCustomV3(OBJcCenterMisileS3 [i].transform.position));
				m.listMissilecCenterRotation.Add (TransToCustomV3(OBJcCenterMisileS3 [i].transform.rotation.eulerAngles));
				
				MissileCommonScript _MC = OBJmissileS3 [i].GetComponent<MissileCommonScript> ();
				m.listEDA.Add (_MC.eda);
				m.listKPA.Add (_MC.kpa);
				m.attackerCode.Add (_MC.attackerCountryCode);
				m.targetCode.Add (_MC.targetCountryCode);
				m.apply.Add (_MC.apply);
			}
		}
		
		// Pool B1, kind 4; same per-missile steps, through the B1 arrays.
		for (int i = 0; i < OBJmissileB1.Length; i++) {
			if (OBJmissileB1 [i].activeInHierarchy) {
				m.listMissileKind.Add(4);
				m.listMissilePosition.Add (TransToCustomV3(OBJmissileB1 [i].transform.position));
				m.listMissileRotation.Add (TransToCustomV3(OBJmissileB1 [i].transform.rotation.eulerAngles));
				m.listMissileScale.Add (TransToCustomV3(OBJmissileB1 [i].transform.localScale));
				m.listMissileOriginPositon.Add (TransToCustomV3(OBJoriginMissileB1 [i].transform.position));
				m.listMissileDestPosition.Add (TransToCustomV3(OBJdestinationMissileB1 [i].transform.position));
				m.listMissileODcenterPosition.Add (TransToCustomV3(OBJODcenterMissileB1 [i].transform.position));
				m.listMissilecCenterPosition.Add (TransToCustomV3(OBJcCenterMissileB1 [i].transform.position));
				m.listMissilecCenterRotation.Add (TransToCustomV3(OBJcCenterMissileB1 [i].transform.rotation.eulerAngles));
				
				MissileCommonScript _MC = OBJmissileB1 [i].GetComponent<MissileCommonScript> ();
				m.listEDA.Add (_MC.eda);
				m.listKPA.Add (_MC.kpa);
				m.attackerCode.Add (_MC.attackerCountryCode);
				m.targetCode.Add (_MC.targetCountryCode);
				m.apply.Add (_MC.apply);
			}
		}
		
		
		// Pool B2, kind 5; same per-missile steps, through the B2 arrays.
		for (int i = 0; i < OBJmissileB2.Length; i++) {
			if (OBJmissileB2 [i].activeInHierarchy) {
				m.listMissileKind.Add(5);
				m.listMissilePosition.Add (TransToCustomV3(OBJmissileB2 [i].transform.position));
				m.listMissileRotation.Add (TransToCustomV3(OBJmissileB2 [i].transform.rotation.eulerAngles));
				m.listMissileScale.Add (TransToCustomV3(OBJmissileB2 [i].transform.localScale));
				m.listMissileOriginPositon.Add (TransToCustomV3(OBJoriginMissileB2 [i].transform.position));
				m.listMissileDestPosition.Add (TransToCustomV3(OBJdestinationMissileB2 [i].transform.position));
				m.listMissileODcenterPosition.Add (TransToCustomV3(OBJODcenterMissileB2 [i].transform.position));
				m.listMissilecCenterPosition.Add (TransToCustomV3(OBJcCenterMissileB2 [i].transform.position));
				m.listMissilecCenterRotation.Add (TransToCustomV3(OBJcCenterMissileB2 [i].transform.rotation.eulerAngles));
				
				MissileCommonScript _MC = OBJmissileB2 [i].GetComponent<MissileCommonScript> ();
				m.listEDA.Add (_MC.eda);
				m.listKPA.Add (_MC.kpa);
				m.attackerCode.Add (_MC.attackerCountryCode);
				m.targetCode.Add (_MC.targetCountryCode);
				m.apply.Add (_MC.apply);
			}
		}
		
		
		// Pool B3, kind 6; its entries end every list.
		for (int i = 0; i < OBJmissileB3.Length; i++) {
			if (OBJmissileB3 [i].activeInHierarchy) {
				m.listMissileKind.Add(6);
				m.listMissilePosition.Add (TransToCustomV3(OBJmissileB3 [i].transform.position));
				m.listMissileRotation.Add (TransToCustomV3(OBJmissileB3 [i].transform.rotation.eulerAngles));
				m.listMissileScale.Add (TransToCustomV3(OBJmissileB3 [i].transform.localScale));
				m.listMissileOriginPositon.Add (TransToCustomV3(OBJoriginMissileB3 [i].transform.position));
				m.listMissileDestPosition.Add (TransToCustomV3(OBJdestinationMissileB3 [i].transform.position));
				m.listMissileODcenterPosition.Add (TransToCustomV3(OBJODcenterMissileB3 [i].transform.position));
				m.listMissilecCenterPosition.Add (TransToCustomV3(OBJcCenterMissileB3 [i].transform.position));
				m.listMissilecCenterRotation.Add (TransToCustomV3(OBJcCenterMissileB3 [i].transform.rotation.eulerAngles));
				
				MissileCommonScript _MC = OBJmissileB3 [i].GetComponent<MissileCommonScript> ();
				m.listEDA.Add (_MC.eda);
				m.listKPA.Add (_MC.kpa);
				m.attackerCode.Add (_MC.attackerCountryCode);
				m.targetCode.Add (_MC.targetCountryCode);
				m.apply.Add (_MC.apply);
			}
		}
		
		// The lists inside were created in this call and are referenced only by the returned
		// object, so the caller is their sole holder.
		return m;
	}
}
