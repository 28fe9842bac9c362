/*
 * Drives the diplomacy window's friendship list, aid window, spy list, intelligence report and two
 * help panels, as parts of the Administrator class that share its country arrays. Friendship
 * between two countries is always read as the sum of both directions of arFriendship, and aid
 * raises both directions while moving military budget from the player to the target. A spy run
 * marks a country busy, waits a few seconds, then copies that country's missile slots, report date
 * and stability into listIntelligence, which the intelligence window reads. List views fill pooled
 * label groups one row at a time in coroutines, and a click counter lets a newer search stop an
 * older one. The Init methods look up scene objects with GameObject.Find before hiding them, since
 * Find only returns active objects.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
public partial class Administrator : CustomStructure {
	/*
	 * 외교창 패널
	 */
	// 검색창으로 찾게된 국가 목록
	private List<int> SearchCountryFriendship(string cont){
		// Returns codes, in ascending order, of countries whose name in the current language
		// contains cont; the match is case-sensitive and an empty cont matches every country.
		List<int> lst = new List<int>();
		for(int i=0; i<195; i++){
			if(dicCountryName[i.ToString() + "_" + language].Contains(cont)){
				lst.Add(i);
			}
		}
		
		return lst;
	}
	// 모든 라벨을 우호도 라벨로 바꾼다.
	public void DiplomacyFindFriendshipAll(){
		// Runs as a coroutine so rows fill in across frames; each run compares against the click
		// count it captured at its start.
		StartCoroutine(DiplomacyFindFriendshipAllCo());
	}
	IEnumerator DiplomacyFindFriendshipAllCo(){
		int clickedCounter = diplomacyFindClickCount;
		DFShipScrollView.ResetPosition();
		// Every row is hidden first so rows from an earlier run don't linger while the new list
		// fills in.
		for(int i=0; i<195; i++){
			if(OBJFriendshipGroup[i].activeInHierarchy){
				OBJFriendshipGroup[i].SetActive(false);
			}
		}
		int sum = 0;
		for(int i=0; i<195; i++){
			// A newer find click changes the click count, so this older coroutine stops
			// instead of writing over the list the newer run is filling.
			if(clickedCounter != diplomacyFindClickCount){
				break;
			}
			sum = 0;
			// The sum of both directions is shown, e.g. 30 from the criterion toward i plus -50
			// back gives -20 with the negative color tag; a sum of 0 counts as non-negative and
			// gets a plus sign.
			sum = arFriendship[friendshipCriteriaCode, i] + arFriendship[i, friendshipCriteriaCode];
			if(sum >= 0){
				L_FriendshipNum[i].text = "[47c83e]+" + sum + "[-]";
			}else{
				L_FriendshipNum[i].text = "[ff0000]" + sum + "[-]";
			}
			L_FriendshipName[i].text = GetCountryName(i);
			DFShipFlagSprite[i].spriteName = i.ToString();
			OBJFriendshipGroup[i].SetActive(true);
			// Each row appears after a short wait, so the full list of 195 takes at least about
			// two seconds to fill.
			yield return new WaitForSeconds(0.01f);
			// The criterion country's own row is set to a dash only after the wait, replacing the
			// number written above.
			if(i == friendshipCriteriaCode){
				L_FriendshipNum[i].text = "-";
			}
		}
	}
	// 현재 창에 뜬 국가를 기준국가로 설정
	public void SetFriendshipCriterion(){
		// Only acts while OBJDFShipOuliner is active, i.e. while a clicked country's details are
		// open.
		if(OBJDFShipOuliner.activeInHierarchy){
			friendshipCriteriaCode = diplomacyFriendshipClickedCountryCode;
			UpdateFriendshipCriterionCountryName();
			// Refilling the list right away makes every row show friendship with the new
			// criterion.
			DiplomacyFindFriendshipAll();
		}
	}
	// 기준 국가의 이름을 업데이트
	public void UpdateFriendshipCriterionCountryName(){
		L_CriterionCountryName.text = GetCountryName(friendshipCriteriaCode);
	}
	// 기준 국가를 초기화
	public void InitFriendshipCriteria(){
		// A new game starts with the player's country as criterion; a loaded game restores the one
		// saved in the first slot.
		if(!PlayerInformation.isLoadedGame){
			friendshipCriteriaCode = myCountryCode;
		}else{
			friendshipCriteriaCode = listCurrentSlot[0].friendshipCriteriaCode;
		}
	}
	/*
	 * 
	 * 원조 관련
	 */
	// 원조창 초기화
	private void InitAssistance(){
		// These lookups must run before the window is hidden at the end, because GameObject.Find
		// skips inactive objects.
		L_ASSWCountryName				= GameObject.Find ("ASSWCountryName").GetComponent<UILabel>();
		L_ASSWGDPL						= GameObject.Find ("ASSWGDPL").GetComponent<UILabel>();
		L_ASSWAmountofAssistanceL		= GameObject.Find ("ASSWAAL").GetComponent<UILabel>();
		L_ASSInput						= GameObject.Find ("ASSWAABox").GetComponent<UIInput>();
		L_ASSPreviousFriendship			= GameObject.Find ("ASSFPreviousNum").GetComponent<UILabel>();
		L_ASSAppliedFriendship			= GameObject.Find ("ASSFAfterNum").GetComponent<UILabel>();
		InitAssHelpPanel();
		OBJassistanceWindow.SetActive(false);
	}
	// 원조창 국가명
	public void AssistanceWindowCountryName(){
		L_ASSWCountryName.text = GetCountryName(diplomacyClickedPresentButtonCode);
	}
	// 원조 창 GDP
	public void AssistanceWindowGDP(){
		// Economy size is scaled by 1e-6 and grouped, e.g. 2.5e12 shows as 2,500,000 M$; the
		// "##,#" format prints nothing at all for 0.
		L_ASSWGDPL.text = (GetEconomySize(diplomacyClickedPresentButtonCode) * 1e-6).ToString("##,#") + " M$";
	}
	// 원조 창 이전 우호도
	public void UpdateAssistanceWindowPreviousFriendship(){
		// Same two-way sum as the friendship list, between the selected country and the player;
		// here 0 gets the negative tag with no plus sign.
		int prev = arFriendship[diplomacyClickedPresentButtonCode, myCountryCode] + arFriendship[myCountryCode, diplomacyClickedPresentButtonCode];
		if(prev > 0){
			L_ASSPreviousFriendship.text = "[00ff00]+" + prev + "[-]";
		}else{
			L_ASSPreviousFriendship.text = "[ff0000]" + prev + "[-]";
		}
	}
	// 원조 창 적용될 우호도
	public void UpdateAppliedFriendship(){
		// An empty box leaves the preview as it was; text that is not a whole number makes
		// int.Parse throw.
		if(L_ASSInput.value == null || L_ASSInput.value == string.Empty){
			return;
		}
		int money = int.Parse(L_ASSInput.value);
		int prev = arFriendship[diplomacyClickedPresentButtonCode, myCountryCode] + arFriendship[myCountryCode, diplomacyClickedPresentButtonCode];
		// The divisor is economy size times 1e-9: with an economy of 2e12 it is 2000, so 5000
		// entered gives an increase of 2, and 7000 gives 3, which the odd check below turns into
		// 2.
		double gdp = GetEconomySize(diplomacyClickedPresentButtonCode) * 0.01 * 1e-7;
		int increase = (int)(money / gdp);
		// Rounding an odd increase down keeps it even so it splits into two equal halves when
		// confirmed.
		if(increase % 2 == 1){
			increase--;
		}
		// Preview only; arFriendship is not changed here.
		int after = prev + increase;
		if(after > 0){
			L_ASSAppliedFriendship.text = "[00ff00]+" + after + " (+" + increase + ")[-]";
		}else{
			L_ASSAppliedFriendship.text = "[ff0000]" + after + "[-] [00ff00](+" + increase + ")[-]";
		}
	}
	public void AutoUpdatePrevAndAppliedFriendship(){
		StartCoroutine(AutoUpdatePrevAndAppliedFriendshipCo());
	}
	IEnumerator AutoUpdatePrevAndAppliedFriendshipCo(){
		while(true){
			// Refreshes both labels every three seconds with no exit, so the figures follow
			// friendship changes made elsewhere while the window is open.
			yield return new WaitForSeconds(3);
			UpdateAssistanceWindowPreviousFriendship();
			UpdateAppliedFriendship();
		}
	}
	// 원조창 원조확정 버튼 클릭 시
	public void AssistanceConfirmButtonClicked(){
		if(L_ASSInput.value == null || L_ASSInput.value == string.Empty){
			return;
		}
		// Repeats the preview's calculation so the applied amount matches what the window showed.
		int money = int.Parse(L_ASSInput.value);
		int prev = arFriendship[diplomacyClickedPresentButtonCode, myCountryCode] + arFriendship[myCountryCode, diplomacyClickedPresentButtonCode];
		double gdp = GetEconomySize(diplomacyClickedPresentButtonCode) * 0.01 * 1e-7;
		int increase = (int)(money / gdp);
		if(increase % 2 == 1){
			increase--;
		}
		// Half the increase goes to each direction, so the two-way sum rises by the full increase;
		// an increase of 2 adds 1 to each.
		arFriendship[diplomacyClickedPresentButtonCode, myCountryCode] += increase / 2;
		arFriendship[myCountryCode, diplomacyClickedPresentButtonCode] += increase / 2;
		// The entry is in millions, so 5000 moves 5e9 from the player's military budget to the
		// target's.
		SubMilitaryBudget(myCountryCode, money * 1e6);
		AddMilitaryBudget(diplomacyClickedPresentButtonCode, money * 1e6);
		MakeNews(myCountryCode, "provided " + money + " M$ to " + GetCountryName(diplomacyClickedPresentButtonCode) + ".");
	}
	
	/*
	 * 스파이 관련
	 */
	// 스파이창 초기화
	private void InitSpy(){
		OBJspyScrollView				= GameObject.Find("DSpyScrollView");
		spyScrollView					= OBJspyScrollView.GetComponent<UIScrollView>();
		friendshipTabSprite				= GameObject.Find("DFShipTabButton").GetComponent<UISprite>();
		spyTabSprite					= GameObject.Find("DSpyTabButton").GetComponent<UISprite>();
		L_DSpyFinder					= GameObject.Find("DSpyFinder").GetComponent<UIInput>();
		// Builds one pooled row per country code; each clone is found by its default "(Clone)"
		// name and renamed at once, so the next Find matches only the newest clone.
		for(int i=0; i<195; i++){
			Instantiate(PREFDSpyLabelGroup, new Vector3(20000, 0, 0), Quaternion.Euler(0,0,0));
			OBJspyLabelGroup[i] 		= GameObject.Find("DSpyLabelGroup(Clone)");
			OBJspyLabelGroup[i].name	= "DSpyLabelGroup_" + i.ToString();
			// Setting the parent keeps the world transform, so the local scale is reset to one
			// afterwards.
			OBJspyLabelGroup[i].transform.parent = OBJspyScrollView.transform;
			OBJspyLabelGroup[i].transform.localScale = Vector3.one;
			// The button script on the fourth child starts bound to country i; the find coroutines
			// rebind it whenever a slot shows another country.
			diplomacySpyLabelGroupButtonScript[i] = OBJspyLabelGroup[i].transform.GetChild(3).GetComponent<DiplomacySpyLabelGroupButton>();
			diplomacySpyLabelGroupButtonScript[i].myCountryCode = i;
			// Child labels are found by their prefab names and renamed with the index, so later
			// Finds reach the next row's labels.
			L_SpyCountryName[i]			= GameObject.Find("DSpyCountryName").GetComponent<UILabel>();
				L_SpyCountryName[i].gameObject.name			= "DSpyCountryName_" + i.ToString();
			L_SpyStatus[i]				= GameObject.Find("DSpyStatus").GetComponent<UILabel>();
				L_SpyStatus[i].gameObject.name				= "DSpyStatus_" + i.ToString();
			L_SpyDate[i]				= GameObject.Find("DSpyDate").GetComponent<UILabel>();
				L_SpyDate[i].gameObject.name				= "DSpyDate_" + i.ToString();
			S_DSpyFlag[i]				= GameObject.Find("DSpyFlag").GetComponent<UISprite>();	
				S_DSpyFlag[i].gameObject.name				= "DSpyFlag_" + i.ToString();
			
			// Rows are hidden only after all their lookups, since Find skips inactive objects.
			OBJspyLabelGroup[i].SetActive(false);
			
			// Intelligence starts at the game start date with empty missile lists and the current
			// stability; a spy run later replaces these.
			listIntelligence[i].dt = GameStartDate;
			listIntelligence[i].listMissileName = new List<string>();
			listIntelligence[i].listMissileEDamage = new List<double>();
			listIntelligence[i].listMissileKPA = new List<double>();
			listIntelligence[i].listMissileCount = new List<int>();
			listIntelligence[i].countryStability = GetCountryStability(i);
		}
		for(int i=0; i<195; i++){
			spyStatus[i] = 0;	// 초기값은 모두 대기중 상태.
		}
			
		
		// Both windows are hidden last, once every object inside them has been found.
		OBJDSpyTab.SetActive(false);
		OBJdiplomacyWindow.SetActive(false);
		
	}
	// 스파이창 국가이름 입력 버튼 클릭 시
	public void DiplomacySpyFindButton(){		//외교창에서 찾기 버튼 누르면 이 함수 실행
		StartCoroutine(DiplomacySpyFindButtonCo());
	}
	IEnumerator DiplomacySpyFindButtonCo(){
		spyScrollView.ResetPosition();
		// An empty keyword matches every country.
		string keyward = L_DSpyFinder.text;
		List<int> listFindCountryByKeyward = new List<int>();
		int standard = diplomacySpyFindButtonClickedCount;
		for(int i=0; i<195; i++){
			OBJspyLabelGroup[i].SetActive(false);
		}
		for(int i=0; i<195; i++){
			if(GetCountryName(i).Contains(keyward)){
				listFindCountryByKeyward.Add(i);
			}
		}
		// Matches are packed into the first slots: slot i shows the i-th match, not country i,
		// which is why the button script is rebound to the real code below.
		for(int i=0; i<listFindCountryByKeyward.Count; i++){
			// Shares its counter with DiplomacySpyFindAllCo, so any change to it stops this run.
			if(standard != diplomacySpyFindButtonClickedCount){
				yield break;
			}
			L_SpyCountryName[i].text	= GetCountryName(listFindCountryByKeyward[i]);
			// Status 0 is standby; any other value is shown as infiltrating.
			if(spyStatus[listFindCountryByKeyward[i]] == 0){
				if(Application.systemLanguage == SystemLanguage.Korean){
					L_SpyStatus[i].text		= "대기중";
				}else{
					L_SpyStatus[i].text		= "Standby";
				}
			}else{
				if(Application.systemLanguage == SystemLanguage.Korean){
					L_SpyStatus[i].text		= "침투중";
				}else{
					L_SpyStatus[i].text		= "Infiltrating";
				}
			}
			if(Application.systemLanguage == SystemLanguage.Korean){
				// This list shows the stored report date alone, year first in Korean and day first
				// otherwise.
				L_SpyDate[i].text		= listIntelligence[listFindCountryByKeyward[i]].dt.Year + "/" + listIntelligence[listFindCountryByKeyward[i]].dt.Month + "/" + listIntelligence[listFindCountryByKeyward[i]].dt.Day;
			}else{
				L_SpyDate[i].text		= listIntelligence[listFindCountryByKeyward[i]].dt.Day + "/" + listIntelligence[listFindCountryByKeyward[i]].dt.Month + "/" + listIntelligence[listFindCountryByKeyward[i]].dt.Year;
			}
			// Two columns, two slots per 60 units down: slot 3 goes to x 340, y 200 - 1*60 = 140;
			// slot 4 to x -270, y 80.
			OBJspyLabelGroup[i].transform.localPosition = new Vector3(i % 2 == 0 ? -270 : 340, 200 - i/2 * 60, 0);
			S_DSpyFlag[i].spriteName		= listFindCountryByKeyward[i].ToString();
			diplomacySpyLabelGroupButtonScript[i].myCountryCode = listFindCountryByKeyward[i];
			OBJspyLabelGroup[i].SetActive(true);
			yield return new WaitForSeconds(0.01f);
		}
	}
	// 전체 국가 보기 버튼
	public void DiplomacySpyFindAll(){
		StartCoroutine(DiplomacySpyFindAllCo());
	}
	IEnumerator DiplomacySpyFindAllCo(){
		spyScrollView.ResetPosition();
		int standard = diplomacySpyFindButtonClickedCount;
		for(int i=0; i<195; i++){
			OBJspyLabelGroup[i].SetActive(false);
		}
		// Here slot i always shows country i, so all 195 slots are used.
		for(int i=0; i<195; i++){
			if(standard != diplomacySpyFindButtonClickedCount){
				yield break;
			}
			L_SpyCountryName[i].text	= GetCountryName(i);
				if(spyStatus[i] == 0){
					if(Application.systemLanguage == SystemLanguage.Korean){
						L_SpyStatus[i].text		= "대기중";
					}else{
						L_SpyStatus[i].text		= "Standby";
					}
				}else{
					if(Application.systemLanguage == SystemLanguage.Korean){
						L_SpyStatus[i].text		= "침투중";
					}else{
						L_SpyStatus[i].text		= "Infiltrating";
					}
				}
				if(Application.systemLanguage == SystemLanguage.Korean){
					// Unlike the keyword search, this date adds dt_Count days to the stored report
					// date.
					L_SpyDate[i].text		= listIntelligence[i].dt.AddDays(listIntelligence[i].dt_Count).Year + "/" + listIntelligence[i].dt.AddDays(listIntelligence[i].dt_Count).Month + "/" + listIntelligence[i].dt.AddDays(listIntelligence[i].dt_Count).Day;
				}else{
					L_SpyDate[i].text		= listIntelligence[i].dt.AddDays(listIntelligence[i].dt_Count).Day + "/" + listIntelligence[i].dt.AddDays(listIntelligence[i].dt_Count).Month + "/" + listIntelligence[i].dt.AddDays(listIntelligence[i].dt_Count).Year;
				}
			OBJspyLabelGroup[i].transform.localPosition = new Vector3(i % 2 == 0 ? -270 : 340, 200 - i/2 * 60, 0);
			S_DSpyFlag[i].spriteName		= i.ToString();
			diplomacySpyLabelGroupButtonScript[i].myCountryCode = i;
			OBJspyLabelGroup[i].SetActive(true);
			yield return new WaitForSeconds(0.01f);
		}
	}
	// 스파이창 우호도창 tab 버튼
	public void DiplomacyFriendshipTabClicked(){
		// The two tints are swapped between the tabs, the one with higher RGB values marking the
		// selected tab, and only that tab's panel stays active.
		friendshipTabSprite.color	= new Color32(96, 168, 251, 255);
		spyTabSprite.color			= new Color32(80, 150, 240, 255);
		OBJDFriendshipTab.SetActive(true);
		OBJDSpyTab.SetActive(false);
	}
	// 스파이창 스파이창 tab 버튼
	public void DiplomacySpyTabClicked(){
		friendshipTabSprite.color	= new Color32(80, 150, 240, 255);
		spyTabSprite.color			= new Color32(96, 168, 251, 255);
		OBJDFriendshipTab.SetActive(false);
		OBJDSpyTab.SetActive(true);
	}
	/*
	 * 스파이 결과창 관련
	 */
	// 스파이 결과창 초기화
	private void InitIntelligence(){
		OBJintelScrollView		= GameObject.Find("IntelListScrollView");
		intelScrollView			= OBJintelScrollView.GetComponent<UIScrollView>();
		intelFlagSprite			= GameObject.Find("IntelFlag").GetComponent<UISprite>();
		L_IntelCountryName		= GameObject.Find("IntelCountryName").GetComponent<UILabel>();
		L_IntelTotalCount		= GameObject.Find("IntelTotalCountL").GetComponent<UILabel>();
		L_IntelReportDate		= GameObject.Find("IntelReportDateL").GetComponent<UILabel>();
		L_IntelStability		= GameObject.Find("IntelStabilityL").GetComponent<UILabel>();
		OBJintelProgress		= GameObject.Find("IntelProgressGroup");
		OBJintelProgressArrow	= OBJintelProgress.transform.GetChild(0).gameObject;
		OBJintelSendSpyButton	= GameObject.Find("IntelSendSpyButton");
		
		// Thirty pooled missile rows stacked 40 units apart, row 0 at y 130 and row 2 at 50; a spy
		// run reads 30 missile slots, so the lists never need more rows.
		for(int i=0; i<30; i++){
			Instantiate(PREFintelMissileGroup, new Vector3(20000, 0, 0), Quaternion.Euler(0,0,0));
			OBJintelMissileGroup[i]						= GameObject.Find("IntelMissileG(Clone)");
				OBJintelMissileGroup[i].name			= "IntelMissileG_" + i.ToString();
				OBJintelMissileGroup[i].transform.parent	= OBJintelScrollView.transform;
				OBJintelMissileGroup[i].transform.localScale  = Vector3.one;
				OBJintelMissileGroup[i].transform.localPosition = new Vector3(0, 130 - 40 * i, 0);
			L_IntelMName[i]								= GameObject.Find("IntelMName").GetComponent<UILabel>();
				L_IntelMName[i].gameObject.name			= "IntelMName_" + i.ToString();
			L_IntelMEDamage[i]							= GameObject.Find("IntelMEDamageA").GetComponent<UILabel>();
				L_IntelMEDamage[i].gameObject.name		= "IntelEDamageA_" + i.ToString();
			L_IntelMKPA[i]								= GameObject.Find("IntelMKPA").GetComponent<UILabel>();
				L_IntelMKPA[i].gameObject.name			= "IntelMKPA_" + i.ToString();
			L_IntelMCount[i]							= GameObject.Find("IntelMCount").GetComponent<UILabel>();
				L_IntelMCount[i].gameObject.name		= "IntelMCount_" + i.ToString();
				
			OBJintelMissileGroup[i].SetActive(false);
		}
		// For a loaded game the saved intelligence list replaces the current one, so entries set
		// up before this call are no longer used.
		if(PlayerInformation.isLoadedGame){
			listIntelligence 	= listCurrentSlot[0].listIntelligence;
		}
		OBJintelligenceWindow.SetActive(false);
	}
	// 스파이 결과창 국가 선택 (전체보기)
	public void SpyButtonClicked(int cCode){
		// Unlike QuickSpyButtonClicked, this leaves lastClickedSpyCode as it was.
		targetTerrorCountryCode = cCode;
		OBJdiplomacyWindow.SetActive(false);
		OBJintelligenceWindow.SetActive(true);
		intelScrollView.ResetPosition();
		intelFlagSprite.spriteName = cCode.ToString();
		L_IntelCountryName.text = GetCountryName(cCode);
		
			// Date is the stored date plus dt_Count days, always day first.
			L_IntelReportDate.text = listIntelligence[cCode].dt.AddDays(listIntelligence[cCode].dt_Count).Day + "/" + listIntelligence[cCode].dt.AddDays(listIntelligence[cCode].dt_Count).Month + "/" + listIntelligence[cCode].dt.AddDays(listIntelligence[cCode].dt_Count).Year;
			
		// Stability maps 0.75 to 0% and 1.0 to 100%: 0.9 gives 0.15*400 = 60.0%; values under 0.75
		// come out negative here.
		L_IntelStability.text = ((listIntelligence[cCode].countryStability - 0.75f) * 400).ToString("N1") + "%";
		// Standby shows the send button; a running spy shows the spinning progress arrow instead.
		if(spyStatus[cCode] == 0){
			OBJintelSendSpyButton.SetActive(true);
			OBJintelProgress.SetActive(false);
		}else{
			OBJintelProgress.SetActive(true);
			OBJintelProgressArrow.animation.Play("IntelProgressArrowSpin");
			OBJintelSendSpyButton.SetActive(false);
		}
		// Any country status other than 0 hides the send button whatever the spy state.
		if(GetCountryStatus(cCode) != 0){
			OBJintelSendSpyButton.SetActive(false);
		}
		UpdateIntelligenceMissile(cCode);
	}
	// 스파이 결과창 국가 선택 (빠른보기)
	public void QuickSpyButtonClicked(int cCode){
		beepSound.Play();
		targetTerrorCountryCode = cCode;
		// The send button targets this code, so it sets which country a spy goes to.
		lastClickedSpyCode = cCode;
		OBJdiplomacyWindow.SetActive(false);
		OBJintelligenceWindow.SetActive(true);
		intelScrollView.ResetPosition();
		intelFlagSprite.spriteName = cCode.ToString();
		L_IntelCountryName.text = GetCountryName(cCode);
		
		if(Application.systemLanguage == SystemLanguage.Korean){
			// This view shows the stored date without dt_Count, ordered by system language.
			L_IntelReportDate.text = listIntelligence[cCode].dt.Year + "/" + listIntelligence[cCode].dt.Month + "/" + listIntelligence[cCode].dt.Day;
		}else{
			L_IntelReportDate.text = listIntelligence[cCode].dt.Day + "/" + listIntelligence[cCode].dt.Month + "/" + listIntelligence[cCode].dt.Year;
		}	
		L_IntelStability.text = ((listIntelligence[cCode].countryStability - 0.75f) * 400).ToString("N1") + "%";
		if(spyStatus[cCode] == 0){
			OBJintelSendSpyButton.SetActive(true);
			OBJintelProgress.SetActive(false);
		}else{
			OBJintelProgress.SetActive(true);
			OBJintelProgressArrow.animation.Play("IntelProgressArrowSpin");
			OBJintelSendSpyButton.SetActive(false);
		}
		if(GetCountryStatus(cCode) != 0){
			OBJintelSendSpyButton.SetActive(false);
		}
		UpdateIntelligenceMissile(cCode);
	}
	// 스파이 결과창 스파이 보내기 버튼 눌렀을 시
	public void SendSpyButtonClicked(){
		// Marks the target busy at once so the windows show infiltrating before the coroutine
		// first runs.
		spyStatus[lastClickedSpyCode] = 1;
		OBJintelSendSpyButton.SetActive(false);
		OBJintelProgress.SetActive(true);
		OBJintelProgressArrow.animation.Play("IntelProgressArrowSpin");
		StartCoroutine(WorkingSpy(lastClickedSpyCode));
	}
	IEnumerator WorkingSpy(int cCode){
		// The spy takes a random 5 to 6 seconds; spyStatus stays 1 until then.
		float t = UnityEngine.Random.Range(5f,6f);
		spyStatus[cCode] = 1;
		yield return new WaitForSeconds(t);
		spyStatus[cCode] = 0;
		// The report date is the calendar date advanced by CalenderCount days at the moment the
		// spy returns.
		listIntelligence[cCode].dt = CalenderDate.AddDays(CalenderCount);
		// Old lists are cleared so the report holds only the country's missiles at this moment.
		listIntelligence[cCode].listMissileName.Clear();
		listIntelligence[cCode].listMissileEDamage.Clear();
		listIntelligence[cCode].listMissileKPA.Clear();
		listIntelligence[cCode].listMissileCount.Clear();
		for(int i=0; i<30; i++){
			// Slots with index -1 are skipped; the four lists are appended together, so entry k in
			// each describes the same missile.
			if(arMissileIndex[cCode, i] != -1){
				listIntelligence[cCode].listMissileName.Add(arMissileName[cCode, i]);
				listIntelligence[cCode].listMissileEDamage.Add(arMissileEDamageAll[cCode, i]);
				listIntelligence[cCode].listMissileKPA.Add(arMissileKillingPowerAll[cCode, i]);
				listIntelligence[cCode].listMissileCount.Add(arMissileCount[cCode, i]);
			}
		}
		listIntelligence[cCode].countryStability = GetCountryStability(cCode);
		//결과창이 열려있을때 자동 업데이트
		if(OBJintelligenceWindow.activeInHierarchy && lastClickedSpyCode == cCode){
			OBJintelSendSpyButton.SetActive(true);
			OBJintelProgress.SetActive(false);
			UpdateIntelligenceMissile(cCode);
			
			if(Application.systemLanguage == SystemLanguage.Korean){
				L_IntelReportDate.text = listIntelligence[cCode].dt.Year + "/" + listIntelligence[cCode].dt.Month + "/" + listIntelligence[cCode].dt.Day;
			}else{
				L_IntelReportDate.text = listIntelligence[cCode].dt.Day + "/" + listIntelligence[cCode].dt.Month + "/" + listIntelligence[cCode].dt.Year;
			}	
			// Stability under 0.75 is shown as 0.0% here rather than as a negative percentage.
			if(listIntelligence[cCode].countryStability < 0.75f){
				L_IntelStability.text = "0.0%";
			}else{
				L_IntelStability.text = ((listIntelligence[cCode].countryStability - 0.75f) * 400).ToString("N1") + "%";
			}
		}
	}
	public void UpdateIntelligenceMissile(int cCode){
		StartCoroutine(UpdateIntelligenceMissileCo(cCode));
	}
	IEnumerator UpdateIntelligenceMissileCo(int cCode){
		// All 30 rows are hidden first so rows left from a country with more missiles don't show.
		intelScrollView.ResetPosition();
		int totalCount = 0;
		for(int i=0; i<30; i++){
			OBJintelMissileGroup[i].SetActive(false);
		}
		// For a non-zero country status the rows stay hidden and the total label keeps its old
		// text.
		if(GetCountryStatus(cCode) != 0){
			yield break;
		}
		for(int i=0; i<listIntelligence[cCode].listMissileName.Count; i++){
			OBJintelMissileGroup[i].SetActive(true);
			L_IntelMName[i].text 			= listIntelligence[cCode].listMissileName[i];
			// Damage is shown in thousands; a value that rounds to 0 prints as an empty string
			// before the K under the "##,#" format.
			L_IntelMEDamage[i].text			= (listIntelligence[cCode].listMissileEDamage[i] / 1000).ToString("##,#") + "K";
			L_IntelMKPA[i].text				= listIntelligence[cCode].listMissileKPA[i].ToString("##,#");
			L_IntelMCount[i].text			= listIntelligence[cCode].listMissileCount[i].ToString("##,#");
			totalCount += listIntelligence[cCode].listMissileCount[i];
			// Rows appear one at a time, 0.02 seconds apart.
			yield return new WaitForSeconds(0.02f);
		}
		if(Application.systemLanguage == SystemLanguage.Korean){
			// The total sums the counts shown; a total of 0 prints nothing after the heading.
			L_IntelTotalCount.text = "전체 수량\n" + totalCount.ToString("##,#");
		}else{
			L_IntelTotalCount.text = "Total Count\n" + totalCount.ToString("##,#");
		}
	}
	/*
	 * 외교창 도움말 관련
	 */
	// 외교창 도움말 초기화
	private void InitDiplomacyHelp(){
		// The panel is found while active and then hidden; three pages are added in the system
		// language, Korean or English.
		OBJdiplomacyHelpPanel	= GameObject.Find("DSpyHelpPanel");
		L_DiplomacyHelpText		= GameObject.Find("DSpyHelpText").GetComponent<UILabel>();
		OBJdiplomacyHelpPanel.SetActive(false);
		if(Application.systemLanguage == SystemLanguage.Korean){
			listDiplomacyHelpText.Add("우호도 : 양국 사이에는 우호도가 있습니다." +
				"\n" +
				"만약 한 국가가 다른 국가를 공격한다면 우호도가 감소하게 됩니다." +
				".우호도는 -200보다 작아질 수 없습니다." +
				"\n" +
				"만약 한 국가를 기준으로 설정한다면 , 당신의 국가를 기준으로 다른 국가와의 우호도가 목록에 나타납니다.");
			listDiplomacyHelpText.Add("국방예산을 사용함으로써 원조를 해보십시요. 원조는 국가간의 우호도를 상승시키는 데 도움이 됩니다." +
				"\n" +
				"그 우호도의 증가량은 원조 상대국가의 GDP에 따라 다릅니다.");
			listDiplomacyHelpText.Add("스파이 : 당신은 당신이 원하는 국가로 스파이를 보낼 수 있습니다. 스파이는 중요한 정보를 가져오며 첩보 창에 자동적으로 보여줍니다." +
				"\n" +
				"대상 국가의 안정도 또한 그 창에 나타납니다.");
		}else{
			listDiplomacyHelpText.Add("Friendship : There is a friendship between both countries." +
				"\n" +
				"If someone attack on other one, the value will decrease." +
				"Friendship cannot be less than -200." +
				"\n" +
				"If you set a country Criterion, All the friendships between the country and each country will show on the list.");
			listDiplomacyHelpText.Add("Try to support other country by giving money. it will be a good way to promote the friendship." +
				"\n" +
				"The Increase of that depends on the target's GDP.");
			listDiplomacyHelpText.Add("Spy : You can also send spy to any country which you want. the spy will get important information and show that on the intelligence window automatically." +
				"\n" +
				"Target country's stability also will be shown on that.");
		}
	}
	
	public void DiplomacyHelpButtonClicked(){
		OBJdiplomacyHelpPanel.SetActive(true);
		// Always reopens at the first page.
		diplomacyHelpCurrentPage = 0;
		L_DiplomacyHelpText.text = listDiplomacyHelpText[0];
	}
	public void DiplomacyHelpNextButtonClicked(){
		// Next and previous keep the page within 0 and Count - 1, so clicks at either end do
		// nothing.
		if(diplomacyHelpCurrentPage < listDiplomacyHelpText.Count - 1){
			diplomacyHelpCurrentPage ++;
			L_DiplomacyHelpText.text = listDiplomacyHelpText[diplomacyHelpCurrentPage];
		}
	}
	public void DiplomacyHelpPrevButtonClicked(){
		if(diplomacyHelpCurrentPage > 0){
			diplomacyHelpCurrentPage--;
			L_DiplomacyHelpText.text = listDiplomacyHelpText[diplomacyHelpCurrentPage];
		}
	}
	public void DiplomacyHelpCloseButton(){
		OBJdiplomacyHelpPanel.SetActive(false);
	}
	
	/*
	 * 원조창 도움말 관련
	 */
	private void InitAssHelpPanel(){
		// Two pages are added per language before the first is shown; currentASSHelpPage is used
		// as it stands, so it must already be a valid index.
		if(Application.systemLanguage == SystemLanguage.Korean){
			listASSHelpText.Add("만약 당신의 국가가 너무 많은 데미지를 받거나 전쟁을 종료하고 싶다면, 당신과 대상 국가의 우호도는 -70이상이 되어야 합니다." +
				"\n" +
				"이것은 우호도를 향상시키기위한 아주 좋은 방법중 하나입니다.");
			listASSHelpText.Add("우호도의 증가량은 상대의 GDP에 따라서 다르게 나타납니다." +
				"\n" +
				"당신이 기입한 금액은 국방예산에서 차감될 것 입니다.");
		}else{
			listASSHelpText.Add("If you got too much damage or want to end the war, the friendship between yours and target's must be more than -70." +
				"\n" +
				"For that, it can be a good way to improve each friendships.");
			listASSHelpText.Add("The increase will vary depending on the target country's GDP." +
				"\n" +
				"The amount you wrote will be deducted from Military Budget.");
		}
		OBJassHelpPanel		= GameObject.Find("ASSHelpPanel");
		L_ASSHelpText		= GameObject.Find("ASSHelpText").GetComponent<UILabel>();
		L_ASSHelpText.text 	= listASSHelpText[currentASSHelpPage];
		OBJassHelpPanel.SetActive(false);
	}
	public void ASSHelpButtonClicked(){
		// Resets to the first page on each open.
		currentASSHelpPage 	= 0;
		OBJassHelpPanel.SetActive(true);
		L_ASSHelpText.text 	= listASSHelpText[currentASSHelpPage];
	}
	public void ASSHelpLeftArrowClicked(){
		if(currentASSHelpPage > 0){
			currentASSHelpPage--;
			L_ASSHelpText.text 	= listASSHelpText[currentASSHelpPage];
		}
	}
	public void ASSHelpRightArrowClicked(){
		if(currentASSHelpPage < listASSHelpText.Count - 1){
			currentASSHelpPage++;
			L_ASSHelpText.text 	= listASSHelpText[currentASSHelpPage];
		}
	}
	public void ASSHelpCloseButtonClicked(){
		OBJassHelpPanel.SetActive(false);
	}
	/*
	 * 합병 완료 알림창
	 */
	private void InitMergeGetPanel(){
		OBJmergeGetPanel		= GameObject.Find("MergeGetPanel");
		L_MergedGet				= GameObject.Find("MGMessage").GetComponent<UILabel>();
		L_MergedCountryName		= GameObject.Find("MGName").GetComponent<UILabel>();
		OBJmergeGetPanel.SetActive(false);
	}
	public void OpenMergedGetPanel(int cCode){
		// While the achievement panel is on screen, the merge notice is left to
		// OpenMergedGetPanelCo instead of being shown over it.
		if(OBJacGetPanel.activeInHierarchy){
			StartCoroutine(OpenMergedGetPanelCo(cCode));
		}else{
			OBJmergeGetPanel.SetActive(true);
			// Reuses the AchievementCome clip for the notice's entrance.
			OBJmergeGetPanel.animation.Play("AchievementCome");
			if(Application.systemLanguage == SystemLanguage.Korean){
				L_MergedGet.text = "성공적으로 합병되었습니다 !";
			}else{
				L_MergedGet.text = "Successfully Merged !";
			}
			L_MergedCountryName.text = GetCountryName(cCode);
		}
	}
}
