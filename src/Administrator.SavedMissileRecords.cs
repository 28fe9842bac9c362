/*
 * Restores saved missiles when a game is loaded by reading the records in listCurrentSlot[0].lds
 * and placing pre-built scene objects to match them. InitLoadSavedMissiles2 takes each record from
 * the front of that list and picks one of six object groups by its missileKind: 1 to 3 use S1 to
 * S3, and 4 to 6 use B1 to B3. For each record it sets the world pose of the center, missile,
 * origin, destination and OD-center objects, and copies the saved values onto the missile's
 * MissileCommonScript. It then activates those objects and starts RotateMissileOneDi. A counter
 * for each kind picks the next free slot in that kind's arrays, and each restored missile also
 * removes the front entry of that kind's missile and indicator "False" lists.
 */
using UnityEngine;

public partial class Administrator : CustomStructure
{
	/// <summary>
	/// Does nothing unless PlayerInformation.isLoadedGame is set. The saved records must already be
	/// in listCurrentSlot[0].lds. Each kind's object arrays must have at least as many elements as
	/// there are saved records of that kind, and each kind's two "False" lists need one entry per
	/// restored missile. Otherwise indexing or RemoveAt throws partway through, leaving earlier
	/// missiles restored and later ones not.
	/// </summary>
	private void InitLoadSavedMissiles2()
	{
		if (PlayerInformation.isLoadedGame)
		{
			// Entries 1 to 6 hold a slot counter for each missileKind, and entry 0 is never used.
			// All counters start at 0. For saved kinds [1, 4, 1], the first record goes to S1 slot
			// 0, the second to B1 slot 0 and the third to S1 slot 1.
			int[] missileIndex = new int[7];
			// The count is taken once, before the loop, because each case removes lds[0] and the
			// list gets shorter. If the loop checked the live Count against a rising i, four
			// records would stop after two: i=0 with Count 4, i=1 with Count 3, then i=2 with
			// Count 2 ends the loop.
			int count = listCurrentSlot[0].lds.Count;
			for (int i = 0; i < count; i++)
			{
				// The loop always reads element 0, because the record handled on the previous pass
				// has already been removed. A record whose missileKind is outside 1 to 6 matches
				// no case, so nothing is restored or removed on that pass.
				switch (listCurrentSlot[0].lds[0].missileKind)
				{
				case 1:
				{
					// The constraint is turned off first. While a LookAtConstraint is enabled it
					// drives the object's rotation and would replace the saved rotation set on the
					// next lines.
					OBJcCenterMisileS1[missileIndex[1]].GetComponent<LookAtConstraint>().enabled = false;
					// The saved rotation is read as Euler angles in degrees and set as the world
					// rotation. The saved position is also set in world space, so the center's
					// parent does not change where it ends up.
					OBJcCenterMisileS1[missileIndex[1]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missilecCenterRotation));
					OBJcCenterMisileS1[missileIndex[1]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilecCenterPosition);
					// Assigning transform.parent keeps the missile's current world pose. The world
					// rotation and position set next then place it exactly where it was saved.
					// From then on the missile moves and turns with the center object.
					OBJmissileS1[missileIndex[1]].transform.parent = OBJcCenterMisileS1[missileIndex[1]].transform;
					// The missile's own constraint is turned off for the same reason as the
					// center's, so it keeps the saved rotation.
					OBJmissileS1[missileIndex[1]].GetComponent<LookAtConstraint>().enabled = false;
					OBJmissileS1[missileIndex[1]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missileRotation));
					OBJmissileS1[missileIndex[1]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilePosition);
					// This runs after parenting, so the saved scale is applied relative to the
					// center object's scale rather than in world terms.
					OBJmissileS1[missileIndex[1]].transform.localScale = TransToV3(listCurrentSlot[0].lds[0].missileScale);
					// Origin, destination and OD-center are only given positions. They are not
					// re-parented or rotated.
					OBJoriginMissileS1[missileIndex[1]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileOriginPosition);
					OBJdestinationMissileS1[missileIndex[1]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileDestPosition);
					OBJODcenterMissileS1[missileIndex[1]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileODcenterPosition);
					// Copies the record's values onto the missile's script. The fields match by
					// name except that attackerCode and targetCode become attackerCountryCode and
					// targetCountryCode.
					MissileCommonScript missileScript = OBJmissileS1[missileIndex[1]].GetComponent<MissileCommonScript>();
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.apply = listCurrentSlot[0].lds[0].apply;
					// All five objects are switched on only after every transform and value above
					// is set.
					OBJmissileS1[missileIndex[1]].SetActive(value: true);
					OBJoriginMissileS1[missileIndex[1]].SetActive(value: true);
					OBJdestinationMissileS1[missileIndex[1]].SetActive(value: true);
					OBJODcenterMissileS1[missileIndex[1]].SetActive(value: true);
					OBJcCenterMisileS1[missileIndex[1]].SetActive(value: true);
					// Gets the slot index and a reference to this kind's indicator list.
					// StartCoroutine runs the coroutine up to its first yield before returning, so
					// that first part sees the list before the RemoveAt below and later steps see
					// it after.
					StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS1[missileIndex[1]], OBJoriginMissileS1[missileIndex[1]], OBJdestinationMissileS1[missileIndex[1]], missileIndex[1], listIndicatorS1False));
					// Moves this kind's counter to the next slot. Counters of other kinds do not
					// change.
					missileIndex[1]++;
					// Removing the handled record makes the next record lds[0] for the next pass.
					// It must come after every read of lds[0] in this case.
					listCurrentSlot[0].lds.RemoveAt(0);
					// Removes one entry from the front of each of this kind's two "False" lists
					// per restored missile. An empty list makes RemoveAt(0) throw
					// ArgumentOutOfRangeException.
					listMissileS1False.RemoveAt(0);
					listIndicatorS1False.RemoveAt(0);
					break;
				}
				// Kind 2 keeps its own counter in missileIndex[2], so S2 slots fill from 0 no
				// matter how many S1 records came before.
				case 2:
				{
					// Same restore steps as kind 1, using the S2 arrays and counter missileIndex[2].
					OBJcCenterMisileS2[missileIndex[2]].GetComponent<LookAtConstraint>().enabled = false;
					OBJcCenterMisileS2[missileIndex[2]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missilecCenterRotation));
					OBJcCenterMisileS2[missileIndex[2]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilecCenterPosition);
					OBJmissileS2[missileIndex[2]].transform.parent = OBJcCenterMisileS2[missileIndex[2]].transform;
					OBJmissileS2[missileIndex[2]].GetComponent<LookAtConstraint>().enabled = false;
					OBJmissileS2[missileIndex[2]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missileRotation));
					OBJmissileS2[missileIndex[2]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilePosition);
					OBJmissileS2[missileIndex[2]].transform.localScale = TransToV3(listCurrentSlot[0].lds[0].missileScale);
					OBJoriginMissileS2[missileIndex[2]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileOriginPosition);
					OBJdestinationMissileS2[missileIndex[2]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileDestPosition);
					OBJODcenterMissileS2[missileIndex[2]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileODcenterPosition);
					MissileCommonScript missileScript = OBJmissileS2[missileIndex[2]].GetComponent<MissileCommonScript>();
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.apply = listCurrentSlot[0].lds[0].apply;
					OBJmissileS2[missileIndex[2]].SetActive(value: true);
					OBJoriginMissileS2[missileIndex[2]].SetActive(value: true);
					OBJdestinationMissileS2[missileIndex[2]].SetActive(value: true);
					OBJODcenterMissileS2[missileIndex[2]].SetActive(value: true);
					OBJcCenterMisileS2[missileIndex[2]].SetActive(value: true);
					// The S2 coroutine gets listIndicatorS2False, so each group's coroutine works
					// with that group's own indicator list.
					StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS2[missileIndex[2]], OBJoriginMissileS2[missileIndex[2]], OBJdestinationMissileS2[missileIndex[2]], missileIndex[2], listIndicatorS2False));
					missileIndex[2]++;
					listCurrentSlot[0].lds.RemoveAt(0);
					listMissileS2False.RemoveAt(0);
					listIndicatorS2False.RemoveAt(0);
					break;
				}
				// Kind 3 fills S3 slots using missileIndex[3], independent of S1 and S2.
				case 3:
				{
					// Same restore steps as kind 1, using the S3 arrays and counter missileIndex[3].
					OBJcCenterMisileS3[missileIndex[3]].GetComponent<LookAtConstraint>().enabled = false;
					OBJcCenterMisileS3[missileIndex[3]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missilecCenterRotation));
					OBJcCenterMisileS3[missileIndex[3]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilecCenterPosition);
					OBJmissileS3[missileIndex[3]].transform.parent = OBJcCenterMisileS3[missileIndex[3]].transform;
					OBJmissileS3[missileIndex[3]].GetComponent<LookAtConstraint>().enabled = false;
					OBJmissileS3[missileIndex[3]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missileRotation));
					OBJmissileS3[missileIndex[3]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilePosition);
					OBJmissileS3[missileIndex[3]].transform.localScale = TransToV3(listCurrentSlot[0].lds[0].missileScale);
					OBJoriginMissileS3[missileIndex[3]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileOriginPosition);
					OBJdestinationMissileS3[missileIndex[3]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileDestPosition);
					OBJODcenterMissileS3[missileIndex[3]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileODcenterPosition);
					MissileCommonScript missileScript = OBJmissileS3[missileIndex[3]].GetComponent<MissileCommonScript>();
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.apply = listCurrentSlot[0].lds[0].apply;
					OBJmissileS3[missileIndex[3]].SetActive(value: true);
					OBJoriginMissileS3[missileIndex[3]].SetActive(value: true);
					OBJdestinationMissileS3[missileIndex[3]].SetActive(value: true);
					OBJODcenterMissileS3[missileIndex[3]].SetActive(value: true);
					OBJcCenterMisileS3[missileIndex[3]].SetActive(value: true);
					// As with the other S groups, the index passed here is this kind's slot before
					// the increment below.
					StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS3[missileIndex[3]], OBJoriginMissileS3[missileIndex[3]], OBJdestinationMissileS3[missileIndex[3]], missileIndex[3], listIndicatorS3False));
					missileIndex[3]++;
					listCurrentSlot[0].lds.RemoveAt(0);
					listMissileS3False.RemoveAt(0);
					listIndicatorS3False.RemoveAt(0);
					break;
				}
				// Kinds 4 to 6 use the B groups and counters missileIndex[4] to [6]. No S or B
				// arrays or lists are shared between kinds.
				case 4:
				{
					// Same restore steps as kind 1, using the B1 arrays and counter missileIndex[4].
					OBJcCenterMissileB1[missileIndex[4]].GetComponent<LookAtConstraint>().enabled = false;
					OBJcCenterMissileB1[missileIndex[4]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missilecCenterRotation));
					OBJcCenterMissileB1[missileIndex[4]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilecCenterPosition);
					// Parenting to the B1 center happens before the world pose is set, as for kind
					// 1.
					OBJmissileB1[missileIndex[4]].transform.parent = OBJcCenterMissileB1[missileIndex[4]].transform;
					OBJmissileB1[missileIndex[4]].GetComponent<LookAtConstraint>().enabled = false;
					OBJmissileB1[missileIndex[4]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missileRotation));
					OBJmissileB1[missileIndex[4]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilePosition);
					OBJmissileB1[missileIndex[4]].transform.localScale = TransToV3(listCurrentSlot[0].lds[0].missileScale);
					OBJoriginMissileB1[missileIndex[4]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileOriginPosition);
					OBJdestinationMissileB1[missileIndex[4]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileDestPosition);
					OBJODcenterMissileB1[missileIndex[4]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileODcenterPosition);
					MissileCommonScript missileScript = OBJmissileB1[missileIndex[4]].GetComponent<MissileCommonScript>();
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.apply = listCurrentSlot[0].lds[0].apply;
					OBJmissileB1[missileIndex[4]].SetActive(value: true);
					OBJoriginMissileB1[missileIndex[4]].SetActive(value: true);
					OBJdestinationMissileB1[missileIndex[4]].SetActive(value: true);
					OBJODcenterMissileB1[missileIndex[4]].SetActive(value: true);
					OBJcCenterMissileB1[missileIndex[4]].SetActive(value: true);
					StartCoroutine(RotateMissileOneDi(OBJcCenterMissileB1[missileIndex[4]], OBJoriginMissileB1[missileIndex[4]], OBJdestinationMissileB1[missileIndex[4]], missileIndex[4], listIndicatorB1False));
					missileIndex[4]++;
					listCurrentSlot[0].lds.RemoveAt(0);
					listMissileB1False.RemoveAt(0);
					listIndicatorB1False.RemoveAt(0);
					break;
				}
				// Kind 5 fills B2 slots through missileIndex[5].
				case 5:
				{
					// Same restore steps as kind 1, using the B2 arrays and counter missileIndex[5].
					OBJcCenterMissileB2[missileIndex[5]].GetComponent<LookAtConstraint>().enabled = false;
					OBJcCenterMissileB2[missileIndex[5]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missilecCenterRotation));
					OBJcCenterMissileB2[missileIndex[5]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilecCenterPosition);
					OBJmissileB2[missileIndex[5]].transform.parent = OBJcCenterMissileB2[missileIndex[5]].transform;
					OBJmissileB2[missileIndex[5]].GetComponent<LookAtConstraint>().enabled = false;
					OBJmissileB2[missileIndex[5]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missileRotation));
					OBJmissileB2[missileIndex[5]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilePosition);
					OBJmissileB2[missileIndex[5]].transform.localScale = TransToV3(listCurrentSlot[0].lds[0].missileScale);
					OBJoriginMissileB2[missileIndex[5]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileOriginPosition);
					OBJdestinationMissileB2[missileIndex[5]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileDestPosition);
					OBJODcenterMissileB2[missileIndex[5]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileODcenterPosition);
					MissileCommonScript missileScript = OBJmissileB2[missileIndex[5]].GetComponent<MissileCommonScript>();
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.apply = listCurrentSlot[0].lds[0].apply;
					OBJmissileB2[missileIndex[5]].SetActive(value: true);
					OBJoriginMissileB2[missileIndex[5]].SetActive(value: true);
					OBJdestinationMissileB2[missileIndex[5]].SetActive(value: true);
					OBJODcenterMissileB2[missileIndex[5]].SetActive(value: true);
					OBJcCenterMissileB2[missileIndex[5]].SetActive(value: true);
					StartCoroutine(RotateMissileOneDi(OBJcCenterMissileB2[missileIndex[5]], OBJoriginMissileB2[missileIndex[5]], OBJdestinationMissileB2[missileIndex[5]], missileIndex[5], listIndicatorB2False));
					missileIndex[5]++;
					listCurrentSlot[0].lds.RemoveAt(0);
					listMissileB2False.RemoveAt(0);
					listIndicatorB2False.RemoveAt(0);
					break;
				}
				// Kind 6 is the highest kind handled, which matches the seven-entry missileIndex
				// whose last index is 6.
				case 6:
				{
					// Same restore steps as kind 1, using the B3 arrays and counter missileIndex[6].
					OBJcCenterMissileB3[missileIndex[6]].GetComponent<LookAtConstraint>().enabled = false;
					OBJcCenterMissileB3[missileIndex[6]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missilecCenterRotation));
					OBJcCenterMissileB3[missileIndex[6]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilecCenterPosition);
					OBJmissileB3[missileIndex[6]].transform.parent = OBJcCenterMissileB3[missileIndex[6]].transform;
					OBJmissileB3[missileIndex[6]].GetComponent<LookAtConstraint>().enabled = false;
					OBJmissileB3[missileIndex[6]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].lds[0].missileRotation));
					OBJmissileB3[missileIndex[6]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missilePosition);
					OBJmissileB3[missileIndex[6]].transform.localScale = TransToV3(listCurrentSlot[0].lds[0].missileScale);
					OBJoriginMissileB3[missileIndex[6]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileOriginPosition);
					OBJdestinationMissileB3[missileIndex[6]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileDestPosition);
					OBJODcenterMissileB3[missileIndex[6]].transform.position = TransToV3(listCurrentSlot[0].lds[0].missileODcenterPosition);
					MissileCommonScript missileScript = OBJmissileB3[missileIndex[6]].GetComponent<MissileCommonScript>();
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.apply = listCurrentSlot[0].lds[0].apply;
					OBJmissileB3[missileIndex[6]].SetActive(value: true);
					OBJoriginMissileB3[missileIndex[6]].SetActive(value: true);
					OBJdestinationMissileB3[missileIndex[6]].SetActive(value: true);
					OBJODcenterMissileB3[missileIndex[6]].SetActive(value: true);
					OBJcCenterMissileB3[missileIndex[6]].SetActive(value: true);
					// The B3 coroutine gets the B3 center, origin and destination, plus
					// listIndicatorB3False.
					StartCoroutine(RotateMissileOneDi(OBJcCenterMissileB3[missileIndex[6]], OBJoriginMissileB3[missileIndex[6]], OBJdestinationMissileB3[missileIndex[6]], missileIndex[6], listIndicatorB3False));
					missileIndex[6]++;
					listCurrentSlot[0].lds.RemoveAt(0);
					listMissileB3False.RemoveAt(0);
					// This is the last step for a B3 record. After it, lds, listMissileB3False and
					// listIndicatorB3False are each one entry shorter.
					listIndicatorB3False.RemoveAt(0);
					break;
				}
				}
			}
		}
	}
}
