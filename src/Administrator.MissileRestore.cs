/*
 * Rebuilds in-flight missiles from a loaded save. When PlayerInformation.isLoadedGame is set, each
 * saved entry in listCurrentSlot[0].lds becomes an active missile object on an arc between two
 * country positions. The entry's missileKind picks one of six parallel sets of pooled objects (S1,
 * S2, S3, B1, B2, B3); any kind other than 1 to 5 falls to B3. For each entry the code takes a
 * free indicator index and a free missile index from the matching "False" lists and places origin,
 * destination and arc-center helpers. It orients them with LookAtConstraint components run once by
 * hand, copies the saved state onto the missile's MissileCommonScript and CircleCenter, and starts
 * two coroutines on the arc center.
 */
using UnityEngine;
using System;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine.UI;

public partial class Administrator : CustomStructure
{
	/// <summary>
	/// Reads only the first slot, listCurrentSlot[0], and empties its lds list front to back as it
	/// restores each entry.
	/// </summary>
	private void InitLoadSavedMissile3()
	{
		// For a game that was not loaded, nothing happens and every pool list stays untouched.
		if (PlayerInformation.isLoadedGame)
		{
			// The count is taken once before the loop because each pass removes lds[0]. The loop
			// index i is never used to read the list; every pass reads the current first entry.
			// With an empty list the loop body never runs.
			int count = listCurrentSlot[0].lds.Count;
			for (int i = 0; i < count; i++)
			{
				// Kinds 1 to 5 map to S1, S2, S3, B1 and B2. Every other value, including 0 or a
				// negative number, goes to the B3 pools in the default branch.
				switch (listCurrentSlot[0].lds[0].missileKind)
				{
				case 1:
				{
					// Takes the first free indicator index and removes it at once, so no later
					// entry in this loop can get the same slot. An empty listIndicatorS1False
					// makes the [0] access throw ArgumentOutOfRangeException.
					int indicatorIndex = listIndicatorS1False[0];
					listIndicatorS1False.RemoveAt(0);
					// Country positions are keyed by the code's string form. A code missing from
					// dicCountryPos throws KeyNotFoundException, which stops the loop with this
					// entry and all later ones still in lds.
					Vector3 originPos = dicCountryPos[listCurrentSlot[0].lds[0].attackerCode.ToString()];
					Vector3 targetPos = dicCountryPos[listCurrentSlot[0].lds[0].targetCode.ToString()];
					OBJoriginMissileS1[indicatorIndex].transform.position = originPos;
					OBJdestinationMissileS1[indicatorIndex].transform.position = targetPos;
					// Midpoint is the component-wise average, e.g. origin (10,0,0) and target
					// (0,10,0) give (5,5,0).
					Vector3 midPoint = new Vector3((originPos.x + targetPos.x) / 2f, (originPos.y + targetPos.y) / 2f, (originPos.z + targetPos.z) / 2f);
					OBJODcenterMissileS1[indicatorIndex].transform.position = midPoint;
					// The constraint is enabled, configured, run with a single manual Update() and
					// then disabled. The orientation is computed once here and not recomputed
					// every frame afterwards.
					laODMissileS1[indicatorIndex].enabled = true;
					laODMissileS1[indicatorIndex].lookAtType = LookAtConstraint.lookType.Nodes;
					// Aims the helper's X axis at the destination marker, with OBJzero as the up
					// reference, so the midpoint helper is turned to face along the
					// origin-to-target line.
					laODMissileS1[indicatorIndex].lookAtNodeList.Add(OBJdestinationMissileS1[indicatorIndex].transform);
					laODMissileS1[indicatorIndex].lookAtAxis = LookAtConstraint.axisType.X;
					laODMissileS1[indicatorIndex].upAxisType = LookAtConstraint.upType.Node;
					laODMissileS1[indicatorIndex].upNode = OBJzero.transform;
					laODMissileS1[indicatorIndex].upControl = LookAtConstraint.upCtrType.LootAt;
					laODMissileS1[indicatorIndex].sourceAxis = LookAtConstraint.axisType.Z;
					laODMissileS1[indicatorIndex].Update();
					laODMissileS1[indicatorIndex].enabled = false;
					// Straight-line distance between origin and target: sqrt(dx²+dy²+dz²). For the
					// example points this is sqrt(200) ≈ 14.142.
					float chordLength = Mathf.Pow(Mathf.Pow(originPos.x - targetPos.x, 2f) + Mathf.Pow(originPos.y - targetPos.y, 2f) + Mathf.Pow(originPos.z - targetPos.z, 2f), 0.5f);
					// Distance of the midpoint from the world origin, not from either country. For
					// midpoint (5,5,0) this is sqrt(50) ≈ 7.071.
					float midRadius = Mathf.Pow(Mathf.Pow(midPoint.x, 2f) + Mathf.Pow(midPoint.y, 2f) + Mathf.Pow(midPoint.z, 2f), 0.5f);
					// liftRatio = sqrt(3)/6 × chord / midRadius × 0.9. Traced: 0.2887 × 14.142 /
					// 7.071 × 0.9 ≈ 0.2887 × 2 × 0.9 ≈ 0.520. Origin equal to target gives a chord
					// of 0 and so a ratio of 0.
					float liftRatio = Mathf.Pow(3f, 0.5f) / 6f * chordLength / midRadius * 0.9f;
					// Equals midPoint × (1 + liftRatio), which pushes the midpoint outward along
					// its ray from the world origin. The example midpoint (5,5,0) becomes about
					// (7.60,7.60,0). Longer chords relative to midRadius push the center further
					// out.
					Vector3 arcCenter = new Vector3(midPoint.x + midPoint.x * liftRatio, midPoint.y + midPoint.y * liftRatio, midPoint.z + midPoint.z * liftRatio);
					OBJcCenterMisileS1[indicatorIndex].transform.position = arcCenter;
					// The arc center is activated, but its own constraint stays disabled so it
					// cannot overwrite the rotation copied in the next step.
					OBJcCenterMisileS1[indicatorIndex].SetActive(true);
					laCCMissileS1[indicatorIndex].enabled = false;
					// The arc center takes the local rotation that the midpoint helper's one-off
					// look-at just produced, so both share the origin-to-target orientation.
					OBJcCenterMisileS1[indicatorIndex].transform.localRotation = OBJODcenterMissileS1[indicatorIndex].transform.localRotation;
					// listMissileS1False[0] is read several times here without being removed. The
					// missile is placed at the attacker's position before parenting. Unity's
					// parent setter keeps world position, so the missile starts at the origin
					// country and then moves as the arc center rotates.
					OBJmissileS1[listMissileS1False[0]].transform.position = originPos;
					OBJmissileS1[listMissileS1False[0]].SetActive(true);
					OBJmissileS1[listMissileS1False[0]].transform.parent = OBJcCenterMisileS1[indicatorIndex].transform;
					// The missile's own constraint is pointed at OBJzero along its Z axis with
					// lookAtFilp set. It is run once and disabled like the helper's.
					LookAtConstraint missileLookAt = OBJmissileS1[listMissileS1False[0]].GetComponent<LookAtConstraint>();
					missileLookAt.enabled = true;
					missileLookAt.lookAtType = LookAtConstraint.lookType.Nodes;
					missileLookAt.lookAtNodeList.Add(OBJzero.transform);
					missileLookAt.lookAtAxis = LookAtConstraint.axisType.Z;
					missileLookAt.lookAtFilp = true;
					missileLookAt.upAxisType = LookAtConstraint.upType.Node;
					missileLookAt.Update();
					missileLookAt.enabled = false;
					// A random tilt between -3 and +3 degrees about the arc center's local X axis
					// varies each restored path. Because the missile is already a child, it tilts
					// with the center.
					OBJcCenterMisileS1[indicatorIndex].transform.Rotate(UnityEngine.Random.Range(-3f, 3f), 0f, 0f, Space.Self);
					// Copies the saved attacker, target, eda, kpa and apply values onto the
					// restored missile's script.
					MissileCommonScript missileScript = OBJmissileS1[listMissileS1False[0]].GetComponent<MissileCommonScript>();
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					// Both branches together only copy the saved bool into missileScript.apply.
					if (listCurrentSlot[0].lds[0].apply)
					{
						missileScript.apply = true;
					}
					else
					{
						missileScript.apply = false;
					}
					// The free missile index is removed only after its last use above. Removing it
					// earlier would make those later [0] lookups land on a different pooled
					// missile.
					listMissileS1False.RemoveAt(0);
					CircleCenter circleCenter = OBJcCenterMisileS1[indicatorIndex].GetComponent<CircleCenter>();
					// Restores the saved spinCount on the arc center's CircleCenter before the
					// coroutines start.
					circleCenter.spinCount = listCurrentSlot[0].lds[0].spinCount;
					// Two coroutines are started on the same arc center, origin, destination and
					// index. Each also receives the free-indicator list this index was taken from.
					StartCoroutine(RotateMissileOneDiForLoad(OBJcCenterMisileS1[indicatorIndex], OBJoriginMissileS1[indicatorIndex], OBJdestinationMissileS1[indicatorIndex], indicatorIndex, listIndicatorS1False));
					StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS1[indicatorIndex], OBJoriginMissileS1[indicatorIndex], OBJdestinationMissileS1[indicatorIndex], indicatorIndex, listIndicatorS1False));
					// The saved entry is removed last, after every read of lds[0] in this branch.
					// Removing it earlier would make the following reads pick up the next entry's
					// data.
					listCurrentSlot[0].lds.RemoveAt(0);
					break;
				}
				case 2:
				{
					// Same steps as kind 1, against the S2 arrays and free lists. An empty
					// listIndicatorS2False or listMissileS2False throws here in the same way.
					int indicatorIndex = listIndicatorS2False[0];
					listIndicatorS2False.RemoveAt(0);
					// Uses the same string-keyed country lookup, so an unknown code halts
					// restoration of this entry and the rest.
					Vector3 originPos = dicCountryPos[listCurrentSlot[0].lds[0].attackerCode.ToString()];
					Vector3 targetPos = dicCountryPos[listCurrentSlot[0].lds[0].targetCode.ToString()];
					OBJoriginMissileS2[indicatorIndex].transform.position = originPos;
					OBJdestinationMissileS2[indicatorIndex].transform.position = targetPos;
					Vector3 midPoint = new Vector3((originPos.x + targetPos.x) / 2f, (originPos.y + targetPos.y) / 2f, (originPos.z + targetPos.z) / 2f);
					OBJODcenterMissileS2[indicatorIndex].transform.position = midPoint;
					// One-off look-at on the S2 midpoint helper, aiming its X axis at the
					// destination with OBJzero as up.
					laODMissileS2[indicatorIndex].enabled = true;
					laODMissileS2[indicatorIndex].lookAtType = LookAtConstraint.lookType.Nodes;
					laODMissileS2[indicatorIndex].lookAtNodeList.Add(OBJdestinationMissileS2[indicatorIndex].transform);
					laODMissileS2[indicatorIndex].lookAtAxis = LookAtConstraint.axisType.X;
					laODMissileS2[indicatorIndex].upAxisType = LookAtConstraint.upType.Node;
					laODMissileS2[indicatorIndex].upNode = OBJzero.transform;
					laODMissileS2[indicatorIndex].upControl = LookAtConstraint.upCtrType.LootAt;
					laODMissileS2[indicatorIndex].sourceAxis = LookAtConstraint.axisType.Z;
					laODMissileS2[indicatorIndex].Update();
					laODMissileS2[indicatorIndex].enabled = false;
					float chordLength = Mathf.Pow(Mathf.Pow(originPos.x - targetPos.x, 2f) + Mathf.Pow(originPos.y - targetPos.y, 2f) + Mathf.Pow(originPos.z - targetPos.z, 2f), 0.5f);
					float midRadius = Mathf.Pow(Mathf.Pow(midPoint.x, 2f) + Mathf.Pow(midPoint.y, 2f) + Mathf.Pow(midPoint.z, 2f), 0.5f);
					// Same arc lift as kind 1: the lift scales with chord length over the
					// midpoint's distance from the world origin.
					float liftRatio = Mathf.Pow(3f, 0.5f) / 6f * chordLength / midRadius * 0.9f;
					Vector3 arcCenter = new Vector3(midPoint.x + midPoint.x * liftRatio, midPoint.y + midPoint.y * liftRatio, midPoint.z + midPoint.z * liftRatio);
					OBJcCenterMisileS2[indicatorIndex].transform.position = arcCenter;
					OBJcCenterMisileS2[indicatorIndex].SetActive(true);
					// The S2 arc center's constraint is left disabled so the copied rotation
					// stands.
					laCCMissileS2[indicatorIndex].enabled = false;
					OBJcCenterMisileS2[indicatorIndex].transform.localRotation = OBJODcenterMissileS2[indicatorIndex].transform.localRotation;
					OBJmissileS2[listMissileS2False[0]].transform.position = originPos;
					OBJmissileS2[listMissileS2False[0]].SetActive(true);
					// Parenting after positioning keeps the missile at the origin country in world
					// space.
					OBJmissileS2[listMissileS2False[0]].transform.parent = OBJcCenterMisileS2[indicatorIndex].transform;
					LookAtConstraint missileLookAt = OBJmissileS2[listMissileS2False[0]].GetComponent<LookAtConstraint>();
					missileLookAt.enabled = true;
					missileLookAt.lookAtType = LookAtConstraint.lookType.Nodes;
					missileLookAt.lookAtNodeList.Add(OBJzero.transform);
					missileLookAt.lookAtAxis = LookAtConstraint.axisType.Z;
					missileLookAt.lookAtFilp = true;
					missileLookAt.upAxisType = LookAtConstraint.upType.Node;
					missileLookAt.Update();
					missileLookAt.enabled = false;
					OBJcCenterMisileS2[indicatorIndex].transform.Rotate(UnityEngine.Random.Range(-3f, 3f), 0f, 0f, Space.Self);
					MissileCommonScript missileScript = OBJmissileS2[listMissileS2False[0]].GetComponent<MissileCommonScript>();
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					if (listCurrentSlot[0].lds[0].apply)
					{
						missileScript.apply = true;
					}
					else
					{
						missileScript.apply = false;
					}
					// Frees the S2 missile index only after all uses of listMissileS2False[0].
					listMissileS2False.RemoveAt(0);
					CircleCenter circleCenter = OBJcCenterMisileS2[indicatorIndex].GetComponent<CircleCenter>();
					circleCenter.spinCount = listCurrentSlot[0].lds[0].spinCount;
					// Both coroutines get the S2 objects and listIndicatorS2False, alongside the
					// index removed from it at the start of this branch.
					StartCoroutine(RotateMissileOneDiForLoad(OBJcCenterMisileS2[indicatorIndex], OBJoriginMissileS2[indicatorIndex], OBJdestinationMissileS2[indicatorIndex], indicatorIndex, listIndicatorS2False));
					StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS2[indicatorIndex], OBJoriginMissileS2[indicatorIndex], OBJdestinationMissileS2[indicatorIndex], indicatorIndex, listIndicatorS2False));
					// Drops the consumed entry so the next pass reads the following saved missile.
					listCurrentSlot[0].lds.RemoveAt(0);
					break;
				}
				case 3:
				{
					// Same steps for kind 3, using the S3 arrays and the listIndicatorS3False and
					// listMissileS3False pools.
					int indicatorIndex = listIndicatorS3False[0];
					listIndicatorS3False.RemoveAt(0);
					Vector3 originPos = dicCountryPos[listCurrentSlot[0].lds[0].attackerCode.ToString()];
					Vector3 targetPos = dicCountryPos[listCurrentSlot[0].lds[0].targetCode.ToString()];
					OBJoriginMissileS3[indicatorIndex].transform.position = originPos;
					OBJdestinationMissileS3[indicatorIndex].transform.position = targetPos;
					Vector3 midPoint = new Vector3((originPos.x + targetPos.x) / 2f, (originPos.y + targetPos.y) / 2f, (originPos.z + targetPos.z) / 2f);
					OBJODcenterMissileS3[indicatorIndex].transform.position = midPoint;
					// One-off look-at on the S3 midpoint helper, run by a single manual Update
					// while enabled.
					laODMissileS3[indicatorIndex].enabled = true;
					laODMissileS3[indicatorIndex].lookAtType = LookAtConstraint.lookType.Nodes;
					laODMissileS3[indicatorIndex].lookAtNodeList.Add(OBJdestinationMissileS3[indicatorIndex].transform);
					laODMissileS3[indicatorIndex].lookAtAxis = LookAtConstraint.axisType.X;
					laODMissileS3[indicatorIndex].upAxisType = LookAtConstraint.upType.Node;
					laODMissileS3[indicatorIndex].upNode = OBJzero.transform;
					laODMissileS3[indicatorIndex].upControl = LookAtConstraint.upCtrType.LootAt;
					laODMissileS3[indicatorIndex].sourceAxis = LookAtConstraint.axisType.Z;
					laODMissileS3[indicatorIndex].Update();
					laODMissileS3[indicatorIndex].enabled = false;
					float chordLength = Mathf.Pow(Mathf.Pow(originPos.x - targetPos.x, 2f) + Mathf.Pow(originPos.y - targetPos.y, 2f) + Mathf.Pow(originPos.z - targetPos.z, 2f), 0.5f);
					float midRadius = Mathf.Pow(Mathf.Pow(midPoint.x, 2f) + Mathf.Pow(midPoint.y, 2f) + Mathf.Pow(midPoint.z, 2f), 0.5f);
					// Arc lift as before; coincident origin and target give zero lift and an arc
					// center at the midpoint.
					float liftRatio = Mathf.Pow(3f, 0.5f) / 6f * chordLength / midRadius * 0.9f;
					Vector3 arcCenter = new Vector3(midPoint.x + midPoint.x * liftRatio, midPoint.y + midPoint.y * liftRatio, midPoint.z + midPoint.z * liftRatio);
					OBJcCenterMisileS3[indicatorIndex].transform.position = arcCenter;
					OBJcCenterMisileS3[indicatorIndex].SetActive(true);
					laCCMissileS3[indicatorIndex].enabled = false;
					OBJcCenterMisileS3[indicatorIndex].transform.localRotation = OBJODcenterMissileS3[indicatorIndex].transform.localRotation;
					// Places the pooled S3 missile at the origin before parenting it to the arc
					// center.
					OBJmissileS3[listMissileS3False[0]].transform.position = originPos;
					OBJmissileS3[listMissileS3False[0]].SetActive(true);
					OBJmissileS3[listMissileS3False[0]].transform.parent = OBJcCenterMisileS3[indicatorIndex].transform;
					LookAtConstraint missileLookAt = OBJmissileS3[listMissileS3False[0]].GetComponent<LookAtConstraint>();
					missileLookAt.enabled = true;
					missileLookAt.lookAtType = LookAtConstraint.lookType.Nodes;
					missileLookAt.lookAtNodeList.Add(OBJzero.transform);
					missileLookAt.lookAtAxis = LookAtConstraint.axisType.Z;
					missileLookAt.lookAtFilp = true;
					missileLookAt.upAxisType = LookAtConstraint.upType.Node;
					missileLookAt.Update();
					missileLookAt.enabled = false;
					// Random ±3 degree tilt about local X, applied after parenting so the missile
					// follows it.
					OBJcCenterMisileS3[indicatorIndex].transform.Rotate(UnityEngine.Random.Range(-3f, 3f), 0f, 0f, Space.Self);
					MissileCommonScript missileScript = OBJmissileS3[listMissileS3False[0]].GetComponent<MissileCommonScript>();
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					if (listCurrentSlot[0].lds[0].apply)
					{
						missileScript.apply = true;
					}
					else
					{
						missileScript.apply = false;
					}
					// Frees the S3 missile index after its last use.
					listMissileS3False.RemoveAt(0);
					CircleCenter circleCenter = OBJcCenterMisileS3[indicatorIndex].GetComponent<CircleCenter>();
					circleCenter.spinCount = listCurrentSlot[0].lds[0].spinCount;
					// Starts the two coroutines on the S3 arc center with its helpers and
					// free-indicator list.
					StartCoroutine(RotateMissileOneDiForLoad(OBJcCenterMisileS3[indicatorIndex], OBJoriginMissileS3[indicatorIndex], OBJdestinationMissileS3[indicatorIndex], indicatorIndex, listIndicatorS3False));
					StartCoroutine(RotateMissileOneDi(OBJcCenterMisileS3[indicatorIndex], OBJoriginMissileS3[indicatorIndex], OBJdestinationMissileS3[indicatorIndex], indicatorIndex, listIndicatorS3False));
					// Entry removed last, after every read of lds[0] in this branch.
					listCurrentSlot[0].lds.RemoveAt(0);
					break;
				}
				case 4:
				{
					// Kind 4 uses the B1 pools. Its arc-center array is spelled
					// OBJcCenterMissileB1, unlike the S arrays' OBJcCenterMisile names.
					int indicatorIndex = listIndicatorB1False[0];
					listIndicatorB1False.RemoveAt(0);
					Vector3 originPos = dicCountryPos[listCurrentSlot[0].lds[0].attackerCode.ToString()];
					Vector3 targetPos = dicCountryPos[listCurrentSlot[0].lds[0].targetCode.ToString()];
					OBJoriginMissileB1[indicatorIndex].transform.position = originPos;
					OBJdestinationMissileB1[indicatorIndex].transform.position = targetPos;
					Vector3 midPoint = new Vector3((originPos.x + targetPos.x) / 2f, (originPos.y + targetPos.y) / 2f, (originPos.z + targetPos.z) / 2f);
					OBJODcenterMissileB1[indicatorIndex].transform.position = midPoint;
					// One-off look-at on the B1 midpoint helper.
					laODMissileB1[indicatorIndex].enabled = true;
					laODMissileB1[indicatorIndex].lookAtType = LookAtConstraint.lookType.Nodes;
					laODMissileB1[indicatorIndex].lookAtNodeList.Add(OBJdestinationMissileB1[indicatorIndex].transform);
					laODMissileB1[indicatorIndex].lookAtAxis = LookAtConstraint.axisType.X;
					laODMissileB1[indicatorIndex].upAxisType = LookAtConstraint.upType.Node;
					laODMissileB1[indicatorIndex].upNode = OBJzero.transform;
					laODMissileB1[indicatorIndex].upControl = LookAtConstraint.upCtrType.LootAt;
					laODMissileB1[indicatorIndex].sourceAxis = LookAtConstraint.axisType.Z;
					laODMissileB1[indicatorIndex].Update();
					laODMissileB1[indicatorIndex].enabled = false;
					float chordLength = Mathf.Pow(Mathf.Pow(originPos.x - targetPos.x, 2f) + Mathf.Pow(originPos.y - targetPos.y, 2f) + Mathf.Pow(originPos.z - targetPos.z, 2f), 0.5f);
					float midRadius = Mathf.Pow(Mathf.Pow(midPoint.x, 2f) + Mathf.Pow(midPoint.y, 2f) + Mathf.Pow(midPoint.z, 2f), 0.5f);
					// Same lift formula: ≈0.520 for the traced example points, which move the arc
					// center to about 1.52 times the midpoint.
					float liftRatio = Mathf.Pow(3f, 0.5f) / 6f * chordLength / midRadius * 0.9f;
					Vector3 arcCenter = new Vector3(midPoint.x + midPoint.x * liftRatio, midPoint.y + midPoint.y * liftRatio, midPoint.z + midPoint.z * liftRatio);
					OBJcCenterMissileB1[indicatorIndex].transform.position = arcCenter;
					OBJcCenterMissileB1[indicatorIndex].SetActive(true);
					// Keeps the B1 arc center's constraint disabled after activation.
					laCCMissileB1[indicatorIndex].enabled = false;
					OBJcCenterMissileB1[indicatorIndex].transform.localRotation = OBJODcenterMissileB1[indicatorIndex].transform.localRotation;
					OBJmissileB1[listMissileB1False[0]].transform.position = originPos;
					OBJmissileB1[listMissileB1False[0]].SetActive(true);
					// Parents the B1 missile to its arc center while keeping its world position at
					// the origin.
					OBJmissileB1[listMissileB1False[0]].transform.parent = OBJcCenterMissileB1[indicatorIndex].transform;
					LookAtConstraint missileLookAt = OBJmissileB1[listMissileB1False[0]].GetComponent<LookAtConstraint>();
					missileLookAt.enabled = true;
					missileLookAt.lookAtType = LookAtConstraint.lookType.Nodes;
					missileLookAt.lookAtNodeList.Add(OBJzero.transform);
					missileLookAt.lookAtAxis = LookAtConstraint.axisType.Z;
					missileLookAt.lookAtFilp = true;
					missileLookAt.upAxisType = LookAtConstraint.upType.Node;
					missileLookAt.Update();
					missileLookAt.enabled = false;
					OBJcCenterMissileB1[indicatorIndex].transform.Rotate(UnityEngine.Random.Range(-3f, 3f), 0f, 0f, Space.Self);
					MissileCommonScript missileScript = OBJmissileB1[listMissileB1False[0]].GetComponent<MissileCommonScript>();
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					if (listCurrentSlot[0].lds[0].apply)
					{
						missileScript.apply = true;
					}
					else
					{
						missileScript.apply = false;
					}
					// Frees the B1 missile index after its last use.
					listMissileB1False.RemoveAt(0);
					CircleCenter circleCenter = OBJcCenterMissileB1[indicatorIndex].GetComponent<CircleCenter>();
					circleCenter.spinCount = listCurrentSlot[0].lds[0].spinCount;
					// Coroutines receive the B1 helpers and listIndicatorB1False.
					StartCoroutine(RotateMissileOneDiForLoad(OBJcCenterMissileB1[indicatorIndex], OBJoriginMissileB1[indicatorIndex], OBJdestinationMissileB1[indicatorIndex], indicatorIndex, listIndicatorB1False));
					StartCoroutine(RotateMissileOneDi(OBJcCenterMissileB1[indicatorIndex], OBJoriginMissileB1[indicatorIndex], OBJdestinationMissileB1[indicatorIndex], indicatorIndex, listIndicatorB1False));
					// Removes the restored entry from the front of lds.
					listCurrentSlot[0].lds.RemoveAt(0);
					break;
				}
				case 5:
				{
					// Kind 5 repeats the steps with the B2 arrays and the listIndicatorB2False and
					// listMissileB2False pools.
					int indicatorIndex = listIndicatorB2False[0];
					listIndicatorB2False.RemoveAt(0);
					Vector3 originPos = dicCountryPos[listCurrentSlot[0].lds[0].attackerCode.ToString()];
					Vector3 targetPos = dicCountryPos[listCurrentSlot[0].lds[0].targetCode.ToString()];
					OBJoriginMissileB2[indicatorIndex].transform.position = originPos;
					OBJdestinationMissileB2[indicatorIndex].transform.position = targetPos;
					Vector3 midPoint = new Vector3((originPos.x + targetPos.x) / 2f, (originPos.y + targetPos.y) / 2f, (originPos.z + targetPos.z) / 2f);
					OBJODcenterMissileB2[indicatorIndex].transform.position = midPoint;
					// One-off look-at on the B2 midpoint helper, using OBJzero as the up node.
					laODMissileB2[indicatorIndex].enabled = true;
					laODMissileB2[indicatorIndex].lookAtType = LookAtConstraint.lookType.Nodes;
					laODMissileB2[indicatorIndex].lookAtNodeList.Add(OBJdestinationMissileB2[indicatorIndex].transform);
					laODMissileB2[indicatorIndex].lookAtAxis = LookAtConstraint.axisType.X;
					laODMissileB2[indicatorIndex].upAxisType = LookAtConstraint.upType.Node;
					laODMissileB2[indicatorIndex].upNode = OBJzero.transform;
					laODMissileB2[indicatorIndex].upControl = LookAtConstraint.upCtrType.LootAt;
					laODMissileB2[indicatorIndex].sourceAxis = LookAtConstraint.axisType.Z;
					laODMissileB2[indicatorIndex].Update();
					laODMissileB2[indicatorIndex].enabled = false;
					float chordLength = Mathf.Pow(Mathf.Pow(originPos.x - targetPos.x, 2f) + Mathf.Pow(originPos.y - targetPos.y, 2f) + Mathf.Pow(originPos.z - targetPos.z, 2f), 0.5f);
					float midRadius = Mathf.Pow(Mathf.Pow(midPoint.x, 2f) + Mathf.Pow(midPoint.y, 2f) + Mathf.Pow(midPoint.z, 2f), 0.5f);
					// Arc lift computed exactly as in the other branches.
					float liftRatio = Mathf.Pow(3f, 0.5f) / 6f * chordLength / midRadius * 0.9f;
					Vector3 arcCenter = new Vector3(midPoint.x + midPoint.x * liftRatio, midPoint.y + midPoint.y * liftRatio, midPoint.z + midPoint.z * liftRatio);
					OBJcCenterMissileB2[indicatorIndex].transform.position = arcCenter;
					OBJcCenterMissileB2[indicatorIndex].SetActive(true);
					laCCMissileB2[indicatorIndex].enabled = false;
					OBJcCenterMissileB2[indicatorIndex].transform.localRotation = OBJODcenterMissileB2[indicatorIndex].transform.localRotation;
					// Places the B2 missile at the origin and then parents it below.
					OBJmissileB2[listMissileB2False[0]].transform.position = originPos;
					OBJmissileB2[listMissileB2False[0]].SetActive(true);
					OBJmissileB2[listMissileB2False[0]].transform.parent = OBJcCenterMissileB2[indicatorIndex].transform;
					LookAtConstraint missileLookAt = OBJmissileB2[listMissileB2False[0]].GetComponent<LookAtConstraint>();
					missileLookAt.enabled = true;
					missileLookAt.lookAtType = LookAtConstraint.lookType.Nodes;
					missileLookAt.lookAtNodeList.Add(OBJzero.transform);
					missileLookAt.lookAtAxis = LookAtConstraint.axisType.Z;
					missileLookAt.lookAtFilp = true;
					missileLookAt.upAxisType = LookAtConstraint.upType.Node;
					missileLookAt.Update();
					missileLookAt.enabled = false;
					OBJcCenterMissileB2[indicatorIndex].transform.Rotate(UnityEngine.Random.Range(-3f, 3f), 0f, 0f, Space.Self);
					MissileCommonScript missileScript = OBJmissileB2[listMissileB2False[0]].GetComponent<MissileCommonScript>();
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					if (listCurrentSlot[0].lds[0].apply)
					{
						missileScript.apply = true;
					}
					else
					{
						missileScript.apply = false;
					}
					// The B2 missile index leaves the free list only after every use above.
					listMissileB2False.RemoveAt(0);
					CircleCenter circleCenter = OBJcCenterMissileB2[indicatorIndex].GetComponent<CircleCenter>();
					circleCenter.spinCount = listCurrentSlot[0].lds[0].spinCount;
					// Coroutines receive the B2 helpers and listIndicatorB2False.
					StartCoroutine(RotateMissileOneDiForLoad(OBJcCenterMissileB2[indicatorIndex], OBJoriginMissileB2[indicatorIndex], OBJdestinationMissileB2[indicatorIndex], indicatorIndex, listIndicatorB2False));
					StartCoroutine(RotateMissileOneDi(OBJcCenterMissileB2[indicatorIndex], OBJoriginMissileB2[indicatorIndex], OBJdestinationMissileB2[indicatorIndex], indicatorIndex, listIndicatorB2False));
					// Consumes the entry before the next pass.
					listCurrentSlot[0].lds.RemoveAt(0);
					break;
				}
				default:
				{
					// The default branch takes every missileKind not matched above and restores it
					// with the B3 pools. An unexpected saved kind therefore draws from
					// listIndicatorB3False and listMissileB3False.
					int indicatorIndex = listIndicatorB3False[0];
					listIndicatorB3False.RemoveAt(0);
					Vector3 originPos = dicCountryPos[listCurrentSlot[0].lds[0].attackerCode.ToString()];
					Vector3 targetPos = dicCountryPos[listCurrentSlot[0].lds[0].targetCode.ToString()];
					OBJoriginMissileB3[indicatorIndex].transform.position = originPos;
					OBJdestinationMissileB3[indicatorIndex].transform.position = targetPos;
					Vector3 midPoint = new Vector3((originPos.x + targetPos.x) / 2f, (originPos.y + targetPos.y) / 2f, (originPos.z + targetPos.z) / 2f);
					OBJODcenterMissileB3[indicatorIndex].transform.position = midPoint;
					// One-off look-at on the B3 midpoint helper.
					laODMissileB3[indicatorIndex].enabled = true;
					laODMissileB3[indicatorIndex].lookAtType = LookAtConstraint.lookType.Nodes;
					laODMissileB3[indicatorIndex].lookAtNodeList.Add(OBJdestinationMissileB3[indicatorIndex].transform);
					laODMissileB3[indicatorIndex].lookAtAxis = LookAtConstraint.axisType.X;
					laODMissileB3[indicatorIndex].upAxisType = LookAtConstraint.upType.Node;
					laODMissileB3[indicatorIndex].upNode = OBJzero.transform;
					laODMissileB3[indicatorIndex].upControl = LookAtConstraint.upCtrType.LootAt;
					laODMissileB3[indicatorIndex].sourceAxis = LookAtConstraint.axisType.Z;
					laODMissileB3[indicatorIndex].Update();
					laODMissileB3[indicatorIndex].enabled = false;
					float chordLength = Mathf.Pow(Mathf.Pow(originPos.x - targetPos.x, 2f) + Mathf.Pow(originPos.y - targetPos.y, 2f) + Mathf.Pow(originPos.z - targetPos.z, 2f), 0.5f);
					float midRadius = Mathf.Pow(Mathf.Pow(midPoint.x, 2f) + Mathf.Pow(midPoint.y, 2f) + Mathf.Pow(midPoint.z, 2f), 0.5f);
					// Same lift formula as every other branch.
					float liftRatio = Mathf.Pow(3f, 0.5f) / 6f * chordLength / midRadius * 0.9f;
					Vector3 arcCenter = new Vector3(midPoint.x + midPoint.x * liftRatio, midPoint.y + midPoint.y * liftRatio, midPoint.z + midPoint.z * liftRatio);
					OBJcCenterMissileB3[indicatorIndex].transform.position = arcCenter;
					OBJcCenterMissileB3[indicatorIndex].SetActive(true);
					// Keeps the B3 arc center's constraint disabled so the copied rotation stays.
					laCCMissileB3[indicatorIndex].enabled = false;
					OBJcCenterMissileB3[indicatorIndex].transform.localRotation = OBJODcenterMissileB3[indicatorIndex].transform.localRotation;
					// Places the B3 missile at the origin country before it is parented to the arc
					// center.
					OBJmissileB3[listMissileB3False[0]].transform.position = originPos;
					OBJmissileB3[listMissileB3False[0]].SetActive(true);
					OBJmissileB3[listMissileB3False[0]].transform.parent = OBJcCenterMissileB3[indicatorIndex].transform;
					LookAtConstraint missileLookAt = OBJmissileB3[listMissileB3False[0]].GetComponent<LookAtConstraint>();
					missileLookAt.enabled = true;
					missileLookAt.lookAtType = LookAtConstraint.lookType.Nodes;
					missileLookAt.lookAtNodeList.Add(OBJzero.transform);
					missileLookAt.lookAtAxis = LookAtConstraint.axisType.Z;
					missileLookAt.lookAtFilp = true;
					missileLookAt.upAxisType = LookAtConstraint.upType.Node;
					missileLookAt.Update();
					missileLookAt.enabled = false;
					// Random tilt for the B3 path, applied after parenting.
					OBJcCenterMissileB3[indicatorIndex].transform.Rotate(UnityEngine.Random.Range(-3f, 3f), 0f, 0f, Space.Self);
					MissileCommonScript missileScript = OBJmissileB3[listMissileB3False[0]].GetComponent<MissileCommonScript>();
					missileScript.attackerCountryCode = listCurrentSlot[0].lds[0].attackerCode;
					missileScript.targetCountryCode = listCurrentSlot[0].lds[0].targetCode;
					missileScript.eda = listCurrentSlot[0].lds[0].eda;
					missileScript.kpa = listCurrentSlot[0].lds[0].kpa;
					if (listCurrentSlot[0].lds[0].apply)
					{
						missileScript.apply = true;
					}
					else
					{
						missileScript.apply = false;
					}
					// Frees the B3 missile index after its last use.
					listMissileB3False.RemoveAt(0);
					CircleCenter circleCenter = OBJcCenterMissileB3[indicatorIndex].GetComponent<CircleCenter>();
					circleCenter.spinCount = listCurrentSlot[0].lds[0].spinCount;
					// Starts both coroutines on the B3 arc center with listIndicatorB3False.
					StartCoroutine(RotateMissileOneDiForLoad(OBJcCenterMissileB3[indicatorIndex], OBJoriginMissileB3[indicatorIndex], OBJdestinationMissileB3[indicatorIndex], indicatorIndex, listIndicatorB3False));
					StartCoroutine(RotateMissileOneDi(OBJcCenterMissileB3[indicatorIndex], OBJoriginMissileB3[indicatorIndex], OBJdestinationMissileB3[indicatorIndex], indicatorIndex, listIndicatorB3False));
					// The final removal; after the last pass lds holds no entries, provided no
					// lookup threw.
					listCurrentSlot[0].lds.RemoveAt(0);
					break;
				}
				}
			}
		}
	}
}
