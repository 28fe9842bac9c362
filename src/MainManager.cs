using UnityEngine;
using System.Collections.Generic;

public partial class MainManager : CustomStructure
    {
	//For Engine Database
	#region Engine Database
    
    //dictionary about country English name that was initialized as ISO code
    Dictionary<string, string> dicCountryName;
    
    //dictionary about country capital city name that was initialized as ISO code
    Dictionary<string, string> dicCountryCapitalCityName;
    
    //same as above... about country population
    List<int> listCountryPopulation;
    
    //same as above... about country GDP per capita
    List<int> listCountryGDPPC;
    
    //about country land area
    List<int> listLandArea;
    
    //about country UTC code and know UTC +<distance> from Greenwich
    List<int> listLocationCode;

    /// <summary>
    /// This is static, so one value is shared by every MainManager instance and survives beyond any
    /// single instance.
    /// </summary>
    static System.Action<bool> oh;

    /// <summary>
    /// The collections are created here, before anything fills them, so lookups and Add calls never
    /// meet a null collection. The four int lists carry no key, so the values for one country are
    /// tied together only by their shared position. Adding or removing an entry in one list without
    /// doing the same in the others shifts every later country's data.
    /// </summary>
    public MainManager()
      {
        dicCountryName = new Dictionary<string, string>();
        dicCountryCapitalCityName = new Dictionary<string, string>();
        listCountryPopulation = new List<int>();
        listCountryGDPPC = new List<int>();
        listLandArea = new List<int>();
        listLocationCode = new List<int>();
        }
    #endregion
	
	//For Before-Loading Screen,  aka Quality/Error Check
	#region << Start-At-Loading Object >>

    //AUDIO CONTROL OBJECTS
    AudioSource mainMusic;
    /// <summary>
    /// These sources are assigned in the inspector. Their starting volumes are recorded below so
    /// the volume bar can scale from them.
    /// </summary>
    public AudioSource beepSound;
    public AudioSource normalButtonSound;
    public AudioSource slideSound;
    public AudioSource popSound;
    //VOLUME VALUES IN EACH AUDIO OBJECT, WILL BE CONTROL BY VOLUME BAR IN EDIT
    float original_val_mainMusic;
    float original_val_beepSound;
    float original_val_normalButtonSound;
    float original_val_slideSound;
    float original_val_popSound;

    //MUSIC ICON SPRITE, TO CHANGE SPRITE BY MUSIC ON/OFF IN EDIT
    UISprite MusicIcon;
    /// <summary>
    /// Music starts on by default. The music icon sprite is expected to start in the matching "on"
    /// state.
    /// </summary>
    public bool musicOn = true;


    /// <summary>
    /// This is assigned in the inspector and drives the globe camera when a country is chosen.
    /// </summary>
    public MainGlobeCamera GlobeCamScript;

    //It's language that can display from ExcelData, WILL BE SET BY EDIT LANGUAGE BUTTON
    string language = "english";
    //========================
    #endregion
	
	//For BasicObject
	#region << BasicObject >>
    //ZERO, ACTUAL START OBJECT
    GameObject OBJzero;
    //GLOBE OBJ
    GameObject OBJglobe;


    //DESIGM-TIME CREATED, MOVINGWAYPOINT STAR OBJECT
    public GameObject PREFwayPointStar;

    /// <summary>
    /// NonSerialized keeps Unity from saving this public field with the scene or prefab. It stays
    /// empty until code assigns it at runtime, even though other scripts can reach it.
    /// </summary>
    [System.NonSerialized]
    public GameObject OBJwayPointStar;
    //MOVINGWAYPOINT RING OBJECT
    GameObject OBJwayPointRing;
    //LA-WayPointStar'sComponent-LookAtConstraint
    LookAtConstraint laWayPointStarScript;


    //countries' position in new list, Made from touch country button
    [System.NonSerialized]
    public List<Vector3> listCountryPos = new List<Vector3>();
    //EARTH CAMERA'S COMPONENT-CAMERA
    Camera earthCamera;
    //main camera'S COMPONENT-CAMERA
    Transform TSmainCamera;
    //========================
    #endregion
	
	//For Panel Object
	#region << Panel Object >>
    //DESIGM-TIME CREATED
    //STARTINGPANEL CLASS "startMonitor"
    GameObject OBJselectPanel;
    //STARTINGPANEL CLASS "startMonitor"
    GameObject OBJstartPanel;
    //STARTINGPANEL CLASS "editMonitor"
    GameObject OBJeditPanel;
    //STARTING PANEL CLASS "modeMonitor"
    GameObject OBJmodePanel;
    //SELECTING PANEL CLASS "TrialSelectSc"
    GameObject OBJtrialPanel;

    //USED BY ALL ABOVE PANEL (start, edit, mode, selecting(trial))
    //TO SHOW, SLIDE-FROM-RIGHT, AND OTHERS
    GameObject OBJblackPanel;
    //INSTANTIATED BY ALL ABOVE PANEL TO GO NEXT PANEL'S ACTION
    //BY TOUCHING THE BUTTON ON THE ABOVE PANEL, BY SPRING POSITION COMMAND
    GameObject OBJblacker;
    //INSTANTIATED BY EDITSCRIPT
    public GameObject PREFblackPanel;
    //INSTANTIATED, RUN WHILE LOADING SCENE
    GameObject OBJwaitPanel;
    //INSTANTIATED, SHOW AND RUN WHILE LOAD CONTINUE
    GameObject OBJloadPanel;

    //USED BY COUNTRY SELECT PANEL
    //INSTANTIATED, TO SHOW WHEN THE COUNTRY FROM SELECT-SCROLLVIEW CLICKED
    [System.NonSerialized]
    public GameObject OBJcountryOuliner;
    //INSTANTIATED, TO SHOW WHEN THE COUNTRY IN TRIAL-SCROLLVIEW CLICKED
    [System.NonSerialized]
    public GameObject OBJtrialOuliner;


    //USED BY ACHIEVEMENT BUTTON ON START PANEL
    //DESIGM-TIME CREATED, ON SHOW BY CLICK BUTTON
    public GameObject OBJachievementPanel;

    //USED BY RESTORE BUTTON ON START PANEL
    //DESIGM-TIME CREATED, ON SHOW BY CLICK BUTTON
    public GameObject OBJrestorePanel;

    //ACTUALLY, ONLY USED BY RESTOREPANEL, ABOVE
    //INSTANTIATED, DESTROY ALL PREV-PLAYersPREFS, SET THE DATA FROM SERVER
    //SHOW WARNING PANEL
    public GameObject OBJrestoreResultPanel;
    //CURRENT RESTORE RESULT MESSAGE
    UILabel L_RestoreResultText;

    //USED BY HELP BUTTON ON MODE PANEL
    //DESIGM-TIME CREATED, ON SHOW BY CLICK HELP BUTTON
    GameObject OBJmodeHelpPanel;

    //CREDIT BUTTON ON MODE PANEL
    //DESIGM-TIME CREATED, ON SHOW BY CLICK HELP BUTTON
    public GameObject OBJcreditPanel;

    //DESIGM-TIME CREATED, ON SHOW WHEN PURCHASE IS SUCCESS
    public GameObject OBJpurchaseSuccessPanel;

    //EXTEND PROCESS BOOLEAN FOR COUNTRYSELECT
    #region extend process variable
    bool onChange;
    /// <summary>
    /// The counter starts at zero on every new instance, so click counting restarts whenever the
    /// menu is rebuilt.
    /// </summary>
    public int clickedCount=0;
    //to set on-neighbor alpha
    UISprite S_Europe;
    UISprite S_Asia;
    UISprite S_America;
    UISprite S_Africa;
    UISprite S_Oceania;

    /// <summary>
    /// Region sprites follow the same alpha scheme, one for each region scroll view.
    /// </summary>
    UISprite S_NorthernEurope;
    UISprite S_WesternEurope;
    UISprite S_SouthernEurope;
    UISprite S_EasternEurope;
    UISprite S_WestAsia;
    UISprite S_SouthAsia;
    UISprite S_CentralAsia;
    UISprite S_EastAsia;
    UISprite S_SouthEastAsia;
    UISprite S_NorthAmerica;
    UISprite S_CentralAmerica;
    UISprite S_SouthAmerica;
    UISprite S_NorthAfrica;
    UISprite S_WestAfrica;
    UISprite S_CentralAfrica;
    UISprite S_EastAfrica;
    UISprite S_SouthAfrica;
    #endregion
	
	//For Country Select Panel 의 Object Variables
	#region Panel Object Variables for Country Select

    GameObject OBJnoEuropeSV;
    GameObject OBJweEuropeSV;
    GameObject OBJsoEuropeSV;
    GameObject OBJeaEuropeSV;

    //for country select panel, NORTHEN EUROPE COUNTRY BUTTON
    UIScrollView NoEuropeSV;
    //WESTERN EUROPE COUNTRY BUTTON
    UIScrollView WeEuropeSV;
    //SOUTH EUROPE COUNTRY BUTTON
    UIScrollView SoEuropeSV;
    //EAST EUROPE COUNTRY BUTTON
    UIScrollView EaEuropeSV;
    //WEST ASIA
    GameObject OBJweAsiaSV;
    //SOUTH ASIA
    GameObject OBJsoAsiaSV;
    //CENTRAL ASIA
    GameObject OBJceAsiaSV;
    //EAST ASIA
    GameObject OBJeaAsiaSV;
    //SOUTH EAST ASIA
    GameObject OBJseAsiaSV;
    //WEST ASIA
    UIScrollView WeAsiaSV;
    //SOUTH ASIA
    UIScrollView SoAsiaSV;
    //CENTRAL ASIA
    UIScrollView CeAsiaSV;
    //EAST ASIA
    UIScrollView EaAsiaSV;
    //SOUTH EAST ASIA
    UIScrollView SEAsiaSV;
    //AFRICA NORTH
    GameObject OBJnoAfricaSV;
    //WEST AFRICA
    GameObject OBJweAfricaSV;
    //CENTRAL AFRICA
    GameObject OBJceAfricaSV;
    //SOUTH AFRICA
    GameObject OBJsoAfricaSV;
    //EAST AFRICA
    GameObject OBJeaAfricaSV;
    //AFRICA NORTH
    UIScrollView NoAfricaSV;
    //WEST AFRICA
    UIScrollView WeAfricaSV;
    //CENTRAL AFRICA
    UIScrollView CeAfricaSV;
    //SOUTH AFRICA
    UIScrollView SoAfricaSV;
    //EAST AFRICA
    UIScrollView EaAfricaSV;
    //AMERICA NORTH
    GameObject OBJnoAmericaSV;
    //CENTRAL AMERICA
    GameObject OBJceAmericaSV;
    //SOUTH AMERICA
    GameObject OBJsoAmericaSV;
    //AMERICA NORTH
    UIScrollView NoAmericaSV;
    //CENTRAL AMERICA
    UIScrollView CeAmericaSV;
    //SOUTH AMERICA
    UIScrollView SoAmericaSV;
    //OCEANIA
    GameObject OBJOceaniaSV;
    //OCEANIA
    UIScrollView OceaniaSV;
    //INSTATIATED, BACKSIDE OFCOUNTRY SELECT PANEL, FOR BLOCKING WHEN CHANGING CONTINENT
    public GameObject OBJSelectScrollCover;

    //ALL TAB BUTTON GAMEOBJECT, FOR ON/OFF
    GameObject OBJeuropeTabGroup;
    GameObject OBJasiaTabGroup;
    GameObject OBJamericaTabGroup;
    GameObject OBJafricaTabGroup;
    GameObject OBJoceaniaTabGroup;

    //LOCK BUTTON, FOR ON/OFF
    GameObject OBJnoEuropeLock;
    GameObject OBJweEuropeLock;
    GameObject OBJsoEuropeLock;
    GameObject OBJeaEuropeLock;

    GameObject OBJweAsiaLock;
    GameObject OBJsoAsiaLock;
    GameObject OBJceAsiaLock;
    GameObject OBJeaAsiaLock;
    GameObject OBJseAsiaLock;

    GameObject OBJnoAfricaLock;
    GameObject OBJweAfricaLock;
    GameObject OBJceAfricaLock;
    GameObject OBJsoAfricaLock;
    GameObject OBJeaAfricaLock;

    GameObject OBJnoAmericaLock;
    GameObject OBJceAmericaLock;
    GameObject OBJsoAmericaLock;

    GameObject OBJoceaniaLock;

    //LOCK PANEL BUTTONS
    GameObject OBJbuyNorthernEuropeButton;
    GameObject OBJbuyWesternEuropeButton;
    GameObject OBJbuySouthEuropeButton;
    GameObject OBJbuyEasternEuropeButton;

    GameObject OBJbuyWestAsiaButton;
    GameObject OBJbuySouthAsiaButton;
    GameObject OBJbuyEastAsiaButton;
    GameObject OBJbuySouthEastAsiaButton;
    GameObject OBJbuyCentralAsiaButton;

    GameObject OBJbuyNorthAfricaButton;
    GameObject OBJbuyWestAfricaButton;
    GameObject OBJbuyCentralAfricaButton;
    GameObject OBJbuyEastAfricaButton;
    GameObject OBJbuySouthAfricaButton;

    GameObject OBJbuyNorthAmericaButton;
    GameObject OBJbuyCentralAmericaButton;
    GameObject OBJbuySouthAmericaButton;

    GameObject OBJbuyOceaniaButton;

    #endregion
	
	//For Trial Select Panel 의 Object Variables
	#region  Panel Object Variables for Trial Select

    //COUNTRY NAME FOR SELECT PANEL
    UILabel L_ECountryName;
    //POPULATION FIGURE FOR SELECT PANEL
    UILabel L_EPopulation;
    //GDP FIGURE FOR SELECT PANEL
    UILabel L_EGDP;
    //GDPPC FIGURE FOR SELECT PANEL
    UILabel L_EGDPPC;
    //RELTIVE POSITION ON EARTH FIGURE FOR SELECT PANEL
    UILabel L_ELocation;
    //LAND AREA FIGURE FOR SELECT PANEL
    UILabel L_ELandArea;
    //ERROR MESSAGE(IF DATA IS NULL, WITHOUT ACCESS NAME NULL
    //IN EITHER COUNTRY CODE CONVERTOR SCRIPT DICTIONARY, IN EXCEL)
    UILabel L_EErrorMSG;

    //FOR WAITPANEL
    #region FOR WAITPANEL
    UILabel L_WaitLabel;
    /// <summary>
    /// The wait icon is shown together with L_WaitLabel while a scene is loading.
    /// </summary>
    GameObject OBJwaitIcon;
    //================
    #endregion

    //FOR LOADPANEL
    #region FOR LOADPANEL
    UISprite[] S_LoadFlag = new UISprite[3];
    /// <summary>
    /// This holds one label per save slot, in the same order as S_LoadFlag.
    /// </summary>
    UILabel[] L_LoadCountryName = new UILabel[3];
    UILabel[] L_LoadGameMode = new UILabel[3];
    UILabel[] L_LoadGameDate = new UILabel[3];
    UILabel[] L_LoadSavedDate = new UILabel[3];
    UILabel[] L_LoadEmpty = new UILabel[3];
    /// <summary>
    /// This is kept apart from clickedCountryCode, so choices on the trial panel and the select
    /// panel do not overwrite each other.
    /// </summary>
    public int clickedTrialCountryCode;
    //================
    #endregion

    //IN TRIAL SELECT PANEL, TO COUNTING EACH COUNTRY LISTS SUCH AS BUTTON-CLICKED, TRIAL, CONTINENT LIST SELECT
    public int cameraMoveCounter = 0;

    //FOR EXTEND PROCESS, IN TRIALSELECT-COUNTRY
    #region extend process variable
    //COUNTRY BUTTON CHANGE COLOR
    Color32 ColorSelected = new Color32(63, 144, 238, 255);
    Color32 ColorDeselected = new Color32(80, 150, 240, 255);

    //RANK IN SELECT-COUNTRY PANEL
    public GameObject OBJselectRightArrow;
    
    //RANK IN TRIAL-SELECT-COUNTRY PANEL
    public CountrySelectRightArrow countrySelectRightArrowScript;
    //======================
    #endregion
    #endregion
    #endregion
	
	//For Country Select Panel 의 Object Dynamic Variables
	#region Panel Object Dynamic Variables for Country Select

    public UISprite selectRightArrowSprite;

    /// <summary>
    /// This starts at zero for each instance and is public so other scripts can read or reset it.
    /// </summary>
    public int selectCountryClickCount=0;

    #endregion
}
