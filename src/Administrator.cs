/*
 * Declares the state of the partial Administrator class, which derives from CustomStructure. That
 * state covers per-country figures in lists, arrays and string-keyed dictionaries, and pools of
 * missile, explosion and window-effect objects grouped by kind. It also covers references to
 * labels, sprites, windows, cameras and audio sources, plus scalar flags for attack, asteroid,
 * terror, notice and calendar state. No methods are declared here, so nothing fixes an order of
 * calls, and any member of the class can read or change these fields. Collections with an
 * initializer start empty and non-null, while arrays declared without one default to null and must
 * be created before use.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class Administrator : CustomStructure
{
	
	
	
	//Functions
	List<int> listLawPositiveStability		= new List<int>();
	/// <summary>
	/// Like the list above and the one below, this starts empty; the three names split law entries
	/// by positive, negative or no stability effect, and the declarations put no limit on a value
	/// appearing in more than one of them.
	/// </summary>
	List<int> listLawNegativeStability		= new List<int>();
	List<int> listLawNothingStability		= new List<int>();

	
	//HUGE BRANCH 0
	int modeChange							= 0;
	/// <summary>
	/// Starts at 1, the first case in the note beside it, rather than the int default of 0.
	/// </summary>
	int attackOrNot							= 1;				//1= No attack 2 = attack3
	
	/// <summary>
	/// Built once per instance from the arguments 0, 0 and 0.0f and held in a field for reuse.
	/// </summary>
	DamageStruct ds_Zero					= new DamageStruct(0,0,0.0f);
	public int UImode						= 0;
	
	/// <summary>
	/// These attack fields have no initializer, so the three ints read 0 and the two doubles 0.0
	/// until set; reading one early yields that default rather than an error.
	/// </summary>
	public int tempAttackerCountryCode;
	public int tempTargetCountryCode;
	public int tempSelectedCountryCodeAttack;
	public double tempAttackEDA;
	public double tempAttackKPA;
	public bool tempAttackApply				= false;
	public bool attackHalt					= false;
	
	/// <summary>
	/// No initializer, so this is null until an array is assigned; reading Length or indexing
	/// before then throws NullReferenceException.
	/// </summary>
	public GotDamageStructForMerge[] GotDamageStruct;
	
	//For Missiles
	public List<int> listMissile1False		= new List<int>();				//This is falseToUse list
	/// <summary>
	/// Across the missile and effect sections, PREF fields hold prefabs, as the notes on
	/// PREFmissileS1 and its peers say, and OBJ fields hold scene GameObjects; these two are
	/// public, so code outside the class can set them.
	/// </summary>
	public GameObject OBJzero;
	public GameObject PREFempty;
	GameObject OBJmissileFolder;
	
	//missile Version 1
	public List<int> listMissileS1False		= new List<int>();				//list 
	/// <summary>
	/// Per missile kind, a listMissile..False list and a listIndicator..False list of ints sit side
	/// by side and start empty; the note on listMissile1False names the pattern a falseToUse list.
	/// </summary>
	public List<int> listIndicatorS1False	= new List<int>();
	public GameObject PREFmissileS1;						//Prefab
	/// <summary>
	/// Six GameObject arrays for the S1 kind, all null until created: the missile, its origin, its
	/// destination and three centre objects. Where one index addresses them together, every array
	/// must be at least that long, so they should be created with one shared length.
	/// </summary>
	GameObject[] OBJmissileS1;								//Game Objects
	GameObject[] OBJoriginMissileS1;
	GameObject[] OBJdestinationMissileS1;
	GameObject[] OBJODcenterMissileS1;
	/// <summary>
	/// The S blocks spell this field Misile while the B blocks spell it Missile; a search or rename
	/// across kinds must match both spellings.
	/// </summary>
	GameObject[] OBJcCenterMisileS1;
	GameObject[] OBJcCenterUpMissileS1;
	
	/// <summary>
	/// Two constraint arrays paired by name with the OD-centre and c-centre objects above; they
	/// also start null and need the same length wherever one index reaches across them.
	/// </summary>
	LookAtConstraint[] laODMissileS1;
	LookAtConstraint[] laCCMissileS1;
	
	//missile Version 2
	public List<int> listMissileS2False		= new List<int>();				//list 
	/// <summary>
	/// The S2 block declares the same fields in the same order as S1, and S3 below does likewise,
	/// so handling written for one kind can be mirrored for the others.
	/// </summary>
	public List<int> listIndicatorS2False	= new List<int>();
	public GameObject PREFmissileS2;						//Prefab
	GameObject[] OBJmissileS2;								//Game Objects
	GameObject[] OBJoriginMissileS2;
	GameObject[] OBJdestinationMissileS2;
	GameObject[] OBJODcenterMissileS2;
	GameObject[] OBJcCenterMisileS2;
	GameObject[] OBJcCenterUpMissileS2;
	
	LookAtConstraint[] laODMissileS2;
	LookAtConstraint[] laCCMissileS2;
	
	//missile Version 3
	public List<int> listMissileS3False		= new List<int>();				//list 
	public List<int> listIndicatorS3False	= new List<int>();
	public GameObject PREFmissileS3;						//Prefab
	GameObject[] OBJmissileS3;								//Game Objects
	GameObject[] OBJoriginMissileS3;
	GameObject[] OBJdestinationMissileS3;
	GameObject[] OBJODcenterMissileS3;
	GameObject[] OBJcCenterMisileS3;
	GameObject[] OBJcCenterUpMissileS3;
	
	LookAtConstraint[] laODMissileS3;
	LookAtConstraint[] laCCMissileS3;
	
	//For Ballistics
	//missile Version 1
	public List<int> listMissileB1False		= new List<int>();				//list 
	/// <summary>
	/// The ballistic B1 to B3 blocks reuse the S layout, each with its own prefab, pair of False
	/// lists, six GameObject arrays and two constraint arrays.
	/// </summary>
	public List<int> listIndicatorB1False	= new List<int>();
	public GameObject PREFmissileB1;						//Prefab
	GameObject[] OBJmissileB1;								//Game Objects
	GameObject[] OBJoriginMissileB1;
	GameObject[] OBJdestinationMissileB1;
	GameObject[] OBJODcenterMissileB1;
	/// <summary>
	/// Spelled Missile here, unlike the Misile form in the S blocks.
	/// </summary>
	GameObject[] OBJcCenterMissileB1;
	GameObject[] OBJcCenterUpMissileB1;
	
	LookAtConstraint[] laODMissileB1;
	LookAtConstraint[] laCCMissileB1;
	
	//missile Version 2
	public List<int> listMissileB2False		= new List<int>();				//list 
	public List<int> listIndicatorB2False	= new List<int>();
	public GameObject PREFmissileB2;						//Prefab
	GameObject[] OBJmissileB2;								//Game Objects
	GameObject[] OBJoriginMissileB2;
	GameObject[] OBJdestinationMissileB2;
	GameObject[] OBJODcenterMissileB2;
	GameObject[] OBJcCenterMissileB2;
	GameObject[] OBJcCenterUpMissileB2;
	
	LookAtConstraint[] laODMissileB2;
	LookAtConstraint[] laCCMissileB2;
	
	//missile Version 3
	public List<int> listMissileB3False		= new List<int>();				//list 
	public List<int> listIndicatorB3False	= new List<int>();
	public GameObject PREFmissileB3;						//Prefab
	GameObject[] OBJmissileB3;								//Game Objects
	GameObject[] OBJoriginMissileB3;
	GameObject[] OBJdestinationMissileB3;
	GameObject[] OBJODcenterMissileB3;
	GameObject[] OBJcCenterMissileB3;
	GameObject[] OBJcCenterUpMissileB3;
	
	LookAtConstraint[] laODMissileB3;
	LookAtConstraint[] laCCMissileB3;
	
	//For Explosions...
	public GameObject PREFexplosion1;
	/// <summary>
	/// Explosions follow the same pool shape with one object array, one constraint array and one
	/// False list; OBJeffectFolder, like OBJmissileFolder, is a single private GameObject rather
	/// than an array.
	/// </summary>
	GameObject OBJeffectFolder;
	GameObject[] OBJexplosion1;
	public List<int> listExplosion1False	= new List<int>();				//list 
	
	LookAtConstraint[] laExplosion1;
	
	public GameObject PREFbigBangEffect;
	public GameObject PREFasteroidTrigger;
	/// <summary>
	/// Unlike the pooled missiles and explosions, the big-bang effect and the asteroid trigger are
	/// single objects, and laBigBangEffect below is a single constraint rather than an array.
	/// </summary>
	GameObject OBJbigBangEffect;
	GameObject OBJasteroidTrigger;
	public List<int> listBigBangFalse		= new List<int>();
	
	LookAtConstraint laBigBangEffect;
	
	public List<int> listAsteroidDamagedCountry = new List<int>();
	public GameObject PREFasteroid;
	public GameObject OBJasteroid;
	GameObject OBJasteroidPivot;
	/// <summary>
	/// asteroidCount and asteroidOn start at 0 and false; OBJasteroid is public while
	/// OBJasteroidPivot is private, so only the asteroid object is reachable from other classes.
	/// </summary>
	public int asteroidCount				= 0;
	
	public bool asteroidOn					= false;
	public int asteroidSpawnDateStamp;
	
	GameObject OBJlastAttackButton;
	UILabel L_LastAttackButton;
	public bool lastAttackButtonOn			= false;
	/// <summary>
	/// The attribute covers only the next declaration. The field starts at -1, a value no List or
	/// array index can take, and since it is left out of serialization a new instance takes its
	/// value from this initializer.
	/// </summary>
	[NonSerialized]
	public int lastAttackedCountryCode		= -1;
	
	//For Pincer Movement...
	public GameObject PREFwayPointAttack;
	public GameObject OBJwayPointAttack;
	public GameObject PREFwayPointNormal;
	public GameObject OBJwayPointNormal;
	public GameObject OBJselectPoint;
	public GameObject OBJselectPointChild;
	
	/// <summary>
	/// Private reference of type LootAtConstraintInvoke, with no initializer, so null until
	/// assigned.
	/// </summary>
	LootAtConstraintInvoke selectPointScript;
	
	//For WarEnd General Functions
	List<int> listWarEndProposerCode		= new List<int>();
	/// <summary>
	/// A list of proposer codes sits beside a single current code that starts at 0; they are
	/// separate fields, so the list can change without changing warEndProposerCode.
	/// </summary>
	int warEndProposerCode					= 0;
	UISprite S_WarEndFlag;
	UILabel L_WarEndMessage;
	
	//For Cooperation...
	public GameObject PREFcooGroup;
	/// <summary>
	/// The cooperation rows are held as parallel arrays, all null until created; if index i names a
	/// row in OBJcooGroup, that same i must be valid in the flag, name, friendship and CooGroup
	/// arrays before they are read together.
	/// </summary>
	GameObject[] OBJcooGroup;
	UISprite[] S_CooFlag;
	public UISprite S_PMIcon;
	UILabel[] L_CooName;
	UILabel[] L_CooFriendship;
	
	UIScrollView SVcoo;
	public GameObject OBJcooOutliner;

	public GameObject OBJcooIndicator;
	
	CooGroup[] CooGroupScript;
	Transform tsCooIndicator;
	/// <summary>
	/// pincerMovementOn starts false, and selectedPincerCountryCode, which has no initializer,
	/// starts at 0.
	/// </summary>
	public bool pincerMovementOn			= false;
	public int selectedPincerCountryCode;
	
	//For Attack Help Panel
	GameObject OBJattackHelpPanel;
	List<string> listAttackHelpText			= new List<string>();
	UILabel L_AttackHelpText;
	/// <summary>
	/// Page index into listAttackHelpText, starting at 0. A page is readable only while the index
	/// is below the list's Count, so with an empty list even page 0 is out of range. The diplomacy,
	/// ASS, military, politics and intro page counters follow the same rule with their own lists.
	/// </summary>
	int attackHelpCurrentPage				= 0;
	
	//For Error Message Labels
	GameObject OBJerrorLabel;
	GameObject OBJerrorTerrorLabel;
	GameObject OBJerrorMoreMissileLabel;
	
	UILabel L_ErrorLabel;
	UILabel L_ErrorTerrorLabel;
	UILabel L_ErrorMoreMissileLabel;
	
	//For Time 
	/// <summary>
	/// The in-game calendar starts on 1 January 2015.
	/// </summary>
	public static readonly DateTime GameStartDate = new DateTime(2015, 1, 1, 0, 0, 0);
	/// <summary>
	/// DateTime is a value type, so each instance's CalenderDate begins as its own copy of
	/// GameStartDate, and changing it leaves the static readonly value untouched.
	/// </summary>
	public DateTime CalenderDate		= GameStartDate;
	public int CalenderCount			= 0;
	
	/// <summary>
	/// Private int starting at 0, with no other field declared against it.
	/// </summary>
	int currentUpdatingCode				= 0;
	
	//For calculating economy size...
	double initialEconomySize;
	
	
	//For pincerMovement1, 2...3	
	int pincerMovementCounter	= 0;

	//For Added
	UILabel L_AGName;
	
	//For gameEndStatus
	public bool gameEndStatus			= false;
	
	
	//For Diplomacy Window
	public List<string> listMissileNameData				= new List<string>();
	public GameObject PREFDFShipGroup;
	GameObject[] OBJFriendshipGroup;
	UILabel[] L_FriendshipName;
	UILabel[] L_FriendshipNum;
	UISprite[] DFShipFlagSprite;
	
	UILabel L_CriterionCountryName;
	
	UILabel L_DiplomacyFriendshipFinderLabel;
	
	GameObject OBJDFShipScrollView;
	UIScrollView DFShipScrollView;
	DiplomacyFriendshipGroupLabel[] FGroupLabel;
	public GameObject OBJDFShipOuliner;
	
	public int friendshipCriteriaCode	= 0;	//starts from 0, and the meaning of this is that which country's friendships are
												//going to be watched in DFWindow.
												
	GameObject OBJDFriendshipTab;
	GameObject OBJDSpyTab;
	
	public int diplomacyClickedPresentButtonCode	= 0;			//0 = Friendship, 1 = ASS, 2 = info, 3 = Intel ... 
	public int diplomacyFriendshipClickedCountryCode;
	/// <summary>
	/// Indexed with two subscripts and null until assigned; the bounds of a [,] array are fixed
	/// when it is created, so changing either dimension means building a new array.
	/// </summary>
	public int[,] arFriendship;
	
	public int diplomacyFindClickCount	= 0;
	
	
	
	//For assistant forms
	public GameObject PREFassistancePossessionGroup;
	public GameObject PREFassistanceASSGroup;
	
	/// <summary>
	/// The order of these GameObject lists is held by position; List.Remove drops the first match
	/// and shifts every later item down by one, which changes the position of everything after it.
	/// </summary>
	List<GameObject> listAssistanceHaveMissileOrder		= new List<GameObject>();
	List<GameObject> listAssistanceASSMissileOrder		= new List<GameObject>();
	
	public List<int> listAssistanceASSIndex				= new List<int>();
	
	UILabel L_ASSWCountryName;
	UILabel L_ASSWGDPL;
	UILabel L_ASSWAmountofAssistanceL;
	public UIInput L_ASSInput;
	UILabel L_ASSPreviousFriendship;
	UILabel L_ASSAppliedFriendship;
	
	UISprite friendshipTabSprite;
	UISprite spyTabSprite;
	
	
	//For spy code
	public GameObject PREFDSpyLabelGroup;
	GameObject OBJspyScrollView;
	UIScrollView spyScrollView;
	GameObject[] OBJspyLabelGroup;
	UILabel[] L_SpyCountryName;
	UILabel[] L_SpyStatus;
	UILabel[] L_SpyDate;
	UISprite[] S_DSpyFlag;
	
	UIInput L_DSpyFinder;
	
	DiplomacySpyLabelGroupButton[] diplomacySpyLabelGroupButtonScript;
	public int diplomacySpyFindButtonClickedCount		= 0;
	
	/// <summary>
	/// Public int array, null until assigned; its Length fixes how many entries it can hold.
	/// </summary>
	public int[] spyStatus;
	
	//For intelligence window
	GameObject OBJintelScrollView;
	UIScrollView intelScrollView;
	UISprite intelFlagSprite;
	UILabel L_IntelCountryName;
	UILabel L_IntelReportDate;
	UILabel L_IntelTotalCount;
	UILabel L_IntelStability;
	
	public GameObject PREFintelMissileGroup;
	GameObject[] OBJintelMissileGroup;
	UILabel[] L_IntelMName;
	UILabel[] L_IntelMEDamage;
	UILabel[] L_IntelMKPA;
	UILabel[] L_IntelMCount;
	
	GameObject OBJintelProgress;
	GameObject OBJintelProgressArrow;
	GameObject OBJintelSendSpyButton;
	
	/// <summary>
	/// Despite the list prefix, this is an array of PlayerInformation.IntelligenceStruct, so it has
	/// a fixed Length and no Add; growing it means allocating a new array.
	/// </summary>
	public PlayerInformation.IntelligenceStruct[] listIntelligence;
	
	public int lastClickedSpyCode;
	
	
	//For Diplomacy Help Text
	GameObject OBJdiplomacyHelpPanel;
	List<string> listDiplomacyHelpText		= new List<string>();
	UILabel L_DiplomacyHelpText;
	int diplomacyHelpCurrentPage				= 0;
	
	
	
	
	//For ASS Help Text
	List<string> listASSHelpText		= new List<string>();
	public GameObject OBJassHelpPanel;
	UILabel L_ASSHelpText;
	
	int currentASSHelpPage				= 0;
	
	
	
	//For Merging Panel
	GameObject OBJmergeGetPanel;
	UILabel L_MergedGet;
	UILabel L_MergedCountryName;
	
	//For Terrorist, and "Mode 3"
	public int targetTerrorCountryCode	= 0;
	/// <summary>
	/// 1000000000000.0 is below 2^53, about 9.0e15, so a double holds it exactly; an int, whose
	/// maximum is 2,147,483,647, could not store it.
	/// </summary>
	double expenseForTerror				= 1000000000000.0;		//One Trillion = Total 10,000 km2 of Land is destroyed....!!
	UILabel L_TerrorText;
	public bool terrorInProgress		= false;
	/// <summary>
	/// terrorInProgress and terrorProgressLeftDays start at false and 0.
	/// </summary>
	int terrorProgressLeftDays			= 0;
	
	
	
	
	//IMPORTANT LISTS
	public List<int> listTerror_Code			= new List<int>();
	/// <summary>
	/// Paired by name with listTerror_Code. Reading both with one index i requires that they were
	/// added to and removed from in step, because removing from one alone shifts every later entry
	/// of that list by one.
	/// </summary>
	public List<int> listTerror_Duration		= new List<int>();
	
	//For countries...(All of these list contain 195 objs.)
	public List<float> listIncomeTaxRate				= new List<float>();
	/// <summary>
	/// The rate lists are float and the budget lists double; a float keeps about seven significant
	/// digits and a double about fifteen to sixteen, so large money amounts keep their precision
	/// only in the double lists.
	/// </summary>
	public List<float> listVAT							= new List<float>();				//Value Added Tax
	public List<float> listStandardInterestRate			= new List<float>();
	public List<double> listGovernmentBudget			= new List<double>();
	public List<double> listMilitaryBudget				= new List<double>();

	
	//For Window Effect...
	public List<int> listWindowCloseEffectFalse			= new List<int>();
	public GameObject PREFwindowEffect;
	/// <summary>
	/// Null until created; pairs by name with listWindowCloseEffectFalse above, which starts empty.
	/// </summary>
	GameObject[] OBJwindowCloseEffect;
	
	
	
	/// <summary>
	/// Uses SaveSlot, a type nested in the base class CustomStructure and qualified with that class
	/// name; the list starts empty.
	/// </summary>
	List<CustomStructure.SaveSlot> listCurrentSlot	= new List<CustomStructure.SaveSlot>();
	
	
	//For intro messages
	List<string> listIntroMessages			= new List<string>();
	GameObject OBJintroGrayerPanel;
	GameObject OBJintroPanel;
	UILabel L_IntroMessage;
	
	int currentIntroPage					= 0;
	
	UISprite mergeFlag;
	UILabel L_MergeMessage;
	
	
	//for Merge, and Country Death...
	List<int> listPerishedCountryCodeTemp	= new List<int>();
	
	
	//Function... (Original Name : ASIA archipelago)
	public GameObject PREFshowCity;
	/// <summary>
	/// The show-city labels, label objects and ShowCityLabel scripts are parallel arrays, all null
	/// until created.
	/// </summary>
	GameObject[] OBJshowCity;
	UILabel[] L_ShowCity;
	ShowCityLabel[] ShowCityLabelScript;
	
	/// <summary>
	/// [NonSerialized] applies to one declaration only, which is why it is repeated before
	/// OBJshowCityOutliner; without that second copy the public field would be serialized.
	/// </summary>
	[NonSerialized]
	public GameObject OBJshowCitySV;
	[NonSerialized]
	public GameObject OBJshowCityOutliner;
	UILabel L_ShowCityMessage;
	
	
	//For Military Management
	
	public List<int> listScienceLevel						= new List<int>();						//Science Level
	/// <summary>
	/// The science level is held as int, while points and investment rate are float.
	/// </summary>
	public List<float> listSciencePoint						= new List<float>();
	public List<float> listScienceInvestmentRate			= new List<float>();
	
	/// <summary>
	/// Thirteen lists share the listProduceMissile prefix and all start empty; wherever code reads
	/// them with one shared index, every list must already hold an entry at that index.
	/// </summary>
	public List<string> listProduceMissileName				= new List<string>();
	public List<string> listProduceMissileSeries			= new List<string>();
	public List<int>	listProduceMissileScienceLevel		= new List<int>();
	/// <summary>
	/// The per-unit columns are int, which tops out at 2,147,483,647, while the All columns are
	/// double, which holds whole numbers exactly up to 2^53.
	/// </summary>
	public List<int>	listProduceMissileEDamage1			= new List<int>();
	public List<double> listProduceMissileEDamageAll		= new List<double>();
	public List<int>	listProduceMissileKillingPower1		= new List<int>();
	public List<double>	listProduceMissileKillingPowerAll	= new List<double>();
	public List<int>	listProduceMissileCount				= new List<int>();
	public List<float>	listProduceMissileProgress			= new List<float>();
	public List<float>	listProduceMissileTimer				= new List<float>();
	public List<float>	listProduceMissileTimerMax			= new List<float>();
	public List<double>	listProduceMissileMaintenanceExpenses			= new List<double>();
	public List<double> listProduceMissileMaintenanceExpensesAll		= new List<double>();
	
	public GameObject PREFprodMissileGroup;
	//For organization...
	public List<GameObject> listMissileLabelOrder			= new List<GameObject>();
	public List<int> listMissileLabelFalse					= new List<int>();
	
	public int[] arMissileCurrentIndexToUse				= new int[1];	//Just length 1
	/// <summary>
	/// A one-element array like the one above; its single slot starts at 0 and is accessed as
	/// arMissileCurrentIndexToAdd[0].
	/// </summary>
	public int[] arMissileCurrentIndexToAdd				= new int[1];
	
	/// <summary>
	/// Twelve two-dimensional arrays declared without sizes, so each is null until created. Their
	/// bounds are fixed at creation, so wherever one pair of subscripts is used across them, every
	/// array's bounds must cover it.
	/// </summary>
	public int[,] arMissileIndex						;
	public int[,] arMissilePriority						;
	public string[,] arMissileName						;
	public string[,] arMissileSeries					;
	public int[,] arMissileScLev						;
	public int[,] arMissileEDamage1						;
	public double[,] arMissileEDamageAll				;
	public int[,] arMissileKillingPower1				;
	public double[,] arMissileKillingPowerAll			;
	public int[,] arMissileCount						;
	public double[,] arMissileMaint						;
	public double[,] arMissileMaintAll					;
	
	/// <summary>
	/// A separate one-dimensional array, also null until assigned.
	/// </summary>
	public int[] arMissileLength;
	
	/// <summary>
	/// Two public scratch ints that start at 0 and pair an index with an order.
	/// </summary>
	public int indexTempForSwap							= 0;
	public int orderTempForSwap							= 0;
	
	
	//For Selling Missiles...
	GameObject OBJmilitarySellScrollView;
	public GameObject PREFsellingMissileGroup;
	/// <summary>
	/// One group object array plus eight label arrays for the selling rows, all null until created;
	/// L_sellingSlot is a single label.
	/// </summary>
	GameObject[] OBJsellingMissileGroup;
	UILabel[] L_sellingName;
	UILabel[] L_sellingSeries;
	UILabel[] L_sellingEDam1;
	UILabel[] L_sellingEDamAll;
	UILabel[] L_sellingKP1;
	UILabel[] L_sellingKPA;
	UILabel[] L_sellingCount;
	UILabel[] L_sellingPrice;
	UILabel L_sellingSlot;
	
	/// <summary>
	/// Ten selling lists, all starting empty; positions line up across them only if every list is
	/// changed in step.
	/// </summary>
	public List<int> listSellingMissileIndex		= new List<int>();
	public List<string> listSellingMissileName		= new List<string>();
	public List<string> listSellingMissileSeries	= new List<string>();
	public List<int> listSellingMissileEDam1		= new List<int>();
	public List<double> listSellingMissileEDamAll	= new List<double>();
	public List<int> listSellingMissileKP1			= new List<int>();
	public List<double> listSellingMissileKPA		= new List<double>();
	public List<int> listSellingMissileCount		= new List<int>();
	public List<double> listSellingMissilePrice		= new List<double>();
	public List<int> listSellingMissilePeriod		= new List<int>();
	
	/// <summary>
	/// Six private doubles starting at 0.0. They persist between calls as fields, so a sum built in
	/// one carries its previous value unless it is reset first.
	/// </summary>
	private double tempEDA_sum	= 0.0;
	private double tempKPA_sum	= 0.0;
	private double tempEDA_AI	= 0.0;
	private double tempKPA_AI	= 0.0;
	private double newTempEDA	= 0.0;
	private double newTempKPA	= 0.0;
	
	public int tempIndexForUsing;
	public int tempOrderForUsing;
	
	//For Upgrade Data
	List<float> listUpgrade_md_data					= new List<float>();
	/// <summary>
	/// The md and damage upgrade lists are private while the production list is public; all three
	/// start empty.
	/// </summary>
	List<float> listUpgrade_damage_data				= new List<float>();
	public List<float> listUpgrade_production_data			= new List<float>();
	
	public int lastClickedUpgradeButtonKind			= 0;
	public int lastClickedUpgradeLevel				= 0;
	
	/// <summary>
	/// Excluded from serialization, like availableTechPoint below, so both start from their
	/// initializer of 0.
	/// </summary>
	[NonSerialized]
	public int bonusTechPoint						= 0;
	[NonSerialized]
	public int availableTechPoint					= 0;
	
	/// <summary>
	/// The three current level fields have no initializer, so they read 0 until set.
	/// </summary>
	public int current_md_level;														//Input as Local Property
	public int current_damage_level;													//Input as Local Property
	public int current_production_level;												//Input as Local Property
	
	/// <summary>
	/// A Color32 field with no initializer has all four components at 0, which is transparent
	/// black, until assigned.
	/// </summary>
	public Color32 ColorBronze;
	public Color32 ColorWhite;
	public Color32 ColorGold;
	
	/// <summary>
	/// Each cover array carries its own [NonSerialized], since the attribute covers one
	/// declaration; all three are null until created.
	/// </summary>
	[NonSerialized]
	public GameObject[] OBJmdCover;
	[NonSerialized]
	public GameObject[] OBJdCover;
	[NonSerialized]
	public GameObject[] OBJproductionCover;
	
	/// <summary>
	/// Starts at 2 rather than the int default of 0.
	/// </summary>
	public int techPointCounter	= 2;
	
	//For Military Help Panel Text
	GameObject OBJmilitaryHelpPanel;
	List<string> listMilitaryHelpText		= new List<string>();
	int militaryHelpCurrentPage				= 0;
	UILabel L_MilitaryHelpText;
	
	
	
	//For Missile Product
	public GameObject OBJMManageTab;
	
	/// <summary>
	/// Six public panel references with no initializer, null until assigned.
	/// </summary>
	public GameObject OBJpanelMilitaryBack1;
	public GameObject OBJpanelMilitaryBack2;
	public GameObject OBJpanelMilitaryBack3;
	public GameObject OBJpanelMilitaryBack4;
	public GameObject OBJpanelMilitaryBack5;
	public GameObject OBJpanelMilitaryBack6;
	
	//For Upgrade Panel
	public GameObject OBJupgradePanel;
	UILabel L_UpInsertedMissileName;
	UILabel L_UpCountToProduceNum;
	UILabel L_UpMilitaryBudgetNum;
	UILabel L_UpCostNum;
	UILabel L_UpScienceNum;
	UILabel L_BonusTechPoint;
	UILabel L_AvailableTechPoint;
	UILabel L_RemainingDaysForPoint;
	
	UILabel L_UpgradePanel_UpName;
	UILabel L_UpgradePanel_Detail;
	UILabel L_UpgradePanel_Lev;
	UILabel L_UpgradePanel_Effect;
	UISprite S_UpgradePanel_Icon;
	
	GameObject[] OBJtechOutliner;
	public GameObject OBJESeriesCheck;
	public GameObject OBJKSeriesCheck;
	
	
	UILabel L_ListOfProduceCounter;
	public UILabel L_ScienceInvestmentRateLabel;
	
	//For missileProdution
	GameObject[] ProduceGroup;
	/// <summary>
	/// More parallel label arrays, null until created; L_Progress below is public while its
	/// neighbours are private.
	/// </summary>
	UILabel[] L_Name;
	UILabel[] L_Series;
	UILabel[] L_EDamage1;
	UILabel[] L_EDamageAll;
	UILabel[] L_KillingPower1;
	UILabel[] L_KillingPowerAll;
	UILabel[] L_ProduceCount;
	public UILabel[] L_Progress;
	
	MissileProduceCancelButton cancelButtonScript;
	
	public double b_unitCost							= 0;		//value of missile after produced....
	/// <summary>
	/// Starts at 0, like b_unitCost above.
	/// </summary>
	public double b_baseMaintenanceExpenses				= 0;
	
	
	//New Elements
	
	GameObject OBJmissileProductScrollView;
	/// <summary>
	/// The product rows are public parallel arrays of objects, scripts and labels, all null until
	/// created.
	/// </summary>
	public GameObject[] OBJmissileLabelGroup;
	public ProductMissile[] productMissileScript;
	
	public UILabel[] L_prodPriority;
	public UILabel[] L_prodName;
	public UILabel[] L_prodSeries;
	public UILabel[] L_prodEDamage1;
	public UILabel[] L_prodEDamageAll;
	public UILabel[] L_prodKillingPower1;
	public UILabel[] L_prodKillingPowerAll;
	public UILabel[] L_prodCount;
	
	UILabel L_prodBottomCounter;
	public UILabel L_maintenanceExpense;
	
	public GameObject OBJproductMissileEmphasizer;
	
	/// <summary>
	/// selectedIndex and selectedOrder start at -1, a value no array or List index can take.
	/// </summary>
	public int selectedIndex				= -1;
	public int selectedOrder				= -1;
	
	public UISprite ManageTabSprite;
	public UISprite ProduceTabSprite;
	public UISprite InvestmentTabSprite;
	public UISprite SellTabSprite;
	public UISprite TechTabSprite;
	
	
	
	
	//For News Functions(Newspapers, on the console...)
	public List<string> listNewsShowContextTemp		= new List<string>();
	/// <summary>
	/// Paired by name with listNewsShowContextTemp; both start empty and line up by position only
	/// if both are changed together.
	/// </summary>
	public List<int> listNewsShowCodeTemp			= new List<int>();
	
	public List<int> listNewsLabelGroupFalse		= new List<int>();
	List<int> listNewsCountryCode		= new List<int>();
	List<string> listNewsContentString	= new List<string>();
	List<string> listNewsCountryName	= new List<string>();
	
	public GameObject PREFnewsGroup;
	GameObject OBJnewsScrollView;
	/// <summary>
	/// News rows are parallel arrays of objects, scripts, flag sprites and labels, all null until
	/// created.
	/// </summary>
	GameObject[] OBJnewsLabelGroup;
	NewsLabelGroup[] newsLabelGroupScript;
	
	UISprite[] newsFlagSprite;
	UILabel[] L_NewsCountryName;
	UILabel[] L_NewsContents;
	
	
	
	
	//For Global News Label(Moving Label on the right-bottom corner)
	public List<int> listBottomNewsGroupFalse		= new List<int>();
	/// <summary>
	/// The bottom news bar follows the same pattern: a prefab, a False list and parallel arrays of
	/// objects, flags, labels and scripts.
	/// </summary>
	public GameObject PREFbottomNewsLabel;
	GameObject OBJnewsBarPanel;
	GameObject[] OBJnewsBarGroup;
	UISprite[] newsBarFlag;
	UILabel[] L_NewsBarContent;
	
	NewsBarGroup[] newsBarGroupScript;
	GameObject OBJnewsBarTemp;
	
	
	
	
	//For Notice Function
	List<string> listNoticeContext		= new List<string>();
	/// <summary>
	/// Named listCalenerCounter as it stands; it holds ints beside the string list
	/// listNoticeContext, and pairing them by position requires adding to both together.
	/// </summary>
	List<int> listCalenerCounter		= new List<int>();
	
	UILabel L_NoticeCount;
	UILabel L_NoticeDate;
	UILabel L_NoticeContext;
	public GameObject OBJnoticeCheck;
	
	/// <summary>
	/// noticeOn and noticeDoing both start false.
	/// </summary>
	public bool noticeOn				= false;
	public bool noticeDoing				= false;
	
	int currentNewsPage					= 0;
	
	UISprite S_NoticeIcon;
	
	public int noticeClickCount			= 0;
	
	//For World news...
	List<string> listWorldNews			= new List<string>();
	/// <summary>
	/// List.Contains scans from the start, so a membership check here costs time in proportion to
	/// how many codes the list holds.
	/// </summary>
	List<int> listUsedWorldNewsCodes	= new List<int>();
	
	
	
	//For Option...
	public float option_sensitivity;
	public bool option_sfx;
	public bool option_bgm;
	
	GameObject OBJsfxCheck;
	GameObject OBJbgmCheck;
	
	UISlider UIS_Sensitivity;
	
	
	
	//DIctionaries
	Dictionary<string, string> dicLawName	= new Dictionary<string, string>();
	/// <summary>
	/// For these string-keyed dictionaries, the indexer throws KeyNotFoundException on a missing
	/// key and Add throws ArgumentException on a duplicate key; TryGetValue and ContainsKey avoid
	/// both.
	/// </summary>
	Dictionary<string, float> dicLawNum		= new Dictionary<string, float>();
	public Dictionary<string, bool> dicLawTF	= new Dictionary<string, bool>();
	
	Dictionary<string, string> dicReasonToDie		= new Dictionary<string, string>();
	/// <summary>
	/// dicLawMass maps to int and dicReasonToDie to string; both start empty.
	/// </summary>
	Dictionary<string, int> dicLawMass				= new Dictionary<string, int>();
	
	
	//Function
	public GameObject OBJpoliticHelpPanel;
	UILabel L_PoliticHelpText;
	
	List<string> listPoliticsHelpText	= new List<string>();
	
	int politicHelpCurrentPage				= 0;
	
	GameObject OBJsuccessfulSaveMessage;
	UILabel L_SuccessfulSaveMessage;
	
	//For Save Function
	GameObject OBJtrialSaveLabel;
	
	
	//SOUND CENTER
	public GameObject OBJexplosionSound;
	/// <summary>
	/// Written as UnityEngine.AudioSource although UnityEngine is already imported; both forms name
	/// the same type.
	/// </summary>
	public UnityEngine.AudioSource checkSound;
	public UnityEngine.AudioSource normalButtonSound;
	public UnityEngine.AudioSource popSound;
	public UnityEngine.AudioSource beepSound;
	public UnityEngine.AudioSource wrongSound;
	public UnityEngine.AudioSource slideSound;
	public UnityEngine.AudioSource upgradeSound;
	public UnityEngine.AudioSource winSound;
	public UnityEngine.AudioSource loseSound;
	public UnityEngine.AudioSource explosionSound;
	public UnityEngine.AudioSource urbanChillstep;
	
	/// <summary>
	/// Each original_val_ field matches an AudioSource above by name. All start at 1.0f except the
	/// last, at 0.15f, and both values lie within the 0 to 1 range that AudioSource.volume accepts.
	/// </summary>
	public float original_val_checkSound			= 1.0f;
	public float original_val_normalButtonSound		= 1.0f;
	public float original_val_popSound				= 1.0f;
	public float original_val_beepSound				= 1.0f;
	public float original_val_wrongSound			= 1.0f;
	public float original_val_slideSound			= 1.0f;
	public float original_val_upgradeSound			= 1.0f;
	public float original_val_explosionSound		= 1.0f;
	public float original_val_winSound				= 1.0f;
	public float original_val_loseSound				= 1.0f;
	public float original_val_urbanChillstep		= 0.15f;
	
	public bool inGameDebug							= false;
	
	
	
	
	//camPivot... 
	GameObject OBJcamPivot;
	/// <summary>
	/// The pivot transform and the two cameras are private and null until assigned.
	/// </summary>
	Transform trCamPivot;
	Camera MCamera;
	Camera UCamera;
	
	CameraShake CS;
	
	/// <summary>
	/// The field has the same name as its type; C# allows this, and a member access that could mean
	/// either is resolved by its context.
	/// </summary>
	public CamPivotScript CamPivotScript;
	
	
	/// <summary>
	/// The window references are public GameObjects, null until assigned.
	/// </summary>
	public GameObject OBJcountryInformationWindow;
	public GameObject OBJpoliticalInformationWindow;
	public GameObject OBJfindWindow;
	public GameObject OBJmilitaryWindow;
	public GameObject OBJsellingMissilesWindow;
	
	public GameObject OBJattackWindow;
	public GameObject OBJattackDecideWindow;
	public GameObject OBJdiplomacyWindow;
	
	public GameObject OBJassistanceWindow;
	public GameObject OBJintelligenceWindow;
	
	public GameObject OBJnewsWindow;
	public GameObject OBJmergeWindow;
	public GameObject OBJnoticeWindow;
	public GameObject OBJcooWindow;
	
	public GameObject OBJshowCityWindow;
	public GameObject OBJwarEndWindow;
	
	
	public GameObject OBJsavingPanel;
	public GameObject OBJSaveWindow;
	public GameObject OBJresultWindow;
	public GameObject OBJacGetPanel;
	public GameObject OBJoptionWindow;
	public GameObject OBJterrorWindow;
	
	
	
	public MilitaryWindow MW;
	public SellingMissilesWindow SW;
	public AttackWindow AW;
	public AttackDecideWindow ADW;
	
	public AssistanceWindow ASSW;
	public IntelligenceWindow IW;
	
	public MergeWindow MergeW;
	public NoticeWindow NW;
	public NewsWindow newsWindowScript;
	
	/// <summary>
	/// Public reference typed Saver, null until assigned.
	/// </summary>
	public Saver saverScript;
	
	
	/// <summary>
	/// Public labels and a flag sprite, null until assigned.
	/// </summary>
	public UISprite SpriteFlag;
	public UILabel L_CountryName;
	public UILabel L_GDP;
	public UILabel L_GDPPC;
	public UILabel L_Population;
	public UILabel L_CountryCity;
	
	public UILabel L_UContryName;
	public UILabel L_UGDPLabel;
	public UILabel L_UGDPPCLabel;
	public UILabel L_UPOPLabel;
	public UILabel L_DATELabel;
	public UISprite S_CountryStability;
	
	
	/*
	 * Variables for basic information
	 * dicCountryName[string countryCodeName] = countryName
	 * 
	 */
	 
	
	//This is main variables
	int nCountries;
	/// <summary>
	/// myCountryCode and selectedCountryCode have no initializer and start at 0; systemLocal is set
	/// to 0 explicitly.
	/// </summary>
	public int myCountryCode;
	public int selectedCountryCode;
	public int systemLocal								= 0;
	public string language;
	public List<int> listCountryCode					= new List<int>();											//Only Saving Part	 
	public Dictionary<string, string> dicCountryName	= new Dictionary<string, string>();							//dicCountryName["AGO"] == "Angola"
	/// <summary>
	/// Private, unlike dicCountryName above, and also keyed by string; a missing key throws on
	/// indexer access.
	/// </summary>
	Dictionary<string, string> dicCountryCapitalCityName	= new Dictionary<string, string>();
	/// <summary>
	/// Population, GDP per capita, economy size and defence expense are held as double; whole
	/// numbers stay exact up to 2^53.
	/// </summary>
	public List<double> listCountryPopulation			= new List<double>(); 
	public List<double> listCountryGDPPC				= new List<double>();
	public List<double> listEconomySize					= new List<double>();
	public List<double> listDefenseExpense				= new List<double>();
	public List<int> listGroupCode						= new List<int>();
	/// <summary>
	/// An array of the nested listHaveCountryStruct, null until assigned despite the list prefix.
	/// </summary>
	public PlayerInformation.listHaveCountryStruct[] listHaveCountry;
	public List<int> listCountryStatus					= new List<int>();				//"0" is for leader country.				... 													
	/// <summary>
	/// The status notes run across this line and the two after it, while the -10 to +10 range note
	/// belongs to listCountryStability.
	/// </summary>
	public List<float> listCountryStability				= new List<float>();			//"1" is usual country.					... Not Happened yet
	//															(-10 to +10)				//"2" when it's merged and disappeared.		...
	
	
	public Dictionary<string, int> dicAmountDeath		= new Dictionary<string, int>();							//dicAmoutDeath["USA"] == 645 (if this country have suffered 645 deaths)
	/// <summary>
	/// These damage totals are double, while dicAmountDeath maps to int, which wraps past
	/// 2,147,483,647 in the default unchecked context.
	/// </summary>
	public List<double> listAmountDamagePop				= new List<double>();
	public List<double> listAmountDamageGDP				= new List<double>();
	
	//Next Part, Matching Graphical World into Numeral World
	public List<int> listLandArea						= new List<int>();											//Only Saving Part
	/// <summary>
	/// Land area and location code are int lists; the GDP and population growth rates are float
	/// lists.
	/// </summary>
	public List<int> listLocationCode					= new List<int>();
	public List<float> listGDPGrowthRate				= new List<float>();
	public List<float> listPopulationGrowthRate			= new List<float>();
	public Dictionary<string, Vector3> dicCountryPos	= new Dictionary<string, Vector3>();						//dicCountryPos["KOR"] == new Vector3(Pos_x, Pos_y, Pos_z)
	/// <summary>
	/// Null until created; once an array is made, every element starts false.
	/// </summary>
	public bool[] arWarMode;
	
	public int[,] arPiledAttacksInWar;												//This array is for showing if a country has attack, or not.
	//It will be in the form of (2,146).
	//In i = 0, every index means firing country's code.
	//In i = 1, shows how many nuclear attack did the country of code in i = 0 received.
	
	
	//This is for showing menus on G.O.-- PRESET
	public GameObject PREFcityBase;
	public GameObject OBJcountry;
	
	/// <summary>
	/// Public Material array, null until assigned.
	/// </summary>
	public Material[] Mat_StarBase;
	
	public bool bottomBarOpen			= false;
	public bool newsBarOpen				= false;
	
	/// <summary>
	/// Public string-to-string map that starts empty; the same indexer and Add rules as the law
	/// dictionaries apply.
	/// </summary>
	public Dictionary<string, string> dicAchievements	= new Dictionary<string, string>();
	
	int tempCodeForBottom			= 0;
	
	public GameObject PREFcity;
	
	/// <summary>
	/// Private array of LocationGroupSt, null until assigned.
	/// </summary>
	LocationGroupSt[] LocationGroupStruct;
	//New Ideas
	
	UISprite S_StabilitySprite;
	
	/// <summary>
	/// Both flags start true.
	/// </summary>
	bool stabilityIsPositive		= true;
	bool stabilityColorGreen		= true;
	
	//To Append
	public int mergedTimes			= 0;
	/// <summary>
	/// The merged, colonized and abandoned counters start at 0.
	/// </summary>
	public int colonizedTimes		= 0;
	public int abandonedTimes		= 0;
	
	/// <summary>
	/// Both running totals start at 0.0 and, being double, can grow far beyond the int range.
	/// </summary>
	public double totalEconomicDamageForEnemy	= 0.0;
	public double totalPopulationDamageForEnemy	= 0.0;
	
	//For Battling..
	
	//new one
	GameObject OBJcrown;
	/// <summary>
	/// The result-screen objects and labels are private and null until assigned.
	/// </summary>
	GameObject OBJcontinueButton;
	GameObject OBJtoMainButton;
	UILabel L_WinTitle;
	UILabel L_WinMessage;
	UILabel L_MergedCity;
	UILabel L_ColonizedCity;
	UILabel L_AbandonedCity;
	UILabel L_EconomicDLabel;
	UILabel L_PopulationDLabel;
}

//Others are next file...
