/*
 * Builds the main-menu side of MainManager: Korean texts for menu labels when the device language
 * is Korean, country-group names looked up by language, sound sources with a saved mute setting,
 * the globe and its waypoint marker, and restoring purchased items from a billing server. Awake
 * sets the shared `language` field to "korean" or "english", and Localize_SelectCountryGroup
 * builds its dictionary keys from it. InitSound records each source's starting volume, and MusicOn
 * restores those values after MusicOff zeroes them, so InitSound must run before either toggle.
 * InitCountryPos reads OBJglobe, so InitGlobe or another assignment of OBJglobe must run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine.SocialPlatforms;

public partial class MainManager : CustomStructure
{
	void Localize_SelectTab(){
		// Every lookup runs before the language check, so each named label must exist and be
		// active in the scene whatever the language; GameObject.Find returns null for a missing or
		// inactive object, and the chained GetComponent call would then throw.
		UILabel L_tabLabel = GameObject.Find("UpperBarSelectLabel").GetComponent<UILabel>();
		UILabel europeLabel = GameObject.Find("EuropeTabLabel").GetComponent<UILabel>();
		UILabel asiaLabel = GameObject.Find("AsiaTabLabel").GetComponent<UILabel>();
		UILabel americaLabel = GameObject.Find("AmericaTabLabel").GetComponent<UILabel>();
		UILabel africaLabel = GameObject.Find("AfricaTabLabel").GetComponent<UILabel>();
		UILabel oceaniaLabel = GameObject.Find("OceaniaTabLabel").GetComponent<UILabel>();
		
		UILabel nortEurope = GameObject.Find("NorthernEuropeTabLabel").GetComponent<UILabel>();
		UILabel westEurope = GameObject.Find("WesternEuropeTabLabel").GetComponent<UILabel>();
		UILabel southEurope = GameObject.Find("SouthEuropeTabLabel").GetComponent<UILabel>();
		UILabel eastEurope = GameObject.Find("EasternEuropeTabLabel").GetComponent<UILabel>();
		
		UILabel westAsia = GameObject.Find("WesternAsiaTabLabel").GetComponent<UILabel>();
		UILabel southAsia = GameObject.Find("SouthAsiaTabLabel").GetComponent<UILabel>();
		UILabel centerAsia = GameObject.Find("CentralAsiaTabLabel").GetComponent<UILabel>();
		UILabel easterAsia = GameObject.Find("EaAsiaTabLabel").GetComponent<UILabel>();
		UILabel seAsia = GameObject.Find("SEAsiaTabLabel").GetComponent<UILabel>();
		
		UILabel northAmerica = GameObject.Find("NoAmericaTabLabel").GetComponent<UILabel>();
		UILabel centAmerica = GameObject.Find("CeAmericaTabLabel").GetComponent<UILabel>();
		UILabel southAmerica = GameObject.Find("SoAmericaTabLabel").GetComponent<UILabel>();
		
		UILabel northAfrica = GameObject.Find("NorthAfricaTabLabel").GetComponent<UILabel>();
		UILabel westAfrica = GameObject.Find("WestAfricaTabLabel").GetComponent<UILabel>();
		UILabel centAfrica = GameObject.Find("CentralAfricaTabLabel").GetComponent<UILabel>();
		UILabel easteAfrica = GameObject.Find("EaAfricaTabLabel").GetComponent<UILabel>();
		UILabel southAfrica = GameObject.Find("SoAfricaTabLabel").GetComponent<UILabel>();
		
		UILabel oceaniaLabel2 = GameObject.Find("Oceania2TabLabel").GetComponent<UILabel>();
		
		
		UILabel nortEuropeL = GameObject.Find("NorthernEuropeTitle").GetComponent<UILabel>();
		UILabel westEuropeL = GameObject.Find("WesternEuropeTitle").GetComponent<UILabel>();
		UILabel southEuropeL = GameObject.Find("SouthernEuropeTitle").GetComponent<UILabel>();
		UILabel eastEuropeL = GameObject.Find("EasternEuropeTitle").GetComponent<UILabel>();
		
		UILabel westAsiaL = GameObject.Find("WesternAsiaTitle").GetComponent<UILabel>();
		UILabel southAsiaL = GameObject.Find("SouthernAsiaTitle").GetComponent<UILabel>();
		UILabel centerAsiaL = GameObject.Find("CentralAsiaTitle").GetComponent<UILabel>();
		UILabel easterAsiaL = GameObject.Find("EaAsiaTitle").GetComponent<UILabel>();
		UILabel seAsiaL = GameObject.Find("SouthEastAsiaTitle").GetComponent<UILabel>();
		
		UILabel northAfricaL = GameObject.Find("NorthernAfricaTitle").GetComponent<UILabel>();
		UILabel westAfricaL = GameObject.Find("WesternAfricaTitle").GetComponent<UILabel>();
		UILabel centAfricaL = GameObject.Find("CentralAfricaTitle").GetComponent<UILabel>();
		UILabel southAfricaL = GameObject.Find("SoAfricaTitle").GetComponent<UILabel>();
		UILabel easteAfricaL = GameObject.Find("EaAfricaTitle").GetComponent<UILabel>();

		UILabel northAmericaL = GameObject.Find("NorthAmericaTitle").GetComponent<UILabel>();
		UILabel centAmericaL = GameObject.Find("CentralAmericaTitle").GetComponent<UILabel>();
		UILabel southAmericaL = GameObject.Find("SouthAmericaTitle").GetComponent<UILabel>();

		UILabel oceaniaLabelL = GameObject.Find("OceaniaTitle").GetComponent<UILabel>();

		UILabel buyNoEu = GameObject.Find("BuyNoEu").GetComponent<UILabel>();
		UILabel buyWeEu = GameObject.Find("BuyWeEu").GetComponent<UILabel>();
		UILabel buySoEu = GameObject.Find("BuySoEu").GetComponent<UILabel>();
		UILabel buyEaEu = GameObject.Find("BuyEaEu").GetComponent<UILabel>();
		UILabel buyEpack = GameObject.Find("BuyEuP").GetComponent<UILabel>();

		UILabel buyWeAs = GameObject.Find("BuyWeAsia").GetComponent<UILabel>();
		UILabel buySoAs = GameObject.Find("BuySoAsia").GetComponent<UILabel>();
		UILabel buyCeAs = GameObject.Find("BuyCeAsia").GetComponent<UILabel>();
		UILabel buyEaAs = GameObject.Find("BuyEaAsia").GetComponent<UILabel>();
		UILabel buySeAs = GameObject.Find("BuySEAsia").GetComponent<UILabel>();
		UILabel buyApack = GameObject.Find("BuyAsiaP").GetComponent<UILabel>();

		UILabel buyNoAme = GameObject.Find("BuyNoAme").GetComponent<UILabel>();
		UILabel buyCeAme = GameObject.Find("BuyCeAme").GetComponent<UILabel>();
		UILabel buySoAme = GameObject.Find("BuySoAme").GetComponent<UILabel>();
		UILabel buyAmpack = GameObject.Find("BuyAmericaP").GetComponent<UILabel>();

		UILabel buyNoAf = GameObject.Find("BuyNoAf").GetComponent<UILabel>();
		UILabel buyWeAf = GameObject.Find("BuyWeAf").GetComponent<UILabel>();
		UILabel buyCeAf = GameObject.Find("BuyCeAf").GetComponent<UILabel>();
		UILabel buyEaAf = GameObject.Find("BuyEaAf").GetComponent<UILabel>();
		UILabel buySoAf = GameObject.Find("BuySoAf").GetComponent<UILabel>();
		UILabel buyOcea = GameObject.Find("BuyOceania").GetComponent<UILabel>();
		UILabel buyAllPack = GameObject.Find("BuyAllPack").GetComponent<UILabel>();

		UILabel buySucc = GameObject.Find("SuccessPurchaseM").GetComponent<UILabel>();

		// Only a Korean system language changes anything; for every other language the labels keep
		// the text already set on them in the scene.
		if (Application.systemLanguage == SystemLanguage.Korean) {
			L_tabLabel.text = "나의 국가 선택";
			
			europeLabel.text = "유럽";
			asiaLabel.text = "아시아";
			americaLabel.text = "아메리카";
			africaLabel.text = "아프리카";
			oceaniaLabel.text = "오세아니아";
			// A few labels also get a fixed font size alongside their Korean text (30 here, 25 for
			// the central America and central Africa tabs), which overrides the size set in the
			// scene.
			oceaniaLabel.fontSize = 30;



			nortEurope.text = "북유럽";
			westEurope.text = "서유럽";
			southEurope.text = "남유럽";
			eastEurope.text = "동유럽";



			westAsia.text = "서아시아";
			southAsia.text = "남아시아";
			centerAsia.text = "중앙아시아";
			easterAsia.text = "동아시아";
			seAsia.text = "동남아시아";



			northAmerica.text = "북아메리카";
			centAmerica.text = "중앙아메리카";
			centAmerica.fontSize = 25;
			southAmerica.text = "남아메리카";



			northAfrica.text = "북아프리카";
			westAfrica.text = "서아프리카";
			centAfrica.text = "중앙아프리카";
			centAfrica.fontSize = 25;
			easteAfrica.text = "동아프리카";
			southAfrica.text = "남아프리카";



			oceaniaLabel2.text = "오세아니아";



			// The title labels repeat the tab texts above, so a name changed in one group needs
			// the same change in the other.
			nortEuropeL.text = "북유럽";
			westEuropeL.text = "서유럽";
			southEuropeL.text = "남유럽";
			eastEuropeL.text = "동유럽";



			westAsiaL.text = "서아시아";
			southAsiaL.text = "남아시아";
			centerAsiaL.text = "중앙아시아";
			seAsiaL.text = "동남아시아";
			easterAsiaL.text = "동아시아";



			northAfricaL.text = "북아프리카";
			westAfricaL.text = "서아프리카";
			centAfricaL.text = "중앙아프리카";
			southAfricaL.text = "남아프리카";
			easteAfricaL.text = "동아프리카";


			northAmericaL.text = "북아메리카";
			centAmericaL.text = "중앙아메리카";
			southAmericaL.text = "남아메리카";



			oceaniaLabelL.text = "오세아니아";


			// The "\n" in each purchase button text splits the region name and the package word
			// onto two lines of the label.
			buyWeEu.text = "서유럽\n패키지";
			buyNoEu.text = "북유럽\n패키지";
			buyEaEu.text = "동유럽\n패키지";
			buySoEu.text = "남유럽\n패키지";
			buyEpack.text = "유럽\n패키지";

			buyWeAs.text = "서아시아\n패키지";
			// All the Asia, America and Africa purchase buttons are set to size 29 and Oceania to
			// 30; the Europe buttons and the all-countries button keep their scene font size.
			buyWeAs.fontSize = 29;
			buySoAs.text = "남아시아\n패키지";
			buySoAs.fontSize = 29;
			buyCeAs.text = "중앙아시아\n패키지";
			buyCeAs.fontSize = 29;
			buyEaAs.text = "동아시아\n패키지";
			buyEaAs.fontSize = 29;
			buySeAs.text = "동남아시아\n패키지";
			buySeAs.fontSize = 29;
			buyApack.text = "아시아\n패키지";
			buyApack.fontSize = 29;

			buyNoAme.text = "북아메리카\n패키지";
			buyNoAme.fontSize = 29;
			buyCeAme.text = "중앙아메리카\n패키지";
			buyCeAme.fontSize = 29;
			buySoAme.text = "남아메리카\n패키지";
			buySoAme.fontSize = 29;
			buyAmpack.text = "아메리카\n패키지";
			buyAmpack.fontSize = 29;

			buySoAf.text = "남아프리카\n패키지";
			buySoAf.fontSize = 29;
			buyCeAf.text = "중앙아프리카\n패키지";
			buyCeAf.fontSize = 29;
			buyEaAf.text = "동아프리카\n패키지";
			buyEaAf.fontSize = 29;
			buyNoAf.text = "북아프리카\n패키지";
			buyNoAf.fontSize = 29;
			buyWeAf.text = "서아프리카\n패키지";
			buyWeAf.fontSize = 29;
			buyOcea.text = "오세아니아\n패키지";
			buyOcea.fontSize = 30;

			buyAllPack.text = "모든 국가\n패키지";

			// This success message is only text; nothing in this method hides it or starts any
			// timer.
			buySucc.text = "성공적으로 구매하였습니다.\n활성화시키기 위해서는, 구입한 국가가 포함되어있는 탭을 다시 클릭하세요.\n(구입 데이터는 폰 내부에 저장됩니다.)\n\n이 메시지는 20초뒤에 자동적으로 사라집니다.";
		}
	}

	/// <summary>
	/// Unlike the other Localize methods this one runs for every language, so all 195 keys for the
	/// current language must be present in dicCountryName.
	/// </summary>
	void Localize_SelectCountryGroup(){
		/*
		 * 	User will see the relevant string value of certain key in the parameter of "dicCountryName". 
		 *  Key : X_language (ex 3_korean, 4_english, 5_german,...)
		 * 	Value : The Country Name. Also, this is a variable which will be used in language-changing system. 
		 * 
		 */


		for (int i = 0; i < 195; i++) {
			// Groups are found by name "CountryGroup0" to "CountryGroup194"; each must be active,
			// and its first child must carry the UILabel that shows the name.
			GameObject findGroupCountry = GameObject.Find("CountryGroup" + i.ToString());
			UILabel childCountryCity = findGroupCountry.transform.GetChild(0).gameObject.GetComponent<UILabel>();
			// For i = 7 with language "english", the key is "7_english"; `language` is set in
			// Awake, so the key suffix is always "korean" or "english".
			childCountryCity.text = dicCountryName[i.ToString()+"_"+language];
		}
	}

	void Localize_EditWindow(){
		// Here the lookups sit inside the Korean branch, so these labels only need to exist when
		// the device language is Korean.
		if (Application.systemLanguage == SystemLanguage.Korean) {
			UILabel L_tabLabel = GameObject.Find("EditWindowTabLabel").GetComponent<UILabel>();
			UILabel L_UpperLabel = GameObject.Find("UpperBarEditLabel").GetComponent<UILabel>();
			UILabel L_UpperLabel_population = GameObject.Find("E_Population").GetComponent<UILabel>();
			UILabel L_UpperLabel_gdp = GameObject.Find("E_GDP").GetComponent<UILabel>();
			UILabel L_UpperLabel_gdppc = GameObject.Find("E_GDPPC").GetComponent<UILabel>();
			UILabel L_UpperLabel_loc = GameObject.Find("E_Loc").GetComponent<UILabel>();
			UILabel L_UpperLabel_lan = GameObject.Find("E_LandArea").GetComponent<UILabel>();

			L_tabLabel.text = "국가 정보";
			L_UpperLabel.text = "내가 선택한 국가";
			L_UpperLabel_population.text = "인구";
			L_UpperLabel_gdp.text = "국내총생산";
			L_UpperLabel_gdppc.text = "일인당총생산";
			// The per-capita label is also widened to 300 along with its Korean text.
			L_UpperLabel_gdppc.width = 300;
			L_UpperLabel_loc.text = "위치";
			L_UpperLabel_lan.text = "영토";
		}
	}

	void Localize_ModeWindow(){
		if (Application.systemLanguage == SystemLanguage.Korean) {
			UILabel L_tabLabel = GameObject.Find("UpperBarModeLabel").GetComponent<UILabel>();
			UILabel L_UpperLabel = GameObject.Find("VictoryConditionLabel").GetComponent<UILabel>();
			UILabel L_UpperLabel_normalMode = GameObject.Find("NormalModeLabel").GetComponent<UILabel>();
			UILabel L_UpperLabel_asteroidMode = GameObject.Find("AsteroidModeLabel").GetComponent<UILabel>();
			UILabel L_UpperLabel_SPMode = GameObject.Find("SPModeLabel").GetComponent<UILabel>();
			UILabel L_UpperLabel_Ud = GameObject.Find("UnderDevelopment").GetComponent<UILabel>();
			UILabel modeHelpText = GameObject.Find("ModeHelpText").GetComponent<UILabel>();

			L_tabLabel.text = "모드 선택";
			L_UpperLabel.text = "승리조건 : 세계의 절반을 병합 또는 식민지화";
			L_UpperLabel_normalMode.text = "일반 모드";
			L_UpperLabel_asteroidMode.text = "소행성 충돌 모드";
			// The asteroid mode label is the only mode label given a font size (50).
			L_UpperLabel_asteroidMode.fontSize = 50;
			L_UpperLabel_SPMode.text = "특징 모드";
			L_UpperLabel_Ud.text = "개발중";
			modeHelpText.text = "일반 모드 : 일반적인 모드입니다.\n\n소행성 충돌 모드 : 게임 시작으로부터 몇 년 뒤에 소행성이 나타나 지구와 충돌합니다. 충돌 폭발의 영향권 내에 있는 국가들은 큰 피해를 입을 것 입니다.(GDP,인구)\n\n특징 모드 : 현재 개발중에 있습니다.";
		}
	}

	/// <summary>
	/// Public, unlike the other Localize methods; titles "Achieve_N_T" and descriptions
	/// "Achieve_N_D" pair up by the same N from 1 to 11.
	/// </summary>
	public void Localize_Achievment(){
		if (Application.systemLanguage == SystemLanguage.Korean) {
			UILabel achvTitle = GameObject.Find("AchieveTitle").GetComponent<UILabel>();
			achvTitle.text = "업적";

			UILabel achv_1_title = GameObject.Find("Achieve_1_T").GetComponent<UILabel>();
			UILabel achv_2_title = GameObject.Find("Achieve_2_T").GetComponent<UILabel>();
			UILabel achv_3_title = GameObject.Find("Achieve_3_T").GetComponent<UILabel>();
			UILabel achv_4_title = GameObject.Find("Achieve_4_T").GetComponent<UILabel>();
			UILabel achv_5_title = GameObject.Find("Achieve_5_T").GetComponent<UILabel>();
			UILabel achv_6_title = GameObject.Find("Achieve_6_T").GetComponent<UILabel>();
			UILabel achv_7_title = GameObject.Find("Achieve_7_T").GetComponent<UILabel>();
			UILabel achv_8_title = GameObject.Find("Achieve_8_T").GetComponent<UILabel>();
			UILabel achv_9_title = GameObject.Find("Achieve_9_T").GetComponent<UILabel>();
			UILabel achv_10_title = GameObject.Find("Achieve_10_T").GetComponent<UILabel>();
			UILabel achv_11_title = GameObject.Find("Achieve_11_T").GetComponent<UILabel>();

			achv_1_title.text = "초보자";
			achv_2_title.text = "제네럴";
			achv_3_title.text = "정복자";
			achv_4_title.text = "황제";
			achv_5_title.text = "파괴자";
			achv_6_title.text = "리더";
			achv_7_title.text = "현명한 리더";
			achv_8_title.text = "전략가";
			achv_9_title.text = "독재자";
			achv_10_title.text = "방관자";
			achv_11_title.text = "학살자";


			UILabel achv_1_desc = GameObject.Find("Achieve_1_D").GetComponent<UILabel>();
			UILabel achv_2_desc = GameObject.Find("Achieve_2_D").GetComponent<UILabel>();
			UILabel achv_3_desc = GameObject.Find("Achieve_3_D").GetComponent<UILabel>();
			UILabel achv_4_desc = GameObject.Find("Achieve_4_D").GetComponent<UILabel>();
			UILabel achv_5_desc = GameObject.Find("Achieve_5_D").GetComponent<UILabel>();
			UILabel achv_6_desc = GameObject.Find("Achieve_6_D").GetComponent<UILabel>();
			UILabel achv_7_desc = GameObject.Find("Achieve_7_D").GetComponent<UILabel>();
			UILabel achv_8_desc = GameObject.Find("Achieve_8_D").GetComponent<UILabel>();
			UILabel achv_9_desc = GameObject.Find("Achieve_9_D").GetComponent<UILabel>();
			UILabel achv_10_desc = GameObject.Find("Achieve_10_D").GetComponent<UILabel>();
			UILabel achv_11_desc = GameObject.Find("Achieve_11_D").GetComponent<UILabel>();
			
			// Descriptions hold the thresholds as text only (5, 50, 100 and 195 cities, and so
			// on); the code that checks achievements does not read them.
			achv_1_desc.text = "한 게임에서 5개의 도시를 점령했다.";
			achv_2_desc.text = "한 게임에서 50개의 도시를 점령했다.";
			achv_3_desc.text = "한 게임에서 100개의 도시를 점령했다.";
			achv_4_desc.text = "한 게임에서 195개의 도시를 점령했다.";
			achv_5_desc.text = "50개의 도시를 포기했다.";
			achv_6_desc.text = "경제를 50% 증가시켰다.";
			achv_7_desc.text = "경제를 100% 증가시켰다.";
			achv_8_desc.text = "다른 나라와 협공을 50회 시도했다.";
			achv_9_desc.text = "한 게임에서 30개의 도시를 식민지화했다.";
			achv_10_desc.text = "법을 엉망으로 만들었다.";
			achv_11_desc.text = "게임 승리에도 불구하고 계속 진행했다.";
		}


	}

	void Localize_Trial(){
		/* Trial Tab Localization */
		if (Application.systemLanguage == SystemLanguage.Korean) {
			UILabel L_tabLabel = GameObject.Find("UpperBarTrialLabel").GetComponent<UILabel>();
			UILabel L_UpperLabel = GameObject.Find("TrialVictoryConditionLabel").GetComponent<UILabel>();
			UILabel trialName1 = GameObject.Find("TrialName1").GetComponent<UILabel>();
			UILabel trialName2 = GameObject.Find("TrialName2").GetComponent<UILabel>();
			UILabel trialName3 = GameObject.Find("TrialName3").GetComponent<UILabel>();
			UILabel confirmLabel = GameObject.Find("TrialConfirmLabel").GetComponent<UILabel>();

			// The trial tab gets the same header text as the country-select tab in
			// Localize_SelectTab.
			L_tabLabel.text = "나의 국가 선택";
			L_UpperLabel.text = "승리조건\n세계의 절반을 병합 또는 식민지화";
			// The three trial countries each get a fixed size of 45; the second name is split over
			// two lines with "\n".
			trialName1.text = "말레이시아" ;
			trialName1.fontSize = 45;
			trialName2.text = "남아프리카\n공화국" ;
			trialName2.fontSize = 45;
			trialName3.text = "포르투갈" ;
			trialName3.fontSize = 45;
			confirmLabel.text = "선택완료";
		}

	}

	void Localize_LoadPanel(){
		if (Application.systemLanguage == SystemLanguage.Korean) {
			// Only the upper bar label of the load panel is localized here.
			UILabel L_LoadPanelUp = GameObject.Find("UpperBarLoadLabel").GetComponent<UILabel>();
			L_LoadPanelUp.text = "게임 로드";
		}
	}


	/// <summary>
	/// Button handler for the restore prompt; each RestoreBillingInfo run hides the restore panel
	/// itself.
	/// </summary>
	public void RestoreYesButtonClicked(){
		StartCoroutine (RestoreBillingInfo());
		if (!Social.localUser.authenticated) {
			// Authentication reports its result later through the callback; only a true result
			// starts the restore, and a false one returns without showing any message.
			Social.localUser.Authenticate((bool s) => {
				if(s){
					StartCoroutine (RestoreBillingInfo());
				}else{
					return;
				}

			});
			
		} else {
			StartCoroutine (RestoreBillingInfo());
		}
	}
	

	/// <summary>
	/// Posts PlayerInformation.googleID as the "key" form field, waits for the reply behind the
	/// wait panel, then decrypts, parses and stores the result as JSON.
	/// </summary>
	IEnumerator RestoreBillingInfo() {
		OBJrestorePanel.SetActive (false);
		WWWForm wwwf = new WWWForm ();
		wwwf.AddField ("key", PlayerInformation.googleID);
		WWW www = new WWW ("http://billing.example/DownBilling.php",wwwf);
		// The wait panel is shown only while the request is pending and is hidden again before any
		// result is handled.
		OBJwaitPanel.SetActive (true);
		yield return www;
		OBJwaitPanel.SetActive (false);
		
		// A network error goes to RestoreFailed; an error-free reply goes through decryption and
		// parsing.
		if (www.error == null) {
			string enc = www.text;
			
			// The reply body is AES-decrypted with the key from GID_Converter(); the same key
			// encrypts the stored values below.
			string acq = AES256Unified.Decrypt (enc, GID_Converter());
			

			JSONNode acqJSON = JSONNode.Parse(acq);
			
			// When "success" is false, or missing (which SimpleJSON reads as false), the coroutine
			// ends without showing any result panel.
			if(acqJSON["success"].AsBool){
				Debug.Log("J[count] : " + acqJSON["count"].AsInt);
				// The loop bound comes from "count", not from the array size; with count 2 it
				// reads items 0 and 1.
				if(acqJSON["count"].AsInt > 0){
					for(int i = 0; i < acqJSON["count"].AsInt; i++){
						// Each product is stored under its productId as the PlayerPrefs key, and
						// the value is that same productId encrypted with the GID_Converter() key.
						PlayerPrefs.SetString(acqJSON[i]["productId"], AES256Unified.Encrypt(acqJSON[i]["productId"], GID_Converter()));
					}
					RestoreSuccess();
				}else{
					// A count of zero ends the coroutine with no success or failure message.
					yield break;
				}
			}
			
		} else {
			RestoreFailed();


		}
	}

	/// <summary>
	/// Shows the result panel with a fixed English text, whatever the device language.
	/// </summary>
	void RestoreSuccess(){
		OBJrestoreResultPanel.SetActive (true);
		L_RestoreResultText.text = "Successfully Loaded your billing information from server.\nTo apply changed things, touch one of the tabs.";
	}
	
	/// <summary>
	/// Reached only when the request itself reports an error; decryption or parse problems do not
	/// lead here.
	/// </summary>
	void RestoreFailed(){
		OBJrestoreResultPanel.SetActive (true);
		L_RestoreResultText.text = "Failed restoring. There was a network problem.Please, check network connection status again.";
	}


	void InitSound(){

		/*
		 * Initialize all variables of audio in main game. 
		 */

		mainMusic = gameObject.AddComponent<AudioSource>();
		// Clips are loaded by path from a Resources folder; the cast to AudioClip requires the
		// asset at that path to be an audio clip.
		mainMusic.clip = (AudioClip)Resources.Load("Audio/DesolateSpace");
		mainMusic.volume = 0.4f;
		mainMusic.Play();
		// The starting volume is recorded after it is set, so MusicOn can restore 0.4 after
		// MusicOff has set it to 0.
		original_val_mainMusic = mainMusic.volume;
		mainMusic.loop = true;

		
		// The sound effect sources are only set up here and not played; each keeps its starting
		// volume in its original_val_ field for MusicOn.
		beepSound = gameObject.AddComponent<AudioSource>();
		beepSound.clip = (AudioClip)Resources.Load("SFX/BeepSound");
		beepSound.volume = 0.3f;
		original_val_beepSound = beepSound.volume;

		normalButtonSound = gameObject.AddComponent<AudioSource>();
		normalButtonSound.clip = (AudioClip)Resources.Load("SFX/NormalButtonSound");
		normalButtonSound.volume = 1.0f;
		original_val_normalButtonSound = normalButtonSound.volume;

		slideSound = gameObject.AddComponent<AudioSource>();
		slideSound.clip = (AudioClip)Resources.Load("SFX/SlideSound");
		slideSound.volume = 0.6f;
		original_val_slideSound = slideSound.volume;


		popSound = gameObject.AddComponent<AudioSource>();
		popSound.clip = (AudioClip)Resources.Load("SFX/PopSound");
		popSound.volume = 0.6f;
		original_val_popSound = popSound.volume;



		/* When user re-opens the game, saved sound info will be loaded. */
		MusicIcon = GameObject.Find ("Muse").GetComponent<UISprite>();

		// With no saved "MainMusic" key, as on a first launch, nothing here changes: music keeps
		// playing at 0.4 and musicOn and the icon color are left as they were.
		if (PlayerPrefs.HasKey ("MainMusic")) {
			if (PlayerPrefs.GetString ("MainMusic") == "on") {
				MusicIcon.color = new Color32(255,255,255,255);
				// MusicOn and MusicOff both set the icon color and musicOn themselves, so the
				// lines around each call repeat those steps.
				MusicOn();
				musicOn = true;
			} else {
				MusicIcon.color = new Color32(0,0,0,255);
				MusicOff();
				musicOn = false;
			}
		}
	}


	/*
	 * This method is called when user touches the sound icon.
	 * If bgm is on, this method will change the status of bgm to off.
	 * Also, it will apply all variables as zero, showing mute-effect on volume settings.
	 */
	public void MusicOff(){
		/*
		 * We need to set variables for music must change into 0, when the music option has been  set off.
		 */
		musicOn = false;
		// The setting is stored as the string "off", which InitSound compares against "on" on the
		// next launch.
		PlayerPrefs.SetString ("MainMusic", "off");
		// Volume is set to zero rather than stopping the sources, so the looping music keeps its
		// place and comes back at that point when MusicOn runs.
		mainMusic.volume = 0.0f;
		beepSound.volume = 0.0f;
		normalButtonSound.volume = 0.0f;
		slideSound.volume = 0.0f;
		popSound.volume = 0.0f;
		MusicIcon.color = new Color32(0,0,0,255);


	}
	
	/*
	 * Same as the method above, but this method is called when user switches the option into 'on'.
	 */
	public void MusicOn(){
		/*
		 * We need to turn back the original value of volume on the array of variables for music.
		 * Applying original value will make the effect of music 'on'.
		 */
		musicOn = true;
		PlayerPrefs.SetString ("MainMusic", "on");
		// These values come from InitSound; if MusicOn ran before InitSound, the fields would
		// still hold their defaults and the sources would not yet exist.
		mainMusic.volume = original_val_mainMusic;
		beepSound.volume = original_val_beepSound;
		normalButtonSound.volume = original_val_normalButtonSound;
		slideSound.volume = original_val_slideSound;
		popSound.volume = original_val_popSound;
		MusicIcon.color = new Color32(255,255,255,255);
	}

	void SetSystemLanguage(){
		/* By default, the game will determine 'new' user's language depending on the system language. */
		if (Application.systemLanguage == SystemLanguage.Korean) {
			// Only two values are ever set; any system language other than Korean falls back to
			// "english", which is the suffix used in the dictionary keys.
			language = "korean";
		}else{
			language = "english";
		}
	}

	void Awake(){

		/* Call the system language function to determine the language. */
		SetSystemLanguage ();

		/*
		 * If an object tagged "Administrator" already exists in the scene, it would interfere with this one.
		 * So, we must check the status of gameObject. If such an object is detected, destroy it.
		 */
		GameObject mmCheck = null;
		// FindWithTag throws if the "Administrator" tag is not defined in the project; the empty
		// catch turns that case into "nothing found".
		try{
			mmCheck =  GameObject.FindWithTag("Administrator");

		}catch{

		}

		if(mmCheck != null){
			// DestroyImmediate removes the object at once instead of at the end of the frame, so
			// it is gone before the rest of startup runs.
			DestroyImmediate(mmCheck);
		}
	}
	
	void OnEnable(){
		/* Operates when the script was enabled. */
		InsertCountryName();
		// In Unity, OnEnable runs after Awake on the same object, so `language` is already set
		// when these run; they also run again each time the component is re-enabled.
		InsertCapitalCityName();
		InsertCountryPopulation();
		InsertCountryGDPPC();
		InsertLandArea();
		InsertLocationCode();
	}
	
	/// <summary>
	/// Positions are read from the first child of OBJglobe, whose children are the 195 countries in
	/// order.
	/// </summary>
	void InitCountryPos(){
		/*
		 * Huge Case :
		 * USA has multiple group, but Action Global now only recognizes USA as single country. (e.g. Alaska)
		 */
		
		/* Temporary Array of all countries. */
		GameObject OBJtempArr = OBJglobe.transform.GetChild (0).gameObject;
		
		/* Find Specific Country gameObject with for loop. */
		for(int i = 0; i < 195; i++){
			/* Store the Country's Current Position. */
			listCountryPos.Add(OBJtempArr.transform.GetChild(i).transform.position);
		}
		
		/* Turn off so that it can be invisible. */
		OBJtempArr.SetActive (false);
	}
	
	/// <summary>
	/// Finds "MainGlobe" by name, which only works while the globe is active; it is switched off at
	/// the end of this method.
	/// </summary>
	void InitGlobe(){
		OBJglobe = GameObject.Find ("MainGlobe");
		
		/* It will be reused as a "selecting range indicator". */
		/* WayPointStar Link */
		Instantiate  (PREFwayPointStar, new Vector3 (20000.0f, 0.0f, 0.0f), Quaternion.Euler (0.0f, 0.0f, 0.0f));
		// Unity adds "(Clone)" to the name of an instantiated object; renaming it lets later
		// lookups use "WayPointStar", and a second InitGlobe call would find the renamed first
		// copy or nothing.
		OBJwayPointStar 			= GameObject.Find("WayPointStar(Clone)");
		OBJwayPointStar.name 		= "WayPointStar";
		
		
		/* It will be reused as an indicator of the group of selected startCode. */
		OBJwayPointRing 			= GameObject.Find("WayPointRing");
		
		/* Turn it off for the first. */
		laWayPointStarScript 		= OBJwayPointStar.GetComponent<LookAtConstraint>();
		// The star aims at OBJzero, which must already be assigned here, and the look-at script is
		// left disabled so the star only turns when SetWayPointStar aims it.
		laWayPointStarScript.lookAtNodeList.Add(OBJzero.transform);
		laWayPointStarScript.enabled = false;
		OBJwayPointStar.SetActive 	(false);
		
		/* Turn OFF the globe. We are now in main menu. */
		OBJglobe.SetActive (false);
	}

	/// <summary>
	/// Moves the star to a world position, shows it, and runs the look-at step a single time so the
	/// star keeps that direction until it is placed again.
	/// </summary>
	public void SetWayPointStar (Vector3 world) {
		OBJwayPointStar.transform.position = world;
		OBJwayPointStar.SetActive (true);
		/* Aimed at Zero once, on placement, as Administrator.SetSelectPoint does. */
		laWayPointStarScript.enabled = true;
		laWayPointStarScript.Update ();
		laWayPointStarScript.enabled = false;
	}

	/// <summary>
	/// Transform.Rotate works in degrees, so 1 * Time.deltaTime turns the camera one degree per
	/// second about its own y axis: about 0.0167 degrees per frame at 60 frames per second, or a
	/// full turn every 360 seconds.
	/// </summary>
	IEnumerator BackgroundRotator () {
		/* The main camera turns slowly, so the space behind the menu drifts. */
		while (true) {
			TSmainCamera.Rotate (0f, 1f * Time.deltaTime, 0f);
			// Yielding null resumes once per frame; the loop never exits, so it runs until the
			// coroutine is stopped or its object is disabled or destroyed.
			yield return null;
		}
	}

}
