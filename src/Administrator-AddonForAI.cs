/*
 * Runs the AI side of diplomacy and war damage for the Administrator. A looping coroutine randomly
 * shifts the pairwise friendship matrix. ApplyAttackInfo books each attack's population and
 * economic damage, lowers the target's stability and records the damage per attacker for a
 * 365-second window, which GetMaxAttackCountry reads back. The per-country damage totals live in
 * two lists that are rewritten in place by index. The rest builds pooled missile objects for each
 * missile type under a folder object and registers their indices as free. InitGotDamageStruct must
 * run before any attack touches GotDamageStruct.
 */
using UnityEngine;
using System.Collections;

public partial class Administrator : CustomStructure
{
	/// <summary>
	/// Endless coroutine: each tick it picks 200 random country pairs, moves both directions of
	/// each pair's friendship by the same step, then waits 0.05 seconds. It never exits on its own.
	/// </summary>
	private IEnumerator Friendship_AICO()
	{
		while (true)
		{
			int randomCountryCode1, randomCountryCode2;
			// The player's economy size chooses between two loops that differ only in the odds of
			// the last, mid-range branch. Below 300000000000 the pair moves up two times in three;
			// otherwise it moves up 12 times in 20.
			if (GetEconomySize (myCountryCode) < 300000000000)
			{

				for (int i = 0; i < 200; i++)
				{
					// Integer Random.Range excludes its max, so both codes fall in 0..194. The two
					// codes can be equal, and then both updates below hit the same diagonal cell,
					// so the step applies twice.
					randomCountryCode1 = UnityEngine.Random.Range (0, 195);
					randomCountryCode2 = UnityEngine.Random.Range (0, 195);

					// The sum of both directions sorts the pair. Below -70 it is pulled back up,
					// above -10 it takes a fair random step, and from -70 to -10 it drifts upward.
					// Example: 40 and -55 sum to -15, which lands in the final branch.
					if (arFriendship [randomCountryCode1, randomCountryCode2] + arFriendship [randomCountryCode2, randomCountryCode1] < -70)
					{
						// Pairs that involve the player's country recover only 1 per hit instead
						// of 10, so the player's hostile relations recover more slowly.
						if (randomCountryCode1 != myCountryCode && randomCountryCode2 != myCountryCode)
						{
							arFriendship [randomCountryCode1, randomCountryCode2] += 10;
							arFriendship [randomCountryCode2, randomCountryCode1] += 10;
						}
						else
						{
							arFriendship [randomCountryCode1, randomCountryCode2] += 1;
							arFriendship [randomCountryCode2, randomCountryCode1] += 1;
						}
					}
					else if (arFriendship [randomCountryCode1, randomCountryCode2] + arFriendship [randomCountryCode2, randomCountryCode1] > -10)
					{
						// Range(0, 2) yields 0 or 1, an even chance of +1 or -1 to both
						// directions.
						int upDown = UnityEngine.Random.Range (0, 2);
						if (upDown == 0)
						{
							arFriendship [randomCountryCode1, randomCountryCode2] += 1;
							arFriendship [randomCountryCode2, randomCountryCode1] += 1;
						}
						else
						{
							arFriendship [randomCountryCode1, randomCountryCode2] -= 1;
							arFriendship [randomCountryCode2, randomCountryCode1] -= 1;
						}
					}
					else
					{
						// Of the values 0..2, 0 and 1 raise and 2 lowers, so the step is +1 with
						// probability 2/3.
						int upDown = UnityEngine.Random.Range (0, 3);
						if (upDown < 2)
						{
							arFriendship [randomCountryCode1, randomCountryCode2] += 1;
							arFriendship [randomCountryCode2, randomCountryCode1] += 1;
						}
						else
						{
							arFriendship [randomCountryCode1, randomCountryCode2] -= 1;
							arFriendship [randomCountryCode2, randomCountryCode1] -= 1;
						}
					}
				}
			}
			else
			{
				// Same sorting as the loop above; only the odds in the last branch differ.
				for (int i = 0; i < 200; i++)
				{
					randomCountryCode1 = UnityEngine.Random.Range (0, 195);
					randomCountryCode2 = UnityEngine.Random.Range (0, 195);

					if (arFriendship [randomCountryCode1, randomCountryCode2] + arFriendship [randomCountryCode2, randomCountryCode1] < -70)
					{
						if (randomCountryCode1 != myCountryCode && randomCountryCode2 != myCountryCode)
						{
							arFriendship [randomCountryCode1, randomCountryCode2] += 10;
							arFriendship [randomCountryCode2, randomCountryCode1] += 10;
						}
						else
						{
							arFriendship [randomCountryCode1, randomCountryCode2] += 1;
							arFriendship [randomCountryCode2, randomCountryCode1] += 1;
						}
					}
					else if (arFriendship [randomCountryCode1, randomCountryCode2] + arFriendship [randomCountryCode2, randomCountryCode1] > -10)
					{
						int upDown = UnityEngine.Random.Range (0, 2);
						if (upDown == 0)
						{
							arFriendship [randomCountryCode1, randomCountryCode2] += 1;
							arFriendship [randomCountryCode2, randomCountryCode1] += 1;
						}
						else
						{
							arFriendship [randomCountryCode1, randomCountryCode2] -= 1;
							arFriendship [randomCountryCode2, randomCountryCode1] -= 1;
						}
					}
					else
					{
						// Values 0..11 out of 0..19 raise, so the step is +1 with probability
						// 12/20. That is a weaker upward pull than the 2/3 used for smaller player
						// economies.
						int upDown = UnityEngine.Random.Range (0, 20);
						if (upDown < 12)
						{
							arFriendship [randomCountryCode1, randomCountryCode2] += 1;
							arFriendship [randomCountryCode2, randomCountryCode1] += 1;
						}
						else
						{
							arFriendship [randomCountryCode1, randomCountryCode2] -= 1;
							arFriendship [randomCountryCode2, randomCountryCode1] -= 1;
						}
					}
				}
			}
			// 200 pairs every 0.05 s of scaled time is at most about 4000 pair updates per second
			// at normal time scale.
			yield return new WaitForSeconds (0.05f);
		}
	}

	/// <summary>
	/// Builds the per-victim damage ledger: GotDamageStruct[target].arGDP[attacker] holds the
	/// recent economic damage from attacker to target, 195 by 195.
	/// </summary>
	private void InitGotDamageStruct()
	{
		GotDamageStruct = new CustomStructure.GotDamageStructForMerge[195];

		// A new game gets fresh zeroed rows. A loaded game takes the array stored in the first
		// save slot, replacing the one just allocated.
		if (!PlayerInformation.isLoadedGame)
		{
			for (int aa = 0; aa < 195; aa++)
			{
				GotDamageStruct [aa].arGDP = new double[195];

				for (int bb = 0; bb < 195; bb++)
					GotDamageStruct [aa].arGDP [bb] = 0;
			}
		}
		else
		{
			// This assigns the slot's array reference, so later ledger changes are made on that
			// same array.
			GotDamageStruct = listCurrentSlot [0].GotDamageStruct;
		}
	}

	/// <summary>
	/// Returns the country that did the most recorded economic damage to deadCode within the
	/// current window. The strict comparison keeps the lowest index on ties. When no entry is above
	/// zero, the result is a random code 0..194 rather than 0.
	/// </summary>
	private int GetMaxAttackCountry(int deadCode)
	{
		double maxValue = 0;
		int maxAttackerCode = 0;

		for (int i = 0; i < 195; i++)
		{
			if (GotDamageStruct [deadCode].arGDP [i] > maxValue)
			{
				maxAttackerCode = i;
				maxValue = GotDamageStruct [deadCode].arGDP [i];
			}
		}

		if (maxValue == 0)
			return UnityEngine.Random.Range (0, 195);
		else
			return maxAttackerCode;
	}

	/// <summary>
	/// Applies one attack whose amounts come from the shared fields tempAttackKPA and
	/// tempAttackEDA, which the caller must set first. It adds to the target's cumulative damage
	/// totals, reports news, lowers stability, opens a 365-second damage record for the attacker
	/// and counts the attack toward the pair's war-end check.
	/// </summary>
	public void ApplyAttackInfo(int attackerCode, int targetCode)
	{
		if(targetCode == myCountryCode)
		{
			// Damage to the player's country is reduced by the percentage in listUpgrade_md_data
			// at the current level. Example: 1000 with a level value of 25 gives 1000 - 250 = 750,
			// then truncated to a whole number.
			double taATKPA = tempAttackKPA - (tempAttackKPA*(listUpgrade_md_data[current_md_level]*0.01));
			double taATKEDA = tempAttackEDA - (tempAttackEDA*(listUpgrade_md_data[current_md_level]*0.01));

			taATKPA = System.Math.Truncate(taATKPA);
			taATKEDA = System.Math.Truncate(taATKEDA);

			// The totals get the full reduced amounts. The clamp below only limits what DamageNews
			// reports, keeping that figure at or below what the country holds.
			AddAmountDamagePop(targetCode, taATKPA);
			AddAmountDamageGDP(targetCode, taATKEDA);

			double cp = GetCountryPopulation(targetCode);
			double economySize = GetEconomySize(targetCode);

			// Example: population 500 and damage 800 report 499.
			if(cp - taATKPA < 0)
				taATKPA = cp - 1;

			if(economySize - taATKEDA < 0)
				taATKEDA = economySize - 1;

			DamageNews(targetCode, taATKPA, taATKEDA);
		}
		else
		{
			// Non-player targets take the raw amounts. Here the clamp writes back into
			// tempAttackKPA and tempAttackEDA, so the clamped values stay in those fields for the
			// steps below.
			AddAmountDamagePop(targetCode, tempAttackKPA);
			AddAmountDamageGDP(targetCode, tempAttackEDA);

			double cp = GetCountryPopulation(targetCode); 
			double economySize = GetEconomySize(targetCode);

			if(cp - tempAttackKPA < 0)
				tempAttackKPA = cp - 1;

			if(economySize - tempAttackEDA < 0)
				tempAttackEDA = economySize - 1;

			DamageNews(targetCode, tempAttackKPA, tempAttackEDA);
		}

		// Stability and the damage record both use tempAttackEDA. That is the unreduced amount on
		// the player branch and the possibly clamped amount on the other branch.
		DecreaseCountryStability (targetCode, tempAttackEDA);

		// Each attack gets its own coroutine, so overlapping attacks from one attacker stack in
		// the ledger and each expires separately.
		StartCoroutine(GotDamageAutoRemover(attackerCode, targetCode, tempAttackEDA));

		// The counter is directional: it counts only attacks by attackerCode on targetCode.
		arPiledAttacksInWar[attackerCode, targetCode]++;
		WarEndPossibility(attackerCode, targetCode);
	}

	/// <summary>
	/// Turns economic damage into a stability loss. It scales by 4e-9, divides by the squared
	/// base-2 log of the target's GDP per capita, damps the result for large economies and, for
	/// non-player targets, amplifies it for small populations. Example: EDA 1e9 gives 4; GDP per
	/// capita 1024 gives log 10 and divisor 100, so 0.04; an economy above 1e12 makes that 0.016.
	/// </summary>
	private void DecreaseCountryStability(int targetCode, double attackEDA)
	{
		double stabilityDMG = attackEDA * 0.000000004;

		double targetGDPPC = GetCountryGDPPC (targetCode);

		// Countries richer per head lose less, because the divisor grows with the square of the
		// log. Both steps run in float precision through Mathf.
		double log = Mathf.Log ((float)targetGDPPC, 2);
		double pow = Mathf.Pow ((float)log, 2);

		float conclusion = (float)(stabilityDMG/pow);
		double eco = GetEconomySize (targetCode);

		// Only the first matching tier applies. Economies at or below 30000000000 keep the full
		// value.
		if (eco > 1000000000000)
			conclusion *= 0.4f;
		else if (eco > 200000000000)
			conclusion *= 0.7f;
		else if (eco > 30000000000)
			conclusion *= 0.9f;

		// The player's country is never amplified by population. Other countries under 10000000
		// people are multiplied, by up to 100 below 200000. Example: 0.04 at a population of
		// 3000000 becomes 0.4.
		if (targetCode != myCountryCode)
		{
			double pop = GetCountryPopulation (targetCode);

			if (pop < 200000)
				conclusion *= 100;
			else if (pop < 500000)
				conclusion *= 80;
			else if (pop < 1000000)
				conclusion *= 25;
			else if (pop < 2000000)
				conclusion *= 15;
			else if (pop < 5000000)
				conclusion *= 10;
			else if (pop < 10000000)
				conclusion *= 5;
		}

		SubCountryStability (targetCode, conclusion);
	}

	/// <summary>
	/// Adds the damage to the attacker's entry in the target's ledger, then removes exactly the
	/// same amount 365 seconds of scaled game time later. This makes GotDamageStruct a sliding
	/// window of recent damage. If the coroutine is stopped early, the amount is never removed.
	/// </summary>
	private IEnumerator GotDamageAutoRemover(int attackerCode, int targetCode, double amount)
	{
		GotDamageStruct [targetCode].arGDP [attackerCode] += amount;

		yield return new WaitForSeconds (365F);

		GotDamageStruct[targetCode].arGDP [attackerCode] -= amount;
	}

	/// <summary>
	/// Cumulative population damage for a country; unlike the ledger, nothing here makes it expire.
	/// </summary>
	public double GetAmountDamagePop(int cCode)
	{
		return listAmountDamagePop[cCode];
	}

	public double GetAmountDamageGDP(int cCode)
	{
		return listAmountDamageGDP[cCode];
	}

	/// <summary>
	/// RemoveAt then Insert at the same index replaces one element in place, keeping the list
	/// length and every other country's index unchanged. cCode must be a valid index or the call
	/// throws.
	/// </summary>
	public void SetAmountDamagePop(int cCode, double amount)
	{
		listAmountDamagePop.RemoveAt(cCode);
		listAmountDamagePop.Insert(cCode, amount);
	}

	public void SetAmountDamageGDP(int cCode, double amount)
	{
		listAmountDamageGDP.RemoveAt(cCode);
		listAmountDamageGDP.Insert (cCode, amount);
	}

	/// <summary>
	/// Read-modify-write: the old value is read before removal so the sum can be reinserted at the
	/// same index.
	/// </summary>
	public void AddAmountDamageGDP(int cCode, double amount)
	{
		double temp = listAmountDamageGDP [cCode];

		listAmountDamageGDP.RemoveAt(cCode);
		listAmountDamageGDP.Insert(cCode, temp + amount);
	}

	public void AddAmountDamagePop(int cCode, double amount)
	{
		double temp = listAmountDamagePop[cCode];

		listAmountDamagePop.RemoveAt(cCode);
		listAmountDamagePop.Insert(cCode, temp + amount);
	}

	/// <summary>
	/// Subtraction has no floor, so a total can go negative if more is removed than was added.
	/// </summary>
	public void SubAmountDamagePop(int cCode, double amount)
	{
		double temp = listAmountDamagePop[cCode];

		listAmountDamagePop.RemoveAt(cCode);
		listAmountDamagePop.Insert(cCode, temp - amount);
	}

	public void SubAmountDamageGDP(int cCode, double amount)
	{
		double temp = listAmountDamageGDP[cCode];

		listAmountDamageGDP.RemoveAt(cCode);
		listAmountDamageGDP.Insert(cCode, temp - amount);
	}

	/// <summary>
	/// Sums missile counts over the country's 30 slots, skipping slots whose index is -1, the value
	/// that marks an empty slot.
	/// </summary>
	public int GetTotalProductMissileCount(int cCode)
	{
		int temp = 0;

		for (int a = 0; a < 30; a++)
		{
			if(arMissileIndex[cCode, a] != -1)
				temp += arMissileCount[cCode, a];
		}

		return temp;
	}

	/// <summary>
	/// Both Find lookups must succeed before the Init calls, because every pooled object is
	/// parented under MissileFolder's transform.
	/// </summary>
	public void InitMissiles()
	{
		OBJzero = GameObject.Find ("Zero");
		OBJmissileFolder = GameObject.Find ("MissileFolder");

		InitMissileS1 ();	InitMissileS2 ();	InitMissileS3 ();
		InitMissileB1 ();	InitMissileB2 ();	InitMissileB3 ();
	}

	/// <summary>
	/// Builds the pool for missile type S1. Each slot gets a missile plus four empties for origin,
	/// destination, origin-destination center and circle center, all parented under the folder and
	/// left inactive. The pool size comes from the preallocated OBJmissileS1 array.
	/// </summary>
	private void InitMissileS1() 
	{
		for (int i = 0; i < OBJmissileS1.Length; i++) 
		{
			// The Instantiate result is not kept; the clone is looked up by its default "(Clone)"
			// name and renamed at once. The renaming is what lets the next Find return the next
			// fresh clone instead of this one.
			Instantiate (PREFmissileS1, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0) );
			OBJmissileS1[i] = GameObject.Find("MissileS1(Clone)");
			OBJmissileS1[i].name = "MissileS1_" + i.ToString();
			OBJmissileS1[i].transform.parent = OBJmissileFolder.transform;
			OBJmissileS1[i].AddComponent<LookAtConstraint>();

			MissileCommonScript mCS = OBJmissileS1[i].GetComponent<MissileCommonScript>();
			// myN ties the component back to its slot in the arrays and free lists. whatMissile 1
			// marks type S1, and S2 through B2 use 2 to 5.
			mCS.myN = i;
			mCS.whatMissile = 1;
			OBJmissileS1[i].SetActive(false);

			// The slot index starts in the free list, matching the inactive object.
			listMissileS1False.Add (i);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJoriginMissileS1[i] = GameObject.Find("Empty(Clone)");
			OBJoriginMissileS1[i].name = "OriginS1_" + i.ToString();
			OBJoriginMissileS1[i].transform.parent = OBJmissileFolder.transform;
			OBJoriginMissileS1[i].SetActive(false);

			// Origin slots are tracked in their own free list, separate from the missile list.
			listIndicatorS1False.Add (i);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJdestinationMissileS1[i] = GameObject.Find("Empty(Clone)");
			OBJdestinationMissileS1[i].name = "DestinationS1_" + i.ToString();
			OBJdestinationMissileS1[i].transform.parent = OBJmissileFolder.transform;
			OBJdestinationMissileS1[i].SetActive(false);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJODcenterMissileS1[i] = GameObject.Find("Empty(Clone)");
			OBJODcenterMissileS1[i].name = "ODCenterS1_" + i.ToString();
			OBJODcenterMissileS1[i].transform.parent = OBJmissileFolder.transform;
			OBJODcenterMissileS1[i].AddComponent<LookAtConstraint>();
			// The LookAtConstraint is cached per slot so later code can reach it without
			// GetComponent.
			laODMissileS1[i] = OBJODcenterMissileS1[i].GetComponent<LookAtConstraint>();
			OBJODcenterMissileS1[i].SetActive(false);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJcCenterMisileS1[i] = GameObject.Find("Empty(Clone)");
			OBJcCenterMisileS1[i].name = "CircleCenterS1_" + i.ToString();
			OBJcCenterMisileS1[i].transform.parent = OBJmissileFolder.transform;
			OBJcCenterMisileS1[i].AddComponent<LookAtConstraint>();
			laCCMissileS1[i] = OBJcCenterMisileS1[i].GetComponent<LookAtConstraint>();
			// Each circle center also gets a CircleCenter component before being deactivated.
			OBJcCenterMisileS1[i].AddComponent<CircleCenter>();
			OBJcCenterMisileS1[i].SetActive(false);
		}
	}

	/// <summary>
	/// Same layout as S1 for type S2, with whatMissile 2 and its own arrays and free lists.
	/// </summary>
	private void InitMissileS2() 
	{
		for (int i = 0; i < OBJmissileS2.Length; i++) 
		{
			Instantiate (PREFmissileS2, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0) );
			OBJmissileS2[i] = GameObject.Find("MissileS2(Clone)");
			OBJmissileS2[i].name = "MissileS2_" + i.ToString();
			OBJmissileS2[i].transform.parent = OBJmissileFolder.transform;
			OBJmissileS2[i].AddComponent<LookAtConstraint>();

			MissileCommonScript mCS = OBJmissileS2[i].GetComponent<MissileCommonScript>();
			mCS.myN = i;
			mCS.whatMissile = 2;
			OBJmissileS2[i].SetActive(false);

			listMissileS2False.Add (i);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJoriginMissileS2[i] = GameObject.Find("Empty(Clone)");
			OBJoriginMissileS2[i].name = "OriginS2_" + i.ToString();
			OBJoriginMissileS2[i].transform.parent = OBJmissileFolder.transform;
			OBJoriginMissileS2[i].SetActive(false);

			listIndicatorS2False.Add (i);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJdestinationMissileS2[i] = GameObject.Find("Empty(Clone)");
			OBJdestinationMissileS2[i].name = "DestinationS2_" + i.ToString();
			OBJdestinationMissileS2[i].transform.parent = OBJmissileFolder.transform;
			OBJdestinationMissileS2[i].SetActive(false);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJODcenterMissileS2[i] = GameObject.Find("Empty(Clone)");
			OBJODcenterMissileS2[i].name = "ODCenterS2_" + i.ToString();
			OBJODcenterMissileS2[i].transform.parent = OBJmissileFolder.transform;
			OBJODcenterMissileS2[i].AddComponent<LookAtConstraint>();
			laODMissileS2[i] = OBJODcenterMissileS2[i].GetComponent<LookAtConstraint>();
			OBJODcenterMissileS2[i].SetActive(false);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJcCenterMisileS2[i] = GameObject.Find("Empty(Clone)");
			OBJcCenterMisileS2[i].name = "CircleCenterS2_" + i.ToString();
			OBJcCenterMisileS2[i].transform.parent = OBJmissileFolder.transform;
			OBJcCenterMisileS2[i].AddComponent<LookAtConstraint>();
			laCCMissileS2[i] = OBJcCenterMisileS2[i].GetComponent<LookAtConstraint>();
			OBJcCenterMisileS2[i].AddComponent<CircleCenter>();
			OBJcCenterMisileS2[i].SetActive(false);
		}
	}

	/// <summary>
	/// Same layout as S1 for type S3, with whatMissile 3.
	/// </summary>
	private void InitMissileS3()
	{
		for (int i = 0; i < OBJmissileS3.Length; i++) 
		{
			Instantiate (PREFmissileS3, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0) );
			OBJmissileS3[i] = GameObject.Find("MissileS3(Clone)");
			OBJmissileS3[i].name = "MissileS3_" + i.ToString();
			OBJmissileS3[i].transform.parent = OBJmissileFolder.transform;
			OBJmissileS3[i].AddComponent<LookAtConstraint>();

			MissileCommonScript mCS = OBJmissileS3[i].GetComponent<MissileCommonScript>();
			mCS.myN = i;
			mCS.whatMissile = 3;
			OBJmissileS3[i].SetActive(false);

			listMissileS3False.Add (i);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJoriginMissileS3[i] =  GameObject.Find("Empty(Clone)");
			OBJoriginMissileS3[i].name = "OriginS3_" + i.ToString();
			OBJoriginMissileS3[i].transform.parent = OBJmissileFolder.transform;
			OBJoriginMissileS3[i].SetActive(false);

			listIndicatorS3False.Add (i);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJdestinationMissileS3[i] =  GameObject.Find("Empty(Clone)");
			OBJdestinationMissileS3[i].name = "DestinationS3_" + i.ToString();
			OBJdestinationMissileS3[i].transform.parent = OBJmissileFolder.transform;
			OBJdestinationMissileS3[i].SetActive(false);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJODcenterMissileS3[i] = GameObject.Find("Empty(Clone)");
			OBJODcenterMissileS3[i].name = "ODCenterS3_" + i.ToString();
			OBJODcenterMissileS3[i].transform.parent = OBJmissileFolder.transform;
			OBJODcenterMissileS3[i].AddComponent<LookAtConstraint>();
			laODMissileS3[i] = OBJODcenterMissileS3[i].GetComponent<LookAtConstraint>();
			OBJODcenterMissileS3[i].SetActive(false);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJcCenterMisileS3[i] = GameObject.Find("Empty(Clone)");
			OBJcCenterMisileS3[i].name = "CircleCenterS3_" + i.ToString();
			OBJcCenterMisileS3[i].transform.parent = OBJmissileFolder.transform;
			OBJcCenterMisileS3[i].AddComponent<LookAtConstraint>();
			laCCMissileS3[i] = OBJcCenterMisileS3[i].GetComponent<LookAtConstraint>();
			OBJcCenterMisileS3[i].AddComponent<CircleCenter>();
			OBJcCenterMisileS3[i].SetActive(false);

		}
	}

	/// <summary>
	/// Same layout for type B1 (whatMissile 4), plus an extra child empty under each circle center.
	/// </summary>
	private void InitMissileB1() 
	{
		for (int i = 0; i < OBJmissileB1.Length; i++) 
		{
			Instantiate (PREFmissileB1, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0) );
			OBJmissileB1[i] = GameObject.Find("MissileB1(Clone)");
			OBJmissileB1[i].name = "MissileB1_" + i.ToString();
			OBJmissileB1[i].transform.parent = OBJmissileFolder.transform;
			OBJmissileB1[i].AddComponent<LookAtConstraint>();

			MissileCommonScript mCS = OBJmissileB1[i].GetComponent<MissileCommonScript>();
			mCS.myN = i;
			mCS.whatMissile = 4;
			OBJmissileB1[i].SetActive(false);

			listMissileB1False.Add (i);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJoriginMissileB1[i] = GameObject.Find("Empty(Clone)");
			OBJoriginMissileB1[i].name = "OriginB1_" + i.ToString();
			OBJoriginMissileB1[i].transform.parent = OBJmissileFolder.transform;
			OBJoriginMissileB1[i].SetActive(false);

			listIndicatorB1False.Add (i);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJdestinationMissileB1[i] = GameObject.Find("Empty(Clone)");
			OBJdestinationMissileB1[i].name = "DestinationB1_" + i.ToString();
			OBJdestinationMissileB1[i].transform.parent = OBJmissileFolder.transform;
			OBJdestinationMissileB1[i].SetActive(false);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJODcenterMissileB1[i] = GameObject.Find("Empty(Clone)");
			OBJODcenterMissileB1[i].name = "ODCenterB1_" + i.ToString();
			OBJODcenterMissileB1[i].transform.parent = OBJmissileFolder.transform;
			OBJODcenterMissileB1[i].AddComponent<LookAtConstraint>();
			laODMissileB1[i] = OBJODcenterMissileB1[i].GetComponent<LookAtConstraint>();
			OBJODcenterMissileB1[i].SetActive(false);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJcCenterMissileB1[i] = GameObject.Find("Empty(Clone)");
			OBJcCenterMissileB1[i].name = "CircleCenterB1_" + i.ToString();
			OBJcCenterMissileB1[i].transform.parent = OBJmissileFolder.transform;
			OBJcCenterMissileB1[i].AddComponent<LookAtConstraint>();
			laCCMissileB1[i] = OBJcCenterMissileB1[i].GetComponent<LookAtConstraint>();

			// This empty is parented to the circle center, not the folder, at local offset (1, 0,
			// 0). It therefore moves and turns with the circle center and becomes inactive along
			// with it.
			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJcCenterUpMissileB1[i] = GameObject.Find("Empty(Clone)");
			OBJcCenterUpMissileB1[i].name = "CircleCenterUpB1_" + i.ToString();
			OBJcCenterUpMissileB1[i].transform.parent = OBJcCenterMissileB1[i].transform;
			OBJcCenterUpMissileB1[i].transform.localPosition = new Vector3 (1, 0, 0);

			OBJcCenterMissileB1[i].AddComponent<CircleCenter>();
			OBJcCenterMissileB1[i].SetActive(false);
		}
	}

	/// <summary>
	/// Same layout as B1 for type B2, with whatMissile 5 and the child empty at local (1, 0, 0).
	/// </summary>
	private void InitMissileB2() 
	{
		for (int i = 0; i < OBJmissileB2.Length; i++) 
		{
			Instantiate (PREFmissileB2, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0) );
			OBJmissileB2[i] = GameObject.Find("MissileB2(Clone)");
			OBJmissileB2[i].name = "MissileB2_" + i.ToString();
			OBJmissileB2[i].transform.parent = OBJmissileFolder.transform;
			OBJmissileB2[i].AddComponent<LookAtConstraint>();

			MissileCommonScript mCS = OBJmissileB2[i].GetComponent<MissileCommonScript>();
			mCS.myN = i;
			mCS.whatMissile = 5;
			OBJmissileB2[i].SetActive(false);

			listMissileB2False.Add (i);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJoriginMissileB2[i] = GameObject.Find("Empty(Clone)");
			OBJoriginMissileB2[i].name = "OriginB2_" + i.ToString();
			OBJoriginMissileB2[i].transform.parent = OBJmissileFolder.transform;
			OBJoriginMissileB2[i].SetActive(false);

			listIndicatorB2False.Add (i);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJdestinationMissileB2[i] = GameObject.Find("Empty(Clone)");
			OBJdestinationMissileB2[i].name = "DestinationB2_" + i.ToString();
			OBJdestinationMissileB2[i].transform.parent = OBJmissileFolder.transform;
			OBJdestinationMissileB2[i].SetActive(false);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJODcenterMissileB2[i] = GameObject.Find("Empty(Clone)");
			OBJODcenterMissileB2[i].name = "ODCenterB2_" + i.ToString();
			OBJODcenterMissileB2[i].transform.parent = OBJmissileFolder.transform;
			OBJODcenterMissileB2[i].AddComponent<LookAtConstraint>();
			laODMissileB2[i] = OBJODcenterMissileB2[i].GetComponent<LookAtConstraint>();
			OBJODcenterMissileB2[i].SetActive(false);

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJcCenterMissileB2[i] = GameObject.Find("Empty(Clone)");
			OBJcCenterMissileB2[i].name = "CircleCenterB2_" + i.ToString();
			OBJcCenterMissileB2[i].transform.parent = OBJmissileFolder.transform;
			OBJcCenterMissileB2[i].AddComponent<LookAtConstraint>();
			laCCMissileB2[i] = OBJcCenterMissileB2[i].GetComponent<LookAtConstraint>();

			Instantiate (PREFempty, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJcCenterUpMissileB2[i] = GameObject.Find("Empty(Clone)");
			OBJcCenterUpMissileB2[i].name = "CircleCenterUpB2_" + i.ToString();
			OBJcCenterUpMissileB2[i].transform.parent = OBJcCenterMissileB2[i].transform;
			OBJcCenterUpMissileB2[i].transform.localPosition = new Vector3 (1, 0, 0);

			OBJcCenterMissileB2[i].AddComponent<CircleCenter>();
			OBJcCenterMissileB2[i].SetActive(false);
		}
	}

}
