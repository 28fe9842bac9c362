/*
 * Builds the globe of 195 city markers and runs the stability colour indicator and the win/lose
 * result window. InitCities replaces each country's placeholder under the globe with a City prefab
 * that has a CityBase child, and records each country's world position in dicCountryPos. It must
 * run before InitialMovement, which reads those positions, and before MatChangeTestCo, which plays
 * the "ChangeStarBase" clip InitCities adds. InitStabilitySprite starts a loop that fades a sprite
 * between green and red according to stabilityIsPositive. WinGame and LoseGame set the title,
 * message and sound, then call EndGame, which relies on InitResultWindow having cached the labels.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Administrator : CustomStructure {
	public delegate void UpdateUI(int code);
	public delegate void EventDeligate();
	
	public struct DamageStruct
	{
		public double tempEDA;
		public double tempKPA;
		
		/// <summary>
		/// The third value has no field in this struct to go to; only the two damage amounts are kept.
		/// </summary>
		public DamageStruct(double eda, double kpa, float rate)
		{
			tempEDA = eda;
			tempKPA = kpa;
		}
	}
	
	/// <summary>
	/// Each of the 18 entries built in InitLocationGroup lists the country indices that share one
	/// location code.
	/// </summary>
	private struct LocationGroupSt
	{
		public List<int> listLocationGroup;
	}
	
	public enum LawCode
	{
		IncomeTax = 0,
		ValueAddedTax,
		Interest,
		CustomsDuty,
		PrivateProperty,
		MinimumWage,
		Copyright,
		Patent,
		MarketMonopoly,
		StockMarket,
		Lottery,
		Pension,
		Gambling,
		Marriage, 
		Cohabitation, 
		Adoption, 
		School,
		FreedomOfReligion,
		FreedomOfSpeech,
		FreedomOfAssembly,
		FreedomOfResidence,
		Publishing,
		PublicPerformance,
		ChildLabor,
		Internet, 
		ComputerGame,
		Porno,
		Prostitution, 
		Rape,
		Liquor, 
		Drug,
		Bicycle, 
		Car,
		Motorcycle,
		Airplane,
		PublicToilet, 
		DepartmentStore, 
		Coffee,
		Football,
		Baseball, 
		Basketball, 
		AmericanFootball,
		PossessionOfArms,
		Poaching,
		Recycling,
		Pet,
		Camping,
		FastFood, 
		Luxuries,
		Conscription,
		HumanTraffic,
		HumanOrganTraffic,
		CapitalPunishment,
		NuclearPowerGeneration,
		WindPowerGeneration, 
		WaterPowerGeneration,
		ThermalPowerGeneration,
		HumanCloning,
		Count,
	}
		
	public enum DeseaseCode
	{
		Typhoon = 0,
		Cyclone,
		Tornado,
		Flood,
		Earthquake,
		Lottery,
		Pension,
		NuclearPowerGeneration,
		WindPowerGeneration,
		WaterPowerGeneration,
		ThermalPowerGeneration,
		Car,
		Bicycle,
		Motorcycle,
		Airplane,
		Gambling,
		Liquor,
		Drug,
		Gun,
		PublicPerformance,
		ChildLabor,
		Football,
		Baseball,
		Basketball,
		AmericanFootball,
		PublicPunishment,
	}

	//-- 도시 회전 배경 
	IEnumerator MatChangeTestCo() {
		// Loops forever over six materials in turn. Each pass sets one material on all 195
		// markers, 0.02 s apart, so a pass takes about 3.9 s and the full cycle about 23.4 s. The
		// object reached by GetChild(i).GetChild(0) must carry the "ChangeStarBase" clip, which
		// InitCities adds to each City.
		while(true){
			for(int i = 0;i < 195;i++){
				OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial = Mat_StarBase[0];
				OBJcountry.transform.GetChild(i).GetChild(0).animation.Play("ChangeStarBase");
				yield return new WaitForSeconds(0.02f);
			}
			for(int i = 0;i < 195;i++){
				OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial = Mat_StarBase[1];
				OBJcountry.transform.GetChild(i).GetChild(0).animation.Play("ChangeStarBase");
				yield return new WaitForSeconds(0.02f);
			}
			for(int i = 0;i < 195;i++){
				OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial = Mat_StarBase[2];
				OBJcountry.transform.GetChild(i).GetChild(0).animation.Play("ChangeStarBase");
				yield return new WaitForSeconds(0.02f);
			}
			for(int i = 0;i < 195;i++){
				OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial = Mat_StarBase[3];
				OBJcountry.transform.GetChild(i).GetChild(0).animation.Play("ChangeStarBase");
				yield return new WaitForSeconds(0.02f);
			}
			for(int i = 0;i < 195;i++){
				OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial = Mat_StarBase[4];
				OBJcountry.transform.GetChild(i).GetChild(0).animation.Play("ChangeStarBase");
				yield return new WaitForSeconds(0.02f);
			}
			for(int i = 0;i < 195;i++){
				OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial = Mat_StarBase[5];
				OBJcountry.transform.GetChild(i).GetChild(0).animation.Play("ChangeStarBase");
				yield return new WaitForSeconds(0.02f);
			}
		}
	}

	//-- 도시 생성 
	private void InitCities() {
		 	
		// The globe's first child holds one child per country, and the loop below expects at least
		// 195 of them.
		OBJcountry = GameObject.Find("IcoGlobe").transform.GetChild(0).gameObject;//--설정된 지구본 오브젝트 불러와서 대입
		GameObject zeroObject;
		zeroObject = GameObject.Find ("Zero");//--도시 하나하나의 바라보는 방향 설정

		Vector3 position = new Vector3 (0f,0f,0f);
		Quaternion rotation;
		Vector3 scale = new Vector3 (0.12f, 0.12f, 0.12f);
		
		LootAtConstraintInvoke LootAtI;
		SphereCollider collider;
		float tempf;
		
		GameObject OBJtempCountry;
		AnimationClip clip =  Resources.Load("Animation/ChangeStarBase") as AnimationClip;//--도시 뒤 배경 애니메이션 재질 바꾸는 부분
		for (int i = 0; i < 195; i++) {
			//-- 도시 생성 부분
			
			Instantiate (PREFcity, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f));
			// Find reaches the new clone only because each earlier clone is renamed to City_i at
			// once. A second object still named "City(Clone)" could be picked instead.
			OBJtempCountry = GameObject.Find ("City(Clone)");
			OBJtempCountry.name = "City_" + i.ToString ();
			
			// Position, rotation and collider radius are read from the placeholder before it is
			// destroyed below.
			position = OBJcountry.transform.GetChild (i).GetChild (0).transform.localPosition;
			rotation = OBJcountry.transform.GetChild (i).GetChild (0).transform.rotation;
			scale = new Vector3 (1f, 1f, 1f);
			
			collider = OBJcountry.transform.GetChild (i).GetChild (0).GetComponent<SphereCollider> ();
			
			tempf = collider.radius;
			LootAtI = OBJtempCountry.GetComponent <LootAtConstraintInvoke> ();
			LootAtI.lookAtNodeList.Add (zeroObject.transform);
			// DestroyImmediate removes the placeholder at once, so it is already gone from country
			// i's children when the City is parented there.
			DestroyImmediate (OBJcountry.transform.GetChild (i).GetChild (0).gameObject);//Country 삭제
			OBJtempCountry.transform.parent = OBJcountry.transform.GetChild (i).transform;
			OBJtempCountry.transform.localScale = scale;
			OBJtempCountry.transform.localPosition = position;
			OBJtempCountry.transform.localRotation = rotation;
			
			collider = OBJtempCountry.GetComponent<SphereCollider> ();
			collider.center = Vector3.zero;
			// The new collider is 12% of the placeholder's, so a radius of 1.0 becomes 0.12.
			collider.radius = tempf * 12f / 100f;
			
			CityCommonScript CCS = OBJtempCountry.GetComponent<CityCommonScript>();
			CCS.myCode = i;
			
			OBJtempCountry.AddComponent<Animation>();//--배경 재질 바꾸는 애니메이션
			OBJtempCountry.animation.AddClip(clip, "ChangeStarBase");
			// The clip then plays only when started explicitly, as MatChangeTestCo does.
			OBJtempCountry.animation.playAutomatically=false;
			
			
			Instantiate (PREFcityBase, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f));//--도시 배경 생성 부분
			// Follows the same rename-at-once rule as the City clone.
			GameObject OBJtempCityBase = GameObject.Find ("CityBase(Clone)");
			OBJtempCityBase.name = "CityBase_" + i.ToString ();
			
			OBJtempCityBase.transform.parent = OBJtempCountry.transform;
			OBJtempCityBase.transform.localScale = Vector3.one;
			OBJtempCityBase.transform.localRotation = Quaternion.Euler (0f, 0f, 0f);
			OBJtempCityBase.transform.localPosition = Vector3.zero;
		
			CityAttackBaseScript total = OBJtempCityBase.GetComponent<CityAttackBaseScript>();
			total.myCityCode=i;

			//-- 도시 딕셔너리에 삽입
			dicCountryPos.Add(i.ToString(), OBJcountry.transform.GetChild (i).transform.position);						
		}
	}
	
	//-- 국가명 설정
	private void SetCustomCountryName() {
		//--Check myContry
		if(!PlayerInformation.isLoadedGame){
			
			// In mode 99, and for loaded games, the stored name is shown. Otherwise the player's
			// chosen name replaces this country's entry for the current language.
			if(PlayerInformation.gameMode == 99){
				L_UContryName.text = GetCountryName(myCountryCode);
			}else{
				// Remove comes first because Add throws on an existing key; Remove on a missing
				// key changes nothing.
				dicCountryName.Remove(myCountryCode.ToString () +"_"+ language);
				dicCountryName.Add(myCountryCode.ToString () +"_"+ language, PlayerInformation.newCountryName);
				L_UContryName.text = PlayerInformation.newCountryName;
			}
			
		}else{
			L_UContryName.text = GetCountryName(myCountryCode);
		}
	}

	//-- 방향에 맞는 자국으로 회전 하는 메소드		
	private void InitialMovement() {
		// Reads dicCountryPos, so InitCities must have run first.
		SetNormalPoint(dicCountryPos[myCountryCode.ToString()]);
		ClickedCountry (myCountryCode);		
		CamPivotScript.StartAutoMove(dicCountryPos[myCountryCode.ToString()]);
		SetSelectPoint(dicCountryPos[myCountryCode.ToString()]);
	}	
	
	private void InitLocationGroup() {
		// Groups country indices 0 to 194 by GetLocationCode. A code outside 0 to 17 leaves that
		// country in no group, and the 18 × 195 scan calls GetLocationCode 3510 times.
		LocationGroupStruct = new LocationGroupSt[18];
		
		for(int i = 0;i < 18;i++) {
			LocationGroupStruct[i].listLocationGroup = new List<int>();
		}
		
		for(int i = 0;i < 18;i++) {
			for(int j = 0;j < 195;j++) {
				if(GetLocationCode(j) == i) {
					LocationGroupStruct[i].listLocationGroup.Add(j);
				}
			}
		}
	}

	//-- 안정도 함수
	private void InitStabilitySprite() {
		S_StabilitySprite = GameObject.Find("FindButtonMiddle").GetComponent<UISprite>();
		StartCoroutine (StabilityAutoSprite());
	}

	
	IEnumerator StabilityAutoSprite() {
		// Every 3 s, starts a fade toward green or red. Each fade lasts about 1 s, so fades do not
		// overlap at this interval.
		while(true) {
			yield return new WaitForSeconds(3f);

			if(stabilityIsPositive) {
				StartCoroutine(StabilitySpriteChangeLerpGreen());
			} else {
				StartCoroutine(StabilitySpriteChangeLerpRed());
			}
		}
	}
	
	IEnumerator StabilitySpriteChangeLerpRed() {
		float t = 0f;
		
		// Runs only while the sprite counts as green, so repeated red requests do nothing. The
		// flag flips only after the fade ends.
		if(stabilityColorGreen) {
			for(int i = 0;i < 50;i++) {
				yield return new WaitForSeconds(0.02f);
				
				S_StabilitySprite.color = Color.Lerp(new Color(65f/255f,189f/255f,118f/255f),new Color(236f/255f,57f/255f,57f/255f),t);
				
				// t is applied before it grows, so the 50 steps use 0 to 0.98 and the colour stops
				// just short of the exact target.
				t += 0.02f;
			}

			stabilityColorGreen = false;
		}
	}
	
	IEnumerator StabilitySpriteChangeLerpGreen() {
		float t = 0f;
		
		// The reverse of the red fade, running only while the flag says red.
		if(!stabilityColorGreen) {
			for(int i = 0;i < 50;i++) {
				yield return new WaitForSeconds(0.02f);
				
				S_StabilitySprite.color = Color.Lerp(new Color(236f/255f,57f/255f,57f/255f),new Color(65f/255f,189f/255f,118f/255f),t);
				
				t += 0.02f;
			}

			stabilityColorGreen = true;
		}
	}

	//-- 결과창 초기화
	void InitResultWindow() {	
		Localize_ResultWindow();
		
		// GameObject.Find finds only active objects, so these lookups must happen before the
		// window is hidden below.
		OBJresultWindow = GameObject.Find("ResultWindow");
		OBJcrown= GameObject.Find("WinIcon");
		OBJcontinueButton= GameObject.Find("ContinueButton"); //--결과화면 이어하기 버튼
		OBJtoMainButton= GameObject.Find("ToMainButton"); //--결과화면 처음으로 버튼
		
		L_WinTitle = GameObject.Find("WinTitle").GetComponent<UILabel>();
		L_WinMessage = GameObject.Find("ResultMessage").GetComponent<UILabel>();
		L_MergedCity = GameObject.Find("MergedCityLabel").GetComponent<UILabel>();
		L_ColonizedCity = GameObject.Find("ColonizedCityLabel").GetComponent<UILabel>();
		L_AbandonedCity = GameObject.Find("AbandonedCityLabel").GetComponent<UILabel>();
		
		OBJresultWindow.SetActive(false);
	}
	
	//-- 게임 종료 메소드
	private void EndGame() {
		// The texts follow the device's system language: Korean, or English for any other.
		if(Application.systemLanguage == SystemLanguage.Korean){
			L_MergedCity.text = "합병된 도시 : " + mergedTimes.ToString();
			L_ColonizedCity.text = "식민지 도시 : " + colonizedTimes.ToString();
			L_AbandonedCity.text = "포기한 도시 : " + abandonedTimes.ToString();		
		}else{
			L_MergedCity.text = "Merged Cities : " + mergedTimes.ToString();
			L_ColonizedCity.text = "Colonized Cities : " + colonizedTimes.ToString();
			L_AbandonedCity.text = "Abandoned Cities : " + abandonedTimes.ToString();
		}
		
		OBJresultWindow.SetActive(true);
	}
	
	//-- 승리 
	private void WinGame() {
		winSound.Play();
		OBJcrown.SetActive(false);
		if(Application.systemLanguage == SystemLanguage.Korean){
			L_WinTitle.text = "승리!";
			L_WinMessage.text = "세상은 당신의 것 입니다.";
		}else{		
			L_WinTitle.text = "You Win!";
			L_WinMessage.text = "The World is Yours.";
		}
		
		EndGame();
	}
	
	//-- 패배 
	private void LoseGame() {
		loseSound.Play();
		OBJcrown.SetActive(false);
		
		// Moves the to-main button to x = 0 and keeps its y and z. The continue button is hidden
		// below, so a lost game offers no continue.
		OBJtoMainButton.transform.localPosition = new Vector3(0,OBJtoMainButton.transform.localPosition.y,OBJtoMainButton.transform.localPosition.z);
		if(Application.systemLanguage == SystemLanguage.Korean){
			L_WinTitle.text = "패배!";
			L_WinMessage.text = "세계는 당신을 허락하지 않았습니다.";
		}else{		
			L_WinTitle.text = "You Lose!";
			L_WinMessage.text = "The World didn't allow you.";	
		}
		OBJcontinueButton.SetActive(false);
		
		EndGame();
	}
}
