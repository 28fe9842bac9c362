/*
 * For a loaded game, rebuilds in-flight missiles and the production and sale queues from the first
 * entry of listCurrentSlot. It also sets up the save notices, the sounds and the language string.
 * Missile data is read as parallel lists consumed from the front: each missile's kind picks one of
 * six pooled object sets, the objects are posed and activated, and a RotateMissileOneDi coroutine
 * is started for that missile. The two notice labels are found and hidden once at start-up, then
 * faded in and out by coroutines on request. InitSound adds one AudioSource per effect and records
 * each starting volume.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Administrator : CustomStructure {

	/// <summary>
	/// Restores every saved missile when PlayerInformation.isLoadedGame is set, and does nothing
	/// otherwise. Preconditions: listCurrentSlot has an entry, and the thirteen per-missile lists
	/// in mds hold at least as many entries as listMissileKind. Each kind's object arrays and its
	/// two False lists must also hold at least as many entries as there are missiles of that kind.
	/// Entries are removed as they are read, so listMissileKind is empty afterwards and a second
	/// call finds nothing to restore.
	/// </summary>
	private void InitLoadSavedMissiles() {
		if(PlayerInformation.isLoadedGame) {
			// One running counter per kind, indexed 1 to 6 by kind value; entry 0 is never read.
			// Each counter picks the next pooled object set of its kind, starting at 0. Example:
			// kinds [1, 4, 1] use S1 set 0, then B1 set 0, then S1 set 1, which leaves
			// missileIndex[1] at 2 and missileIndex[4] at 1.
			int[] missileIndex = new int[7];
			// The count is taken once, before the loop, because each pass removes the front entry
			// of listMissileKind. Reading Count in the condition instead would stop early: with 3
			// missiles the test fails at i=2, when only one entry is left, so just 2 would be
			// restored.
			for(int i=0, ii=listCurrentSlot[0].mds.listMissileKind.Count; i<ii; i++) {

				// Index 0 always holds the current missile, because the previous pass removed the
				// one before it; the same holds for every mds list read below. Kind values 1 to 3
				// use the S1 to S3 arrays, and 4 to 6 use the B1 to B3 arrays.
				switch(listCurrentSlot[0].mds.listMissileKind[0]) {
				case 1:
					// The missile's LookAtConstraint is switched off before its saved rotation is
					// written, so the constraint cannot replace the restored orientation with one
					// aimed at its source.
					LookAtConstraint cs1 = OBJmissileS1[missileIndex[1]].GetComponent<LookAtConstraint>();
					cs1.enabled = false;

					// Position and scale are applied as vectors. The saved rotation is held as
					// Euler angles and rebuilt with Quaternion.Euler. All three values pass
					// through TransToV3.
					OBJmissileS1[missileIndex[1]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilePosition[0]);
					OBJmissileS1[missileIndex[1]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissileRotation[0]));
					OBJmissileS1[missileIndex[1]].transform.localScale = TransToV3(listCurrentSlot[0].mds.listMissileScale[0]);
					// The origin, destination and ODcenter marker objects of the same set are
					// moved to their saved positions; only positions are restored for these three.
					OBJoriginMissileS1[missileIndex[1]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileOriginPositon[0]);
					OBJdestinationMissileS1[missileIndex[1]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileDestPosition[0]);
					OBJODcenterMissileS1[missileIndex[1]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileODcenterPosition[0]);
					// The cCenter object gets the same treatment as the missile: its constraint is
					// disabled first, then its saved position and Euler rotation are applied.
					LookAtConstraint cs12 = OBJcCenterMisileS1[missileIndex[1]].GetComponent<LookAtConstraint>();
					cs12.enabled = false;
					OBJcCenterMisileS1[missileIndex[1]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilecCenterPosition[0]);
					OBJcCenterMisileS1[missileIndex[1]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissilecCenterRotation[0]));
					// Copies the saved eda, kpa, attacker code, target code and apply value onto
					// the missile's MissileCommonScript, each taken from index 0 of its list.
					MissileCommonScript mcs1 = OBJmissileS1[missileIndex[1]].GetComponent<MissileCommonScript>();
					mcs1.eda = listCurrentSlot[0].mds.listEDA[0];
					mcs1.kpa = listCurrentSlot[0].mds.listKPA[0];
					mcs1.attackerCountryCode = listCurrentSlot[0].mds.attackerCode[0];
					mcs1.targetCountryCode = listCurrentSlot[0].mds.targetCode[0];
					mcs1.apply = listCurrentSlot[0].mds.apply[0];

					// The five objects of the set are activated only after they are posed, so they
					// appear at their restored places.
					OBJmissileS1[missileIndex[1]].SetActive(true);
					OBJoriginMissileS1[missileIndex[1]].SetActive(true);
					OBJdestinationMissileS1[missileIndex[1]].SetActive(true);
					OBJODcenterMissileS1[missileIndex[1]].SetActive(true);
					OBJcCenterMisileS1[missileIndex[1]].SetActive(true);
					// Assigning transform.parent keeps the world position and rotation already
					// restored, so the missile stays where it was saved and from now on moves with
					// the cCenter object.
					OBJmissileS1[missileIndex[1]].transform.parent = OBJcCenterMisileS1[missileIndex[1]].transform;
					
					// Starts one coroutine per restored missile. It receives the cCenter, origin
					// and destination objects, the set index before it is advanced, and the kind's
					// indicator list.
					StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS1[missileIndex[1]], OBJoriginMissileS1[missileIndex[1]], OBJdestinationMissileS1[missileIndex[1]], missileIndex[1], listIndicatorS1False));
					// Only this kind's counter advances, so the next set chosen for every other
					// kind stays unchanged.
					missileIndex[1]++;	

					// Removing the front entry of all thirteen parallel lists keeps them aligned,
					// so the next pass finds the next missile's data at index 0 again.
					listCurrentSlot[0].mds.listMissilePosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileScale.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileOriginPositon.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileDestPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileODcenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listEDA.RemoveAt(0);
					listCurrentSlot[0].mds.listKPA.RemoveAt(0);
					listCurrentSlot[0].mds.attackerCode.RemoveAt(0);
					listCurrentSlot[0].mds.targetCode.RemoveAt(0);
					listCurrentSlot[0].mds.apply.RemoveAt(0);

					// Each restored S1 missile drops the front entry of listMissileS1False and
					// listIndicatorS1False, so both lists shrink by the number of S1 missiles
					// restored.
					listMissileS1False.RemoveAt(0);
					listIndicatorS1False.RemoveAt(0);
					break;
				// Kind 2 runs the same steps as kind 1, using the S2 object arrays, counter
				// missileIndex[2], and listMissileS2False and listIndicatorS2False.
				case 2:
					LookAtConstraint cs2 = OBJmissileS2[missileIndex[2]].GetComponent<LookAtConstraint>();
					cs2.enabled = false;
					
					OBJmissileS2[missileIndex[2]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilePosition[0]);
					OBJmissileS2[missileIndex[2]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissileRotation[0]));
					OBJmissileS2[missileIndex[2]].transform.localScale = TransToV3(listCurrentSlot[0].mds.listMissileScale[0]);
					OBJoriginMissileS2[missileIndex[2]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileOriginPositon[0]);
					OBJdestinationMissileS2[missileIndex[2]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileDestPosition[0]);
					OBJODcenterMissileS2[missileIndex[2]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileODcenterPosition[0]);
					LookAtConstraint cs22 = OBJcCenterMisileS2[missileIndex[2]].GetComponent<LookAtConstraint>();
					cs22.enabled = false;
					OBJcCenterMisileS2[missileIndex[2]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilecCenterPosition[0]);
					OBJcCenterMisileS2[missileIndex[2]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissilecCenterRotation[0]));
					MissileCommonScript mcs2 = OBJmissileS2[missileIndex[2]].GetComponent<MissileCommonScript>();
					mcs2.eda = listCurrentSlot[0].mds.listEDA[0];
					mcs2.kpa = listCurrentSlot[0].mds.listKPA[0];
					mcs2.attackerCountryCode = listCurrentSlot[0].mds.attackerCode[0];
					mcs2.targetCountryCode = listCurrentSlot[0].mds.targetCode[0];
					mcs2.apply = listCurrentSlot[0].mds.apply[0];
					
					OBJmissileS2[missileIndex[2]].SetActive(true);
					OBJoriginMissileS2[missileIndex[2]].SetActive(true);
					OBJdestinationMissileS2[missileIndex[2]].SetActive(true);
					OBJODcenterMissileS2[missileIndex[2]].SetActive(true);
					OBJcCenterMisileS2[missileIndex[2]].SetActive(true);
					OBJmissileS2[missileIndex[2]].transform.parent = OBJcCenterMisileS2[missileIndex[2]].transform;
					
					StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS2[missileIndex[2]], OBJoriginMissileS2[missileIndex[2]], OBJdestinationMissileS2[missileIndex[2]], missileIndex[2], listIndicatorS2False));
					missileIndex[2]++;				

					listCurrentSlot[0].mds.listMissilePosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileScale.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileOriginPositon.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileDestPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileODcenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listEDA.RemoveAt(0);
					listCurrentSlot[0].mds.listKPA.RemoveAt(0);
					listCurrentSlot[0].mds.attackerCode.RemoveAt(0);
					listCurrentSlot[0].mds.targetCode.RemoveAt(0);
					listCurrentSlot[0].mds.apply.RemoveAt(0);

					listMissileS2False.RemoveAt(0);
					listIndicatorS2False.RemoveAt(0);
					break;
				// Kind 3 runs the same steps as kind 1, using the S3 object arrays, counter
				// missileIndex[3], and the two S3 False lists.
				case 3:
					LookAtConstraint cs3 = OBJmissileS3[missileIndex[3]].GetComponent<LookAtConstraint>();
					cs3.enabled = false;
					
					OBJmissileS3[missileIndex[3]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilePosition[0]);
					OBJmissileS3[missileIndex[3]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissileRotation[0]));
					OBJmissileS3[missileIndex[3]].transform.localScale = TransToV3(listCurrentSlot[0].mds.listMissileScale[0]);
					OBJoriginMissileS3[missileIndex[3]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileOriginPositon[0]);
					OBJdestinationMissileS3[missileIndex[3]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileDestPosition[0]);
					OBJODcenterMissileS3[missileIndex[3]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileODcenterPosition[0]);
					LookAtConstraint cs32 = OBJcCenterMisileS3[missileIndex[3]].GetComponent<LookAtConstraint>();
					cs32.enabled = false;
					OBJcCenterMisileS3[missileIndex[3]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilecCenterPosition[0]);
					OBJcCenterMisileS3[missileIndex[3]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissilecCenterRotation[0]));
					MissileCommonScript mcs3 = OBJmissileS3[missileIndex[3]].GetComponent<MissileCommonScript>();
					mcs3.eda = listCurrentSlot[0].mds.listEDA[0];
					mcs3.kpa = listCurrentSlot[0].mds.listKPA[0];
					mcs3.attackerCountryCode = listCurrentSlot[0].mds.attackerCode[0];
					mcs3.targetCountryCode = listCurrentSlot[0].mds.targetCode[0];
					mcs3.apply = listCurrentSlot[0].mds.apply[0];
					
					OBJmissileS3[missileIndex[3]].SetActive(true);
					OBJoriginMissileS3[missileIndex[3]].SetActive(true);
					OBJdestinationMissileS3[missileIndex[3]].SetActive(true);
					OBJODcenterMissileS3[missileIndex[3]].SetActive(true);
					OBJcCenterMisileS3[missileIndex[3]].SetActive(true);
					OBJmissileS3[missileIndex[3]].transform.parent = OBJcCenterMisileS3[missileIndex[3]].transform;
					
					StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS3[missileIndex[3]], OBJoriginMissileS3[missileIndex[3]], OBJdestinationMissileS3[missileIndex[3]], missileIndex[3], listIndicatorS3False));
					missileIndex[3]++;				

					listCurrentSlot[0].mds.listMissilePosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileScale.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileOriginPositon.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileDestPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileODcenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listEDA.RemoveAt(0);
					listCurrentSlot[0].mds.listKPA.RemoveAt(0);
					listCurrentSlot[0].mds.attackerCode.RemoveAt(0);
					listCurrentSlot[0].mds.targetCode.RemoveAt(0);
					listCurrentSlot[0].mds.apply.RemoveAt(0);

					listMissileS3False.RemoveAt(0);
					listIndicatorS3False.RemoveAt(0);
					break;
				// Kind 4 runs the same steps on the B1 arrays, with counter missileIndex[4]; its
				// cCenter array is OBJcCenterMissileB1.
				case 4:
					LookAtConstraint cs4 = OBJmissileB1[missileIndex[4]].GetComponent<LookAtConstraint>();
					cs4.enabled = false;
					
					OBJmissileB1[missileIndex[4]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilePosition[0]);
					OBJmissileB1[missileIndex[4]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissileRotation[0]));
					OBJmissileB1[missileIndex[4]].transform.localScale = TransToV3(listCurrentSlot[0].mds.listMissileScale[0]);
					OBJoriginMissileB1[missileIndex[4]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileOriginPositon[0]);
					OBJdestinationMissileB1[missileIndex[4]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileDestPosition[0]);
					OBJODcenterMissileB1[missileIndex[4]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileODcenterPosition[0]);
					LookAtConstraint cs42 = OBJcCenterMissileB1[missileIndex[4]].GetComponent<LookAtConstraint>();
					cs42.enabled = false;
					OBJcCenterMissileB1[missileIndex[4]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilecCenterPosition[0]);
					OBJcCenterMissileB1[missileIndex[4]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissilecCenterRotation[0]));
					MissileCommonScript mcs4 = OBJmissileB1[missileIndex[4]].GetComponent<MissileCommonScript>();
					mcs4.eda = listCurrentSlot[0].mds.listEDA[0];
					mcs4.kpa = listCurrentSlot[0].mds.listKPA[0];
					mcs4.attackerCountryCode = listCurrentSlot[0].mds.attackerCode[0];
					mcs4.targetCountryCode = listCurrentSlot[0].mds.targetCode[0];
					mcs4.apply = listCurrentSlot[0].mds.apply[0];
					
					OBJmissileB1[missileIndex[4]].SetActive(true);
					OBJoriginMissileB1[missileIndex[4]].SetActive(true);
					OBJdestinationMissileB1[missileIndex[4]].SetActive(true);
					OBJODcenterMissileB1[missileIndex[4]].SetActive(true);
					OBJcCenterMissileB1[missileIndex[4]].SetActive(true);
					OBJmissileB1[missileIndex[4]].transform.parent = OBJcCenterMissileB1[missileIndex[4]].transform;
					
					StartCoroutine(RotateMissileOneDi(OBJcCenterMissileB1[missileIndex[4]], OBJoriginMissileB1[missileIndex[4]], OBJdestinationMissileB1[missileIndex[4]], missileIndex[4], listIndicatorB1False));
					missileIndex[4]++;				

					listCurrentSlot[0].mds.listMissilePosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileScale.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileOriginPositon.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileDestPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileODcenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listEDA.RemoveAt(0);
					listCurrentSlot[0].mds.listKPA.RemoveAt(0);
					listCurrentSlot[0].mds.attackerCode.RemoveAt(0);
					listCurrentSlot[0].mds.targetCode.RemoveAt(0);
					listCurrentSlot[0].mds.apply.RemoveAt(0);

					listMissileB1False.RemoveAt(0);
					listIndicatorB1False.RemoveAt(0);
					break;
				// Kind 5 runs the same steps on the B2 arrays, with counter missileIndex[5] and
				// the two B2 False lists.
				case 5:
					LookAtConstraint cs5 = OBJmissileB2[missileIndex[5]].GetComponent<LookAtConstraint>();
					cs5.enabled = false;
					
					OBJmissileB2[missileIndex[5]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilePosition[0]);
					OBJmissileB2[missileIndex[5]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissileRotation[0]));
					OBJmissileB2[missileIndex[5]].transform.localScale = TransToV3(listCurrentSlot[0].mds.listMissileScale[0]);
					OBJoriginMissileB2[missileIndex[5]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileOriginPositon[0]);
					OBJdestinationMissileB2[missileIndex[5]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileDestPosition[0]);
					OBJODcenterMissileB2[missileIndex[5]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileODcenterPosition[0]);
					LookAtConstraint cs52 = OBJcCenterMissileB2[missileIndex[5]].GetComponent<LookAtConstraint>();
					cs52.enabled = false;
					OBJcCenterMissileB2[missileIndex[5]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilecCenterPosition[0]);
					OBJcCenterMissileB2[missileIndex[5]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissilecCenterRotation[0]));
					MissileCommonScript mcs5 = OBJmissileB2[missileIndex[5]].GetComponent<MissileCommonScript>();
					mcs5.eda = listCurrentSlot[0].mds.listEDA[0];
					mcs5.kpa = listCurrentSlot[0].mds.listKPA[0];
					mcs5.attackerCountryCode = listCurrentSlot[0].mds.attackerCode[0];
					mcs5.targetCountryCode = listCurrentSlot[0].mds.targetCode[0];
					mcs5.apply = listCurrentSlot[0].mds.apply[0];
					
					OBJmissileB2[missileIndex[5]].SetActive(true);
					OBJoriginMissileB2[missileIndex[5]].SetActive(true);
					OBJdestinationMissileB2[missileIndex[5]].SetActive(true);
					OBJODcenterMissileB2[missileIndex[5]].SetActive(true);
					OBJcCenterMissileB2[missileIndex[5]].SetActive(true);
					OBJmissileB2[missileIndex[5]].transform.parent = OBJcCenterMissileB2[missileIndex[5]].transform;
					
					StartCoroutine(RotateMissileOneDi(OBJcCenterMissileB2[missileIndex[5]], OBJoriginMissileB2[missileIndex[5]], OBJdestinationMissileB2[missileIndex[5]], missileIndex[5], listIndicatorB2False));
					missileIndex[5]++;				

					listCurrentSlot[0].mds.listMissilePosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileScale.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileOriginPositon.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileDestPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileODcenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listEDA.RemoveAt(0);
					listCurrentSlot[0].mds.listKPA.RemoveAt(0);
					listCurrentSlot[0].mds.attackerCode.RemoveAt(0);
					listCurrentSlot[0].mds.targetCode.RemoveAt(0);
					listCurrentSlot[0].mds.apply.RemoveAt(0);

					listMissileB2False.RemoveAt(0);
					listIndicatorB2False.RemoveAt(0);
					break;
				// Kind 6 runs the same steps on the B3 arrays, with counter missileIndex[6] and
				// the two B3 False lists.
				case 6:
					LookAtConstraint cs6 = OBJmissileB3[missileIndex[6]].GetComponent<LookAtConstraint>();
					cs6.enabled = false;
					
					OBJmissileB3[missileIndex[6]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilePosition[0]);
					OBJmissileB3[missileIndex[6]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissileRotation[0]));
					OBJmissileB3[missileIndex[6]].transform.localScale = TransToV3(listCurrentSlot[0].mds.listMissileScale[0]);
					OBJoriginMissileB3[missileIndex[6]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileOriginPositon[0]);
					OBJdestinationMissileB3[missileIndex[6]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileDestPosition[0]);
					OBJODcenterMissileB3[missileIndex[6]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissileODcenterPosition[0]);
					LookAtConstraint cs62 = OBJcCenterMissileB3[missileIndex[6]].GetComponent<LookAtConstraint>();
					cs62.enabled = false;
					OBJcCenterMissileB3[missileIndex[6]].transform.position = TransToV3(listCurrentSlot[0].mds.listMissilecCenterPosition[0]);
					OBJcCenterMissileB3[missileIndex[6]].transform.rotation = Quaternion.Euler(TransToV3(listCurrentSlot[0].mds.listMissilecCenterRotation[0]));
					MissileCommonScript mcs6 = OBJmissileB3[missileIndex[6]].GetComponent<MissileCommonScript>();
					mcs6.eda = listCurrentSlot[0].mds.listEDA[0];
					mcs6.kpa = listCurrentSlot[0].mds.listKPA[0];
					mcs6.attackerCountryCode = listCurrentSlot[0].mds.attackerCode[0];
					mcs6.targetCountryCode = listCurrentSlot[0].mds.targetCode[0];
					mcs6.apply = listCurrentSlot[0].mds.apply[0];
					
					OBJmissileB3[missileIndex[6]].SetActive(true);
					OBJoriginMissileB3[missileIndex[6]].SetActive(true);
					OBJdestinationMissileB3[missileIndex[6]].SetActive(true);
					OBJODcenterMissileB3[missileIndex[6]].SetActive(true);
					OBJcCenterMissileB3[missileIndex[6]].SetActive(true);
					OBJmissileB3[missileIndex[6]].transform.parent = OBJcCenterMissileB3[missileIndex[6]].transform;
					
					StartCoroutine(RotateMissileOneDi(OBJcCenterMissileB3[missileIndex[6]], OBJoriginMissileB3[missileIndex[6]], OBJdestinationMissileB3[missileIndex[6]], missileIndex[6], listIndicatorB3False));
					missileIndex[6]++;				

					listCurrentSlot[0].mds.listMissilePosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileScale.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileOriginPositon.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileDestPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissileODcenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterPosition.RemoveAt(0);
					listCurrentSlot[0].mds.listMissilecCenterRotation.RemoveAt(0);
					listCurrentSlot[0].mds.listEDA.RemoveAt(0);
					listCurrentSlot[0].mds.listKPA.RemoveAt(0);
					listCurrentSlot[0].mds.attackerCode.RemoveAt(0);
					listCurrentSlot[0].mds.targetCode.RemoveAt(0);
					listCurrentSlot[0].mds.apply.RemoveAt(0);

					listMissileB3False.RemoveAt(0);
					listIndicatorB3False.RemoveAt(0);
					break;
				}

				// Runs on every pass whatever the kind, which is why listMissileKind is empty once
				// the loop ends.
				listCurrentSlot[0].mds.listMissileKind.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// Restores the production queue and the missiles put up for sale from the loaded slot, and only
	/// for a loaded game. Each field is set from the slot's matching list, so entries at the same
	/// index describe the same queued production or sale; the sales' rows are shown again.
	/// </summary>
	private void InitLoadSavedProduceMissile() {
		if(PlayerInformation.isLoadedGame) {
			listProduceMissileName = listCurrentSlot[0].listProduceMissileName;
			listProduceMissileSeries = listCurrentSlot[0].listProduceMissileSeries;
			listProduceMissileScienceLevel = listCurrentSlot[0].listProduceMissileScienceLevel;
			listProduceMissileEDamage1 = listCurrentSlot[0].listProduceMissileEDamage1;
			listProduceMissileEDamageAll = listCurrentSlot[0].listProduceMissileEDamageAll;
			listProduceMissileKillingPower1 = listCurrentSlot[0].listProduceMissileKillingPower1;
			listProduceMissileKillingPowerAll = listCurrentSlot[0].listProduceMissileKillingPowerAll;
			listProduceMissileCount = listCurrentSlot[0].listProduceMissileCount;
			listProduceMissileProgress = listCurrentSlot[0].listProduceMissileProgress;
			listProduceMissileTimer = listCurrentSlot[0].listProduceMissileTimer;
			listProduceMissileTimerMax = listCurrentSlot[0].listProduceMissileTimerMax;
			listProduceMissileMaintenanceExpenses = listCurrentSlot[0].listProduceMissileMaintenanceExpenses;
			listProduceMissileMaintenanceExpensesAll = listCurrentSlot[0].listProduceMissileMaintenanceExpensesAll;

			// A save written before the sales' periods were kept holds no period list: its sales
			// can't be paid, and none is restored.
			if(listCurrentSlot[0].listSellingMissilePeriod != null) {
				listSellingMissileName = listCurrentSlot[0].listSellingMissileName;
				listSellingMissileSeries = listCurrentSlot[0].listSellingMissileSeries;
				listSellingMissileEDam1 = listCurrentSlot[0].listSellingMissileEDam1;
				listSellingMissileEDamAll = listCurrentSlot[0].listSellingMissileEDamAll;
				listSellingMissileKP1 = listCurrentSlot[0].listSellingMissileKP1;
				listSellingMissileKPA = listCurrentSlot[0].listSellingMissileKPA;
				listSellingMissileCount = listCurrentSlot[0].listSellingMissileCount;
				listSellingMissilePrice = listCurrentSlot[0].listSellingMissilePrice;
				listSellingMissilePeriod = listCurrentSlot[0].listSellingMissilePeriod;
				// Both calls come after every selling list has been assigned, so any use they make
				// of those lists sees the loaded values.
				LoadSellingMissile();
				UpdateSellingSlotLabel();
			}
		}
	}
		
	/// <summary>
	/// Must run while SaveSucLabel is active, because GameObject.Find returns only active objects.
	/// The label is found, its UILabel is cached, and the label is then hidden until
	/// SaveSuccessfulMessage shows it.
	/// </summary>
	private void InitSuccessfulMessage() {
		OBJsuccessfulSaveMessage = GameObject.Find("SaveSucLabel");
		L_SuccessfulSaveMessage = OBJsuccessfulSaveMessage.GetComponent<UILabel>();
		OBJsuccessfulSaveMessage.SetActive(false);
	}

	/// <summary>
	/// Returns at once; the notice runs as a coroutine on this component. InitSuccessfulMessage
	/// must have run first, or the cached label is not set.
	/// </summary>
	public void SaveSuccessfulMessage(int slotNum) {
		StartCoroutine(SaveSuccessfulMessageCo(slotNum));
	}

	/// <summary>
	/// Timeline in scaled time: alpha jumps to 0 and fades to 1 over 0.3 s. The label stays fully
	/// shown until 0.9 s, fades to 0 over the next 0.3 s, and is hidden at 1.2 s. slotNum is
	/// printed exactly as given.
	/// </summary>
	IEnumerator SaveSuccessfulMessageCo(int slotNum) {
		OBJsuccessfulSaveMessage.SetActive(true);
		OBJsuccessfulSaveMessage.animation.Play("SucMessageCome");

		// A Korean system language gets the Korean text; every other language gets the English
		// one.
		if(Application.systemLanguage == SystemLanguage.Korean) {
			L_SuccessfulSaveMessage.text = "슬롯#" + slotNum.ToString() + "에 성공적으로 저장하였습니다.";
		} else {
			L_SuccessfulSaveMessage.text = "Successfully Saved into Slot #" + slotNum.ToString();
		}
		
		// The zero-duration tween sets alpha to 0 at once, so the fade-in starts from invisible.
		// ignoreTimeScale false ties the tweens to Time.timeScale, the same clock WaitForSeconds
		// uses, so the fades and waits stay in step. With a time scale of 0 neither finishes, and
		// the label stays shown.
		TweenAlpha ta1 = TweenAlpha.Begin(OBJsuccessfulSaveMessage, 0.0f, 0.0f);
		ta1.ignoreTimeScale = false;
		TweenAlpha ta2 = TweenAlpha.Begin(OBJsuccessfulSaveMessage, 0.3f, 1.0f);
		ta2.ignoreTimeScale = false;
		// The 0.9 s wait covers the 0.3 s fade-in plus 0.6 s at full alpha.
		yield return new WaitForSeconds(0.9f);
		TweenAlpha ta3 = TweenAlpha.Begin(OBJsuccessfulSaveMessage, 0.3f, 0.0f);
		ta3.ignoreTimeScale = false;
		// Waits out the 0.3 s fade-out before deactivating, so the label does not vanish partway
		// through the fade.
		yield return new WaitForSeconds(0.3f);
	
		OBJsuccessfulSaveMessage.SetActive(false);
	}

	/// <summary>
	/// Follows the same pattern as InitSuccessfulMessage: it finds ErrorTrialSaveLabel while that
	/// label is still active, then hides it until TrialSaveMessage shows it.
	/// </summary>
	public void InitTrialSave() {
		OBJtrialSaveLabel = GameObject.Find("ErrorTrialSaveLabel");
		OBJtrialSaveLabel.SetActive(false);
	}

	public void TrialSaveMessage() {
		StartCoroutine(TrialSaveMessageCo());
	}
		
	/// <summary>
	/// Uses the same 1.2 s fade timing as SaveSuccessfulMessageCo. The label's text is never set
	/// here, so it shows whatever text it already holds.
	/// </summary>
	IEnumerator TrialSaveMessageCo() {
		OBJtrialSaveLabel.SetActive(true);
		OBJtrialSaveLabel.animation.Play("SucMessageCome");
		
		TweenAlpha ta1 = TweenAlpha.Begin(OBJtrialSaveLabel, 0.0f, 0.0f);
		ta1.ignoreTimeScale = false;
		TweenAlpha ta2 = TweenAlpha.Begin(OBJtrialSaveLabel, 0.3f, 1.0f);
		ta2.ignoreTimeScale = false;
		yield return new WaitForSeconds(0.9f);
		TweenAlpha ta3 = TweenAlpha.Begin(OBJtrialSaveLabel, 0.3f, 0.0f);
		ta3.ignoreTimeScale = false;
		yield return new WaitForSeconds(0.3f);
		
		OBJtrialSaveLabel.SetActive(false);
	}
		
	/// <summary>
	/// Call once only: each call adds another full set of AudioSource components to this
	/// GameObject. Each effect's clip is loaded from Resources, and a missing asset leaves that
	/// clip null. The volume set here is stored in the matching original_val_ field. checkSound and
	/// normalButtonSound keep the default AudioSource volume of 1.
	/// </summary>
	void InitSound() {
		checkSound = gameObject.AddComponent<AudioSource>();
		AudioClip clip1 = (AudioClip)Resources.Load("SFX/CheckSound");
		checkSound.clip = clip1;
		original_val_checkSound = checkSound.volume;

		normalButtonSound = gameObject.AddComponent<AudioSource>();
		AudioClip clip2 = (AudioClip)Resources.Load("SFX/NormalButtonSound");
		normalButtonSound.clip = clip2;
		original_val_normalButtonSound = normalButtonSound.volume;
		
		popSound = gameObject.AddComponent<AudioSource>();
		AudioClip clip3 = (AudioClip)Resources.Load("SFX/PopSound");
		popSound.clip = clip3;
		popSound.volume = 0.8f;
		original_val_popSound = popSound.volume;

		beepSound = gameObject.AddComponent<AudioSource>();
		AudioClip clip4 = (AudioClip)Resources.Load("SFX/BeepSound");
		beepSound.clip = clip4;
		beepSound.volume = 0.3f;
		original_val_beepSound = beepSound.volume;

		wrongSound = gameObject.AddComponent<AudioSource>();
		AudioClip clip5 = (AudioClip)Resources.Load("SFX/WrongSound");
		wrongSound.clip = clip5;
		wrongSound.volume = 0.6f;
		original_val_wrongSound = wrongSound.volume;

		slideSound = gameObject.AddComponent<AudioSource>();
		AudioClip clipq3 = (AudioClip)Resources.Load("SFX/SlideSound");
		slideSound.clip = clipq3;
		slideSound.volume = 0.6f;
		original_val_slideSound = slideSound.volume;

		upgradeSound = gameObject.AddComponent<AudioSource>();
		AudioClip clip6 = (AudioClip)Resources.Load("SFX/UpgradeSound");
		upgradeSound.clip = clip6;
		upgradeSound.volume = 0.15f;
		original_val_upgradeSound = upgradeSound.volume;

		// Unlike the other sounds, the explosion reuses the AudioSource already on the scene
		// object AudioExplosion instead of adding one. That object must be active for
		// GameObject.Find to return it.
		OBJexplosionSound = GameObject.Find("AudioExplosion");
		explosionSound = GameObject.Find("AudioExplosion").GetComponent<AudioSource>();
		explosionSound.volume = 0.7f;
		original_val_explosionSound = explosionSound.volume;

		winSound = gameObject.AddComponent<AudioSource>();
		AudioClip clip7 = (AudioClip)Resources.Load("SFX/WinSound");
		winSound.clip = clip7;
		winSound.volume = 0.3f;
		original_val_winSound = winSound.volume;

		loseSound = gameObject.AddComponent<AudioSource>();
		AudioClip clip8 = (AudioClip)Resources.Load("SFX/LoseSound");
		loseSound.clip = clip8;
		loseSound.volume = 0.3f;
		original_val_loseSound = loseSound.volume;

		// The background track is the only source this method sets to loop, and it is loaded from
		// the Audio folder rather than SFX.
		urbanChillstep = gameObject.AddComponent<AudioSource>();
		AudioClip clip9 = (AudioClip)Resources.Load("Audio/UrbanChillstep");
		urbanChillstep.clip = clip9;
		urbanChillstep.volume = 0.2f;
		urbanChillstep.loop = true;
		original_val_urbanChillstep = urbanChillstep.volume;
	}

	/// <summary>
	/// Only a Korean system language selects korean; every other value falls back to english.
	/// </summary>
	void SetLanguage() {
		if(Application.systemLanguage == SystemLanguage.Korean) {
			language = "korean";
		} else {
			language = "english";
		}
	}

	/// <summary>
	/// Both Nothing overloads have empty bodies, so calling either one, with or without an int, has
	/// no effect.
	/// </summary>
	void Nothing() {

	}

	void Nothing(int c) {

	}
}
