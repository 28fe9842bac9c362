/*
 * Sets up the Administrator game controller when the scene loads and handles a few global keys
 * each frame. Awake picks the player's country code, from a new-game choice or from a saved slot,
 * and builds the city data. Start runs afterwards. It caches the cameras, the windows and the
 * upper-bar widgets by scene name, localizes most windows and hides some of them, and hooks the
 * delegate handlers. It then runs a fixed sequence of Insert and Init steps that fill the
 * per-country data and UI, start the coroutines and AI, and end with the intro. The Insert steps
 * at the bottom build the country index list and a two-language name table, or take the names from
 * the loaded slot.
 */
using UnityEngine;

public partial class Administrator : CustomStructure
{
    void Awake()
    {
        // SetLanguage is the first thing Awake does, so the language is set before any Localize_
        // call that Start makes later.
        SetLanguage();

        // A new game uses the country the player chose. A loaded game reads the code stored for
        // the loaded slot: loadedSlotNum 2 reads savedCountryCodeInSlot[2]. A slot number outside
        // the collection's range throws here, before Start runs.
        if (!PlayerInformation.isLoadedGame)
        {
            myCountryCode = PlayerInformation.decidedCountryCode;
        }
        else
        {
            myCountryCode = PlayerInformation.savedCountryCodeInSlot[PlayerInformation.loadedSlotNum];
        }

        // Awake runs before Start, so the cities already exist when Start's Init steps and
        // InitUpperBar(myCountryCode) run.
        InitCities();
    }
    void OnEnable()
    {

    }
    // Use this for initialization
    void Start()
    {
        // While the player lacks focus it stops updating, so Update and the coroutines started
        // below pause with it.
        Application.runInBackground = false;

        #region 게임 오브젝트 찾기

        //카메라
        OBJcamPivot = GameObject.Find("CamPivot");
        trCamPivot = OBJcamPivot.transform;
        // The main camera is taken as the first child of CamPivot, so reordering CamPivot's
        // children in the hierarchy changes which object this reads.
        MCamera = trCamPivot.GetChild(0).GetComponent<Camera>();
        UCamera = GameObject.Find("UICamera").GetComponent<Camera>();

        // CamPivotScript lives on the pivot, and CameraShake lives on the camera object found just
        // above.
        CamPivotScript = trCamPivot.GetComponent<CamPivotScript>();
        CS = MCamera.gameObject.GetComponent<CameraShake>();

        //Country Information window
        OBJcountryInformationWindow = GameObject.Find("CountryInformationWindow");
        // Localization runs while the window is still active, before SetActive(false) hides it.
        // The same localize-then-hide order repeats for the politics, find, attack-decide and save
        // windows.
        Localize_CountryInformation();
        OBJcountryInformationWindow.SetActive(false);

        //Politics Information Window
        OBJpoliticalInformationWindow = GameObject.Find("PoliticWindow");
        Localize_PoliticsWindow();
        OBJpoliticalInformationWindow.SetActive(false);

        OBJfindWindow = GameObject.Find("FindWindow");
        Localize_FindWindow();
        OBJfindWindow.SetActive(false);

        //Military Window
        OBJmilitaryWindow = GameObject.Find("MilitaryWindow");
        // The military window is localized but not hidden here, unlike the country window above.
        Localize_Military();

        //Selling Missiles Window
        OBJsellingMissilesWindow = GameObject.Find("MissileSellWindow");
        // The missile-selling window is hidden straight away and gets no Localize_ call in this
        // method.
        OBJsellingMissilesWindow.SetActive(false);

        //Attack Window
        OBJattackWindow = GameObject.Find("AttackWindow");
        Localize_AttackWindow();

        //Attack Decide Window
        OBJattackDecideWindow = GameObject.Find("AttackDecideWindow");
        Localize_AttackDecideWindow();
        OBJattackDecideWindow.SetActive(false);

        //Diplomacy Window
        OBJdiplomacyWindow = GameObject.Find("DiplomacyWindow");
        Localize_Diplomacy();

        //Assistance Window
        OBJassistanceWindow = GameObject.Find("AssistanceWindow");
        Localize_Assisatance();

        //Intelligence Window
        OBJintelligenceWindow = GameObject.Find("IntelligenceWindow");
        Localize_IntelligenceWinwdow();

        //News Window
        OBJnewsWindow = GameObject.Find("NewsWindow");
        Localize_NewsWindow();
        // The NewsWindow component is cached here. The news coroutines started near the end of
        // Start run after this line has set it.
        newsWindowScript = OBJnewsWindow.GetComponent<NewsWindow>();

        //Merge Window
        OBJmergeWindow = GameObject.Find("MergeWindow");
        Localize_MergeWindow();

        //ShowCity Window
        OBJshowCityWindow = GameObject.Find("ShowCityWindow");
        Localize_ShowCityWindow();

        //WarEndWindow
        OBJwarEndWindow = GameObject.Find("WarEndWindow");
        Localize_WarEndWindow();

        //SavingPanel
        OBJsavingPanel = GameObject.Find("SavingPanel");
        // The saving panel is only found and hidden, with no localization step.
        OBJsavingPanel.SetActive(false);

        OBJSaveWindow = GameObject.Find("SaveWindow");
        Localize_SaveWindow();
        OBJSaveWindow.SetActive(false);

        // The achievement panel is found but left in its scene state. InitAchievementGetPanel,
        // later in Start, works after this lookup.
        OBJacGetPanel = GameObject.Find("AchieveGetPanel");

        //Option Window
        OBJoptionWindow = GameObject.Find("OptionWindow");
        Localize_OptionWindow();

        //Terror Window
        OBJterrorWindow = GameObject.Find("TerrorWindow");

        // These calls localize the bottom bar and the error text, which belong to no single window
        // object found above.
        Localize_BottomBar();
        Localize_ErrorMessages();

        // GetComponent also works on inactive objects. So SW and ADW resolve even though their
        // windows were hidden above. These lines must still come after the Find calls, because
        // they read the stored references.
        MW = OBJmilitaryWindow.GetComponent<MilitaryWindow>();
        SW = OBJsellingMissilesWindow.GetComponent<SellingMissilesWindow>();
        AW = OBJattackWindow.GetComponent<AttackWindow>();
        ADW = OBJattackDecideWindow.GetComponent<AttackDecideWindow>();
        IW = OBJintelligenceWindow.GetComponent<IntelligenceWindow>();
        MergeW = OBJmergeWindow.GetComponent<MergeWindow>();
        #endregion

        #region Upper Bar 게임오브젝트 할당
        // Each upper-bar widget is found by its scene name, so renaming one of those objects makes
        // GameObject.Find return null and this chained GetComponent throw.
        SpriteFlag = GameObject.Find("Flag").GetComponent<UISprite>();
        L_CountryName = GameObject.Find("CountryName").GetComponent<UILabel>();
        
        L_GDP = GameObject.Find("GDP").GetComponent<UILabel>();
        L_GDPPC = GameObject.Find("GDPPC").GetComponent<UILabel>();
        L_Population = GameObject.Find("Population").GetComponent<UILabel>();
        L_CountryCity = GameObject.Find("CountryCity").GetComponent<UILabel>();

        L_UContryName = GameObject.Find("U_CountryName").GetComponent<UILabel>();
        L_UGDPLabel = GameObject.Find("U_GDPLabel").GetComponent<UILabel>();
        L_UGDPPCLabel = GameObject.Find("U_GDPPCLabel").GetComponent<UILabel>();
        L_UPOPLabel = GameObject.Find("U_POPLabel").GetComponent<UILabel>();
        L_DATELabel = GameObject.Find("U_DateLabel").GetComponent<UILabel>();
        // The stability sprite is read from the object named "FindButtonMiddle", not from an
        // object named after stability.
        S_CountryStability = GameObject.Find("FindButtonMiddle").GetComponent<UISprite>();
        #endregion

        // Saver must sit on the same GameObject as this component. The back-reference Admin is set
        // so that Saver can reach this controller.
        saverScript = gameObject.GetComponent<Saver>();
        saverScript.Admin = this;
        
        // Adding Nothing gives each of these delegates at least one target, so a direct invocation
        // before any window subscribes does not meet a null delegate. UpdateMilitaryBudget gets
        // its real UI handler instead.
        OpenWindowEvent += new EventDeligate(Nothing);
        UpdateOnUI += new UpdateUI(Nothing);
        ClickedCountryEvent += new UpdateUI(Nothing);
        UpdateMilitaryBudget += new UpdateUI(UpdateMilitaryBudgetOnUI);

        #region Init (Pub.Funcs)
        
        // The order matters here. InitLoadGameMemory runs first. The Insert steps fill the
        // per-country data next, and the Init steps that build windows, effects and AI on top of
        // it come after. InsertCountryName, for example, reads listCurrentSlot[0] when a saved
        // game is loaded.
        InitLoadGameMemory();
        // InsertCountryCode runs before the name and statistics steps, so the code list exists
        // before any of them.
        InsertCountryCode();
        InsertCountryName();
        // SetCustomCountryName runs directly after the name table is filled, so whatever it does
        // to names happens after InsertCountryName.
        SetCustomCountryName();
        InsertCapitalCityName();
        InsertCountryPopulation();
        InsertCountryGDPPC();
        InsertEconomySize();
        InsertDefenseExpense();
        InsertGroupCode();
        InsertCountryStability();
        InsertAmountDeath();
        InsertCountryStatus();
        InsertDamagedPop();
        InsertDamagedGDP();
        InsertLandArea();
        InsertGDPGrowthRate();
        InsertPopulationGrowthRate();
        InsertLocationCode();
        InsertIncomeTaxRate();
        InsertVAT();
        InsertStandardInterestRate();
        InsertGovernmentBudget();
        InsertMilitaryBudget();

        InsertLawName();
        InsertLawMass();
        // InitMW comes after all the Insert steps, including the law data just above.
        InitMW(); 

        InitCountryStability();
        InitLawTF();
        InitScienceLevel();
        InitArProductMissile();
        InitScienceInvestmentRate();
        InitFriendship();
        InitFriendshipCriteria();
        InitAssistance();
        InitSpy();
        InitIntelligence();
        InitMerge();
        InitMergeGetPanel();
        InitCooWindow();
        InitShowCityWindow();
        InitWarEndWindow();
        InitResultWindow();
        InitStabilitySprite();
        // InitUpperBar receives the myCountryCode chosen in Awake, so the upper bar starts on the
        // player's own country.
        InitUpperBar(myCountryCode);
        InitSuccessfulMessage();
        InitWayPointAttack();
        InitWayPointNormal();
        InitSelectPoint();
        InitMissileNameData();
        InitProductMissile();
        InitMyCountryProductMissile();

        InitWarMode();
        InitLastAttack();
        InitMissiles();
        InitExplosionEffect();
        InitBigBangEffect();
        InitGotDamageStruct();
        InitLocationGroup();

        InitAchievement();
        InitAchievementGetPanel();
        // StartCoroutine only schedules the checker. It first runs during this call up to its
        // first yield and continues on later frames, after Start has returned.
        StartCoroutine(AutoAchivementCheck()); 

        InitTerror();

        InitTrialSave();

        InitWorldNews_Social_Science();
        InitNews();
        InitNotice();
        // The three news coroutines start only after InitWorldNews_Social_Science, InitNews and
        // InitNotice have run.
        StartCoroutine(AutoNewsShower());
        StartCoroutine(ShowWorldNews_Social_Science());
        StartCoroutine(ShowWorldNews_Natural());

        InitHaveCountry();
        InitStarBase();
        InitWindowEffect();
        InitSound();
        InitOptionWindow();

        // Music starts only after InitSound and InitOptionWindow have run.
        urbanChillstep.Play();
        
        // UpdateCountry runs once all data and windows are initialized, and before the AI starts.
        UpdateCountry();

        // The AI and the friendship AI start after the country data and the UpdateCountry call.
        StartAI();
        Friendship_AI();


        // The produce-progress updater runs as a coroutine, while AutoAddTechPoint below is called
        // as a plain method.
        StartCoroutine(AutoUpdateProduceProgress());
        AutoAddTechPoint();

        InitialMovement();

        // InitAsteroid runs before SpawnAsteroid.
        InitAsteroid();

        SpawnAsteroid();

        InitErrorLabel();

        // The saved missiles and missile production are restored after the missile, effect and
        // production setup earlier in Start.
        InitLoadSavedMissile3();

        InitLoadSavedProduceMissile();

        // InitIntro is the last step of Start.
        InitIntro();

        
        #endregion
    }


    // Update is called once per frame
    void Update()
    {
        // Each individual key check runs only on frames where some key went down.
        if (Input.anyKeyDown)
        {
            if (Input.GetKeyDown(KeyCode.F1))
            {
                // Debug.Break pauses the editor while playing there.
                Debug.Break();
            }
            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.E))
            {
                // The save window opens only when it is not already active in the hierarchy, so
                // Escape or E opens it and never closes it. activeInHierarchy is also false when a
                // parent is inactive; in that case SetActive(true) sets the flag but the window
                // still does not appear.
                if (!OBJSaveWindow.activeInHierarchy)
                {
                    OBJSaveWindow.SetActive(true);
                }
            }

            if (Input.GetKeyDown(KeyCode.RightShift))
            {
                // The file name is the calendar count appended to "Shot_" under a Capture folder,
                // with backslash separators: a CalenderCount of 42 gives
                // persistentDataPath\Capture\Shot_42. No extension is added, and two shots taken
                // on the same count share one path.
                Application.CaptureScreenshot(Application.persistentDataPath + "\\Capture\\Shot_" + CalenderCount);
                // Logs the base folder so the capture location can be found.
                Debug.Log(Application.persistentDataPath);
            }
        }
    }

	#region 국가정보 넣기
    /// <summary>
    /// Appends the codes 0 to nCountries - 1 in order. If nCountries is 195, that gives 0 to 194,
    /// the same indices used as the name keys below. The list is not cleared first, so a second
    /// call would append a second run of the same codes.
    /// </summary>
    void InsertCountryCode()
    {
        for (int i = 0; i < nCountries; i++)
        {
            listCountryCode.Add(i);
        }
    }

    /// <summary>
    /// The name keys take the form "&lt;code&gt;_&lt;language&gt;", so "91_english" and "91_korean"
    /// name the same country in two languages. Dictionary.Add throws ArgumentException on a key
    /// that already exists, so this table can be filled only once into a dictionary that does not
    /// yet hold these keys.
    /// </summary>
    void InsertCountryName()
    {
        if (!PlayerInformation.isLoadedGame)
		{
			#region initDict Region
			// The English block covers codes 0 to 194, 195 entries. A missing or mistyped code
			// would make a lookup for that country throw KeyNotFoundException, unless the lookup
			// uses TryGetValue.
			dicCountryName.Add("0_english", "Afghanistan");
			dicCountryName.Add("1_english", "Albania");
			dicCountryName.Add("2_english", "Algeria");
			dicCountryName.Add("3_english", "Andorra");
			dicCountryName.Add("4_english", "Angola");
			dicCountryName.Add("5_english", "Antigua and Barbuda");
			dicCountryName.Add("6_english", "Argentina");
			dicCountryName.Add("7_english", "Armenia");
			dicCountryName.Add("8_english", "Australia");
			dicCountryName.Add("9_english", "Austria");
			dicCountryName.Add("10_english", "Azerbaijan");
			dicCountryName.Add("11_english", "Bahamas");
			dicCountryName.Add("12_english", "Bahrain");
			dicCountryName.Add("13_english", "Bangladesh");
			dicCountryName.Add("14_english", "Barbados");
			dicCountryName.Add("15_english", "Belarus");
			dicCountryName.Add("16_english", "Belgium");
			dicCountryName.Add("17_english", "Belize");
			dicCountryName.Add("18_english", "Benin");
			dicCountryName.Add("19_english", "Bhutan");
			dicCountryName.Add("20_english", "Bolivia");
			dicCountryName.Add("21_english", "Bosnia and Herzehovina");
			dicCountryName.Add("22_english", "Botswana");
			dicCountryName.Add("23_english", "Brazil");
			dicCountryName.Add("24_english", "Brunei");
			dicCountryName.Add("25_english", "Bulgaria");
			dicCountryName.Add("26_english", "Burkina Faso");
			dicCountryName.Add("27_english", "Myanmar");
			dicCountryName.Add("28_english", "Burundi");
			dicCountryName.Add("29_english", "Cambodia");
			dicCountryName.Add("30_english", "Cameroon");
			dicCountryName.Add("31_english", "Canada");
			dicCountryName.Add("32_english", "Cape Verde");
			dicCountryName.Add("33_english", "Central African Republic");
			dicCountryName.Add("34_english", "Chad");
			dicCountryName.Add("35_english", "Chile");
			dicCountryName.Add("36_english", "China");
			dicCountryName.Add("37_english", "Colombia");
			dicCountryName.Add("38_english", "Comoros");
			dicCountryName.Add("39_english", "Democratic Republic of the Congo");
			dicCountryName.Add("40_english", "Republic of the Congo");
			dicCountryName.Add("41_english", "Costa Rica");
			dicCountryName.Add("42_english", "Ivory Coast");
			dicCountryName.Add("43_english", "Croatia");
			dicCountryName.Add("44_english", "Cuba");
			dicCountryName.Add("45_english", "Cyprus");
			dicCountryName.Add("46_english", "Czech Republic");
			dicCountryName.Add("47_english", "Denmark");
			dicCountryName.Add("48_english", "Djibouti");
			dicCountryName.Add("49_english", "Dominica");
			dicCountryName.Add("50_english", "Dominican Republic");
			dicCountryName.Add("51_english", "East Timor");
			dicCountryName.Add("52_english", "Ecuador");
			dicCountryName.Add("53_english", "Egypt");
			dicCountryName.Add("54_english", "El Salvador");
			dicCountryName.Add("55_english", "Equatorial Guinea");
			dicCountryName.Add("56_english", "Eritrea");
			dicCountryName.Add("57_english", "Estonia");
			dicCountryName.Add("58_english", "Ethiopia");
			dicCountryName.Add("59_english", "Fiji");
			dicCountryName.Add("60_english", "Finland");
			dicCountryName.Add("61_english", "France");
			dicCountryName.Add("62_english", "Gabon");
			dicCountryName.Add("63_english", "Gambia");
			dicCountryName.Add("64_english", "Georgia");
			dicCountryName.Add("65_english", "Germany");
			dicCountryName.Add("66_english", "Ghana");
			dicCountryName.Add("67_english", "Greece");
			dicCountryName.Add("68_english", "Grenada");
			dicCountryName.Add("69_english", "Guatemala");
			dicCountryName.Add("70_english", "Guinea");
			dicCountryName.Add("71_english", "Guinea Bissau");
			dicCountryName.Add("72_english", "Guyana");
			dicCountryName.Add("73_english", "Haiti");
			dicCountryName.Add("74_english", "Honduras");
			dicCountryName.Add("75_english", "Hungary");
			dicCountryName.Add("76_english", "Iceland");
			dicCountryName.Add("77_english", "India");
			dicCountryName.Add("78_english", "Indonasia");
			dicCountryName.Add("79_english", "Iran");
			dicCountryName.Add("80_english", "Iraq");
			dicCountryName.Add("81_english", "Ireland");
			dicCountryName.Add("82_english", "Israel");
			dicCountryName.Add("83_english", "Italy");
			dicCountryName.Add("84_english", "Jamaica");
			dicCountryName.Add("85_english", "Japan");
			dicCountryName.Add("86_english", "Jordan");
			dicCountryName.Add("87_english", "Kazakhstan");
			dicCountryName.Add("88_english", "Kenya");
			dicCountryName.Add("89_english", "Kiribati");
			dicCountryName.Add("90_english", "North Korea");
			dicCountryName.Add("91_english", "South Korea");
			dicCountryName.Add("92_english", "Kuwait");
			dicCountryName.Add("93_english", "Kyrgyzstan");
			dicCountryName.Add("94_english", "Laos");
			dicCountryName.Add("95_english", "Latvia");
			dicCountryName.Add("96_english", "Lebanon");
			dicCountryName.Add("97_english", "Lesotho");
			dicCountryName.Add("98_english", "Liberia");
			dicCountryName.Add("99_english", "Libya");
			dicCountryName.Add("100_english", "Liechtenstein");
			dicCountryName.Add("101_english", "Lithuania");
			dicCountryName.Add("102_english", "Luxembourg");
			dicCountryName.Add("103_english", "Macedonia");
			dicCountryName.Add("104_english", "Madagascar");
			dicCountryName.Add("105_english", "Malawi");
			dicCountryName.Add("106_english", "Malaysia");
			dicCountryName.Add("107_english", "Maldives");
			dicCountryName.Add("108_english", "Mali");
			dicCountryName.Add("109_english", "Malta");
			dicCountryName.Add("110_english", "Marshall Island");
			dicCountryName.Add("111_english", "Mauritania");
			dicCountryName.Add("112_english", "Mauritius");
			dicCountryName.Add("113_english", "Mexico");
			dicCountryName.Add("114_english", "Micronesia");
			dicCountryName.Add("115_english", "Moldova");
			dicCountryName.Add("116_english", "Monaco");
			dicCountryName.Add("117_english", "Mongolia");
			dicCountryName.Add("118_english", "Montenegro");
			dicCountryName.Add("119_english", "Morocco");
			dicCountryName.Add("120_english", "Mozambique");
			dicCountryName.Add("121_english", "Namibia");
			dicCountryName.Add("122_english", "Nauru");
			dicCountryName.Add("123_english", "Nepal");
			dicCountryName.Add("124_english", "Netherlands");
			dicCountryName.Add("125_english", "New Zealand");
			dicCountryName.Add("126_english", "Nicaragua");
			dicCountryName.Add("127_english", "Niger");
			dicCountryName.Add("128_english", "Nigeria");
			dicCountryName.Add("129_english", "Norway");
			dicCountryName.Add("130_english", "Oman");
			dicCountryName.Add("131_english", "Pakistan");
			dicCountryName.Add("132_english", "Palau");
			dicCountryName.Add("133_english", "Palestine");
			dicCountryName.Add("134_english", "Panama");
			dicCountryName.Add("135_english", "Papua New Guinea");
			dicCountryName.Add("136_english", "Paraguay");
			dicCountryName.Add("137_english", "Peru");
			dicCountryName.Add("138_english", "Philippines");
			dicCountryName.Add("139_english", "Poland");
			dicCountryName.Add("140_english", "Portugal");
			dicCountryName.Add("141_english", "Qatar");
			dicCountryName.Add("142_english", "Romania");
			dicCountryName.Add("143_english", "Russia");
			dicCountryName.Add("144_english", "Rwanda");
			dicCountryName.Add("145_english", "Saint Kitts and Nevia");
			dicCountryName.Add("146_english", "Saint Lucia");
			dicCountryName.Add("147_english", "Saint Vincenet and the Grenadines");
			dicCountryName.Add("148_english", "Samoa");
			dicCountryName.Add("149_english", "San marino");
			dicCountryName.Add("150_english", "Sao Tome and Princepe");
			dicCountryName.Add("151_english", "Saudi Arabia");
			dicCountryName.Add("152_english", "Senegal");
			dicCountryName.Add("153_english", "Serbia");
			dicCountryName.Add("154_english", "Seychelles");
			dicCountryName.Add("155_english", "Sierra Leone");
			dicCountryName.Add("156_english", "Singapore");
			dicCountryName.Add("157_english", "Slovakia");
			dicCountryName.Add("158_english", "Slovenia");
			dicCountryName.Add("159_english", "Solomon Island");
			dicCountryName.Add("160_english", "Somalia");
			dicCountryName.Add("161_english", "South Africa Republic");
			dicCountryName.Add("162_english", "South Sudan");
			dicCountryName.Add("163_english", "Spain");
			dicCountryName.Add("164_english", "Sri Lanka");
			dicCountryName.Add("165_english", "Sudan");
			dicCountryName.Add("166_english", "Suriname");
			dicCountryName.Add("167_english", "Swaziland");
			dicCountryName.Add("168_english", "Sweden");
			dicCountryName.Add("169_english", "Switzerland");
			dicCountryName.Add("170_english", "Syria");
			dicCountryName.Add("171_english", "Tajikistan");
			dicCountryName.Add("172_english", "Tanzania");
			dicCountryName.Add("173_english", "Thailand");
			dicCountryName.Add("174_english", "Togo");
			dicCountryName.Add("175_english", "Tonga");
			dicCountryName.Add("176_english", "Trinidad and Tobago");
			dicCountryName.Add("177_english", "Tunisia");
			dicCountryName.Add("178_english", "Turkey");
			dicCountryName.Add("179_english", "Turkmenistan");
			dicCountryName.Add("180_english", "Tuvalu");
			dicCountryName.Add("181_english", "Uganda");
			dicCountryName.Add("182_english", "Ukraine");
			dicCountryName.Add("183_english", "United Arab Emirates");
			dicCountryName.Add("184_english", "United Kingdom");
			dicCountryName.Add("185_english", "United States");
			dicCountryName.Add("186_english", "Uruguay");
			dicCountryName.Add("187_english", "Uzbekistan");
			dicCountryName.Add("188_english", "Vanuatu");
			dicCountryName.Add("189_english", "Venezuela");
			dicCountryName.Add("190_english", "Vietnam");
			dicCountryName.Add("191_english", "Yemen");
			dicCountryName.Add("192_english", "Zambia");
			dicCountryName.Add("193_english", "Zimbabwe");
			dicCountryName.Add("194_english", "Taiwan");
			// The Korean block repeats codes 0 to 194 with the "_korean" suffix. A country's code
			// must match in both blocks so that either language resolves to the same country.
			dicCountryName.Add("0_korean", "아프가니스탄");
			dicCountryName.Add("1_korean", "알바니아");
			dicCountryName.Add("2_korean", "알제리아");
			dicCountryName.Add("3_korean", "안도라");
			dicCountryName.Add("4_korean", "앙골라");
			dicCountryName.Add("5_korean", "앤티가바부다");
			dicCountryName.Add("6_korean", "아르헨티나");
			dicCountryName.Add("7_korean", "아르메니아");
			dicCountryName.Add("8_korean", "호주");
			dicCountryName.Add("9_korean", "오스트리아");
			dicCountryName.Add("10_korean", "아제르바이잔");
			dicCountryName.Add("11_korean", "바하마");
			dicCountryName.Add("12_korean", "바레인");
			dicCountryName.Add("13_korean", "방글라데시");
			dicCountryName.Add("14_korean", "바베이도스");
			dicCountryName.Add("15_korean", "벨로루시");
			dicCountryName.Add("16_korean", "벨기에");
			dicCountryName.Add("17_korean", "벨리즈");
			dicCountryName.Add("18_korean", "베냉");
			dicCountryName.Add("19_korean", "부탄");
			dicCountryName.Add("20_korean", "볼리비아");
			dicCountryName.Add("21_korean", "보스니아헤르체고비나");
			dicCountryName.Add("22_korean", "보츠와나");
			dicCountryName.Add("23_korean", "브라질");
			dicCountryName.Add("24_korean", "브루나이");
			dicCountryName.Add("25_korean", "불가리아");
			dicCountryName.Add("26_korean", "부르키나파소");
			dicCountryName.Add("27_korean", "미얀마");
			dicCountryName.Add("28_korean", "브룬디");
			dicCountryName.Add("29_korean", "캄보디아");
			dicCountryName.Add("30_korean", "카메룬");
			dicCountryName.Add("31_korean", "캐나다");
			dicCountryName.Add("32_korean", "카보베르데");
			dicCountryName.Add("33_korean", "중앙아프리카공화국");
			dicCountryName.Add("34_korean", "차드");
			dicCountryName.Add("35_korean", "칠레");
			dicCountryName.Add("36_korean", "중국");
			dicCountryName.Add("37_korean", "콜롬비아");
			dicCountryName.Add("38_korean", "코모로");
			dicCountryName.Add("39_korean", "콩고민주공화국");
			dicCountryName.Add("40_korean", "콩고");
			dicCountryName.Add("41_korean", "코스타리카");
			dicCountryName.Add("42_korean", "코트디아부르");
			dicCountryName.Add("43_korean", "크로아티아");
			dicCountryName.Add("44_korean", "쿠바");
			dicCountryName.Add("45_korean", "키프로스");
			dicCountryName.Add("46_korean", "체코");
			dicCountryName.Add("47_korean", "덴마크");
			dicCountryName.Add("48_korean", "지부티");
			dicCountryName.Add("49_korean", "도미니카");
			dicCountryName.Add("50_korean", "도미니카공화국");
			dicCountryName.Add("51_korean", "동티모르");
			dicCountryName.Add("52_korean", "에콰도르");
			dicCountryName.Add("53_korean", "이집트");
			dicCountryName.Add("54_korean", "엘살바도르");
			dicCountryName.Add("55_korean", "적도기니");
			dicCountryName.Add("56_korean", "에리트리아");
			dicCountryName.Add("57_korean", "에스토니아");
			dicCountryName.Add("58_korean", "에티오피아");
			dicCountryName.Add("59_korean", "피지");
			dicCountryName.Add("60_korean", "핀란드");
			dicCountryName.Add("61_korean", "프랑스");
			dicCountryName.Add("62_korean", "가봉");
			dicCountryName.Add("63_korean", "감비아");
			dicCountryName.Add("64_korean", "조지아");
			dicCountryName.Add("65_korean", "독일");
			dicCountryName.Add("66_korean", "가나");
			dicCountryName.Add("67_korean", "그리스");
			dicCountryName.Add("68_korean", "그레나다");
			dicCountryName.Add("69_korean", "과테말라");
			dicCountryName.Add("70_korean", "기니");
			dicCountryName.Add("71_korean", "기니비사우");
			dicCountryName.Add("72_korean", "가이아나");
			dicCountryName.Add("73_korean", "아이티");
			dicCountryName.Add("74_korean", "온두라스");
			dicCountryName.Add("75_korean", "헝가리");
			dicCountryName.Add("76_korean", "아이슬란드");
			dicCountryName.Add("77_korean", "인도");
			dicCountryName.Add("78_korean", "인도네시아");
			dicCountryName.Add("79_korean", "이란");
			dicCountryName.Add("80_korean", "이라크");
			dicCountryName.Add("81_korean", "아일랜드");
			dicCountryName.Add("82_korean", "이스라엘");
			dicCountryName.Add("83_korean", "이탈리아");
			dicCountryName.Add("84_korean", "자메이카");
			dicCountryName.Add("85_korean", "일본");
			dicCountryName.Add("86_korean", "요르단");
			dicCountryName.Add("87_korean", "카자흐스탄");
			dicCountryName.Add("88_korean", "케냐");
			dicCountryName.Add("89_korean", "키리바티");
			dicCountryName.Add("90_korean", "북한");
			dicCountryName.Add("91_korean", "대한민국");
			dicCountryName.Add("92_korean", "쿠웨이트");
			dicCountryName.Add("93_korean", "키르기스스탄");
			dicCountryName.Add("94_korean", "라오스");
			dicCountryName.Add("95_korean", "라트비아");
			dicCountryName.Add("96_korean", "레바논");
			dicCountryName.Add("97_korean", "레소토");
			dicCountryName.Add("98_korean", "라이베리아");
			dicCountryName.Add("99_korean", "리비아");
			dicCountryName.Add("100_korean", "리히텐슈타인");
			dicCountryName.Add("101_korean", "리투아니아");
			dicCountryName.Add("102_korean", "룩셈부르크");
			dicCountryName.Add("103_korean", "마케도니아");
			dicCountryName.Add("104_korean", "마다가스카르");
			dicCountryName.Add("105_korean", "말라위");
			dicCountryName.Add("106_korean", "말레이시아");
			dicCountryName.Add("107_korean", "몰디브");
			dicCountryName.Add("108_korean", "말리");
			dicCountryName.Add("109_korean", "몰타");
			dicCountryName.Add("110_korean", "마샬제도");
			dicCountryName.Add("111_korean", "모리타니아");
			dicCountryName.Add("112_korean", "모리셔스");
			dicCountryName.Add("113_korean", "멕시코");
			dicCountryName.Add("114_korean", "미크로네시아");
			dicCountryName.Add("115_korean", "몰도바");
			dicCountryName.Add("116_korean", "모나코");
			dicCountryName.Add("117_korean", "몽골");
			dicCountryName.Add("118_korean", "몬테네그로");
			dicCountryName.Add("119_korean", "모로코");
			dicCountryName.Add("120_korean", "모잠비크");
			dicCountryName.Add("121_korean", "나미비아");
			dicCountryName.Add("122_korean", "나우루");
			dicCountryName.Add("123_korean", "네팔");
			dicCountryName.Add("124_korean", "네덜란드");
			dicCountryName.Add("125_korean", "뉴질랜드");
			dicCountryName.Add("126_korean", "니카라과");
			dicCountryName.Add("127_korean", "니제르");
			dicCountryName.Add("128_korean", "나이지리아");
			dicCountryName.Add("129_korean", "노르웨이");
			dicCountryName.Add("130_korean", "오만");
			dicCountryName.Add("131_korean", "파키스탄");
			dicCountryName.Add("132_korean", "팔라우");
			dicCountryName.Add("133_korean", "팔레스타인");
			dicCountryName.Add("134_korean", "파나마");
			dicCountryName.Add("135_korean", "파푸아뉴기니");
			dicCountryName.Add("136_korean", "파라과이");
			dicCountryName.Add("137_korean", "페루");
			dicCountryName.Add("138_korean", "필리핀");
			dicCountryName.Add("139_korean", "폴란드");
			dicCountryName.Add("140_korean", "포르투갈");
			dicCountryName.Add("141_korean", "카타르");
			dicCountryName.Add("142_korean", "루마니아");
			dicCountryName.Add("143_korean", "러시아");
			dicCountryName.Add("144_korean", "르완다");
			dicCountryName.Add("145_korean", "세인트키츠네비스");
			dicCountryName.Add("146_korean", "세인트루시아");
			dicCountryName.Add("147_korean", "세인트빈센트 그레나딘");
			dicCountryName.Add("148_korean", "사모아");
			dicCountryName.Add("149_korean", "산마리노");
			dicCountryName.Add("150_korean", "상투메프린시페");
			dicCountryName.Add("151_korean", "사우디아라비아");
			dicCountryName.Add("152_korean", "세네갈");
			dicCountryName.Add("153_korean", "세르비아");
			dicCountryName.Add("154_korean", "세이셸");
			dicCountryName.Add("155_korean", "시에라리온");
			dicCountryName.Add("156_korean", "싱가포르");
			dicCountryName.Add("157_korean", "슬로바키아");
			dicCountryName.Add("158_korean", "슬로베니아");
			dicCountryName.Add("159_korean", "솔로몬제도");
			dicCountryName.Add("160_korean", "소말리아");
			dicCountryName.Add("161_korean", "남아프리카공화국");
			dicCountryName.Add("162_korean", "남수단");
			dicCountryName.Add("163_korean", "스페인");
			dicCountryName.Add("164_korean", "스리랑카");
			dicCountryName.Add("165_korean", "수단");
			dicCountryName.Add("166_korean", "수리남");
			dicCountryName.Add("167_korean", "스와질란드");
			dicCountryName.Add("168_korean", "스웨덴");
			dicCountryName.Add("169_korean", "스위스");
			dicCountryName.Add("170_korean", "시리아");
			dicCountryName.Add("171_korean", "타지키스탄");
			dicCountryName.Add("172_korean", "탄자니아");
			dicCountryName.Add("173_korean", "태국");
			dicCountryName.Add("174_korean", "토고");
			dicCountryName.Add("175_korean", "통가");
			dicCountryName.Add("176_korean", "트리니다드토바고");
			dicCountryName.Add("177_korean", "튀니지");
			dicCountryName.Add("178_korean", "터키");
			dicCountryName.Add("179_korean", "투르크메니스탄");
			dicCountryName.Add("180_korean", "투발루");
			dicCountryName.Add("181_korean", "우간다");
			dicCountryName.Add("182_korean", "우크라이나");
			dicCountryName.Add("183_korean", "아랍에미리트");
			dicCountryName.Add("184_korean", "영국");
			dicCountryName.Add("185_korean", "미국");
			dicCountryName.Add("186_korean", "우루과이");
			dicCountryName.Add("187_korean", "우즈베키스탄");
			dicCountryName.Add("188_korean", "바누아투");
			dicCountryName.Add("189_korean", "베네수엘라");
			dicCountryName.Add("190_korean", "베트남");
			dicCountryName.Add("191_korean", "예멘");
			dicCountryName.Add("192_korean", "잠비아");
			dicCountryName.Add("193_korean", "짐바브웨");
			dicCountryName.Add("194_korean", "대만");

			#endregion

		}
		else
		{
			// A loaded game skips the built-in table and takes the names from listCurrentSlot[0].
			// Index 0 is used whatever loadedSlotNum is, so the names come from whatever
			// InitLoadGameMemory, which runs earlier in Start, left at that position.
			dicCountryName = listCurrentSlot[0].dicCountryName;
		}
	}
#endregion
}
