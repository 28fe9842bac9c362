/*
 * Builds and drives the war map's effects and windows: a pooled explosion, the big-bang effect
 * with its asteroid trigger, the asteroid countdown, the attack, normal and select markers,
 * war-end offers, the coo list, friendship loss from attacks, help pages and timed error labels.
 * Each Init method instantiates a prefab and finds the clone by its "(Clone)" name, then renames
 * it at once so a later Find cannot return the same object twice. GameObject.Find skips inactive
 * objects, so every Init looks its objects up before hiding them, and the Inits must run before
 * the public methods that use those objects. The friendship, war-mode and piled-attack arrays are
 * indexed by country codes 0 to 194. WarEndPossibility either ends AI wars by chance through
 * EndWar or queues offers for the player; OpenWarEndWindow shows one queued offer at a time, and
 * WarEndYesClicked drains the queue.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// 종합 관리 클래스입니다.
/// </summary>

public partial class Administrator : CustomStructure {

	#region Explosion

	/// <summary>
	/// Fills the explosion pool the way the missile pools are filled: each clone is renamed at once,
	/// gets its pool index in Explosion1Effect.myN, is hidden and listed as free in
	/// listExplosion1False. laExplosion1 keeps the shockwave's LookAtConstraint (child 0). The
	/// effect folder is found here; InitWindowEffect puts its effects in it later.
	/// </summary>
	private void InitExplosionEffect () {
		
		// The folder must be found here, because the loop below parents every clone to it.
		OBJeffectFolder = GameObject.Find ("EffectFolder");
		
		for (int i = 0; i < OBJexplosion1.Length; i++) {
			// The returned clone is not kept; Find picks it up by name, and the rename on the
			// following lines keeps that name unique for the next iteration.
			Instantiate (PREFexplosion1, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0));
			OBJexplosion1[i] = GameObject.Find ("Explosion1(Clone)");
			OBJexplosion1[i].name = "Explosion1_" + i.ToString ();
			OBJexplosion1[i].transform.parent = OBJeffectFolder.transform;
			laExplosion1[i] = OBJexplosion1[i].transform.GetChild (0).GetComponent<LookAtConstraint> ();
			Explosion1Effect tempEffect = OBJexplosion1[i].GetComponent<Explosion1Effect> ();
			tempEffect.myN = i;
			OBJexplosion1[i].SetActive (false);
			listExplosion1False.Add (i);
		}
		
	}
	
	/// <summary>
	/// Shows the first free explosion at the city of cityCode. Enabling it replays the effect, and
	/// Explosion1Effect gives its index back to listExplosion1False when it ends.
	/// </summary>
	public void MakeExplosion (int cityCode) {
		
		// There must be at least one free index; indexing [0] on an empty list throws.
		int availableNumber = listExplosion1False[0];
		listExplosion1False.RemoveAt (0);
		// cityCode is a child index under OBJcountry, so the explosion appears at that child's
		// world position.
		OBJexplosion1[availableNumber].transform.position = OBJcountry.transform.GetChild (cityCode).position;
		OBJexplosion1[availableNumber].SetActive (true);
		
	}
	
	#endregion

	#region Big Bang

	/// <summary>
	/// Makes the single big-bang effect and the single asteroid trigger, both hidden at the origin,
	/// for MakeBigBangEffect to reuse.
	/// </summary>
	private void InitBigBangEffect () {
		
		Instantiate(PREFbigBangEffect,new Vector3(0,0,0),Quaternion.Euler (0,0,0));
		OBJbigBangEffect = GameObject.Find("BigBangEffect(Clone)");
		OBJbigBangEffect.name = "BigBangEffect";
		OBJbigBangEffect.SetActive(false);
		
		Instantiate(PREFasteroidTrigger,new Vector3(0,0,0),Quaternion.Euler (0,0,0));
		OBJasteroidTrigger = GameObject.Find("AsteroidTrigger(Clone)");
		OBJasteroidTrigger.name = "AsteroidTrigger";
		OBJasteroidTrigger.SetActive(false);
		
	}
	
	/// <summary>
	/// Puts the effect and the trigger on the same world point and shows both. It then uses the
	/// longer shake, with a first argument of 2 where DoCommonShake passes 0.3.
	/// </summary>
	public void MakeBigBangEffect (Vector3 world) {
		
		OBJbigBangEffect.transform.position = world;
		OBJbigBangEffect.SetActive(true);
		
		OBJasteroidTrigger.transform.position = world;
		OBJasteroidTrigger.SetActive(true);
		
		DoBigBangShake();
		
	}
	
	#endregion
	
	#region Asteroid

	/// <summary>
	/// Halves population and GDP per capita, so the economy size recomputed from them drops to a
	/// quarter. For example, 10,000,000 people at 2,000 become 5,000,000 at 1,000, which gives 5e9
	/// instead of 2e10.
	/// </summary>
	public void AsteroidDamageApply (int cCode) {
		
		double tempPop = GetCountryPopulation(cCode) / 2;
		double tempGDPPC = GetCountryGDPPC(cCode) / 2;
		
		SetCountryPopulation(cCode,tempPop);
		SetCountryGDPPC(cCode,tempGDPPC);
		SetEconomySize(cCode,tempPop * tempGDPPC);
		
	}
	
	/// <summary>
	/// The clone starts far off at x=20000 and is parented under the pivot. SpawnAsteroidCo later
	/// sets it in the pivot's local space, so turning the pivot decides where the asteroid appears.
	/// </summary>
	private void InitAsteroid () {
		
		OBJasteroidPivot = GameObject.Find("AsteroidPivot");
		
		Instantiate(PREFasteroid,new Vector3(20000,0,0),Quaternion.Euler (0,0,0));
		OBJasteroid = GameObject.Find("Asteroid(Clone)");
		OBJasteroid.name = "Asteroid";
		OBJasteroid.transform.parent = OBJasteroidPivot.transform;
		
	}
	
	public void SpawnAsteroid () {
		
		StartCoroutine(SpawnAsteroidCo());
		
	}
	/// <summary>
	/// Counts asteroidCount down to zero and then reveals the asteroid. There are three paths: a
	/// loaded game with the asteroid already out, a loaded game still counting, and a new game.
	/// asteroidSpawnDateStamp keeps the first count as the day offset from CalenderDate used in the
	/// impact-date notice.
	/// </summary>
	private IEnumerator SpawnAsteroidCo () {
		
		// Hidden first, so every path that leaves without revealing it leaves it invisible.
		OBJasteroid.SetActive(false);
		
		// Only game mode 2 has an asteroid; in other modes the coroutine just leaves it hidden.
		if (PlayerInformation.gameMode == 2) {
			
			if (PlayerInformation.isLoadedGame) {
				
				asteroidOn = listCurrentSlot[0].asteroidOn;
				asteroidSpawnDateStamp = listCurrentSlot[0].asteroidSpawnDateStamp;
				
				if (asteroidOn) {

					// The asteroid is already out, so the saved position and rotation are restored
					// directly and no countdown runs.
					asteroidCount = listCurrentSlot[0].asteroidCount;
					
					if (Application.systemLanguage == SystemLanguage.Korean) {
						// The Korean notice writes the date as year / month / day, and the English
						// one writes it as day / month / year; both add asteroidSpawnDateStamp
						// days to CalenderDate.
						NoticeNewsAdd(0,"과학자들은 커다란 소행성이 지구와 충돌할 것이라고 밝혔습니다!\n예상되는 충돌 날짜는 "+CalenderDate.AddDays(asteroidSpawnDateStamp).Year.ToString ()+" / " + CalenderWhatMonthEnglish(asteroidSpawnDateStamp) + " / " +CalenderDate.AddDays(asteroidSpawnDateStamp).Day.ToString ());
					} else {
						NoticeNewsAdd(0,"Scientists have found that a big Asteroid is going to collide with the earth!\nEstimated collision date is "+CalenderDate.AddDays(asteroidSpawnDateStamp).Day.ToString ()+" / " + CalenderWhatMonthEnglish(asteroidSpawnDateStamp) + " / " +CalenderDate.AddDays(asteroidSpawnDateStamp).Year.ToString ()+"");
					}
					
					OBJasteroid.transform.position = TransToV3(listCurrentSlot[0].asteroidPosition);
					OBJasteroid.transform.localRotation = Quaternion.Euler (TransToV3(listCurrentSlot[0].asteroidRotation));
					OBJasteroid.SetActive(true);
					
				} else {

					asteroidCount = listCurrentSlot[0].asteroidCount;
					asteroidSpawnDateStamp = listCurrentSlot[0].asteroidSpawnDateStamp;

					// A zero count with asteroidOn false leaves nothing to count, so the coroutine
					// stops with the asteroid hidden.
					if (asteroidCount == 0) {
						yield break;
					}
					
					if (Application.systemLanguage == SystemLanguage.Korean) {
						NoticeNewsAdd(0,"과학자들은 커다란 소행성이 지구와 충돌할 것이라고 밝혔습니다!\n예상되는 충돌 날짜는 "+CalenderDate.AddDays(asteroidSpawnDateStamp).Year.ToString ()+" / " + CalenderWhatMonthEnglish(asteroidSpawnDateStamp) + " / " +CalenderDate.AddDays(asteroidSpawnDateStamp).Day.ToString ());
					} else {
						NoticeNewsAdd(0,"Scientists have found that a big Asteroid is going to collide with the earth!\nEstimated collision date is "+CalenderDate.AddDays(asteroidSpawnDateStamp).Day.ToString ()+" / " + CalenderWhatMonthEnglish(asteroidSpawnDateStamp) + " / " +CalenderDate.AddDays(asteroidSpawnDateStamp).Year.ToString ()+"");
					}
					
					while (asteroidCount > 0) {
						
						// Each unit of the count lasts two seconds of scaled time, so a count of
						// 1,100 runs for 2,200 seconds.
						yield return new WaitForSeconds(2);
						asteroidCount--;
						
						if (asteroidCount == 0) {
							
							asteroidOn = true;
							
							if (Application.systemLanguage == SystemLanguage.Korean) {
								// Random.Range with ints excludes the upper bound, so the quoting
								// country is one of codes 0 to 194.
								MakeNews(UnityEngine.Random.Range (0,195),"어떤 과학자가 말했습니다. \"이제 육안으로 소행성을 볼 수 있습니다!\"");
								NoticeNewsAdd(CalenderCount,"소행성이 가까운 거리로 접근했습니다. 몇 국가는 데미지를 입게 됩니다.");
							} else {
								MakeNews(UnityEngine.Random.Range (0,195),"A scientist said \"Now, We can see the asteroid with naked eye!\"");
								NoticeNewsAdd(CalenderCount,"The Asteroid has come closer. some countries will get much damage.");
							}

							// Two random turns about the Y axis, first in world space and then in
							// the pivot's own space, pick the arrival point.
							OBJasteroidPivot.transform.Rotate(0,UnityEngine.Random.Range(-180f,180f),0,Space.World);
							OBJasteroidPivot.transform.Rotate(0,UnityEngine.Random.Range(-85f,85f),0,Space.Self);

							// This is local to the rotated pivot, so the same offset lands in a
							// different world spot each time.
							OBJasteroid.transform.localPosition = new Vector3(0,0,-5);
							OBJasteroid.SetActive(true);
							
							yield break;
							
						}
						
					}
					
				}
				
			} else {
				
				// Integer Range gives 1095 to 1104, and the stamp keeps this first value so the
				// notice date stays fixed while the count falls.
				asteroidCount = UnityEngine.Random.Range (1095,1105);
				asteroidSpawnDateStamp = asteroidCount;

				if (Application.systemLanguage == SystemLanguage.Korean) {
					NoticeNewsAdd(asteroidCount,"과학자들은 커다란 소행성이 지구와 충돌할 것이라고 밝혔습니다!\n예상되는 충돌 날짜는 "+CalenderDate.AddDays(asteroidCount).Year.ToString ()+" / " + CalenderWhatMonthEnglish(asteroidCount) + " / " +CalenderDate.AddDays(asteroidCount).Day.ToString ());
				} else {
					NoticeNewsAdd(asteroidCount,"Scientists have found that a big Asteroid is going to collide with the earth!\nEstimated collision date is "+CalenderDate.AddDays(asteroidCount).Day.ToString ()+" / " + CalenderWhatMonthEnglish(asteroidCount) + " / " +CalenderDate.AddDays(asteroidCount).Year.ToString ()+"");
				}
				
				while (asteroidCount > 0) {
					
					yield return new WaitForSeconds(2);
					asteroidCount--;
					
					if (asteroidCount == 0) {
						
						asteroidOn = true;
						
						if (Application.systemLanguage == SystemLanguage.Korean) {
							MakeNews(UnityEngine.Random.Range (0,195),"어떤 과학자가 말했습니다. \"이제 육안으로 소행성을 볼 수 있습니다!\"");
							NoticeNewsAdd(CalenderCount,"소행성이 가까운 거리로 접근했습니다. 몇 국가는 데미지를 입게 됩니다.");
						} else {
							MakeNews(UnityEngine.Random.Range (0,195),"A scientist said \"Now, We can see the asteroid with naked eye!\"");
							NoticeNewsAdd(CalenderCount,"The Asteroid has come closer. some countries will get much damage.");
						}
						
						OBJasteroidPivot.transform.Rotate(0,UnityEngine.Random.Range(-180f,180f),0,Space.World);
						OBJasteroidPivot.transform.Rotate(0,UnityEngine.Random.Range(-85f,85f),0,Space.Self);
						
						OBJasteroid.transform.localPosition = new Vector3(0,0,-5);
						OBJasteroid.SetActive(true);
						
						yield break;
						
					}
					
				}
				
			}
		}
		
	}

	#endregion

	#region Last Attack

	/// <summary>
	/// Hides the attack window and starts the last-attack label on the player's own country until
	/// SetLastAttackedCountry replaces it.
	/// </summary>
	private void InitLastAttack () {

		OBJlastAttackButton = GameObject.Find("LastAttackButton");
		L_LastAttackButton = OBJlastAttackButton.transform.GetChild(0).GetComponent <UILabel>();
		
		OBJattackWindow.SetActive(false);
		tempSelectedCountryCodeAttack = myCountryCode;
		
		if (Application.systemLanguage == SystemLanguage.Korean) {
			L_LastAttackButton.text = ">> 마지막으로 선택한 국가를 공격 : "+ GetCountryName(tempSelectedCountryCodeAttack) + " <<";
		} else {
			L_LastAttackButton.text = ">> Attack on the last selected Country : "+ GetCountryName(tempSelectedCountryCodeAttack) + " <<";
		}
		
	}
	/// <summary>
	/// Stores the code and rewrites the label the same way InitLastAttack does, in the system
	/// language.
	/// </summary>
	public void SetLastAttackedCountry (int cCode) {

		lastAttackedCountryCode = cCode;
		
		if (Application.systemLanguage == SystemLanguage.Korean) {
			L_LastAttackButton.text = ">> 마지막으로 선택한 국가를 공격 : "+ GetCountryName(lastAttackedCountryCode) + " <<";
		} else {
			L_LastAttackButton.text = ">> Attack on the last selected Country : "+ GetCountryName(lastAttackedCountryCode) + " <<";
		}
		
	}
	public void BlockLastAttackButton () {
		
		StartCoroutine(BlockLastAttackButtonCo());
		
	}
	/// <summary>
	/// Clears lastAttackButtonOn for 0.2 seconds of scaled time. Each call starts its own
	/// coroutine, and each one sets the flag back to true when its own wait ends.
	/// </summary>
	public IEnumerator BlockLastAttackButtonCo () {
		
		lastAttackButtonOn = false;
		yield return new WaitForSeconds(0.2f);
		lastAttackButtonOn = true;
		
	}
	
	#endregion
	
	private void DoCommonShake () {
		
		CS.CameraShakeMethod (0.3f,0.002f,UCamera,0);
		
	}
	
	private void DoBigBangShake () {
		
		CS.CameraShakeMethod (2,0.003f,UCamera,0);
		
	}
	
	/// <summary>
	/// Parked at x=20000 with unit scale and hidden until SetAttackPoint places it.
	/// </summary>
	private void InitWayPointAttack () {
		
		Instantiate(PREFwayPointAttack,new Vector3(20000,0,0),Quaternion.Euler (0,0,0));
		OBJwayPointAttack = GameObject.Find("WayPointAttack(Clone)");
		OBJwayPointAttack.name = "WayPointAttack";
		OBJwayPointAttack.transform.localScale = new Vector3(1,1,1);
		OBJwayPointAttack.SetActive(false);
		
	}
	public void SetAttackPoint (Vector3 world) {
		
		// Scaling the point by 0.97 pulls it 3% toward the origin; for example, (100, 0, 0)
		// becomes (97, 0, 0).
		OBJwayPointAttack.transform.position = new Vector3(world.x * 0.97f,world.y * 0.97f,world.z * 0.97f);
		// Turning it off and on again replays its enable-time behaviour even when it is already
		// visible.
		OBJwayPointAttack.SetActive(false);
		
		OBJwayPointAttack.SetActive(true);
		// The zero-length tween sets the scale to 3 at once, and the next call shrinks it back to
		// 1 over 0.15 seconds, so the marker pops in.
		TweenScale ts1 = TweenScale.Begin(OBJwayPointAttack,0f, new Vector3(3,3,3));
		TweenScale ts2 = TweenScale.Begin(OBJwayPointAttack,0.15f, new Vector3(1,1,1));
		
	}
	
	private void InitWayPointNormal () {
		
		Instantiate(PREFwayPointNormal,new Vector3(20000,0,0),Quaternion.Euler (0,0,0));
		OBJwayPointNormal = GameObject.Find("WayPointNormal(Clone)");
		OBJwayPointNormal.name = "WayPointNormal";
		OBJwayPointNormal.transform.localScale = new Vector3(1,1,1);
		OBJwayPointNormal.SetActive(false);
		
	}
	/// <summary>
	/// Places and pops the normal marker exactly as SetAttackPoint does for the attack marker.
	/// </summary>
	public void SetNormalPoint (Vector3 world) {
		
		OBJwayPointNormal.transform.position = new Vector3(world.x * 0.97f,world.y * 0.97f,world.z * 0.97f);
		OBJwayPointNormal.SetActive(false);
		
		OBJwayPointNormal.SetActive(true);
		TweenScale ts1 = TweenScale.Begin(OBJwayPointNormal,0f, new Vector3(3,3,3));
		TweenScale ts2 = TweenScale.Begin(OBJwayPointNormal,0.15f, new Vector3(1,1,1));
		
	}
	
	private void InitSelectPoint () {
		
		OBJselectPoint = GameObject.Find ("SelectPoint");
		OBJselectPointChild = GameObject.Find ("SelectPointChild");
		// Both objects and the script are looked up while still active, because Find skips them
		// once SetActive(false) runs.
		selectPointScript = OBJselectPoint.GetComponent <LootAtConstraintInvoke>();
		
		OBJselectPoint.SetActive(false);
		
	}
	public void SetSelectPoint (Vector3 world) {
		
		OBJselectPoint.transform.position = world;
		OBJselectPoint.SetActive(true);
		
		OBJselectPointChild.animation.Play("SelectPoint");
		// The script is enabled only long enough for one Updater call and is left disabled
		// afterwards.
		selectPointScript.enabled = true;
		selectPointScript.Updater();
		selectPointScript.enabled = false;
		
	}

	#region War Mode
	
	/// <summary>
	/// A new game clears 195 war modes and the 195 by 195 piled-attack counters; a loaded game
	/// takes both arrays from save slot 0.
	/// </summary>
	private void InitWarMode () {
		
		if (!PlayerInformation.isLoadedGame) {
			
			for (int i=0; i<195;i++) {
				arWarMode[i] = false;
			}
			
			for (int i=0; i<195;i++) {
				for (int j=0; j<195;j++) {
					arPiledAttacksInWar[i,j] = 0;
				}
			}
			
		} else {
			
			arWarMode = listCurrentSlot[0].arWarMode;
			arPiledAttacksInWar = listCurrentSlot[0].arPiledAttacksInWar;
			
		}
		
	}
	
	/// <summary>
	/// AI-only wars end by chance while the target's status is 0. The chance is 1 in 3 when either
	/// side has piled more than 3 attacks on the other, and 1 in 5 otherwise; a count of 4
	/// therefore gives 1 in 3. When the player attacks, the target proposes peace through the queue
	/// unless its status is 2; when the player is the target, nothing happens.
	/// </summary>
	public void WarEndPossibility (int attackerCode, int targetCode) {
		
		if (attackerCode != myCountryCode && targetCode != myCountryCode) {
			
			if (arPiledAttacksInWar[attackerCode,targetCode] > 3 || arPiledAttacksInWar[targetCode,attackerCode] > 3) {
				
				// Range(0,3) yields 0, 1 or 2, so chance == 0 has a one-in-three probability.
				int chance = UnityEngine.Random.Range(0,3);
				
				if (chance == 0) {
					if (GetCountryStatus (targetCode) == 0) {
						
						EndWar (attackerCode, targetCode);
					}
				}
				
			} else {
				
				int chance = UnityEngine.Random.Range(0,5);
				
				if (chance == 0) {
					if (GetCountryStatus (targetCode) == 0) {
						
						EndWar (attackerCode, targetCode);
					}
				}
				
			}
			
		} else {
			
			if (targetCode != myCountryCode && GetCountryStatus (targetCode) != 2) {
				
				AddWarEndProposer (targetCode);
				OpenWarEndWindow ();
				
			}
			
		}
		
	}
	
	#endregion
	
	#region War End Window
	
	/// <summary>
	/// The flag and message are found while the window is still active, then the window is hidden.
	/// </summary>
	private void InitWarEndWindow () {
		
		OBJwarEndWindow = GameObject.Find("WarEndWindow");
		S_WarEndFlag = GameObject.Find ("WarEndFlag").GetComponent <UISprite>();
		L_WarEndMessage = GameObject.Find("WarEndMessage").GetComponent <UILabel>();
		
		OBJwarEndWindow.SetActive(false);
		
	}

	/// <summary>
	/// Appends to the end of the queue that OpenWarEndWindow reads from the front; the same country
	/// can be queued more than once.
	/// </summary>
	public void AddWarEndProposer (int cCode) {
		
		listWarEndProposerCode.Add(cCode);
		
	}
	
	public void OpenWarEndWindow () {
		
		// Offers form a first-in, first-out queue. Each one is removed as soon as it is shown, and
		// its proposer is kept for Yes; an empty queue leaves the window in its current state.
		if (listWarEndProposerCode.Count > 0) {
			
			warEndProposerCode = listWarEndProposerCode[0];
			// Flag sprites are named by the country code, as in the coo list.
			S_WarEndFlag.spriteName = listWarEndProposerCode[0].ToString ();
			
			if (Application.systemLanguage == SystemLanguage.Korean) {
				L_WarEndMessage.text = ""+GetCountryName(listWarEndProposerCode[0])+ " 로부터 전쟁을 종료하자는 요청이 왔습니다.";
			} else {
				L_WarEndMessage.text = ""+GetCountryName(listWarEndProposerCode[0])+ " proposed to end this wasteful war.";
			}
			
			OBJwarEndWindow.SetActive(true);
			listWarEndProposerCode.RemoveAt(0);
			
		}
		
	}
	
	// The deal that ends a war: both friendships to -5, the news for each, both war modes off and
	// both attack counters to 0.
	void EndWar (int attackerCode, int targetCode) {
		
		arFriendship[attackerCode,targetCode] = -5;
		arFriendship[targetCode,attackerCode] = -5;
		
		if (Application.systemLanguage == SystemLanguage.Korean) {
			MakeNews(attackerCode,"다음 국가와 종전협정을 체결하였습니다 : "+GetCountryName (targetCode)+".");
			MakeNews(targetCode,"다음 국가와 종전협정을 체결하였습니다 : "+GetCountryName (attackerCode)+".");
		} else {
			MakeNews(attackerCode,"Established diplomatic relations with "+GetCountryName (targetCode)+".");
			MakeNews(targetCode,"Established diplomatic relations with "+GetCountryName (attackerCode)+".");
		}
		
		arWarMode[attackerCode] = false;
		arWarMode[targetCode] = false;
		
		arPiledAttacksInWar[attackerCode,targetCode] = 0;
		arPiledAttacksInWar[targetCode,attackerCode] = 0;
	}
	
	public void WarEndYesClicked () {
		
		// Accepting ends the war with the shown proposer as the AI's deals do, then shows the next
		// queued offer if there is one; otherwise the window closes.
		EndWar (myCountryCode, warEndProposerCode);
		
		OBJwarEndWindow.SetActive(false);
		OpenWarEndWindow ();
		
	}
	
	/// <summary>
	/// Closes without ending the war; any remaining queued offers wait for the next
	/// OpenWarEndWindow call.
	/// </summary>
	public void WarEndNoClicked () {
		
		OBJwarEndWindow.SetActive(false);
		
	}
	
	#endregion
	
	#region Coo Window
	
	/// <summary>
	/// Builds one coo row per country in a two-column grid. Even indices go to x=-250 and odd ones
	/// to x=250, on row i/2, 70 units below y=140; for example, i=5 lands at (250, 0).
	/// </summary>
	private void InitCooWindow () {
		
		Localize_CooWindow ();
		
		OBJcooWindow = GameObject.Find("CooWindow");
		OBJcooOutliner = GameObject.Find("CooOutliner");
		OBJcooOutliner.SetActive(false);
		
		OBJcooIndicator = GameObject.Find ("CooTabWorking");
		tsCooIndicator = OBJcooIndicator.transform;
		OBJcooIndicator.SetActive(false);
		
		SVcoo = GameObject.Find("CooScrollView").GetComponent <UIScrollView>();
		
		S_PMIcon = GameObject.Find ("PMIcon").GetComponent <UISprite>();
		
		for (int i=0;i<195;i++) {
			
			Instantiate(PREFcooGroup,new Vector3(20000,0,0),Quaternion.Euler (0,0,0));
			OBJcooGroup[i] = GameObject.Find("CooGroup(Clone)");
			OBJcooGroup[i].name = "CooGroup_"+ i.ToString ();
			if (i%2 == 0) {
				
				OBJcooGroup[i].transform.parent = SVcoo.transform;
				OBJcooGroup[i].transform.localScale = Vector3.one;
				OBJcooGroup[i].transform.localPosition = new Vector3(-250,140 - 70 * (i/2),0);
				
			} else {
				
				OBJcooGroup[i].transform.parent = SVcoo.transform;
				OBJcooGroup[i].transform.localScale = Vector3.one;
				OBJcooGroup[i].transform.localPosition = new Vector3(250,140 - 70 * (i/2),0);
				
			}
			
			// Finding by the plain child name works because earlier rows' children were already
			// renamed with their index, so only the new clone's child still carries it.
			L_CooName[i] = GameObject.Find("CooName").GetComponent <UILabel>();
			L_CooName[i].gameObject.name = "CooName_"+ i.ToString ();
			S_CooFlag[i] = GameObject.Find ("CooFlag").GetComponent <UISprite>();
			S_CooFlag[i].gameObject.name = "CooFlag_"+ i.ToString ();
			L_CooFriendship[i] = GameObject.Find("CooFriendship").GetComponent <UILabel>();
			L_CooFriendship[i].gameObject.name = "CooFriendship_"+ i.ToString ();
			
			CooGroupScript[i] = OBJcooGroup[i].GetComponent <CooGroup>();
			
		}
		
		OBJcooWindow.SetActive(false);
		
	}

	public void LoadCooCountry () {
		
		StartCoroutine(LoadCooContryCo());
		
	}
	/// <summary>
	/// Hides every row, then fills rows from 0 upwards in country order. A country gets a row only
	/// when the friendships in both directions sum to more than 79 and it is not the player. For
	/// example, 45 + 40 shows "+85". One country is checked every 0.01 seconds.
	/// </summary>
	private IEnumerator LoadCooContryCo () {
		
		SetCooIndicator();
		for (int i=0;i<195;i++) {
			
			if (OBJcooGroup[i].activeInHierarchy) {
				OBJcooGroup[i].SetActive(false);
			}
			
		}

		int currentNum = 0;
		
		OBJcooIndicator.SetActive(true);
		OBJcooIndicator.animation.Play("CooSpin");
		
		for (int i=0;i<195;i++) {
			
			// currentNum counts only the countries that pass, so the shown rows stay packed with
			// no gaps.
			if (arFriendship[myCountryCode,i]+arFriendship[i,myCountryCode] > 79 && myCountryCode != i) {

				OBJcooGroup[currentNum].SetActive(true);
				S_CooFlag[currentNum].spriteName = i.ToString();
				L_CooName[currentNum].text = GetCountryName (i) ;
				L_CooFriendship[currentNum].text = "+"+(arFriendship[myCountryCode,i]+arFriendship[i,myCountryCode]).ToString ();
				CooGroupScript [currentNum].myCode = i;

				currentNum++;
				
			}
			
			yield return new WaitForSeconds(0.01f);
			
		}
		
		OBJcooIndicator.SetActive(false);
		
	}
	private void SetCooIndicator () {
		
		StartCoroutine(SetCooIndicatorCo());
		
	}
	/// <summary>
	/// Loops without end, turning the indicator by -0.1 degrees about Z every 0.01 seconds; each
	/// LoadCooCountry call starts another such loop.
	/// </summary>
	private IEnumerator SetCooIndicatorCo () {
		
		OBJcooIndicator.SetActive(true);
		
		while (true) {
			
			yield return new WaitForSeconds(0.01f);
			
			tsCooIndicator.Rotate(0,0,-0.1f);
			
		}
		
	}
	
	#endregion
	
	/// <summary>
	/// First, unless the pair is already near the bottom (a sum of -98 or less), both directions
	/// are set to -50. Then members of the target's location group lose friendship with the
	/// attacker, each with a 2-in-3 chance. An AI attacker costs 1 point, and only when it is
	/// outside the target's group; a player attacker costs an amount set by the player's economy
	/// size and popDamage. Finally, a pair summing below -200 is reset to -60 each.
	/// </summary>
	public void DecreaseFriendshipByAttack (int attackerCode, int targetCode, double popDamage) {
		
		if (arFriendship[attackerCode,targetCode] + arFriendship[targetCode,attackerCode] > -98) {
			
			arFriendship[attackerCode,targetCode] = -50;
			arFriendship[targetCode,attackerCode] = -50;
			
		}
		
		int targetLocationCode = GetLocationCode(targetCode);
		int attackerLocationCode = GetLocationCode(attackerCode);
		
		if (attackerCode != myCountryCode) {
			
			if (attackerLocationCode != targetLocationCode) {
				
				for (int i=0; i<LocationGroupStruct[targetLocationCode].listLocationGroup.Count; i++) {
					
					int temp = LocationGroupStruct[targetLocationCode].listLocationGroup[i];
					
					// Range(0,3) != 0 passes two times in three.
					if (UnityEngine.Random.Range(0,3) != 0) {
						arFriendship[attackerCode,temp] -= 1;
						arFriendship[temp,attackerCode] -= 1;
						
						if (arFriendship[attackerCode,temp] < -100) {
							arFriendship[attackerCode,temp] = -100;
						}
						if (arFriendship[temp,attackerCode] < -100) {
							arFriendship[temp,attackerCode] = -100;
						}
					}
					
				}
				
			}
			
		} else {
			
			for (int i=0; i<LocationGroupStruct[targetLocationCode].listLocationGroup.Count; i++) {
				
				int temp = LocationGroupStruct[targetLocationCode].listLocationGroup[i];
				
				if (UnityEngine.Random.Range(0,3) != 0) {

					// The tiers are above 5e9, above 1.5e9, and the rest; larger economies lose
					// more. For example, 2e9 with popDamage 80,000 costs 5 each way.
					if (GetEconomySize (attackerCode) > 5000000000L) {

						if (popDamage < 50000) {
							
							arFriendship[attackerCode,temp] -= 5;
							arFriendship[temp,attackerCode] -= 5;
							
						} else if (popDamage < 100000) {
							
							arFriendship[attackerCode,temp] -= 10;
							arFriendship[temp,attackerCode] -= 10;
							
						} else {
							
							arFriendship[attackerCode,temp] -= 20;
							arFriendship[temp,attackerCode] -= 20;
							
						}

					} else if (GetEconomySize (attackerCode) > 1500000000L) {

						if (popDamage < 50000) {
							
							arFriendship[attackerCode,temp] -= 2;
							arFriendship[temp,attackerCode] -= 2;
							
						} else if (popDamage < 100000) {
							
							arFriendship[attackerCode,temp] -= 5;
							arFriendship[temp,attackerCode] -= 5;
							
						} else {
							
							arFriendship[attackerCode,temp] -= 10;
							arFriendship[temp,attackerCode] -= 10;
							
						}
						
					} else {

						if (popDamage < 50000) {
							
							arFriendship[attackerCode,temp] -= 1;
							arFriendship[temp,attackerCode] -= 1;
							
						} else if (popDamage < 100000) {
							
							arFriendship[attackerCode,temp] -= 1;
							arFriendship[temp,attackerCode] -= 1;
							
						} else if (popDamage < 500000) {
							
							arFriendship[attackerCode,temp] -= 5;
							arFriendship[temp,attackerCode] -= 5;
							
						} else {
							
							arFriendship[attackerCode,temp] -= 10;
							arFriendship[temp,attackerCode] -= 10;
							
						}
						
					}

				}
				
				// Each value is clamped to -100 for every member, whether or not it was reduced
				// this time.
				if (arFriendship[attackerCode,temp] < -100) {
					arFriendship[attackerCode,temp] = -100;
				}
				if (arFriendship[temp,attackerCode] < -100) {
					arFriendship[temp,attackerCode] = -100;
				}
				
			}
			
		}
		
		if (arFriendship[attackerCode,targetCode] + arFriendship[targetCode,attackerCode] < -200) {
			
			arFriendship[attackerCode,targetCode] = -60;
			arFriendship[targetCode,attackerCode] = -60;
			
		}
		
	}

	#region Attack Help Window
	
	/// <summary>
	/// Adds the two help pages; calling this again would append them a second time.
	/// </summary>
	public void InitAttackHelp () {
		
		OBJattackHelpPanel = GameObject.Find ("AttackHelpPanel");
		L_AttackHelpText = GameObject.Find ("AttackHelpText").GetComponent <UILabel>();
		
		OBJattackHelpPanel.SetActive(false);
		
		listAttackHelpText.Add("To launch your missiles, You must set the counter at the right side. its count must be more than zero.\nDon't forget to produce missiles before start launching.");
		listAttackHelpText.Add("You can also try to Pincer Movement by clicking the button which is at bottom-left side.\nCountries whose friendship is more than +90 only can be asked for Pincer Movement.");
		
	}
	public void AttackHelpButtonClicked () {
		
		beepSound.Play();
		OBJattackHelpPanel.SetActive(true);
		attackHelpCurrentPage = 0;
		L_AttackHelpText.text = listAttackHelpText[0];
		
	}
	public void AttackHelpNextButtonClicked () {
		
		beepSound.Play();
		// Next stops at the last page and Prev stops at page 0, so the index stays in range.
		if (attackHelpCurrentPage < listAttackHelpText.Count - 1) {
			attackHelpCurrentPage ++;
			L_AttackHelpText.text = listAttackHelpText[attackHelpCurrentPage];
		}
		
	}
	public void AttackHelpPrevButtonClicked () {
		
		beepSound.Play();
		if (attackHelpCurrentPage > 0) {
			attackHelpCurrentPage --;
			L_AttackHelpText.text = listAttackHelpText[attackHelpCurrentPage];
		}
		
	}
	public void AttackHelpCloseButtonClicked () {
		
		beepSound.Play();
		OBJattackHelpPanel.SetActive(false);
		
	}
	
	#endregion
	
	#region Common Error Label
	
	/// <summary>
	/// All three labels are found while active and then hidden until a message coroutine shows
	/// them.
	/// </summary>
	private void InitErrorLabel () {
		
		OBJerrorLabel = GameObject.Find ("ErrorLabel");
		L_ErrorLabel = OBJerrorLabel.GetComponent <UILabel>();
		
		OBJerrorTerrorLabel = GameObject.Find ("ErrorTerrorLabel");
		L_ErrorTerrorLabel = OBJerrorTerrorLabel.GetComponent <UILabel>();
		
		OBJerrorMoreMissileLabel = GameObject.Find ("ErrorMoreMissileLabel");
		L_ErrorMoreMissileLabel = OBJerrorMoreMissileLabel.GetComponent <UILabel>();
		
		OBJerrorLabel.SetActive(false);
		OBJerrorTerrorLabel.SetActive(false);
		OBJerrorMoreMissileLabel.SetActive(false);
		
	}
	
	public void LastAttackButtonBlockedMessage () {

		StartCoroutine(LastAttackButtonBlockedMessageCo());
		
	}
	/// <summary>
	/// Sets the alpha to 0 at once and fades in over 0.3 seconds. The fade-out starts 0.9 seconds
	/// after the coroutine begins, and the label is hidden 0.3 seconds later. Because
	/// ignoreTimeScale is false, the fades follow the same scaled time as the waits.
	/// </summary>
	private IEnumerator LastAttackButtonBlockedMessageCo () {
		
		OBJerrorLabel.SetActive(true);
		
		OBJerrorLabel.animation.Play("SucMessageCome");
		
		if (Application.systemLanguage == SystemLanguage.Korean) {
			
			L_ErrorLabel.text = "체험판에서는 해당 기능을 사용할 수 없습니다";
			
		} else {
			
			L_ErrorLabel.text = "Cannot use that fuction in trial play";
			
		}
		
		TweenAlpha ta1 = TweenAlpha.Begin(OBJerrorLabel, 0f, 0f);
		ta1.ignoreTimeScale = false;
		TweenAlpha ta2 = TweenAlpha.Begin(OBJerrorLabel, 0.3f, 1f);
		ta2.ignoreTimeScale = false;
		
		yield return new WaitForSeconds(0.9f);
		
		TweenAlpha ta3 = TweenAlpha.Begin(OBJerrorLabel, 0.3f, 0f);
		ta3.ignoreTimeScale = false;
		
		yield return new WaitForSeconds(0.3f);
		
		OBJerrorLabel.SetActive(false);
		
	}
	
	public void TerrorError () {
		
		StartCoroutine(TerrorErrorCo());
		
	}
	private IEnumerator TerrorErrorCo () {
		
		OBJerrorTerrorLabel.SetActive(true);
		
		OBJerrorTerrorLabel.animation.Play("TerrorError");
		
		if (Application.systemLanguage == SystemLanguage.Korean) {

			L_ErrorTerrorLabel.text = "테러를 추가적으로 수행할 수 없습니다";
			
		} else {
			
			L_ErrorTerrorLabel.text = "Cannot command more terrorism : A plan is already in progress";
			
		}
		
		TweenAlpha ta1 = TweenAlpha.Begin(OBJerrorTerrorLabel, 0f, 0f);
		ta1.ignoreTimeScale = false;
		TweenAlpha ta2 = TweenAlpha.Begin(OBJerrorTerrorLabel, 0.3f, 1f);
		ta2.ignoreTimeScale = false;
		
		// Held for 1.5 seconds, longer than the trial-play message's 0.9, before the same
		// 0.3-second fade-out and hide.
		yield return new WaitForSeconds(1.5f);
		
		TweenAlpha ta3 = TweenAlpha.Begin(OBJerrorTerrorLabel, 0.3f, 0f);
		ta3.ignoreTimeScale = false;
		
		yield return new WaitForSeconds(0.3f);
		
		OBJerrorTerrorLabel.SetActive(false);
		
	}
	
	public void ErrorMoreMissile () {
		
		StartCoroutine(ErrorMoreMissileCo());
		
	}
	
	#endregion
	
}
