/*
 * Handles the player's response to perished countries, the city list window, science values and
 * missile production, plus Korean text for several UI labels. Perished country codes wait in a
 * queue, and the merge window shows only the head. Each of the merge, colonize and abandon
 * handlers changes that country's status, stability and base material and lowers friendship with
 * its location group. Each handler then drops the head and reopens the window for the next code.
 * Production runs as parallel lists advanced by a timer coroutine; finished entries move into
 * fixed 195×30 per-country missile arrays and into reusable UI label rows.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class Administrator : CustomStructure {
	
	/// <summary>
	/// Only a Korean system language changes the text; any other language leaves the labels as they
	/// are. GameObject.Find only returns active objects, so this must run while the label is
	/// active.
	/// </summary>
	void Localize_ErrorMessages() {
	  	if (Application.systemLanguage == SystemLanguage.Korean) {
	  	  	GameObject.Find("ErrorTrialSaveLabel").GetComponent<UILabel>().text = "체험판에서는 저장할 수 없습니다.";
	  	}
	}
	
	/// <summary>
	/// The two name and two friendship legend labels also get font size 26 along with the Korean
	/// text.
	/// </summary>
	void Localize_CooWindow() {
	 	if (Application.systemLanguage == SystemLanguage.Korean) {
			GameObject.Find("CooTabLabel").GetComponent<UILabel>().text = "협공";
			GameObject.Find("CooInnerTabLabel").GetComponent<UILabel>().text = "우호국";

			UILabel l_coot1 = GameObject.Find("CooLegName1").GetComponent<UILabel>();
			l_coot1.text = "이름";
			l_coot1.fontSize = 26;

			UILabel l_coot2 = GameObject.Find("CooLegName2").GetComponent<UILabel>();
			l_coot2.text = "이름";
			l_coot2.fontSize = 26;
			
			UILabel l_coot3 = GameObject.Find("CooLegFriendship1").GetComponent<UILabel>();
			l_coot3.text = "우호도";
			l_coot3.fontSize = 26;

			UILabel l_coot4 = GameObject.Find("CooLegFriendship2").GetComponent<UILabel>();
			l_coot4.text = "우호도";
			l_coot4.fontSize = 26;

			GameObject.Find("CooSelectButtonLabel").GetComponent<UILabel>().text = "선택";
			GameObject.Find("CooCancelButtonLabel").GetComponent<UILabel>().text = "취소";
		}
	}
	
	void Localize_BottomBar() {
	  	if (Application.systemLanguage == SystemLanguage.Korean) {
	  	  	GameObject.Find("GDPTitle").GetComponent<UILabel>().text = "국내총생산";
	  	  	GameObject.Find("GDPPCTitle").GetComponent<UILabel>().text = "일인당총생산";
	  	  	GameObject.Find("PopulationTitle").GetComponent<UILabel>().text = "인구";
	  	}
	}
	
	
	/// <summary>
	/// Besides the text, the main-menu button label is resized to width 150 and font size 30 so the
	/// Korean string fits.
	/// </summary>
	void Localize_ResultWindow() {
	  	if (Application.systemLanguage == SystemLanguage.Korean) {
			UILabel l_atmb = GameObject.Find("ToMainButtonLabel").GetComponent<UILabel>();
			l_atmb.text = "메인으로";
			l_atmb.width = 150;
			l_atmb.fontSize = 30;
			GameObject.Find("ContinueButtonLabel").GetComponent<UILabel>().text = "계속하기";
	  	}
	}
	
	
	/// <summary>
	/// A new game gives each of the 195 entries empty colony and mergence lists, so listHaveCountry
	/// must already hold 195 elements. A loaded game takes the list from save slot 0 instead.
	/// </summary>
	void InitHaveCountry() {
	  	if (!PlayerInformation.isLoadedGame) {
	  		for (int i = 0; i < 195; i++) {
	  	    	listHaveCountry[i].listHaveColony = new List<int>();
	  	    	listHaveCountry[i].listHaveMergence = new List<int>();
	  		}
	  	} else {
	  		listHaveCountry = listCurrentSlot[0].listHaveCountry;
	  	}
	}
	
	
	/// <summary>
	/// The flag and message components are looked up before the window is hidden, because
	/// GameObject.Find cannot reach them once the window is inactive.
	/// </summary>
	void InitMerge() {
	    mergeFlag = GameObject.Find("MergeFlag").GetComponent<UISprite>();
		L_MergeMessage = GameObject.Find("MergeMessage").GetComponent<UILabel>();
		OBJmergeWindow.SetActive(false);
	}
	
	
	/// <summary>
	/// Several countries can perish in one update, so codes are queued here and the window always
	/// shows the head of the queue.
	/// </summary>
	public void AddPerishCountry(int cCode) { //최소 멸망과 동시에 Window 를 Open 하는 경우에 대비해서.
		listPerishedCountryCodeTemp.Add(cCode);
		
		OpenMergeWindow();
	}
	
	
	/// <summary>
	/// With an empty queue nothing happens, so the window stays closed after the last handler hides
	/// it. The flag sprite is chosen by the country code as text, e.g. code 42 uses sprite "42".
	/// </summary>
	public void OpenMergeWindow() {
		if (listPerishedCountryCodeTemp.Count > 0) {
			OBJmergeWindow.SetActive(true);

			mergeFlag.spriteName = listPerishedCountryCodeTemp[0].ToString();
			if (Application.systemLanguage == SystemLanguage.Korean) {
				L_MergeMessage.text = "[ffdd00]" + GetCountryName(listPerishedCountryCodeTemp[0]) + "[-] 이/가 멸망했습니다.";
			} else {
				L_MergeMessage.text = "[ffdd00]" + GetCountryName(listPerishedCountryCodeTemp[0]) + "[-] has Perished.";
			}
		}
	}
	
	
	/// <summary>
	/// Merging takes the head country in as status 1 under the player's group. It adds the head's
	/// population and economy to the player's and recomputes the player's GDP per capita. It lowers
	/// friendship with the head's location group, moves the head's own mergences to the player, and
	/// then advances the queue.
	/// </summary>
	public void MergeButtonClicked() {
		mergedTimes++;
		
		SetCountryStatus(listPerishedCountryCodeTemp[0], 1);
		SetGroupCode(listPerishedCountryCodeTemp[0], myCountryCode);
		listHaveCountry[myCountryCode].listHaveMergence.Add(listPerishedCountryCodeTemp[0]);
		
		SetCountryStability(listPerishedCountryCodeTemp[0], 0.9f);
		ChangeCityBaseMaterial(listPerishedCountryCodeTemp[0], 1);
		
		
		// Population is summed before the player's value is overwritten, and the same total is the
		// divisor for the new GDP per capita on the next lines.
		double totalPopulation = GetCountryPopulation(listPerishedCountryCodeTemp[0]) + GetCountryPopulation(myCountryCode);
		SetCountryPopulation(myCountryCode, totalPopulation);

		SetEconomySize(myCountryCode, GetEconomySize(myCountryCode) + GetEconomySize(listPerishedCountryCodeTemp[0]));
		SetCountryGDPPC(myCountryCode, GetEconomySize(myCountryCode) / totalPopulation);

		//합병 시 우호도 감소.
		int lc = GetLocationCode(listPerishedCountryCodeTemp[0]);
		// The friendship penalty is applied between the player and every member of the perished
		// country's location group, in both directions.
		int lg = LocationGroupStruct[lc].listLocationGroup.Count;
		List<int> clg = LocationGroupStruct[lc].listLocationGroup;

		// ec is read after the economies were added, so the tier comes from the combined size. For
		// example, 4e9 plus an absorbed 2e9 gives 6e9, which exceeds 500×1e7 = 5e9 and falls in
		// the −8 tier.
		double ec = GetEconomySize(myCountryCode); //Merge 이후 증가한 GDP 값이랑 비교하므로...
		
		// Tiers from the top are above 2e13 (−40), above 5e11 (−10), above 5e9 (−8), above 1.5e9
		// (−4), and everything else (−1).
		if (ec > 2000000.0 * 10000000) {
			for (int i = 0; i < lg; i++) {
				arFriendship[myCountryCode, clg[i]] = arFriendship[myCountryCode, clg[i]] - 40;
				arFriendship[clg[i], myCountryCode] = arFriendship[clg[i], myCountryCode] - 40;
				// When the two directions together drop below −200, both are reset to −100. For
				// example, −95 and −100 minus 10 each gives −105 and −110, a sum of −215, so both
				// become −100.
				if (arFriendship[myCountryCode, clg[i]] + arFriendship[clg[i], myCountryCode] < -200) {
					arFriendship[myCountryCode, clg[i]] = -100;
					arFriendship[clg[i], myCountryCode] = -100;
				}
			}
		} else if (ec > 500 * 1000000000.0) { 
			for (int i = 0; i < lg; i++) {
				arFriendship[myCountryCode, clg[i]] = arFriendship[myCountryCode, clg[i]] - 10;
				arFriendship[clg[i], myCountryCode] = arFriendship[clg[i], myCountryCode] - 10;
				if (arFriendship[myCountryCode, clg[i]] + arFriendship[clg[i], myCountryCode] < -200) {
					arFriendship[myCountryCode, clg[i]] = -100;
					arFriendship[clg[i], myCountryCode] = -100;
				}
			}
		} else if (ec > 500 * 10000000.0) { 
			for (int i = 0; i < lg; i++) {
				arFriendship[myCountryCode, clg[i]] = arFriendship[myCountryCode, clg[i]] - 8;
				arFriendship[clg[i], myCountryCode] = arFriendship[clg[i], myCountryCode] - 8;
				if (arFriendship[myCountryCode, clg[i]] + arFriendship[clg[i], myCountryCode] < -200) {
					arFriendship[myCountryCode, clg[i]] = -100;
					arFriendship[clg[i], myCountryCode] = -100;
				}
			}
		} else if (ec > 150 * 10000000.0) { 
			for (int i = 0; i < lg; i++) {
				arFriendship[myCountryCode, clg[i]] = arFriendship[myCountryCode, clg[i]] - 4;
				arFriendship[clg[i], myCountryCode] = arFriendship[clg[i], myCountryCode] - 4;
				if (arFriendship[myCountryCode, clg[i]] + arFriendship[clg[i], myCountryCode] < -200) {
					arFriendship[myCountryCode, clg[i]] = -100;
					arFriendship[clg[i], myCountryCode] = -100;
				}
			}
		} else { 
			for (int i = 0; i < lg; i++) {
				arFriendship[myCountryCode, clg[i]]--;
				arFriendship[clg[i], myCountryCode]--;
				if (arFriendship[myCountryCode, clg[i]] + arFriendship[clg[i], myCountryCode] < -200) {
					arFriendship[myCountryCode, clg[i]] = -100;
					arFriendship[clg[i], myCountryCode] = -100;
				}
			}
		}

		
		// Both list sizes feed the gate below, but only the mergence entries are reassigned to the
		// player there; colony entries are counted and left where they are.
		int lhc = listHaveCountry[listPerishedCountryCodeTemp[0]].listHaveColony.Count;
		int lhm = listHaveCountry[listPerishedCountryCodeTemp[0]].listHaveMergence.Count;
		int lhcc = lhc + lhm;
	
		//Mergence
		if (lhcc > 0) {
			// Each country the perished one had merged becomes status 1 under the player, is added
			// to the player's mergence list, and gets stability 0.9 and the merged base material.
			for (int i = 0; i < lhm; i++) {
				SetCountryStatus(listHaveCountry[listPerishedCountryCodeTemp[0]].listHaveMergence[i], 1);
				SetGroupCode(listHaveCountry[listPerishedCountryCodeTemp[0]].listHaveMergence[i], myCountryCode);
				listHaveCountry[myCountryCode].listHaveMergence.Add(listHaveCountry[listPerishedCountryCodeTemp[0]].listHaveMergence[i]);
				SetCountryStability(listHaveCountry[listPerishedCountryCodeTemp[0]].listHaveMergence[i], 0.9f);
				ChangeCityBaseMaterial(listHaveCountry[listPerishedCountryCodeTemp[0]].listHaveMergence[i], 1);
			}
		}

		//Decrease Friendship By Merging...
		DecreaseFriendshipByMerging(myCountryCode, ec); //쉽게 계산하기 위해 Merge된 국가의 GDP를 대입함.
		
		// The news line is built before the head is removed from the queue, because it reads the
		// head's name.
		MakeNews(myCountryCode, GetCountryName(listPerishedCountryCodeTemp[0]) + " has successfully merged into " + GetCountryName(myCountryCode) + ".");


		OpenMergedGetPanel(listPerishedCountryCodeTemp[0]);
		
		// Removing the head and then hiding and reopening the window shows the next queued
		// country, if there is one.
		listPerishedCountryCodeTemp.RemoveAt(0);
		
		OBJmergeWindow.SetActive(false);
		OpenMergeWindow();

		AchievementNormalChecks();
	}
	
	
	/// <summary>
	/// Colonizing makes the head country status 2 under the player's group and records it in the
	/// player's colony list. Unlike merging, no population or economy is transferred.
	/// </summary>
	public void ColonizeButtonClicked() {
		colonizedTimes++;
		SetCountryStatus(listPerishedCountryCodeTemp[0], 2);
		SetGroupCode(listPerishedCountryCodeTemp[0], myCountryCode);
		listHaveCountry[myCountryCode].listHaveColony.Add(listPerishedCountryCodeTemp[0]);


		SetCountryStatus(listPerishedCountryCodeTemp[0], 2);
		SetCountryStability(listPerishedCountryCodeTemp[0], 0.9f);
		ChangeCityBaseMaterial(listPerishedCountryCodeTemp[0], 2);


		//Colonization을 통한 호감도 하락 반영
		int lc2 = GetLocationCode(listPerishedCountryCodeTemp[0]);
		int lg2 = LocationGroupStruct[lc2].listLocationGroup.Count;
		List<int> clg2 = LocationGroupStruct[lc2].listLocationGroup;

		// ec2 is the player's economy as it stands, because colonizing adds nothing to it.
		double ec2 = GetEconomySize(myCountryCode);
		
		// The thresholds match merging, but the middle tiers cost more: −40, −12, −10, −5 and −1.
		if (ec2 > 2000000.0 * 10000000) { 
			for (int i = 0; i < lg2; i++) {
				arFriendship[myCountryCode, clg2[i]] = arFriendship[myCountryCode, clg2[i]] - 40;
				arFriendship[clg2[i], myCountryCode] = arFriendship[clg2[i], myCountryCode] - 40;
				// The same floor applies as in merging: a pair whose summed friendship falls below
				// −200 is set to −100 each way.
				if (arFriendship[myCountryCode, clg2[i]] + arFriendship[clg2[i], myCountryCode] < -200) {
					arFriendship[myCountryCode, clg2[i]] = -100;
					arFriendship[clg2[i], myCountryCode] = -100;
				}
			}
		} else if (ec2 > 500 * 1000000000.0) { 
			for (int i = 0; i < lg2; i++) {
				arFriendship[myCountryCode, clg2[i]] = arFriendship[myCountryCode, clg2[i]] - 12;
				arFriendship[clg2[i], myCountryCode] = arFriendship[clg2[i], myCountryCode] - 12;
				if (arFriendship[myCountryCode, clg2[i]] + arFriendship[clg2[i], myCountryCode] < -200) {
					arFriendship[myCountryCode, clg2[i]] = -100;
					arFriendship[clg2[i], myCountryCode] = -100;
				}
			}
		} else if (ec2 > 500 * 10000000.0) { 
			for (int i = 0; i < lg2; i++) {
				arFriendship[myCountryCode, clg2[i]] = arFriendship[myCountryCode, clg2[i]] - 10;
				arFriendship[clg2[i], myCountryCode] = arFriendship[clg2[i], myCountryCode] - 10;
				if (arFriendship[myCountryCode, clg2[i]] + arFriendship[clg2[i], myCountryCode] < -200) {
					arFriendship[myCountryCode, clg2[i]] = -100;
					arFriendship[clg2[i], myCountryCode] = -100;
				}
			}
		} else if (ec2 > 150 * 10000000.0) {
			for (int i = 0; i < lg2; i++) {
				arFriendship[myCountryCode, clg2[i]] = arFriendship[myCountryCode, clg2[i]] - 5;
				arFriendship[clg2[i], myCountryCode] = arFriendship[clg2[i], myCountryCode] - 5;
				if (arFriendship[myCountryCode, clg2[i]] + arFriendship[clg2[i], myCountryCode] < -200) {
					arFriendship[myCountryCode, clg2[i]] = -100;
					arFriendship[clg2[i], myCountryCode] = -100;
				}
			}
		} else { 
			for (int i = 0; i < lg2; i++) {
				arFriendship[myCountryCode, clg2[i]]--;
				arFriendship[clg2[i], myCountryCode]--;
				if (arFriendship[myCountryCode, clg2[i]] + arFriendship[clg2[i], myCountryCode] < -200) {
					arFriendship[myCountryCode, clg2[i]] = -100;
					arFriendship[clg2[i], myCountryCode] = -100;
				}
			}
			
		}


		//Decrease Friendship By Colonizing...
		DecreaseFriendshipByColonizing(myCountryCode, ec2); //ec2 = GDP of my country
		
		// The head is still at index 0 here, so the name and the panel both refer to the country
		// just colonized.
		MakeNews(myCountryCode, GetCountryName(listPerishedCountryCodeTemp[0]) + " has successfully colonized by " + GetCountryName(myCountryCode) + ".");

		OpenColonizationGetPanel(listPerishedCountryCodeTemp[0]);

		listPerishedCountryCodeTemp.RemoveAt(0);
		
		OBJmergeWindow.SetActive(false);
		OpenMergeWindow();
		
		AchievementNormalChecks();
	}
	
	
	/// <summary>
	/// Abandoning marks the head as status 3 without changing its group, so no list of the player's
	/// gains the country.
	/// </summary>
	public void AbandonButtonClicked() {
		abandonedTimes++;
		SetCountryStatus(listPerishedCountryCodeTemp[0], 3);
		ChangeCityBaseMaterial(listPerishedCountryCodeTemp[0], 3);
		
		//현재로써는 GDP, GDPPC, Population을 수정할 방법이 없다고 판단 됨으로 놔둠.
		SetCountryStability(listPerishedCountryCodeTemp[0], 0.9f);

		//Abandon시 우호도 하락 현상
		int lc = GetLocationCode(listPerishedCountryCodeTemp[0]);
		int lg = LocationGroupStruct[lc].listLocationGroup.Count;
		List<int> clg = LocationGroupStruct[lc].listLocationGroup;

		// Abandoning costs a flat 7 friendship each way with every location-group member, whatever
		// the player's economy.
		for (int i = 0; i < lg; i++) {
			arFriendship[myCountryCode, clg[i]] = arFriendship[myCountryCode, clg[i]] - 7;
			arFriendship[clg[i], myCountryCode] = arFriendship[clg[i], myCountryCode] - 7;
			if (arFriendship[myCountryCode, clg[i]] + arFriendship[clg[i], myCountryCode] < -200) {
				arFriendship[myCountryCode, clg[i]] = -100;
				arFriendship[clg[i], myCountryCode] = -100;
			}
		}

		//Decrease Friendship By Abandon...
		DecreaseFriendshipByAbandon();
		

		// The news item is attributed to the abandoned country, not to the player.
		MakeNews(listPerishedCountryCodeTemp[0], "Nobody could live in " + GetCountryName(listPerishedCountryCodeTemp[0]) + " anymore.");


		listPerishedCountryCodeTemp.RemoveAt(0);
		
		OBJmergeWindow.SetActive(false);
		OpenMergeWindow();
		

		AchievementNormalChecks();
	}
	
	
	/// <summary>
	/// The country's marker is child cCode of OBJcountry, and its first child carries both the
	/// animation and the renderer. The animation starts at once, and the material swap follows from
	/// the coroutine.
	/// </summary>
	public void ChangeCityBaseMaterial(int cCode, int toStatus) {
		OBJcountry.transform.GetChild(cCode).GetChild(0).animation.Play("ChangeStarBase");
		StartCoroutine(ChangeCityBaseMaterialCo(cCode, toStatus));
	}

	IEnumerator ChangeCityBaseMaterialCo(int cCode, int toStatus) {
		// The short wait lets the animation begin before the material is replaced.
		yield return new WaitForSeconds(0.05f);
	
		//0: N, 1: M, 2: C, 3: A, 4: F, 5: DM
		switch (toStatus) {
			case 0: OBJcountry.transform.GetChild(cCode).GetChild(0).renderer.sharedMaterial = Mat_StarBase[5]; break;
			case 1: OBJcountry.transform.GetChild(cCode).GetChild(0).renderer.sharedMaterial = Mat_StarBase[2]; break;
			case 2: OBJcountry.transform.GetChild(cCode).GetChild(0).renderer.sharedMaterial = Mat_StarBase[3]; break;
			case 3: OBJcountry.transform.GetChild(cCode).GetChild(0).renderer.sharedMaterial = Mat_StarBase[1]; break;
			case 4: OBJcountry.transform.GetChild(cCode).GetChild(0).renderer.sharedMaterial = Mat_StarBase[4]; break;
			case 5: OBJcountry.transform.GetChild(cCode).GetChild(0).renderer.sharedMaterial = Mat_StarBase[0]; break;
			default: break;
		}
	}
	
	
	/// <summary>
	/// The search keeps the last matching position, so a code listed twice loses its later copy. If
	/// no entry matches, orderTemp stays 0 and the first colony in the list is removed.
	/// </summary>
	public void ChangeColonyMaster(int formerMasterCode, int newMasterCode, int colonyCode) {
		//Remove it!
		int orderTemp = 0;
		for (int i = 0; i < listHaveCountry[formerMasterCode].listHaveColony.Count; i++) {
			if (listHaveCountry[formerMasterCode].listHaveColony[i] == colonyCode) {
				orderTemp = i;
			} 
		}
		
		listHaveCountry[formerMasterCode].listHaveColony.RemoveAt(orderTemp);
		
		
		//Add it to the New Master's list!
		SetGroupCode(colonyCode, newMasterCode);
		listHaveCountry[newMasterCode].listHaveColony.Add(colonyCode);
	}

	/// <summary>
	/// Mirrors ChangeColonyMaster for the mergence lists, with the same last-match rule and the
	/// same index-0 result when no entry matches.
	/// </summary>
	public void ChangeMergeMaster(int formerMasterCode, int newMasterCode, int mergeCode) {
		//Remove it!
		int orderTemp = 0;
		for (int i = 0; i < listHaveCountry[formerMasterCode].listHaveMergence.Count; i++) {
			if (listHaveCountry[formerMasterCode].listHaveMergence[i] == mergeCode) {
				orderTemp = i;
			}
		}
		
		listHaveCountry[formerMasterCode].listHaveMergence.RemoveAt(orderTemp);
		
		
		//Add it to the New Master's list!
		SetGroupCode(mergeCode, newMasterCode);
		listHaveCountry[newMasterCode].listHaveMergence.Add(mergeCode);
	}
	
	
	
	/// <summary>
	/// Creates one label per possible country ahead of time, so showing a city list only fills and
	/// activates existing objects.
	/// </summary>
	void InitShowCityWindow() {
		OBJshowCitySV = GameObject.Find("ShowCitySV");
		OBJshowCityOutliner = GameObject.Find("ShowCityOutliner");
	
		OBJshowCityOutliner.SetActive(false);
		L_ShowCityMessage = GameObject.Find("ShowCityMessage").GetComponent<UILabel>();
		
		for (int i = 0; i < 195; i++) {
			// Each clone is renamed right after creation, so the next
			// GameObject.Find("ShowC(Clone)") returns the newly spawned copy and not an earlier
			// one.
			Instantiate(PREFshowCity, new Vector3(20000, 0, 0), Quaternion.Euler(0, 0, 0));
			OBJshowCity[i] = GameObject.Find("ShowC(Clone)");
			OBJshowCity[i].name = "ShowC_" + i.ToString();
			OBJshowCity[i].transform.parent = OBJshowCitySV.transform;
			OBJshowCity[i].transform.localScale = Vector3.one;
			
			// Labels form a 3-column grid spaced 215 across and 90 down. For example, i = 4 lands
			// at column 1, row 1, giving x = 0 and y = 55.
			OBJshowCity[i].transform.localPosition = new Vector3(-215 + i % 3 * 215, 145  - 90 * (i / 3), 0);
			
			L_ShowCity[i] = OBJshowCity[i].GetComponent<UILabel>();
			ShowCityLabelScript[i] = OBJshowCity[i].GetComponent<ShowCityLabel>();
			OBJshowCity[i].SetActive(false);
		}
		
		OBJshowCityWindow.SetActive(false);
	}
	
	
	/// <summary>
	/// The beep plays at once, while the coroutine fills the list over several frames.
	/// </summary>
	public void ShowHaveCities(int cCode) {
		beepSound.Play();
		StartCoroutine(ShowHaveCitiesCo(cCode));
	}
	
	
	/// <summary>
	/// Labels are filled in order from slot 0, so slot i shows the i-th country found whose group
	/// code equals cCode, including cCode itself when its own group code matches.
	/// </summary>
	IEnumerator ShowHaveCitiesCo(int cCode) {
		List<int> listCities = new List<int>();
		
		//Init
		for (int i = 0; i < 195; i++) {
			// Every label is hidden first so entries from a previously shown country do not
			// remain.
			if (OBJshowCity[i].activeInHierarchy) {
				OBJshowCity[i].SetActive(false);
			}
		}
		
		//Count
		for (int i = 0; i < 195; i++) {
			if (GetGroupCode(i) == cCode) {
				listCities.Add(i);
			}
		}
		
		
		//Show
		if (listCities.Count > 50) {
			for (int i = 0; i < listCities.Count; i++) {
				yield return new WaitForSeconds(0.02f);
				// myCode tells the label which country it stands for, while the text shows that
				// country's capital name.
				ShowCityLabelScript[i].myCode = listCities[i];
				
				L_ShowCity[i].text = GetCapitalCityName(listCities[i]);

				OBJshowCity[i].SetActive(true);
			}
		} else {
			for (int i = 0; i < listCities.Count; i++) {
				yield return new WaitForSeconds(0.04f);
				ShowCityLabelScript[i].myCode = listCities[i];
				
				L_ShowCity[i].text = GetCapitalCityName(listCities[i]);

				OBJshowCity[i].SetActive(true);
			}
		}
		
		
		// Only the English text changes between "City" and "Cities"; the Korean sentence is the
		// same for any count.
		if (listCities.Count == 1) {
			if (Application.systemLanguage == SystemLanguage.Korean) {
				L_ShowCityMessage.text = "총 " + listCities.Count + "개의 도시를 가지고 있습니다.";
			} else {
				L_ShowCityMessage.text = GetCountryName(cCode) + " has totally " + listCities.Count + " City.";
			}
		} else if (Application.systemLanguage == SystemLanguage.Korean) {
			L_ShowCityMessage.text = "총 " + listCities.Count + "개의 도시를 가지고 있습니다.";
		} else {
			L_ShowCityMessage.text = GetCountryName(cCode) + " has totally " + listCities.Count + " Cities.";
		}

	}
	
	
	
	
	/// <summary>
	/// A new game appends a level of 10 for each entry of listCountryCode, so calling this twice
	/// would double the list. A loaded game takes the list from save slot 0.
	/// </summary>
	void InitScienceLevel() {
		if (!PlayerInformation.isLoadedGame) {
	  		for (int i = 0; i < listCountryCode.Count; i++) {
	  	    	listScienceLevel.Add(10);
	  		}
		} else {
	  		listScienceLevel = listCurrentSlot[0].listScienceLevel;
	  	}
	}
	
	public void InitScienceInvestmentRate() {
		if (!PlayerInformation.isLoadedGame) {
			for (int i = 0; i < 195; i++) {
				// Unity's integer Random.Range excludes its maximum, so each rate is between 8 and
				// 14.
				listScienceInvestmentRate.Add(UnityEngine.Random.Range(8, 15));
			}
		} else {
			listScienceInvestmentRate = listCurrentSlot[0].listScienceInvestmentRate;
		}
	}
	
	
	public int GetScienceLevel(int cCode) {
		return listScienceLevel[cCode];
	}
	
	/// <summary>
	/// Removing and reinserting at cCode replaces the value in place. For example, level 10 with
	/// amount −3 becomes 7.
	/// </summary>
	public void AddScienceLevel(int cCode, int amount) { //Amount에는 음수도 가능!
		int num = listScienceLevel[cCode];
		num += amount;
		listScienceLevel.RemoveAt(cCode);
		listScienceLevel.Insert(cCode, num);
	}
	
	public float GetScienceInvestmentRate(int cCode) {
		return listScienceInvestmentRate[cCode];
	}
	
	/// <summary>
	/// Every 0.1 s each queued item advances by 0.5 × 4 × (current_production_level + 1). For
	/// example, level 2 gives 6 per tick, or 60 per second.
	/// </summary>
	public IEnumerator AutoUpdateProduceProgress() {
		int scLev = 1;
		while (true) {
			yield return new WaitForSeconds(0.1f);

			scLev = current_production_level;
			scLev++;
			
			for (int i = 0; i < listProduceMissileName.Count; i++) {
				float f = listProduceMissileTimer[i];
				// The timer list is updated by removal and reinsertion so the new value stays at
				// the same index as the other parallel lists.
				f = f + (0.5f * scLev * 4);
				listProduceMissileTimer.RemoveAt(i);
				listProduceMissileTimer.Insert(i, f);
				
				// Progress is shown as a whole percentage of the timer's maximum. Completion
				// requires the timer to be strictly greater than the maximum.
				L_Progress[i].text = ( (listProduceMissileTimer[i] / listProduceMissileTimerMax[i]) * 100 ).ToString("N0") + "%";
				if (listProduceMissileTimer[i] > listProduceMissileTimerMax[i]) {
					// CompleteProduce removes index i from every list, so the item that shifts
					// into i is not advanced until the next tick.
					CompleteProduce(i);
				}
			}
		}
	}
	
	/// <summary>
	/// For a new game, every one of the 195 countries gets 30 empty missile slots, and the next ID
	/// counter starts at 0. For a loaded game, every array is taken from save slot 0.
	/// </summary>
	void InitArProductMissile() {
		if (!PlayerInformation.isLoadedGame) {
			for (int i = 0; i < 195; i++) {
		  		arMissileCurrentIndexToUse[i] = 0;
		  	}
		
		
			for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			// An index of −1 marks a free slot; AddProductMissile searches for it.
		  			arMissileIndex[i, j] = -1; //초기화.
		  		}
		  	}
		  	
		  	
			for (int i = 0; i < 195; i++) {
		  		arMissileCurrentIndexToAdd[i] = 0; //너무 길어지면 의미가 없음!!
		  	}
		  	
		  	
			for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissilePriority[i,j] = 100; //일단은 우선순위 100으로 초기화
		  		}
		  	}
		  	
		  	
		  	for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissileName[i,j] = string.Empty; //초기화
		  		}
		  	}
		  	
		  	
		  	for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissileSeries[i,j] = string.Empty; //초기화
		  		}
		  	}
		  	
		  	
		  	for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissileScLev[i,j] = 0; //초기화
		  		}
		  	}
		  	
		  	
		  	for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissileEDamage1[i,j] = 0; //초기화
		  		}
		  	}


		  	for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissileEDamageAll[i,j] = 0; //초기화
		  		}
		  	}
		  	
		  	
		  	for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissileKillingPower1[i,j] = 0; //초기화
		  		}
		  	}


		  	for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissileKillingPowerAll[i,j] = 0; //초기화
		  		}
		  	}
		  	
		  	
		  	for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissileCount[i,j] = 0; //초기화
		  		}
		  	}
		  	
		  	
		  	for (int i = 0; i < 195; i++) {
		  		arMissileLength[i] = 0; //초기화
		  	}
		  	

		  	for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissileMaint[i,j] = 0; //초기화
		  		}
		  	}

		  	for (int i = 0; i < 195; i++) {
		  		for (int j = 0; j < 30; j++) {
		  			arMissileMaintAll[i,j] = 0; //초기화
		  		}
		  	}
		} else {
			arMissileCurrentIndexToUse = listCurrentSlot[0].arMissileCurrentIndexToUse;
		  	arMissileIndex = listCurrentSlot[0].arMissileIndex;
		  	arMissileCurrentIndexToAdd = listCurrentSlot[0].arMissileCurrentIndexToAdd;
		  	arMissilePriority = listCurrentSlot[0].arMissilePriority;
		  	arMissileName = listCurrentSlot[0].arMissileName;
		  	arMissileSeries = listCurrentSlot[0].arMissileSeries;
		  	arMissileScLev = listCurrentSlot[0].arMissileScLev;
		  	
		  	arMissileEDamage1 = listCurrentSlot[0].arMissileEDamage1;
		  	arMissileEDamageAll = listCurrentSlot[0].arMissileEDamageAll;
		  	
		  	arMissileKillingPower1 = listCurrentSlot[0].arMissileKillingPower1;
		  	arMissileKillingPowerAll = listCurrentSlot[0].arMissileKillingPowerAll;
		  	
		  	arMissileCount = listCurrentSlot[0].arMissileCount;
		  	
		  	arMissileLength = listCurrentSlot[0].arMissileLength;
		  	
		  	arMissileMaint = listCurrentSlot[0].arMissileMaint;
		  	arMissileMaintAll = listCurrentSlot[0].arMissileMaintAll;
		}
	}


	/// <summary>
	/// The finished item is always credited to the player's country. Its entry is then removed at
	/// the same index from every parallel list, including ones not passed on, so all lists keep
	/// equal length and aligned indices.
	/// </summary>
	public void CompleteProduce(int order) {
		
		AddProductMissile(
			myCountryCode, 
			listProduceMissileName[order], 
			listProduceMissileSeries[order],
			listProduceMissileEDamage1[order],
			listProduceMissileEDamageAll[order],
			listProduceMissileKillingPower1[order],
			listProduceMissileKillingPowerAll[order],
			listProduceMissileCount[order],
			listProduceMissileMaintenanceExpenses[order],
			listProduceMissileMaintenanceExpensesAll[order]
		);
		
		
		

		listProduceMissileName.RemoveAt(order);
		listProduceMissileSeries.RemoveAt(order);
		listProduceMissileScienceLevel.RemoveAt(order);
		listProduceMissileEDamage1.RemoveAt(order);
		listProduceMissileEDamageAll.RemoveAt(order);
		listProduceMissileKillingPower1.RemoveAt(order);
		listProduceMissileKillingPowerAll.RemoveAt(order);
		listProduceMissileCount.RemoveAt(order);
		listProduceMissileProgress.RemoveAt(order);
		listProduceMissileTimer.RemoveAt(order);
		listProduceMissileTimerMax.RemoveAt(order);

		
		listProduceMissileMaintenanceExpenses.RemoveAt(order);
		listProduceMissileMaintenanceExpensesAll.RemoveAt(order);
		
		
		// The production list UI is rebuilt after the removal so remaining rows match the
		// shortened lists.
		LoadListOfProduce();
	}
	
	
	/// <summary>
	/// Fills the first free slot (index −1) of the country's 30 and gives it the next running ID
	/// from arMissileCurrentIndexToAdd. It then shows the new missile in the first unused label
	/// row. When all 30 slots are in use it returns without storing anything or touching the UI.
	/// </summary>
	public void AddProductMissile(int cCode, string mName, string mSeries, int eDam1, double eDamAll, int kp1, double kpa, int prodCount, double maintExpense, double maintExpenseAll) {
		
		int i = 0;
		while (arMissileIndex[cCode, i] != -1) { //-1이 아닌 자리를 찾을 때까지 검색.
			i++;
			if (i > 29) {
				return;
			}
		}
		
		arMissileLength[cCode]++;
		arMissileName[cCode, i] = mName;
		arMissileSeries[cCode, i] = mSeries;
		arMissileEDamage1[cCode, i] = eDam1;
		
		arMissileEDamageAll[cCode, i] = eDamAll;
		arMissileKillingPower1[cCode, i] = kp1;
		arMissileKillingPowerAll[cCode, i] = kpa;
		arMissileCount[cCode, i] = prodCount;
		
		arMissileMaint[cCode, i] = maintExpense;
		arMissileMaintAll[cCode, i] = maintExpenseAll;
		
		// IDs increase and are not reused. ProductMissile scripts get this ID rather than the slot
		// number.
		arMissileIndex[cCode, i] = arMissileCurrentIndexToAdd[cCode];
		arMissileCurrentIndexToAdd[cCode]++;


		// The row is placed by the player's missile count, 50 units per row from y = 200. For
		// example, a third missile sits at y = 100.
		OBJmissileLabelGroup[listMissileLabelFalse[0]].transform.localPosition = new Vector3(0, 200 - ((arMissileLength[myCountryCode] - 1) * 50), 0);
		OBJmissileLabelGroup[listMissileLabelFalse[0]].SetActive(true);
		
		
		L_prodPriority[listMissileLabelFalse[0]].text = (listMissileLabelOrder.Count + 1).ToString();
		L_prodName[listMissileLabelFalse[0]].text = mName;
		L_prodSeries[listMissileLabelFalse[0]].text = mSeries;
		// The "##,#" format writes nothing for zero, so a zero value leaves an empty label.
		// EDamageAll is shown in thousands, e.g. 12400 as "12K".
		L_prodEDamage1[listMissileLabelFalse[0]].text = eDam1.ToString("##,#");
		L_prodEDamageAll[listMissileLabelFalse[0]].text = (eDamAll * 0.001f).ToString("##,#") + "K";
		L_prodKillingPower1[listMissileLabelFalse[0]].text = kp1.ToString("##,#");
		L_prodKillingPowerAll[listMissileLabelFalse[0]].text = kpa.ToString("##,#");
		L_prodCount[listMissileLabelFalse[0]].text = prodCount.ToString("##,#");
		
		listMissileLabelOrder.Add(OBJmissileLabelGroup[listMissileLabelFalse[0]]);
		productMissileScript[listMissileLabelFalse[0]].SetIndex(arMissileIndex[cCode, i]);
		productMissileScript[listMissileLabelFalse[0]].SetOrder(listMissileLabelOrder.Count);
		productMissileScript[listMissileLabelFalse[0]].imOn = true;
		
		
		// The row is taken out of the free list here, so the next call uses a different label
		// group.
		listMissileLabelFalse.RemoveAt(0); //이미 사용 중이므로 관리리스트에서 삭제한다.
		
		
		UpdateProductBottomCounter();


		UpdateMaintenanceExpenseLabel();
	}
	
	
	/// <summary>
	/// Moves the selected row up by one place; orders are 1-based, so order 1 cannot move. The
	/// highlight must be visible.
	/// </summary>
	public void ProductUpButtonClicked() {
		if (selectedOrder > 1 && OBJproductMissileEmphasizer.activeInHierarchy) {
			
			int i = 0;		
			while (arMissileIndex[myCountryCode, i] == selectedIndex) {
				i++;
				if (i > 29) {
					return;
				}
			}
			
			listMissileLabelOrder[selectedOrder - 1].SendMessage("SendInfoToAdmin"); //Do it ! : indexTempForSwap
			
			int j = 0; //위의 indexTempForSwap에 담은 order를 갖고 있는 놈을 찾아서 저장해놓는다.
			while (arMissileIndex[myCountryCode, j] == indexTempForSwap) {
				j++;
				if (j > 29) {
					return;
				}
			}
			
			
			ProductMissile PMSelectedOrder = listMissileLabelOrder[selectedOrder - 1].GetComponent<ProductMissile>();
			ProductMissile PMSelectedOrderMinus1 = listMissileLabelOrder[selectedOrder - 2].GetComponent<ProductMissile>();
			
			// The selected row and the row above swap their order values before the list itself is
			// rearranged.
			PMSelectedOrder.SetOrder(selectedOrder - 1);
			PMSelectedOrderMinus1.SetOrder(selectedOrder);

			
			GameObject swapTempOBJ = listMissileLabelOrder[selectedOrder - 2];
			
			// For example, with selectedOrder 3 and rows [A, B, C], removing index 1 gives [A, C]
			// and inserting B at index 2 gives [A, C, B], so C moves up to second place.
			listMissileLabelOrder.RemoveAt(selectedOrder - 2);
			listMissileLabelOrder.Insert(selectedOrder - 1, swapTempOBJ);



			
			// Every row is repositioned at 50-unit steps from y = 200 and renumbered from 1, so
			// labels follow the new list order.
			for (int i2 = 0; i2 < listMissileLabelOrder.Count; i2++) {
				listMissileLabelOrder[i2].transform.localPosition = new Vector3(0, 200 - i2 * 50, 0);
				listMissileLabelOrder[i2].SendMessage("UpdatePriorityLabel", i2 + 1);
			}
			
			
			// Index selectedOrder − 2 now holds the moved row, so the highlight follows it before
			// selectedOrder is decreased to match.
			OBJproductMissileEmphasizer.transform.localPosition = listMissileLabelOrder[selectedOrder - 2].transform.localPosition;
			
			selectedOrder--;
		}
	}
}
