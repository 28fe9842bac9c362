/*
 * Builds the start screen and the world-region country picker. Start looks up every scene object
 * it needs by name, caches the lookups in fields and hands a few to PlayerInformation, fills three
 * load-slot rows from saved summaries, hides every panel except the start panel, and then signs in
 * to Google Play Games. A purchase is stored as an encrypted PlayerPrefs entry keyed by its
 * product id. The four continent tab handlers read those entries back to decide whether a region's
 * first sub-region list is unlocked.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

public partial class MainManager : CustomStructure
{
	//initialize countries
	void Start()
	{
		// Every lookup here uses GameObject.Find, which returns only active objects. Each object
		// must therefore be found before anything in Start deactivates it or its parent, and the
		// hiding block near the end depends on that order.
		OBJzero = GameObject.Find ("Zero");
		earthCamera = GameObject.Find ("EarthCamera").GetComponent<Camera> ();
		GlobeCamScript = GameObject.Find ("CamPivot").GetComponent<MainGlobeCamera> ();
		TSmainCamera = GameObject.FindWithTag ("MainCamera").transform;
		//In Globe.cs
		InitGlobe ();

		OBJstartPanel = GameObject.Find("StartPanel");
		OBJselectPanel = GameObject.Find("SelectPanel");
		OBJeditPanel = GameObject.Find("EditPanel");
		OBJmodePanel = GameObject.Find ("ModePanel");
		OBJmodeHelpPanel = GameObject.Find ("ModeHelpPanel");
		OBJcreditPanel = GameObject.Find ("CreditPanel");
		// The credit panel is hidden straight after its lookup, so no later Find in Start may
		// target an object under it.
		OBJcreditPanel.SetActive (false);
		OBJpurchaseSuccessPanel = GameObject.Find ("SuccessPurchase");
		// The purchase handler below reads the panel from PlayerInformation instead of from this
		// instance's field.
		PlayerInformation.OBJpurchaseSuccessPanel = OBJpurchaseSuccessPanel;
		// A paid purchase is recorded as RestoreBillingInfo records a restored one, and the
		// success panel is shown.
		SIS.IAPManager.purchaseSucceededEvent += (string productId) => {
			// The stored value is the product id encrypted with whatever GID_Converter returns at
			// that moment. The tab handlers count a pack as owned only if decrypting that value
			// gives back the key's own name.
			PlayerPrefs.SetString (productId, AES256Unified.Encrypt (productId, GID_Converter ()));
			PlayerInformation.OBJpurchaseSuccessPanel.SetActive (true);
		};
		OBJtrialPanel = GameObject.Find ("TrialPanel");
		// The instance gets Unity's default clone name, which is why the next line looks it up by
		// that name.
		Instantiate (PREFblackPanel, new Vector3 (0f, 0f, 0f), Quaternion.Euler (0f, 0f, 0f));
		OBJblackPanel = GameObject.Find ("BlackPanel(Clone)");
		// The panel is parented under this object and its scale is reset to one, because parenting
		// alone keeps the world scale. It is then renamed so later lookups can use the plain name.
		OBJblackPanel.transform.parent = this.gameObject.transform;
		OBJblackPanel.transform.localScale = Vector3.one;
		OBJblackPanel.name = "BlackPanel";

		OBJwaitPanel = GameObject.Find("WaitPanel");
		// The wait panel is shared through PlayerInformation so code outside this class can show
		// or hide it.
		PlayerInformation.OBJwaitPanel = OBJwaitPanel;

		OBJloadPanel = GameObject.Find ("LoadPanel");

		OBJachievementPanel = GameObject.Find ("AchievementPanel");

		OBJrestorePanel = GameObject.Find ("RestoreWindow");
		OBJrestorePanel.SetActive (false);

		OBJrestoreResultPanel = GameObject.Find ("RestoreResultWindow");
		// The result label is found while its window is still active; once the window is hidden on
		// the next line, Find can no longer reach it.
		L_RestoreResultText = GameObject.Find ("RestoreResultText").GetComponent<UILabel> ();
		OBJrestoreResultPanel.SetActive (false);


		//For Select
		OBJcountryOuliner = GameObject.Find ("CountryOutliner");
		// The outliners stay hidden until a selection shows them.
		OBJcountryOuliner.SetActive (false);
		OBJtrialOuliner = GameObject.Find ("TrialOutliner");
		OBJtrialOuliner.SetActive (false);

		OBJblacker = GameObject.Find ("Blacker");

		InitCountryPos ();

		// These localization calls run while the select, edit, mode, trial and load panels are
		// still active, before they are hidden at the end of Start.
		Localize_StartButtons ();
		S_Europe = GameObject.Find ("EuropeTab").GetComponent<UISprite> ();
		S_Asia = GameObject.Find ("AsiaTab").GetComponent<UISprite> ();
		S_America = GameObject.Find ("AmericaTab").GetComponent<UISprite> ();
		S_Africa = GameObject.Find ("AfricaTab").GetComponent<UISprite> ();
		S_Oceania = GameObject.Find ("Oceania").GetComponent<UISprite> ();
		Localize_SelectTab ();
		Localize_SelectCountryGroup ();
		Localize_EditWindow ();
		Localize_ModeWindow ();
		Localize_Trial ();
		Localize_LoadPanel ();

		OBJnoEuropeSV = GameObject.Find ("NoEuropeSV");
		OBJweEuropeSV = GameObject.Find ("WeEuropeSV");
		OBJsoEuropeSV = GameObject.Find ("SoEuropeSV");
		OBJeaEuropeSV = GameObject.Find ("EaEuropeSV");
		// The UIScrollView components are cached so the tab handlers can reach them without
		// looking them up by name again.
		NoEuropeSV = OBJnoEuropeSV.GetComponent<UIScrollView> ();
		WeEuropeSV = OBJweEuropeSV.GetComponent<UIScrollView> ();
		SoEuropeSV = OBJsoEuropeSV.GetComponent<UIScrollView> ();
		EaEuropeSV = OBJeaEuropeSV.GetComponent<UIScrollView> ();

		OBJweAsiaSV = GameObject.Find ("WeAsiaSV");
		OBJsoAsiaSV = GameObject.Find ("SoAsiaSV");
		OBJceAsiaSV = GameObject.Find ("CeAsiaSV");
		OBJeaAsiaSV = GameObject.Find ("EaAsiaSV");
		OBJseAsiaSV = GameObject.Find ("SEAsiaSV");
		WeAsiaSV = OBJweAsiaSV.GetComponent<UIScrollView> ();
		SoAsiaSV = OBJsoAsiaSV.GetComponent<UIScrollView> ();
		CeAsiaSV = OBJceAsiaSV.GetComponent<UIScrollView> ();
		EaAsiaSV = OBJeaAsiaSV.GetComponent<UIScrollView> ();

		OBJnoAfricaSV = GameObject.Find ("NoAfricaSV");
		OBJweAfricaSV = GameObject.Find ("WeAfricaSV");
		OBJceAfricaSV = GameObject.Find ("CeAfricaSV");
		OBJsoAfricaSV = GameObject.Find ("SoAfricaSV");
		OBJeaAfricaSV = GameObject.Find ("EaAfricaSV");
		NoAfricaSV = OBJnoAfricaSV.GetComponent<UIScrollView> ();
		WeAfricaSV = OBJweAfricaSV.GetComponent<UIScrollView> ();
		CeAfricaSV = OBJceAfricaSV.GetComponent<UIScrollView> ();
		SoAfricaSV = OBJsoAfricaSV.GetComponent<UIScrollView> ();
		EaAfricaSV = OBJeaAfricaSV.GetComponent<UIScrollView> ();

		OBJnoAmericaSV = GameObject.Find ("NoAmericaSV");
		OBJceAmericaSV = GameObject.Find ("CeAmericaSV");
		OBJsoAmericaSV = GameObject.Find ("SoAmericaSV");
		NoAmericaSV = OBJnoAmericaSV.GetComponent<UIScrollView> ();
		CeAmericaSV = OBJceAmericaSV.GetComponent<UIScrollView> ();
		SoAmericaSV = OBJsoAmericaSV.GetComponent<UIScrollView> ();

		OBJOceaniaSV = GameObject.Find ("OceaniaSV");
		OceaniaSV = OBJOceaniaSV.GetComponent<UIScrollView> ();
		OBJSelectScrollCover = GameObject.Find ("SelectScrollCover");


		OBJeuropeTabGroup = GameObject.Find ("EuropeTabGroup");
		OBJasiaTabGroup = GameObject.Find ("AsiaTabGroup");
		OBJamericaTabGroup = GameObject.Find ("AmericaTabGroup");
		OBJafricaTabGroup = GameObject.Find ("AfricaTabGroup");
		OBJoceaniaTabGroup = GameObject.Find ("OceaniaTabGroup");

		// These sub-region tab sprites are recoloured by the tab handlers to show which sub-region
		// is selected.
		S_NorthernEurope = GameObject.Find ("NorthernEuropeTab").GetComponent<UISprite> ();
		S_WesternEurope = GameObject.Find ("WesternEuropeTab").GetComponent<UISprite> ();
		S_SouthernEurope = GameObject.Find ("SouthEuropeTab").GetComponent<UISprite> ();
		S_EasternEurope = GameObject.Find ("EasternEuropeTab").GetComponent<UISprite> ();
		S_WestAsia = GameObject.Find ("WeAsiaTab").GetComponent<UISprite> ();
		S_SouthAsia = GameObject.Find ("SoAsiaTab").GetComponent<UISprite> ();
		S_CentralAsia = GameObject.Find ("CeAsiaTab").GetComponent<UISprite> ();
		S_EastAsia = GameObject.Find ("EaAsiaTab").GetComponent<UISprite> ();
		S_SouthEastAsia = GameObject.Find ("SEAsiaTab").GetComponent<UISprite> ();
		S_NorthAmerica = GameObject.Find ("NoAmericaTab").GetComponent<UISprite> ();
		S_CentralAmerica = GameObject.Find ("CeAmericaTab").GetComponent<UISprite> ();
		S_SouthAmerica = GameObject.Find ("SoAmericaTab").GetComponent<UISprite> ();
		S_NorthAfrica = GameObject.Find ("NoAfricaTab").GetComponent<UISprite> ();
		S_WestAfrica = GameObject.Find ("WeAfricaTab").GetComponent<UISprite> ();
		S_CentralAfrica = GameObject.Find ("CeAfricaTab").GetComponent<UISprite> ();
		S_EastAfrica = GameObject.Find ("EaAfricaTab").GetComponent<UISprite> ();
		S_SouthAfrica = GameObject.Find ("SoAfricaTab").GetComponent<UISprite> ();




		// There is one buy button per sub-region, plus one for Oceania.
		OBJbuyNorthernEuropeButton = GameObject.Find ("BBNoEu");
		OBJbuyWesternEuropeButton = GameObject.Find ("BBWeEu");
		OBJbuySouthEuropeButton = GameObject.Find ("BBSoEu");
		OBJbuyEasternEuropeButton = GameObject.Find ("BBEaEu");
		OBJbuyWestAsiaButton = GameObject.Find ("BBWeAsia");
		OBJbuySouthAsiaButton = GameObject.Find ("BBSoAsia");
		OBJbuyCentralAsiaButton = GameObject.Find ("BBCeAsia");
		OBJbuyEastAsiaButton = GameObject.Find ("BBEaAsia");
		OBJbuySouthEastAsiaButton = GameObject.Find ("BBSEAsia");
		OBJbuyNorthAfricaButton = GameObject.Find ("BBNoAf");
		OBJbuyWestAfricaButton = GameObject.Find ("BBWeAf");
		OBJbuyCentralAfricaButton = GameObject.Find ("BBCeAf");
		OBJbuyEastAfricaButton = GameObject.Find ("BBEaAf");
		OBJbuySouthAfricaButton = GameObject.Find ("BBSoAf");
		OBJbuyNorthAmericaButton = GameObject.Find ("BBNoAme");
		OBJbuyCentralAmericaButton = GameObject.Find ("BBCeAme");
		OBJbuySouthAmericaButton = GameObject.Find ("BBSoAme");
		OBJbuyOceaniaButton = GameObject.Find ("BBOceania");

		// There is one lock overlay per sub-region list. Each tab handler touches only the lock of
		// its continent's first sub-region, and the Oceania lock.
		OBJnoEuropeLock = GameObject.Find ("NoEuLock");
		OBJweEuropeLock = GameObject.Find ("WeEuLock");
		OBJsoEuropeLock = GameObject.Find ("SoEuLock");
		OBJeaEuropeLock = GameObject.Find ("EaEuLock");
		OBJweAsiaLock = GameObject.Find ("WeAsiaLock");
		OBJsoAsiaLock = GameObject.Find ("SoAsiaLock");
		OBJceAsiaLock = GameObject.Find ("CeAsiaLock");
		OBJeaAsiaLock = GameObject.Find ("EaAsiaLock");
		OBJseAsiaLock = GameObject.Find ("SEAsiaLock");
		OBJnoAfricaLock = GameObject.Find ("NoAfricaLock");
		OBJweAfricaLock = GameObject.Find ("WeAfricaLock");
		OBJceAfricaLock = GameObject.Find ("CeAfricaLock");
		OBJsoAfricaLock = GameObject.Find ("SoAfricaLock");
		OBJeaAfricaLock = GameObject.Find ("EaAfricaLock");
		OBJnoAmericaLock = GameObject.Find ("NoAmericaLock");
		OBJceAmericaLock = GameObject.Find ("CeAmericaLock");
		OBJsoAmericaLock = GameObject.Find ("SoAmericaLock");
		OBJoceaniaLock = GameObject.Find ("OceaniaLock");


		//Initial condition
		OBJweEuropeSV.SetActive(false);
		// The initial state matches what EuropeTabClicked sets: only the Northern Europe list and
		// the Europe tab group stay active. That group is never hidden here.
		OBJsoEuropeSV.SetActive(false);
		OBJeaEuropeSV.SetActive(false);
		OBJweAsiaSV.SetActive(false);
		OBJsoAsiaSV.SetActive(false);
		OBJceAsiaSV.SetActive(false);
		OBJeaAsiaSV.SetActive(false);
		OBJseAsiaSV.SetActive(false);
		OBJnoAfricaSV.SetActive(false);
		OBJweAfricaSV.SetActive(false);
		OBJceAfricaSV.SetActive(false);
		OBJsoAfricaSV.SetActive(false);
		OBJeaAfricaSV.SetActive(false);
		OBJnoAmericaSV.SetActive(false);
		OBJceAmericaSV.SetActive(false);
		OBJsoAmericaSV.SetActive(false);
		OBJOceaniaSV.SetActive(false);
		OBJasiaTabGroup.SetActive(false);
		OBJamericaTabGroup.SetActive(false);
		OBJafricaTabGroup.SetActive(false);
		OBJoceaniaTabGroup.SetActive(false);
		OBJbuyWestAsiaButton.SetActive(false);
		OBJbuySouthAsiaButton.SetActive(false);
		OBJbuyCentralAsiaButton.SetActive(false);
		OBJbuyEastAsiaButton.SetActive(false);
		OBJbuySouthEastAsiaButton.SetActive(false);

		// Northern Europe is the default sub-region, so its buy button is the one left visible.
		OBJbuyNorthernEuropeButton.SetActive(true);
		OBJbuyWesternEuropeButton.SetActive(false);
		OBJbuySouthEuropeButton.SetActive(false);
		OBJbuyEasternEuropeButton.SetActive(false);
		OBJbuyNorthAfricaButton.SetActive(false);
		OBJbuyWestAfricaButton.SetActive(false);
		OBJbuyCentralAfricaButton.SetActive(false);
		OBJbuyEastAfricaButton.SetActive(false);
		OBJbuySouthAfricaButton.SetActive(false);
		OBJbuyNorthAmericaButton.SetActive(false);
		OBJbuyCentralAmericaButton.SetActive(false);
		OBJbuySouthAmericaButton.SetActive(false);




		L_ECountryName = GameObject.Find ("E_CountryNameL").GetComponent<UILabel>();
		L_EPopulation = GameObject.Find ("E_PopulationL").GetComponent<UILabel>();
		L_EGDP = GameObject.Find ("E_GDPL").GetComponent<UILabel>();
		L_EGDPPC = GameObject.Find ("E_GDPPCL").GetComponent<UILabel>();
		L_ELocation = GameObject.Find ("E_LocL").GetComponent<UILabel>();
		L_ELandArea = GameObject.Find ("E_LandAreaL").GetComponent<UILabel>();
		L_EErrorMSG = GameObject.Find("EditErrorMSG").GetComponent<UILabel>();
		// The edit error message stays hidden until an error needs to be shown.
		L_EErrorMSG.gameObject.SetActive (false);

		L_WaitLabel = GameObject.Find("WaitLabel").GetComponent<UILabel>();
		OBJwaitIcon = GameObject.Find("WaitIcon");

		// There are exactly three load slots, 0 to 2. Each UI name is built from the slot index,
		// for example "LoGame#1Flag" or "LoCountryName1". The caller's arrays must hold at least
		// three elements.
		for(int i=0;i<3;i++)
		{
			S_LoadFlag [i] = GameObject.Find ("LoGame#" + i + "Flag").GetComponent<UISprite> ();
			L_LoadCountryName [i] = GameObject.Find ("LoCountryName" + i).GetComponent<UILabel> ();
			L_LoadGameMode [i] = GameObject.Find ("LoGameMode" + i).GetComponent<UILabel> ();
			L_LoadGameDate [i] = GameObject.Find ("LoGameDate" + i).GetComponent<UILabel> ();
			L_LoadSavedDate [i] = GameObject.Find ("LoSavedDate" + i).GetComponent<UILabel> ();
			L_LoadEmpty [i] = GameObject.Find ("LoEmptyLabel" + i).GetComponent<UILabel> ();
			// A saved slot shows the summary that Saver wrote: a list of one SaveSlotInfo, put
			// through BinaryFormatter and Base64. An empty slot shows only its empty label.
			L_LoadEmpty [i].gameObject.SetActive (!PlayerPrefs.HasKey ("SaveSlotInfo_" + i));
			// If the stored string is not valid Base64, or does not deserialize to a list, an
			// exception is thrown and the rest of Start does not run.
			if (PlayerPrefs.HasKey ("SaveSlotInfo_" + i)) {
				SaveSlotInfo slotInfo = ((List<SaveSlotInfo>)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ().Deserialize (new MemoryStream (System.Convert.FromBase64String (PlayerPrefs.GetString ("SaveSlotInfo_" + i))))) [0];
				// The slot's country code is remembered in PlayerInformation, and the same code,
				// turned into a string, selects the flag sprite.
				PlayerInformation.savedCountryCodeInSlot [i] = slotInfo.cCode;
				S_LoadFlag [i].spriteName = slotInfo.cCode.ToString ();
				L_LoadCountryName [i].text = slotInfo.CountryName;
				// Mode 2 gives "Asteroid Mode" and mode 1 gives "SP Mode". Every other value, 0
				// included, falls through to "Normal Mode".
				L_LoadGameMode [i].text = slotInfo.mode == 2 ? "Asteroid Mode" : slotInfo.mode == 1 ? "SP Mode" : "Normal Mode";
				// The in-game date shows only the day. The real save time also shows hours and
				// minutes in 24-hour form.
				L_LoadGameDate [i].text = slotInfo.dt_InGame.ToString ("yyyy. MM. dd");
				L_LoadSavedDate [i].text = slotInfo.dt_savedRealTime.ToString ("yyyy. MM. dd HH:mm");
			}
		}
		// Both the arrow script and its sprite come from the same "UpperBarRight_S" object.
		OBJselectRightArrow = GameObject.Find ("UpperBarRight_S");
		countrySelectRightArrowScript = OBJselectRightArrow.GetComponent<CountrySelectRightArrow> ();
		selectRightArrowSprite = GameObject.Find ("UpperBarRight_S").GetComponent<UISprite> ();





		// All panels are hidden together here, after every lookup beneath them has finished.
		// Moving any of these lines above the lookups would make those Find calls return null.
		OBJachievementPanel.SetActive (false);
		OBJpurchaseSuccessPanel.SetActive (false);
		OBJselectPanel.SetActive (false);
		OBJeditPanel.SetActive (false);
		OBJmodePanel.SetActive (false);
		OBJmodeHelpPanel.SetActive (false);
		OBJtrialPanel.SetActive (false);
		OBJblacker.SetActive (false);
		OBJwaitPanel.SetActive (false);
		OBJloadPanel.SetActive (false);


		InitSound ();


		// Activate makes Play Games the platform behind Social, so Social.localUser below refers
		// to the Play Games user. Debug logging is switched on.
		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
		GooglePlayGames.PlayGamesPlatform.Activate();

		// The callback can run after Start has returned, so nothing later in Start may rely on
		// PlayerInformation.googleID being set yet.
		Social.localUser.Authenticate((bool success) => {
			if (!success) {
				// When sign-in fails, the id falls back to the first line of the cached account
				// file. If that file is absent, googleID keeps whatever value it already had.
				if (File.Exists(Application.persistentDataPath + "/googleAccount.dat") ) {
					//파일포스 로드
					List<string> data = new List<string>(File.ReadAllLines(Application.persistentDataPath + "/googleAccount.dat"));
					PlayerInformation.googleID = data[0];
					//대충 마지막으로 받은 값을 불러오고
				} 
			} else {
				// When sign-in succeeds, googleID is set from the signed-in user and the cache
				// file is rewritten to hold just that one id.
				PlayerInformation.googleID = Social.localUser.id;
				List<string> data = new List<string>();
				data.Add(Social.localUser.id);
				File.WriteAllLines(Application.persistentDataPath + "/googleAccount.dat", data.ToArray());
				//파일을 만들고, 정보를 읽을 수 있으면 현재 아이디를 파일에 덮어씌우고, googlID도 덮어씌운다.
				//파일을 읽을 수 없으면, 기존 googleID 그대로 놔둔다.
			}
			});
	
		// The background rotation coroutine is started last, once the scene references above are
		// in place.
		StartCoroutine (BackgroundRotator ());
	}


	/// <summary>
	/// Shows the Europe tabs with Northern Europe selected. It unlocks that list if one of three
	/// owned-pack entries verifies. The scroll cover and the Oceania lock are switched on first, so
	/// a cover left off by an earlier tab never carries over.
	/// </summary>
	public void EuropeTabClicked()
	{
		OBJSelectScrollCover.SetActive (true);
		OBJoceaniaLock.SetActive (true);
		beepSound.Play ();
		S_Europe.color = ColorSelected;
		S_Asia.color = ColorDeselected;
		S_America.color = ColorDeselected;
		S_Africa.color = ColorDeselected;
		S_Oceania.color = ColorDeselected;
		S_NorthernEurope.color = ColorSelected;
		S_WesternEurope.color = ColorDeselected;
		S_EasternEurope.color = ColorDeselected;
		S_SouthernEurope.color = ColorDeselected;
		OBJeuropeTabGroup.SetActive (true);
		OBJasiaTabGroup.SetActive (false);
		OBJamericaTabGroup.SetActive (false);
		OBJafricaTabGroup.SetActive (false);
		OBJoceaniaTabGroup.SetActive (false);
		// Every continent's lists are turned off through the helpers before the one default list
		// is switched on. The same is done for the buy buttons.
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		OBJnoEuropeSV.SetActive (true);
		EuropeBuyButtonOff ();
		OBJbuyNorthernEuropeButton.SetActive (true);

		// Once this is true, the later checks are skipped, so at most one entry is decrypted after
		// a match.
		bool anyDataExists = false;


		// If none of the three keys exists, the whole block is skipped. The cover stays on from
		// the top of the method, and the Northern Europe lock is left as it was.
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_100") || PlayerPrefs.HasKey("subpack_5"))
		{
			// The keys are tried in order: "pack_1000", "pack_100", then "subpack_5". For example,
			// if only "subpack_5" is stored and decrypts to "subpack_5", the first two checks fail
			// and the third hides both the cover and the lock.
			if(!anyDataExists && PlayerPrefs.HasKey("pack_1000"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"),GID_Converter()) == "pack_1000")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJnoEuropeLock.SetActive (false);
				}
			}

			if(!anyDataExists && PlayerPrefs.HasKey("pack_100"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_100"),GID_Converter()) == "pack_100")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJnoEuropeLock.SetActive (false);
				}
			}
			if(!anyDataExists && PlayerPrefs.HasKey("subpack_5"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_5"),GID_Converter()) == "subpack_5")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJnoEuropeLock.SetActive (false);
				}
			}

			// This is reached when at least one key exists but none decrypts to its own name, for
			// example when "pack_100" holds a value that decrypts to something else. The cover and
			// the lock are then both forced on.
			if(!anyDataExists)
			{
				OBJSelectScrollCover.SetActive (true);
				OBJnoEuropeLock.SetActive (true);
			}
		}


	}
	/// <summary>
	/// Works the same way as EuropeTabClicked for Asia, with West Asia as the default sub-region.
	/// It checks "pack_1000", "pack_200", then "subpack_0", and controls only the West Asia lock.
	/// </summary>
	public void AsiaTabClicked()
	{
		OBJSelectScrollCover.SetActive (true);
		OBJoceaniaLock.SetActive (true);
		beepSound.Play ();
		S_Europe.color = ColorDeselected;
		S_Asia.color = ColorSelected;
		S_America.color = ColorDeselected;
		S_Africa.color = ColorDeselected;
		S_Oceania.color = ColorDeselected;
		S_WestAsia.color = ColorSelected;
		S_SouthAsia.color = ColorDeselected;
		S_CentralAsia.color = ColorDeselected;
		S_EastAsia.color = ColorDeselected;
		S_SouthEastAsia.color = ColorDeselected;
		OBJeuropeTabGroup.SetActive (false);
		OBJasiaTabGroup.SetActive (true);
		OBJamericaTabGroup.SetActive (false);
		OBJafricaTabGroup.SetActive (false);
		OBJoceaniaTabGroup.SetActive (false);
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		OBJweAsiaSV.SetActive (true);
		AsiaBuyButtonOff ();
		OBJbuyWestAsiaButton.SetActive (true);

		bool anyDataExists = false;


		// With none of these keys present, the cover stays on and the West Asia lock is left in
		// its current state.
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_200") || PlayerPrefs.HasKey("subpack_0"))
		{
			if(!anyDataExists && PlayerPrefs.HasKey("pack_1000"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"),GID_Converter()) == "pack_1000")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJweAsiaLock.SetActive (false);
				}
			}

			if(!anyDataExists && PlayerPrefs.HasKey("pack_200"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_200"),GID_Converter()) == "pack_200")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJweAsiaLock.SetActive (false);
				}
			}
			if(!anyDataExists && PlayerPrefs.HasKey("subpack_0"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_0"),GID_Converter()) == "subpack_0")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJweAsiaLock.SetActive (false);
				}
			}

			// At least one Asia-related key exists but none verifies, so the West Asia list stays
			// covered and locked.
			if(!anyDataExists)
			{
				OBJSelectScrollCover.SetActive (true);
				OBJweAsiaLock.SetActive (true);
			}
		}

	}
	/// <summary>
	/// Works the same way as EuropeTabClicked for America, with North America as the default
	/// sub-region. It checks "pack_1000", "pack_300", then "subpack_14", and controls only the
	/// North America lock.
	/// </summary>
	public void AmericaTabClicked()
	{
		OBJSelectScrollCover.SetActive (true);
		OBJoceaniaLock.SetActive (true);
		beepSound.Play ();
		S_Europe.color = ColorDeselected;
		S_Asia.color = ColorDeselected;
		S_America.color = ColorSelected;
		S_Africa.color = ColorDeselected;
		S_Oceania.color = ColorDeselected;
		S_NorthAmerica.color = ColorSelected;
		S_CentralAmerica.color = ColorDeselected;
		S_SouthAmerica.color = ColorDeselected;
		OBJeuropeTabGroup.SetActive (false);
		OBJasiaTabGroup.SetActive (false);
		OBJamericaTabGroup.SetActive (true);
		OBJafricaTabGroup.SetActive (false);
		OBJoceaniaTabGroup.SetActive (false);
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		OBJnoAmericaSV.SetActive (true);
		AmericaBuyButtonOff ();
		OBJbuyNorthAmericaButton.SetActive (true);

		bool anyDataExists = false;


		// The first key whose stored value decrypts to its own name sets anyDataExists. That stops
		// the remaining checks and uncovers the list.
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_300") || PlayerPrefs.HasKey("subpack_14"))
		{
			if(!anyDataExists && PlayerPrefs.HasKey("pack_1000"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"),GID_Converter()) == "pack_1000")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJnoAmericaLock.SetActive (false);
				}
			}

			if(!anyDataExists && PlayerPrefs.HasKey("pack_300"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_300"),GID_Converter()) == "pack_300")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJnoAmericaLock.SetActive (false);
				}
			}
			if(!anyDataExists && PlayerPrefs.HasKey("subpack_14"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_14"),GID_Converter()) == "subpack_14")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJnoAmericaLock.SetActive (false);
				}
			}

			// At least one key exists but none verifies, so the North America list stays covered
			// and locked.
			if(!anyDataExists)
			{
				OBJSelectScrollCover.SetActive (true);
				OBJnoAmericaLock.SetActive (true);
			}
		}

	}
	/// <summary>
	/// Works the same way as EuropeTabClicked for Africa, with North Africa as the default
	/// sub-region. It checks "pack_1000", "pack_400", then "subpack_9", and controls only the North
	/// Africa lock.
	/// </summary>
	public void AfricaTabClicked()
	{
		OBJSelectScrollCover.SetActive (true);
		OBJoceaniaLock.SetActive (true);
		beepSound.Play ();
		S_Europe.color = ColorDeselected;
		S_Asia.color = ColorDeselected;
		S_America.color = ColorDeselected;
		S_Africa.color = ColorSelected;
		S_Oceania.color = ColorDeselected;
		S_NorthAfrica.color = ColorSelected;
		S_WestAfrica.color = ColorDeselected;
		S_CentralAfrica.color = ColorDeselected;
		S_EastAfrica.color = ColorDeselected;
		S_SouthAfrica.color = ColorDeselected;
		OBJeuropeTabGroup.SetActive (false);
		OBJasiaTabGroup.SetActive (false);
		OBJamericaTabGroup.SetActive (false);
		OBJafricaTabGroup.SetActive (true);
		OBJoceaniaTabGroup.SetActive (false);
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		OBJnoAfricaSV.SetActive (true);
		AfricaBuyButtonOff ();
		OBJbuyNorthAfricaButton.SetActive (true);

		bool anyDataExists = false;


		// With none of these keys present, the cover stays on from the top of the method and the
		// North Africa lock is left as it was.
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_400") || PlayerPrefs.HasKey("subpack_9"))
		{
			if(!anyDataExists && PlayerPrefs.HasKey("pack_1000"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"),GID_Converter()) == "pack_1000")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJnoAfricaLock.SetActive (false);
				}
			}

			if(!anyDataExists && PlayerPrefs.HasKey("pack_400"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_400"),GID_Converter()) == "pack_400")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJnoAfricaLock.SetActive (false);
				}
			}
			if(!anyDataExists && PlayerPrefs.HasKey("subpack_9"))
			{
				if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_9"),GID_Converter()) == "subpack_9")
				{
					anyDataExists = true;
					OBJSelectScrollCover.SetActive (false);
					OBJnoAfricaLock.SetActive (false);
				}
			}

			// At least one key exists but none verifies, so the North Africa list stays covered
			// and its lock is shown.
			if(!anyDataExists)
			{
				OBJSelectScrollCover.SetActive (true);
				OBJnoAfricaLock.SetActive (true);
			}
		}
	}
}
