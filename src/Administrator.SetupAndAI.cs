/*
 * Sets up the Administrator's fixed-size pools, per-country tables and default settings, and
 * drives the computer-controlled countries. StartAI launches two endless coroutines that sweep the
 * 195 country codes: one lets normal non-player countries go to war and fire from their missile
 * stock, the other switches laws by stability. Attacks and retaliation both draw missiles through
 * UseProductMissile_AI, which consumes slots of the per-country arMissile tables that
 * AddProductMissile_AI_InGame fills, and both pass the resulting damage to AttackStart_AI.
 * Revenge_AI rechecks its target after a delay in its own coroutine. arFriendship and arWarMode
 * hold the shared state that decides who attacks whom.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;



public partial class Administrator : CustomStructure
{
    /// <summary>
    /// Allocates the arrays and lists the partial class uses, with capacities fixed in code: 195
    /// entries for per-country tables, 150 for each S missile series, 200 for each B series and 30
    /// stock slots per country. Code in this file indexes these by country code 0 to 194 without
    /// bounds or null checks, so a size changed here must still match the hard-coded 195 loop
    /// limits in the AI sweeps.
    /// </summary>
    public Administrator()
    {
        // Game class 초기화.
        // Battle
        listMissile1False = new List<int>();
        listMissileS1False = new List<int>();
        listIndicatorS1False = new List<int>();
        // The eight S1 arrays share the length 150, so one index can address a missile object, its
        // origin, destination, centre points and both LookAtConstraints together; S2 and S3 repeat
        // this layout.
        OBJmissileS1 = new GameObject[150];
        OBJoriginMissileS1 = new GameObject[150];
        OBJdestinationMissileS1 = new GameObject[150];
        OBJODcenterMissileS1 = new GameObject[150];
        OBJcCenterMisileS1 = new GameObject[150];
        OBJcCenterUpMissileS1 = new GameObject[150];
        laODMissileS1 = new LookAtConstraint[150];
        laCCMissileS1 = new LookAtConstraint[150];

        listMissileS2False = new List<int>();
        listIndicatorS2False = new List<int>();
        OBJmissileS2 = new GameObject[150];
        OBJoriginMissileS2 = new GameObject[150];
        OBJdestinationMissileS2 = new GameObject[150];
        OBJODcenterMissileS2 = new GameObject[150];
        OBJcCenterMisileS2 = new GameObject[150];
        OBJcCenterUpMissileS2 = new GameObject[150];
        laODMissileS2 = new LookAtConstraint[150];
        laCCMissileS2 = new LookAtConstraint[150];

        listMissileS3False = new List<int>();
        listIndicatorS3False = new List<int>();
        OBJmissileS3 = new GameObject[150];
        OBJoriginMissileS3 = new GameObject[150];
        OBJdestinationMissileS3 = new GameObject[150];
        OBJODcenterMissileS3 = new GameObject[150];
        OBJcCenterMisileS3 = new GameObject[150];
        OBJcCenterUpMissileS3 = new GameObject[150];
        laODMissileS3 = new LookAtConstraint[150];
        laCCMissileS3 = new LookAtConstraint[150];

        listMissileB1False = new List<int>();
        listIndicatorB1False = new List<int>();
        // B series pools get 200 entries instead of 150; otherwise the B1 to B3 groups are laid
        // out like the S groups.
        OBJmissileB1 = new GameObject[200];
        OBJoriginMissileB1 = new GameObject[200];
        OBJdestinationMissileB1 = new GameObject[200];
        OBJODcenterMissileB1 = new GameObject[200];
        OBJcCenterMissileB1 = new GameObject[200];
        OBJcCenterUpMissileB1 = new GameObject[200];
        laODMissileB1 = new LookAtConstraint[200];
        laCCMissileB1 = new LookAtConstraint[200];

        listMissileB2False = new List<int>();
        listIndicatorB2False = new List<int>();
        OBJmissileB2 = new GameObject[200];
        OBJoriginMissileB2 = new GameObject[200];
        OBJdestinationMissileB2 = new GameObject[200];
        OBJODcenterMissileB2 = new GameObject[200];
        OBJcCenterMissileB2 = new GameObject[200];
        OBJcCenterUpMissileB2 = new GameObject[200];
        laODMissileB2 = new LookAtConstraint[200];
        laCCMissileB2 = new LookAtConstraint[200];

        listMissileB3False = new List<int>();
        listIndicatorB3False = new List<int>();
        OBJmissileB3 = new GameObject[200];
        OBJoriginMissileB3 = new GameObject[200];
        OBJdestinationMissileB3 = new GameObject[200];
        OBJODcenterMissileB3 = new GameObject[200];
        OBJcCenterMissileB3 = new GameObject[200];
        OBJcCenterUpMissileB3 = new GameObject[200];
        laODMissileB3 = new LookAtConstraint[200];
        laCCMissileB3 = new LookAtConstraint[200];

        OBJexplosion1 = new GameObject[50];
        listExplosion1False = new List<int>();
        laExplosion1 = new LookAtConstraint[50];

        listBigBangFalse = new List<int>();
        listAsteroidDamagedCountry = new List<int>();

        lastAttackButtonOn = true;
        // 999 lies outside the 0 to 194 country range, so at start this matches no country.
        lastAttackedCountryCode = 999;

        listWarEndProposerCode = new List<int>();

        OBJcooGroup = new GameObject[195];
        S_CooFlag = new UISprite[195];
        L_CooName = new UILabel[195];
        L_CooFriendship = new UILabel[195];
        CooGroupScript = new CooGroup[195];

        listAttackHelpText = new List<string>();

        CalenderDate = GameStartDate;
        listMissileNameData = new List<string>();

        // Diplomacy
        OBJFriendshipGroup = new GameObject[195];
        L_FriendshipName = new UILabel[195];
        L_FriendshipNum = new UILabel[195];
        DFShipFlagSprite = new UISprite[195];
        FGroupLabel = new DiplomacyFriendshipGroupLabel[195];
        // Friendship is stored per ordered pair and starts at 0 for all pairs. Attack_AI writes
        // -50 into both directions of a pair and only targets values below -35, so the default of
        // 0 never triggers an attack.
        arFriendship = new int[195, 195];

        // Assistance
        listAssistanceHaveMissileOrder = new List<GameObject>();
        listAssistanceASSMissileOrder = new List<GameObject>();
        listAssistanceASSIndex = new List<int>();

        // Spy
        OBJspyLabelGroup = new GameObject[195];
        L_SpyCountryName = new UILabel[195];
        L_SpyStatus = new UILabel[195];
        L_SpyDate = new UILabel[195];
        S_DSpyFlag = new UISprite[195];
        diplomacySpyLabelGroupButtonScript = new DiplomacySpyLabelGroupButton[195];
        spyStatus = new int[195];

        // Intelligence
        OBJintelMissileGroup = new GameObject[50];
        L_IntelMName = new UILabel[50];
        L_IntelMEDamage = new UILabel[50];
        L_IntelMKPA = new UILabel[50];
        L_IntelMCount = new UILabel[50];
        listIntelligence = new PlayerInformation.IntelligenceStruct[195];

        listDiplomacyHelpText = new List<string>();     //Help
        listASSHelpText = new List<string>();
        listTerror_Code = new List<int>();
        listTerror_Duration = new List<int>();

        // Politics
        listIncomeTaxRate = new List<float>();
        listVAT = new List<float>();
        listStandardInterestRate = new List<float>();
        listGovernmentBudget = new List<double>();
        listMilitaryBudget = new List<double>();

        // Settings
        listWindowCloseEffectFalse = new List<int>();
        OBJwindowCloseEffect = new GameObject[10];
        listCurrentSlot = new List<SaveSlot>();

        listIntroMessages = new List<string>();

        listPerishedCountryCodeTemp = new List<int>();

        OBJshowCity = new GameObject[195];
        L_ShowCity = new UILabel[195];
        ShowCityLabelScript = new ShowCityLabel[195];

        // ProduceMilitary
        listScienceLevel = new List<int>();
        listSciencePoint = new List<float>();
        listScienceInvestmentRate = new List<float>();
        listProduceMissileName = new List<string>();
        listProduceMissileSeries = new List<string>();
        listProduceMissileScienceLevel = new List<int>();
        listProduceMissileEDamage1 = new List<int>();
        listProduceMissileEDamageAll = new List<double>();
        listProduceMissileKillingPower1 = new List<int>();
        listProduceMissileKillingPowerAll = new List<double>();
        listProduceMissileCount = new List<int>();
        listProduceMissileProgress = new List<float>();
        listProduceMissileTimer = new List<float>();
        listProduceMissileTimerMax = new List<float>();
        listProduceMissileMaintenanceExpenses = new List<double>();
        listProduceMissileMaintenanceExpensesAll = new List<double>();
        listMissileLabelOrder = new List<GameObject>();
        listMissileLabelFalse = new List<int>();
        // Next id handed out per country: AddProductMissile_AI_InGame stores it in arMissileIndex
        // and then increments it, so ids grow with each added missile kind.
        arMissileCurrentIndexToUse = new int[195];
        arMissileCurrentIndexToAdd = new int[195];
        // Per-country stock of up to 30 missile kinds, held in parallel [country, slot] arrays. A
        // slot counts as free only when its arMissileIndex entry is -1. New int arrays start at 0,
        // so entries must be set to -1 before AddProductMissile_AI_InGame can find a free slot.
        arMissileIndex = new int[195, 30];
        arMissilePriority = new int[195, 30];
        arMissileName = new string[195, 30];
        arMissileSeries = new string[195, 30];
        arMissileScLev = new int[195, 30];
        arMissileEDamage1 = new int[195, 30];
        arMissileEDamageAll = new double[195, 30];
        arMissileKillingPower1 = new int[195, 30];
        arMissileKillingPowerAll = new double[195, 30];
        arMissileCount = new int[195, 30];
        arMissileMaint = new double[195, 30];
        arMissileMaintAll = new double[195, 30];
        // Number of filled slots per country; AddProductMissile_AI_InGame adds nothing once this
        // exceeds 29.
        arMissileLength = new int[195];
        OBJsellingMissileGroup = new GameObject[10];
        L_sellingName = new UILabel[10];
        L_sellingSeries = new UILabel[10];
        L_sellingEDam1 = new UILabel[10];
        L_sellingEDamAll = new UILabel[10];
        L_sellingKP1 = new UILabel[10];
        L_sellingKPA = new UILabel[10];
        L_sellingCount = new UILabel[10];
        L_sellingPrice = new UILabel[10];

        listSellingMissileIndex = new List<int>();      // 팔리는 미사일의 index (리스트)
        listSellingMissileName = new List<string>();      // 팔리는 미사일의 name (리스트)

        listSellingMissileSeries = new List<string>();      // 팔리는 미사일의 series (리스트)

        // 팔리는 미사일의 스펙 (리스트)
        listSellingMissileEDam1 = new List<int>();
        listSellingMissileEDamAll = new List<double>();
        listSellingMissileKP1 = new List<int>();
        listSellingMissileKPA = new List<double>();
        listSellingMissileCount = new List<int>();
        listSellingMissilePrice = new List<double>();       // 팔리는 미사일의 가격 (리스트)
        listSellingMissilePeriod = new List<int>();         // 판매 기간 (리스트)

        // Research
        listUpgrade_md_data = new List<float>();
        listUpgrade_damage_data = new List<float>();
        listUpgrade_production_data = new List<float>();
        ColorBronze = new Color32(219, 131, 50, 255);
        ColorWhite = new Color32(255, 255, 255, 255);
        ColorGold = new Color32(253, 195, 69, 255);
        OBJmdCover = new GameObject[11];    // MaxLevel
        OBJdCover = new GameObject[11];     // MaxLevel
        OBJproductionCover = new GameObject[13];    // MaxLevel
        techPointCounter = 365;
        listMilitaryHelpText = new List<string>();

        OBJtechOutliner = new GameObject[3];    // MaxBranchNum
        ProduceGroup = new GameObject[5];    // MaxProduceLevel  
        L_Name = new UILabel[5];        // MaxProduceLevel
        L_Series = new UILabel[5];        // MaxProduceLevel
        L_EDamage1 = new UILabel[5];        // MaxProduceLevel
        L_EDamageAll = new UILabel[5];        // MaxProduceLevel
        L_KillingPower1 = new UILabel[5];        // MaxProduceLevel
        L_KillingPowerAll = new UILabel[5];        // MaxProduceLevel
        L_ProduceCount = new UILabel[5];        // MaxProduceLevel
        L_Progress = new UILabel[5];        // MaxProduceLevel
        // Same amount as the 1,000,000 charged per missile in AddProductMissile_AI_InGame, and the
        // 50,000 below matches the per-missile maintenance ProduceMissile_AI passes. Those methods
        // use literals, so changing these fields does not change them.
        b_unitCost = 1000000;
        b_baseMaintenanceExpenses = 50000;


        // Missile
        OBJmissileLabelGroup = new GameObject[50];
        productMissileScript = new ProductMissile[50];
        L_prodPriority = new UILabel[50];
        L_prodName = new UILabel[50];
        L_prodSeries = new UILabel[50];
        L_prodEDamage1 = new UILabel[50];
        L_prodEDamageAll = new UILabel[50];
        L_prodKillingPower1 = new UILabel[50];
        L_prodKillingPowerAll = new UILabel[50];
        L_prodCount = new UILabel[50];

        // News
        listNewsShowContextTemp = new List<string>();
        listNewsShowCodeTemp = new List<int>();
        listNewsLabelGroupFalse = new List<int>();
        listNewsCountryCode = new List<int>();
        listNewsContentString = new List<string>();
        listNewsCountryName = new List<string>();
        OBJnewsLabelGroup = new GameObject[20];
        newsLabelGroupScript = new NewsLabelGroup[20];
        newsFlagSprite = new UISprite[20];
        L_NewsCountryName = new UILabel[20];
        L_NewsContents = new UILabel[20];
        listBottomNewsGroupFalse = new List<int>();
        OBJnewsBarGroup = new GameObject[10];    // MaxNewsBarNum
        newsBarFlag = new UISprite[10];    // MaxNewsBarNum
        L_NewsBarContent = new UILabel[10];    // MaxNewsBarNum 
        newsBarGroupScript = new NewsBarGroup[10];    // MaxNewsBarNum
        listNoticeContext = new List<string>();
        listCalenerCounter = new List<int>();
        noticeOn = true;

        // World News
        listWorldNews = new List<string>();
        listUsedWorldNewsCodes = new List<int>();

        // Settings
        option_sensitivity = 0.5f;
        option_sfx = true;
        option_bgm = true;

        // Politics
        dicLawName = new Dictionary<string, string>();
        dicLawNum = new Dictionary<string, float>();
        dicLawTF = new Dictionary<string, bool>();
        dicReasonToDie = new Dictionary<string, string>();
        dicLawMass = new Dictionary<string, int>();
        listPoliticsHelpText = new List<string>();

        // Data
        nCountries = 195;
        systemLocal = 185;
        language = "english";
        listCountryCode = new List<int>(); // ISO 3166-1
        dicCountryName = new Dictionary<string, string>();
        dicCountryCapitalCityName = new Dictionary<string, string>();
        listCountryPopulation = new List<double>(); // Economic Indicator
        listCountryGDPPC = new List<double>(); // Economic Indicator
        listEconomySize = new List<double>(); // Economic Indicator
        listDefenseExpense = new List<double>(); // Economic Indicator
        listGroupCode = new List<int>(); // Economic Indicator
        listHaveCountry = new PlayerInformation.listHaveCountryStruct[195];
        listCountryStatus = new List<int>();
        listCountryStability = new List<float>();
        dicAmountDeath = new Dictionary<string, int>();
        listAmountDamagePop = new List<double>();
        listAmountDamageGDP = new List<double>();
        listLandArea = new List<int>(); // Economic Indicator
        listLocationCode = new List<int>();
        listGDPGrowthRate = new List<float>();
        listPopulationGrowthRate = new List<float>();
        dicCountryPos = new Dictionary<string, Vector3>();
        // War mode is switched on by Attack_AI and Revenge_AICO. Nothing in this file switches it
        // off, so as far as this code goes a country stays in war mode once set.
        arWarMode = new bool[195];
        arPiledAttacksInWar = new int[195, 195];

        // Game objects
        Mat_StarBase = new Material[6];

        // Main window
        bottomBarOpen = true;
        newsBarOpen = true;


        // Achievements
        dicAchievements = new Dictionary<string, string>();

        // All three lists start empty. TF_AI picks from them with Random.Range(0, Count), which
        // gives 0 for an empty list, and indexing an empty list then throws. Each list must
        // therefore hold at least one law before the law coroutine reaches TF_AI.
        listLawPositiveStability = new List<int>();
        listLawNegativeStability = new List<int>();
        listLawNothingStability = new List<int>();
    }

    /// <summary>
    /// Starts the attack and law coroutines side by side. Each loops forever, so calling this twice
    /// doubles the AI rate.
    /// </summary>
    void StartAI()
    {
        StartCoroutine(AICO_Attack());
        StartCoroutine(AICO_TF());
    }

    /// <summary>
    /// Sweeps country codes 0 to 194 forever. The 0.04 s wait comes after every code, whether it is
    /// skipped or not, so one sweep takes about 195 × 0.04 = 7.8 s and each country gets at most
    /// one attack attempt per sweep.
    /// </summary>
    IEnumerator AICO_Attack()
    {
        while (true)
        {
            for(int i=0; i<195; i++)
            {
                // Only countries with status 0 act. Attack_AI and Revenge_AI apply the same status
                // check to their targets.
                if(GetCountryStatus(i) == 0 && i != myCountryCode)
                {
                    Attack_AI(i);
                }
                yield return new WaitForSeconds(0.04f);
            }
        }
    }

    /// <summary>
    /// Same sweep for law changes at half the rate: 195 × 0.08 = 15.6 s per pass. Unlike the attack
    /// sweep, this one does not exclude the player's country.
    /// </summary>
    IEnumerator AICO_TF()
    {
        while (true)
        {
            for (int i = 0; i < 195; i++)
            {
                if (GetCountryStatus(i) == 0)
                {
                    TF_AI(i);
                }
                yield return new WaitForSeconds(0.08f);
            }
        }
    }

    /// <summary>
    /// Changes one randomly chosen law according to the country's stability band. Above 0.95 it
    /// turns a positive-stability law off or a negative one on, with equal odds. At or below 0.825
    /// it does the reverse. In between it picks the positive, negative or neutral list with 1/3
    /// odds each and sets a random on/off value.
    /// </summary>
    void TF_AI(int cCode)
    {
        if(GetCountryStability(cCode) > 0.95f)
        {
            // Random.Range with int bounds excludes the maximum, so this yields 0 or 1.
            int a = UnityEngine.Random.Range(0, 2);
            if( a == 0)
            {
                a = UnityEngine.Random.Range(0, listLawPositiveStability.Count);
                // 치안 관련 법인 LawPolice, LawCleanArmy, LawAntiCorruptionSupport, LawParty   
                // Progressive-민주화
                SetLawTF(cCode, listLawPositiveStability[a], false);
            }
            else
            {
                a = UnityEngine.Random.Range(0, listLawNegativeStability.Count);
                // 치안 관련 법인 LawAllowPartyInternalStreife, LawApposition
                // Conservative-권위제
                SetLawTF(cCode, listLawNegativeStability[a], true);
            }
        }
        else if(GetCountryStability(cCode) > 0.825f)
        {
            // 0, 1 or 2, choosing the positive, negative or neutral law list.
            int a = UnityEngine.Random.Range(0, 3);
            if (a == 0)
            {
                a = UnityEngine.Random.Range(0, listLawPositiveStability.Count);
                SetLawTF(cCode, listLawPositiveStability[a], UnityEngine.Random.Range(0, 2) == 0 ? true : false);
            }
            else if (a == 1)
            {
                a = UnityEngine.Random.Range(0, listLawNegativeStability.Count);
                SetLawTF(cCode, listLawNegativeStability[a], UnityEngine.Random.Range(0, 2) == 0 ? true : false);
            }
            else
            {
                a = UnityEngine.Random.Range(0, listLawNothingStability.Count);
                SetLawTF(cCode, listLawNothingStability[a], UnityEngine.Random.Range(0, 2) == 0 ? true : false);
            }
        }
        else
        {
            int a = UnityEngine.Random.Range(0, 2);
            if (a == 0)
            {
                a = UnityEngine.Random.Range(0, listLawPositiveStability.Count);
                // 치안 관련 법인 LawPolice, LawCleanArmy, LawAntiCorruptionSupport, LawParty   
                // Progressive-민주화
                SetLawTF(cCode, listLawPositiveStability[a], true);
            }
            else
            {
                a = UnityEngine.Random.Range(0, listLawNegativeStability.Count);
                // 치안 관련 법인 LawAllowPartyInternalStreife, LawApposition
                // Conservative-권위제
                SetLawTF(cCode, listLawNegativeStability[a], false);
            }
        }
    }

    /// <summary>
    /// Each call gives the country a 1 in 8 chance to enter war mode. While the country is in war
    /// mode, the call looks for a hostile code in a 40-code window and fires one salvo at it. Only
    /// the first hostile code in the window is considered. If that country is not normal, or the
    /// stock is too small, the call ends without trying another.
    /// </summary>
    void Attack_AI(int cCode)
    {
        if (!attackHalt)
        {
            // modeChange is a field, so it keeps the last roll of whichever country ran last.
            modeChange = UnityEngine.Random.Range(0, 8);       // 다른 국가 치고 있을 때는 공격모드로 잘 안 바뀌게
            if(modeChange == 0)        // 쉬다가
            {
                arWarMode[cCode] = true;                       // 가끔 전쟁모드
                // 1 in 80 of these war-mode rolls also makes two countries mutual enemies at -50,
                // below the -35 targeting threshold. The chosen enemy is any code 0 to 194 except
                // the player.
                int relation = UnityEngine.Random.Range(0, 80);
                if(relation == 0)
                {
                    int enemyCode = UnityEngine.Random.Range(0, 195);
                    if(enemyCode != myCountryCode)
                    {
                        arFriendship[cCode, enemyCode] = -50;
                        arFriendship[enemyCode, cCode] = -50;
                    }
                }
            }
            if (arWarMode[cCode])            // 전쟁모드
            {
                // rand is 0 to 154 and the window adds 0 to 39, so enemyCode stays within 0 to
                // 193, inside the 195-wide table.
                int rand = UnityEngine.Random.Range(0, 155);

                int enemyCode = 0;
                for (int i = 0; i < 40; i++)
                {
                    enemyCode = rand + i;
                    if (arFriendship[cCode, enemyCode] < -35 && cCode != enemyCode)
                    {
                        if (GetCountryStatus(enemyCode) != 0)        // 정상이 아니면 공격 X
                            return;

                        // t is the country's total missile count; a stock of zero or less ends the
                        // attack.
                        int t = GetTotalProductMissileCount(cCode);
                        // rand2 picks the salvo size rule: 9 in 10 rolls use up to half the stock,
                        // and 1 in 10 allow up to the whole stock.
                        int rand2 = UnityEngine.Random.Range(0, 10);        // 임시
                        if (t <= 0)
                            return;

                        int c;
                        if (rand2 > 0)
                        {
                            // Range excludes t / 2, so with t = 10, c is 0 to 4 before being
                            // raised to at least 1. With t = 1, t / 2 is 0 and Range(0, 0) gives
                            // 0, so c becomes 1.
                            c = UnityEngine.Random.Range(0, t / 2);      // 장난감 미사일과 극초음속 미사일을 제작하고
                            if (c <= 0)
                            {
                                c++;
                            }
                            DamageStruct ds_AI = UseProductMissile_AI(cCode, c);
                            // UseProductMissile_AI returns zero damage unless the stock is
                            // strictly larger than c, so this ends the attack. With t = 1 and c =
                            // 1, no missile is fired.
                            if (ds_AI.tempEDA == 0 || ds_AI.tempKPA == 0)
                            {
                                return;
                            }
                            // Launches once for c = 1, twice for c = 2 and three times for any
                            // larger c. Only the first call gets true, and every call carries the
                            // same damage struct and count c.
                            if (c == 1)        // 원래 발사되는 거랑 똑같이 짜는 게 나을 듯
                            {
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, true, ds_AI, c);
                            }
                            else if (c == 2)
                            {
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, true, ds_AI, c);
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, false, ds_AI, c);
                            }
                            else
                            {
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, true, ds_AI, c);
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, false, ds_AI, c);
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, false, ds_AI, c);
                            }
                        }
                        else
                        {
                            // Here c can be 0 to t. The case c = t fails the stock check in
                            // UseProductMissile_AI, so the method returns before launching.
                            c = UnityEngine.Random.Range(0, t + 1);
                            if (c <= 0)
                            {
                                c++;
                            }
                            DamageStruct ds_AI = UseProductMissile_AI(cCode, c);
                            if (ds_AI.tempEDA == 0 || ds_AI.tempKPA == 0)
                            {
                                return;
                            }
                            if (c == 1)        // 원래 발사되는 거랑 똑같이 짜는 게 나을 듯
                            {
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, true, ds_AI, c);
                            }
                            else if (c == 2)
                            {
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, true, ds_AI, c);
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, false, ds_AI, c);
                            }
                            else
                            {
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, true, ds_AI, c);
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, false, ds_AI, c);
                                AttackStart_AI(cCode, enemyCode, OBJcountry.transform.GetChild(cCode).position, OBJcountry.transform.GetChild(enemyCode).position, false, ds_AI, c);
                            }
                        }
                        // Reached only after a salvo was launched, so each call attacks at most
                        // one target.
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Schedules retaliation by targetCode against attackerCode. It skips the case where the
    /// attacker equals the target's group code, and any target that is not normal. The coroutine
    /// checks the target's status again after its delay.
    /// </summary>
    public void Revenge_AI(int attackerCode, int targetCode)
    {
        if (!attackHalt)
        {
            if (attackerCode == GetGroupCode(targetCode))
            {
                return;
            }
            if (GetCountryStatus(targetCode) != 0)        // 정상이 아니면 공격 X
                return;

            StartCoroutine(Revenge_AICO(attackerCode, targetCode));

        }
    }

    /// <summary>
    /// After 2 s, if the target is still normal, rolls whether the target strikes back. On a hit it
    /// fires a salvo from the target at the attacker, sized by the attacker's economy.
    /// </summary>
    public IEnumerator Revenge_AICO(int attackerCode, int targetCode)
    {
        yield return new WaitForSeconds(2.0f);       // 2초 뒤에(소행이 넘어갈 시간을 줌)
        if (GetCountryStatus(targetCode) == 0)        // 다시 확인해서 얘 죽었으면 그냥 넘김 
        {
            int tempRand;

            // The attacker's economy size, not the target's, sets both the odds and the salvo cap
            // below.
            double es = GetEconomySize(attackerCode);

            // Retaliation happens when tempRand < 7. That is 7 in 10 against an attacker with an
            // economy below 3e11. It always happens against the player when the player's economy
            // is 3e11 or more, and 7 in 9 against other large economies.
            if (es < 300000000000.0)        // 경제력이 낮으면 랜덤 곱할 숫자 증가
            {
                tempRand = UnityEngine.Random.Range(0, 10);
            }
            else if (attackerCode == myCountryCode)
            {
                tempRand = 0;
            }
            else
            {
                tempRand = UnityEngine.Random.Range(0, 9);
            }

            if (tempRand < 7) {
                arWarMode[targetCode] = true;
                int t = GetTotalProductMissileCount(targetCode);
                int rand = UnityEngine.Random.Range(0, 10);        // 임시
                if (t <= 0)
                    yield break;

                int c;
                // When rand is 0 (1 in 10), nothing is launched and the coroutine ends with war
                // mode already set.
                if (rand > 0)
                {
                    // Against an economy above 3e11, up to a third of the stock is used; otherwise
                    // up to a fifth. With t = 30 that gives c from 0 to 9 or from 0 to 5, before
                    // raising to 1. An economy of exactly 3e11 falls into the fifth case.
                    if (es > 300000000000.0)
                    {
                        c = UnityEngine.Random.Range(0, t / 3);      // 장난감 미사일과 극초음속 미사일을 제작하고
                    }
                    else
                    {
                        c = UnityEngine.Random.Range(0, t / 5);
                    }

                    if (c <= 0)
                    {
                        c++;
                    }
                    DamageStruct ds_AI = UseProductMissile_AI(targetCode, c);
                    if (ds_AI.tempEDA == 0 || ds_AI.tempKPA == 0)
                    {
                        yield break;
                    }
                    if (c == 1)        // 원래 발사되는 거랑 똑같이 짜는 게 나을 듯
                    {
                        // Fires from the target's position toward the attacker, reversing the
                        // roles of the original attack. The salvo count rules are the same as in
                        // Attack_AI.
                        AttackStart_AI(targetCode, attackerCode, OBJcountry.transform.GetChild(targetCode).position, OBJcountry.transform.GetChild(attackerCode).position, true, ds_AI, c);
                    }
                    else if (c == 2)
                    {
                        AttackStart_AI(targetCode, attackerCode, OBJcountry.transform.GetChild(targetCode).position, OBJcountry.transform.GetChild(attackerCode).position, true, ds_AI, c);
                        AttackStart_AI(targetCode, attackerCode, OBJcountry.transform.GetChild(targetCode).position, OBJcountry.transform.GetChild(attackerCode).position, false, ds_AI, c);
                    }
                    else
                    {
                        AttackStart_AI(targetCode, attackerCode, OBJcountry.transform.GetChild(targetCode).position, OBJcountry.transform.GetChild(attackerCode).position, true, ds_AI, c);
                        AttackStart_AI(targetCode, attackerCode, OBJcountry.transform.GetChild(targetCode).position, OBJcountry.transform.GetChild(attackerCode).position, false, ds_AI, c);
                        AttackStart_AI(targetCode, attackerCode, OBJcountry.transform.GetChild(targetCode).position, OBJcountry.transform.GetChild(attackerCode).position, false, ds_AI, c);
                    }
                }
            }
        }
    }

    /// <summary>
    /// On a coin flip, gives a non-player country one new missile kind whose count comes from its
    /// military budget. Above 1e9 it builds one missile per 2e7, so 2e9 gives 100. Above 1e8 up to
    /// 1e9 it builds one per 1e7, so 5e8 gives 50. Down to just above -1e8 it also uses one per
    /// 1e7: 5e7 gives 5, and -5e7 gives -5, which is raised to 1. A budget of -1e8 or less builds
    /// nothing.
    /// </summary>
    public void ProduceMissile_AI(int cCode)
    {
        if (cCode == myCountryCode)
            return;

        int rand = UnityEngine.Random.Range(0, 2);
        if (rand == 0)
            return;

        double m = GetMilitaryBudget(cCode); // 국가별 국방예산
        int c = 0;

        if(m > 1000000000.0)
        {
            c = (int)(m / 20000000.0);
        }
        else if(m > 100000000.0)
        {
            c = (int)(m / 10000000.0);
        }
        else if(m > -100000000.0)
        {
            c = (int)(m / 10000000.0);
        }
        else
        {
            return;
        }

        // A count of 0 or less is raised to 1, so any budget above -1e8 that truncates to 0 or
        // below still builds one missile.
        if (c <= 0)
        {
            c = 1;
            // RandMissileED_E and RandMissileKP_E are called separately for the per-unit and the
            // total arguments. Maintenance is 50,000 per missile, so c = 5 records 250,000 in
            // total.
            AddProductMissile_AI_InGame(cCode, GetRandomMissileName(), "E", RandMissileED_E(), (double)RandMissileED_E() * c, RandMissileKP_E(), RandMissileKP_E() * c, c, 50000.0, c * 50000.0);
        }
        else
        {
            // Same call as the branch above, here with the count taken from the budget.
            AddProductMissile_AI_InGame(cCode, GetRandomMissileName(), "E", RandMissileED_E(), (double)RandMissileED_E() * c, RandMissileKP_E(), RandMissileKP_E() * c, c, 50000.0, c * 50000.0);
        }
    }

    /// <summary>
    /// Stores a new missile kind in the first free slot of the country's 30-slot stock and charges
    /// 1,000,000 per missile to its military budget, so prodCount = 50 costs 5e7. The slot receives
    /// the next id from arMissileCurrentIndexToAdd, and arMissileLength grows by one.
    /// </summary>
    public void AddProductMissile_AI_InGame(int cCode, string mName, string mSeries, int eDam1, double eDamAll, int kp1, int kpa, int prodCount, double maintExpense, double maintExpenseAll)
    {
        if (arMissileLength[cCode] > 29)  //최대 미사일 종류가 diplomaticSellBoardMissileMaximum개 이상이면 없음.
            return;

        SubMilitaryBudget(cCode, prodCount * 1000000.0);         // 미사일 조각 당 백만달러

        int i = 0;
        // Scans from slot 0 for the first -1 entry; if no slot in 0 to 29 is free, the method
        // returns.
        while (arMissileIndex[cCode, i] != -1)  // -1이 아닐 때까지 0부터 늘려가며 확인
        {
            i++;
            if (i > 29)
                return;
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
        // Writing the id is what marks the slot as occupied, since later scans look only for -1.
        arMissileIndex[cCode, i] = arMissileCurrentIndexToAdd[cCode];
        arMissileCurrentIndexToAdd[cCode]++;


    }

    /// <summary>
    /// Takes useCount missiles from the country's stock in slot order and sums their damage. Slots
    /// taken whole add their stored total values and are passed to RemoveMissileArrayValue. The
    /// slot where the count runs out adds its per-unit values times the remainder and is reduced
    /// through SubMissileArrayValue.
    /// </summary>
    public DamageStruct UseProductMissile_AI(int cCode, int useCount)
    {
        DamageStruct tempDS;
        tempDS.tempEDA = 0;
        tempDS.tempKPA = 0;
        double tempEDA = 0;
        double tempKPA = 0;
        // Unless the stock is strictly larger than useCount, returns zero damage and changes
        // nothing. An equal stock is rejected too, so this method cannot fire a country's last
        // missile.
        if (GetTotalProductMissileCount(cCode) <= useCount)
        {
            return tempDS;
        }
        List<int> usingIndex_List = new List<int>();
        int totalStandByCount = 0;
        int tempIndex = 0;
        int tempCount = 0;

        tempIndex = 0;

        // Walks stock slots from index 0 upward. The inner scan resumes after the slot chosen on
        // the previous pass, so each occupied slot is picked at most once.
        int nextIndex = 0;
        for (int i = 0; i < 30; i++)
        {
            for (int j = 0; j < 30 && nextIndex < 30; j++)   // 최대 미사일 종류 30
            {
                if (arMissileIndex[cCode, nextIndex] == -1)   // -1이면 패스
                {
                    ++nextIndex;
                }
                else
                {
                    break;
                }
            }
            if (nextIndex > 29)        // 최대보다 높으면 나가~
            {
                break;
            }
            totalStandByCount += arMissileCount[cCode, nextIndex];
            // Example with slot counts 3, 4 and 10 and useCount 5. Slot 0 brings the sum to 3 and
            // is taken whole. Slot 1 brings it to 7, above 5, so tempCount = 5 - (7 - 4) = 2 units
            // taken from slot 1.
            if (totalStandByCount > useCount)         // 발사할 미사일 개수와 합쳐서 많으면
            {
                // On the first occupied slot nothing has been taken yet, so the remainder is the
                // full useCount; the general formula gives the same value.
                if (i == 0)
                {
                    tempCount = useCount;
                }
                else
                {
                    tempCount = useCount - (totalStandByCount - arMissileCount[cCode, nextIndex]);       // 발사할 미사일 개수 줄이고 가장 비싼 미사일
                }
                tempIndex = nextIndex;      // 인덱스 넘기고
                break;
            }
            else if (totalStandByCount == useCount)   // 발사할 미사일 개수와 딱 같으면
            {
                // An exact match takes the slot whole and leaves tempCount at 0.
                usingIndex_List.Add(nextIndex);
                break;
            }
            usingIndex_List.Add(nextIndex);   // 아니면
            ++nextIndex;
        }

        tempEDA = 0;
        tempKPA = 0;
        int loopNum = usingIndex_List.Count;
        // Reads element 0 and then removes it each pass, so the list is consumed front to back
        // like a queue. The count is saved first because RemoveAt shrinks the list.
        for (int i = 0; i < loopNum; i++)
        {
            tempEDA += arMissileEDamageAll[cCode, (usingIndex_List[0])];
            tempKPA += arMissileKillingPowerAll[cCode, (usingIndex_List[0])];

            RemoveMissileArrayValue(cCode, usingIndex_List[0]);
            usingIndex_List.RemoveAt(0);            // 미사일 하나 터짐
        }
        if (tempCount > 0)
        {
            tempEDA += arMissileEDamage1[cCode, (tempIndex)] * (double)tempCount;
            tempKPA += arMissileKillingPower1[cCode, (tempIndex)] * (double)tempCount;
        }
        // Also runs when tempCount is 0; in that case tempIndex is still 0.
        SubMissileArrayValue(cCode, tempIndex, tempCount);

        tempDS.tempEDA = tempEDA;
        tempDS.tempKPA = tempKPA;
        return tempDS;
    }

    /// <summary>
    /// Only starts Friendship_AICO; the coroutine decides how friendship values change.
    /// </summary>
    void Friendship_AI()
    {
        StartCoroutine(Friendship_AICO());
    }
    public event EventDeligate OpenWindowEvent;
    public event UpdateUI UpdateOnUI;
    public event UpdateUI UpdateMilitaryBudget;
    public event UpdateUI ClickedCountryEvent;
}
