/*
 * Copies the running game's state out of the Administrator into a serializable SaveSlot record and
 * writes it to one of three slot files under Application.persistentDataPath, with a smaller
 * SaveSlotInfo summary kept in PlayerPrefs. Each SaveToSlotN method runs the same sequence: show
 * the saving panel, open the slot file, fill the record field by field, encode each star base's
 * material as a small integer, serialize a one-element list to the file, then build the summary,
 * serialize it in memory and store it as Base64 text under a per-slot key. Finally the panel is
 * hidden, PlayerPrefs is flushed and Admin shows a success message carrying the slot index. The
 * six list fields hold the most recent record for each slot and are shared with whatever else
 * reads this component.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Three near-copies of one save routine differ only in file name, list fields, PlayerPrefs key and
/// message index, so a new saved field must be added to SaveSlot and to all three methods.
/// </summary>
public class Saver : CustomStructure
{
    /// <summary>
    /// Every SaveToSlot call dereferences Admin, even on the trial path, so it must be assigned
    /// before any save is requested.
    /// </summary>
    public Administrator Admin;
    /// <summary>
    /// Each SaveSlotN list is cleared and refilled with a single record on every save of its slot,
    /// so it holds at most one element. The list itself is what gets serialized, so the slot file's
    /// content is a List of SaveSlot, not a bare record.
    /// </summary>
    public List<SaveSlot> SaveSlot0 = new List<SaveSlot>();
    public List<SaveSlot> SaveSlot1 = new List<SaveSlot>();
    public List<SaveSlot> SaveSlot2 = new List<SaveSlot>();

    /// <summary>
    /// Same one-element pattern as the SaveSlot lists, but these summaries end up in PlayerPrefs
    /// rather than in a file.
    /// </summary>
    public List<SaveSlotInfo> SaveInfo0 = new List<SaveSlotInfo>();
    public List<SaveSlotInfo> SaveInfo1 = new List<SaveSlotInfo>();
    public List<SaveSlotInfo> SaveInfo2 = new List<SaveSlotInfo>();

    /// <summary>
    /// Start runs once before the component's first frame update.
    /// </summary>
    void Start()
    {
        // Keeps this object, and with it the six slot lists, alive when a new scene is loaded.
        DontDestroyOnLoad(gameObject);
    }




    /// <summary>
    /// Saves the current game into slot 0.
    /// </summary>
    public void SaveToSlot0()
    {
        // A trial game (mode 99) is not saved: the trial's own message shows instead.
        if (PlayerInformation.gameMode == 99) { Admin.TrialSaveMessage(); return; }
        // The saving panel stays visible through the whole capture and both writes; it is turned
        // off only near the end.
        Admin.OBJsavingPanel.SetActive(true);

        // B0 writes the full record to the file; B1 writes the summary into memory.
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter B0 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter B1 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

        System.IO.MemoryStream MemoryStream_1 = new System.IO.MemoryStream();
        // File.Create makes the file, or truncates an existing slot 0 file to empty, at this
        // point, before any state has been gathered.
        System.IO.FileStream FileStream_0 = System.IO.File.Create(Application.persistentDataPath + @"/SaveSlot_0.dat");


        SaveSlot CR = new SaveSlot();

        // Every save writes the constant 0 here; nothing in this method varies it.
        CR.version = 0;

        // The following assignments take Admin's values field by field; where the names differ,
        // the SaveSlot field on the left must stay paired with the Administrator field on the
        // right.
        CR.myCountryCode = Admin.myCountryCode;
        CR.selectedCountryCode = Admin.selectedCountryCode;
        CR.systemLocal = Admin.systemLocal;
        CR.listCountryPopulation = Admin.listCountryPopulation;
        CR.listCountryGDPPC = Admin.listCountryGDPPC;
        CR.listEconomySize = Admin.listEconomySize;
        // Field names differ by one letter here: the record's listDefenseExpenses takes
        // Admin.listDefenseExpense.
        CR.listDefenseExpenses = Admin.listDefenseExpense;
        CR.listGroupCode = Admin.listGroupCode;
        CR.listHaveCountry = Admin.listHaveCountry;
        CR.listCountryStatus = Admin.listCountryStatus;
        CR.listCountryStability = Admin.listCountryStability;
        CR.dicAmountDeath = Admin.dicAmountDeath;
        CR.dicCountryName = Admin.dicCountryName;
        CR.listAmountDamagePop = Admin.listAmountDamagePop;
        CR.listAmountDamageGDP = Admin.listAmountDamageGDP;
        CR.listGDPGrowthRate = Admin.listGDPGrowthRate;
        CR.listPopulationGrowthRate = Admin.listPopulationGrowthRate;
        CR.arWarMode = Admin.arWarMode;
        CR.arPiledAttacksInWar = Admin.arPiledAttacksInWar;
        CR.listIncomeTaxRate = Admin.listIncomeTaxRate;
        CR.listVAT = Admin.listVAT;
        CR.listStandardInterestRate = Admin.listStandardInterestRate;
        CR.listGovernmentBudget = Admin.listGovernmentBudget;
        CR.listMilitaryBudget = Admin.listMilitaryBudget;

        CR.dicLawTF = Admin.dicLawTF;

        CR.listScienceLevel = Admin.listScienceLevel;
        CR.listSciencePoint = Admin.listSciencePoint;
        CR.listScienceInvestmentRate = Admin.listScienceInvestmentRate;

        // One value taken whole from Admin, alongside the per-country lists above it.
        CR.GotDamageStruct = Admin.GotDamageStruct;


        // The groups below store parallel sets of missile values. Within each group, entries at
        // the same position belong together, so their order must not be changed independently.
        CR.listProduceMissileName = Admin.listProduceMissileName;
        CR.listProduceMissileSeries = Admin.listProduceMissileSeries;
        CR.listProduceMissileScienceLevel = Admin.listProduceMissileScienceLevel;
        CR.listProduceMissileEDamage1 = Admin.listProduceMissileEDamage1;
        CR.listProduceMissileEDamageAll = Admin.listProduceMissileEDamageAll;
        CR.listProduceMissileKillingPower1 = Admin.listProduceMissileKillingPower1;
        CR.listProduceMissileKillingPowerAll = Admin.listProduceMissileKillingPowerAll;
        CR.listProduceMissileCount = Admin.listProduceMissileCount;
        CR.listProduceMissileProgress = Admin.listProduceMissileProgress;
        CR.listProduceMissileTimer = Admin.listProduceMissileTimer;
        CR.listProduceMissileTimerMax = Admin.listProduceMissileTimerMax;
        CR.listProduceMissileMaintenanceExpenses = Admin.listProduceMissileMaintenanceExpenses;
        CR.listProduceMissileMaintenanceExpensesAll = Admin.listProduceMissileMaintenanceExpensesAll;

        CR.arMissileCurrentIndexToUse = Admin.arMissileCurrentIndexToUse;
        CR.arMissileCurrentIndexToAdd = Admin.arMissileCurrentIndexToAdd;
        CR.arMissileIndex = Admin.arMissileIndex;
        CR.arMissilePriority = Admin.arMissilePriority;
        CR.arMissileName = Admin.arMissileName;
        CR.arMissileSeries = Admin.arMissileSeries;
        CR.arMissileScLev = Admin.arMissileScLev;
        CR.arMissileEDamage1 = Admin.arMissileEDamage1;
        CR.arMissileEDamageAll = Admin.arMissileEDamageAll;
        CR.arMissileKillingPower1 = Admin.arMissileKillingPower1;
        CR.arMissileKillingPowerAll = Admin.arMissileKillingPowerAll;
        CR.arMissileCount = Admin.arMissileCount;
        CR.arMissileMaint = Admin.arMissileMaint;
        CR.arMissileMaintAll = Admin.arMissileMaintAll;
        CR.arMissileLength = Admin.arMissileLength;

        CR.listSellingMissileName = Admin.listSellingMissileName;
        CR.listSellingMissileSeries = Admin.listSellingMissileSeries;
        CR.listSellingMissileEDam1 = Admin.listSellingMissileEDam1 ;
        CR.listSellingMissileEDamAll = Admin.listSellingMissileEDamAll;
        CR.listSellingMissileKP1 = Admin.listSellingMissileKP1;
        CR.listSellingMissileKPA = Admin.listSellingMissileKPA;
        CR.listSellingMissileCount = Admin.listSellingMissileCount;
        CR.listSellingMissilePrice = Admin.listSellingMissilePrice;
        CR.listSellingMissilePeriod = Admin.listSellingMissilePeriod;

        CR.spyStatus = Admin.spyStatus;

        CR.friendshipCriteriaCode = Admin.friendshipCriteriaCode;
        CR.arFriendship = Admin.arFriendship;

        CR.listIntelligence = Admin.listIntelligence;

        // Option values are stored in each slot together with the game state.
        CR.option_sensitivity = Admin.option_sensitivity;
        CR.option_bgm = Admin.option_bgm;
        CR.option_sfx = Admin.option_sfx;

        CR.current_md_level = Admin.current_md_level;
        CR.current_damage_level = Admin.current_damage_level;
        CR.current_production_level = Admin.current_production_level;
        CR.techPointCounter = Admin.techPointCounter;
        CR.bonusTechPoint = Admin.bonusTechPoint;
        CR.availableTechPoint = Admin.availableTechPoint;

        CR.listTerror_Code = Admin.listTerror_Code;
        CR.listTerror_Duration = Admin.listTerror_Duration;

        CR.asteroidCount = Admin.asteroidCount;
        CR.asteroidOn = Admin.asteroidOn;
        CR.asteroidSpawnDateStamp = Admin.asteroidSpawnDateStamp;
        // The asteroid's transform is read even when asteroidOn is false, so OBJasteroid must
        // exist at every save. Position is world space and goes through Admin.TransToCustomV3
        // before being stored.
        CR.asteroidPosition = Admin.TransToCustomV3(Admin.OBJasteroid.transform.position);
        // Rotation is the local rotation as Euler angles in degrees, unlike the world-space
        // position above.
        CR.asteroidRotation = Admin.TransToCustomV3(Admin.OBJasteroid.transform.localRotation.eulerAngles);

        // The mode comes from the static PlayerInformation, not from Admin; it is the same value
        // tested against 99 at the top.
        CR.gameMode = PlayerInformation.gameMode;

        // Walks the first 195 children of OBJcountry. Each needs a first child with a renderer, or
        // GetChild or renderer access throws. CR.cityMaterialCode is indexed directly, so it must
        // already hold at least 195 entries.
        for (int i = 0; i < 195; i++)
        {
            // Compares sharedMaterial by reference with the five Mat_StarBase entries; the first
            // match gives its index, and any other material gives 5. For example, a child drawn
            // with Mat_StarBase[3] stores 3. sharedMaterial is compared because reading
            // renderer.material would give the renderer its own material instance, which would
            // never equal an entry of the array.
            if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[0])
                CR.cityMaterialCode[i] = 0;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[1])
                CR.cityMaterialCode[i] = 1;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[2])
                CR.cityMaterialCode[i] = 2;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[3])
                CR.cityMaterialCode[i] = 3;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[4])
                CR.cityMaterialCode[i] = 4;
            else
                CR.cityMaterialCode[i] = 5;
        }

        CR.CalenderCount = Admin.CalenderCount;


        // The collection returned by SaveMissileData2 is stored with its element count beside it
        // in ldsCount.
        CR.lds = Admin.SaveMissileData2();
        CR.ldsCount = CR.lds.Count;

        // Names differ: the record's mergedCities, colonizedCities and abandonedCities take
        // Admin's mergedTimes, colonizedTimes and abandonedTimes.
        CR.mergedCities = Admin.mergedTimes;
        CR.colonizedCities = Admin.colonizedTimes;
        CR.abandonedCities = Admin.abandonedTimes;

        // The record's totalAmount names map to Admin's shorter totalEconomicDamageForEnemy and
        // totalPopulationDamageForEnemy.
        CR.totalAmountEconomicDamageForEnemy = Admin.totalEconomicDamageForEnemy;
        CR.totalAmountPopulationDamageForEnemy = Admin.totalPopulationDamageForEnemy;

        // Clearing first keeps the list at exactly one record, so repeated saves don't pile up
        // entries.
        SaveSlot0.Clear();
        SaveSlot0.Add(CR);

        B0.Serialize(FileStream_0, SaveSlot0);
        // Closing flushes the bytes to disk and releases the file before the summary is built.
        FileStream_0.Close();

        // A small summary of the save, written to PlayerPrefs under its own key rather than into
        // the slot file.
        SaveSlotInfo slotInfo = new SaveSlotInfo();
        slotInfo.cCode = Admin.myCountryCode;
        // The country name is looked up through Admin by the player's own country code, the same
        // code stored in cCode.
        slotInfo.CountryName = Admin.GetCountryName(Admin.myCountryCode);
        // In-game date is CalenderDate moved forward by CalenderCount days; with a count of 45 it
        // is the date 45 days after CalenderDate.
        slotInfo.dt_InGame = Admin.CalenderDate.AddDays(Admin.CalenderCount);
        // Wall-clock time of the save, in the machine's local time zone.
        slotInfo.dt_savedRealTime = System.DateTime.Now;
        slotInfo.mode = PlayerInformation.gameMode;

        SaveInfo0.Clear();
        SaveInfo0.Add(slotInfo);
        // The summary goes to a MemoryStream because PlayerPrefs stores strings, not streams.
        B1.Serialize(MemoryStream_1, SaveInfo0);
        PlayerPrefs.DeleteKey("SaveSlotInfo_0");
        // The serialized bytes are turned into Base64 text so they fit in a PlayerPrefs string
        // value.
        PlayerPrefs.SetString("SaveSlotInfo_0", System.Convert.ToBase64String(MemoryStream_1.GetBuffer()));


        // Hidden only after both the file and the summary have been written.
        Admin.OBJsavingPanel.SetActive(false);
        // PlayerPrefs.Save writes the preferences to disk now instead of waiting for the
        // application to quit.
        PlayerPrefs.Save();
        // The argument is the slot index just written.
        Admin.SaveSuccessfulMessage(0);
    }

    /// <summary>
    /// Same sequence as SaveToSlot0, but for slot 1: file SaveSlot_1.dat, lists SaveSlot1 and
    /// SaveInfo1, key SaveSlotInfo_1 and message index 1.
    /// </summary>
    public void SaveToSlot1()
    {
        // A trial game (mode 99) is not saved: the trial's own message shows instead.
        if (PlayerInformation.gameMode == 99) { Admin.TrialSaveMessage(); return; }
        Admin.OBJsavingPanel.SetActive(true);

        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter B0 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter B1 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

        System.IO.MemoryStream MemoryStream_1 = new System.IO.MemoryStream();
        // Creates or truncates the slot 1 file before any state is read.
        System.IO.FileStream FileStream_0 = System.IO.File.Create(Application.persistentDataPath + @"/SaveSlot_1.dat");


        SaveSlot CR = new SaveSlot();

        CR.version = 0;

        CR.myCountryCode = Admin.myCountryCode;
        CR.selectedCountryCode = Admin.selectedCountryCode;
        CR.systemLocal = Admin.systemLocal;
        CR.listCountryPopulation = Admin.listCountryPopulation;
        CR.listCountryGDPPC = Admin.listCountryGDPPC;
        CR.listEconomySize = Admin.listEconomySize;
        CR.listDefenseExpenses = Admin.listDefenseExpense;
        CR.listGroupCode = Admin.listGroupCode;
        CR.listHaveCountry = Admin.listHaveCountry;
        CR.listCountryStatus = Admin.listCountryStatus;
        CR.listCountryStability = Admin.listCountryStability;
        CR.dicAmountDeath = Admin.dicAmountDeath;
        CR.dicCountryName = Admin.dicCountryName;
        CR.listAmountDamagePop = Admin.listAmountDamagePop;
        CR.listAmountDamageGDP = Admin.listAmountDamageGDP;
        CR.listGDPGrowthRate = Admin.listGDPGrowthRate;
        CR.listPopulationGrowthRate = Admin.listPopulationGrowthRate;
        CR.arWarMode = Admin.arWarMode;
        CR.arPiledAttacksInWar = Admin.arPiledAttacksInWar;
        CR.listIncomeTaxRate = Admin.listIncomeTaxRate;
        CR.listVAT = Admin.listVAT;
        CR.listStandardInterestRate = Admin.listStandardInterestRate;
        CR.listGovernmentBudget = Admin.listGovernmentBudget;
        CR.listMilitaryBudget = Admin.listMilitaryBudget;

        CR.dicLawTF = Admin.dicLawTF;

        CR.listScienceLevel = Admin.listScienceLevel;
        CR.listSciencePoint = Admin.listSciencePoint;
        CR.listScienceInvestmentRate = Admin.listScienceInvestmentRate;

        CR.GotDamageStruct = Admin.GotDamageStruct;


        CR.listProduceMissileName = Admin.listProduceMissileName;
        CR.listProduceMissileSeries = Admin.listProduceMissileSeries;
        CR.listProduceMissileScienceLevel = Admin.listProduceMissileScienceLevel;
        CR.listProduceMissileEDamage1 = Admin.listProduceMissileEDamage1;
        CR.listProduceMissileEDamageAll = Admin.listProduceMissileEDamageAll;
        CR.listProduceMissileKillingPower1 = Admin.listProduceMissileKillingPower1;
        CR.listProduceMissileKillingPowerAll = Admin.listProduceMissileKillingPowerAll;
        CR.listProduceMissileCount = Admin.listProduceMissileCount;
        CR.listProduceMissileProgress = Admin.listProduceMissileProgress;
        CR.listProduceMissileTimer = Admin.listProduceMissileTimer;
        CR.listProduceMissileTimerMax = Admin.listProduceMissileTimerMax;
        CR.listProduceMissileMaintenanceExpenses = Admin.listProduceMissileMaintenanceExpenses;
        CR.listProduceMissileMaintenanceExpensesAll = Admin.listProduceMissileMaintenanceExpensesAll;

        CR.arMissileCurrentIndexToUse = Admin.arMissileCurrentIndexToUse;
        CR.arMissileCurrentIndexToAdd = Admin.arMissileCurrentIndexToAdd;
        CR.arMissileIndex = Admin.arMissileIndex;
        CR.arMissilePriority = Admin.arMissilePriority;
        CR.arMissileName = Admin.arMissileName;
        CR.arMissileSeries = Admin.arMissileSeries;
        CR.arMissileScLev = Admin.arMissileScLev;
        CR.arMissileEDamage1 = Admin.arMissileEDamage1;
        CR.arMissileEDamageAll = Admin.arMissileEDamageAll;
        CR.arMissileKillingPower1 = Admin.arMissileKillingPower1;
        CR.arMissileKillingPowerAll = Admin.arMissileKillingPowerAll;
        CR.arMissileCount = Admin.arMissileCount;
        CR.arMissileMaint = Admin.arMissileMaint;
        CR.arMissileMaintAll = Admin.arMissileMaintAll;
        CR.arMissileLength = Admin.arMissileLength;

        CR.listSellingMissileName = Admin.listSellingMissileName;
        CR.listSellingMissileSeries = Admin.listSellingMissileSeries;
        CR.listSellingMissileEDam1 = Admin.listSellingMissileEDam1;
        CR.listSellingMissileEDamAll = Admin.listSellingMissileEDamAll;
        CR.listSellingMissileKP1 = Admin.listSellingMissileKP1;
        CR.listSellingMissileKPA = Admin.listSellingMissileKPA;
        CR.listSellingMissileCount = Admin.listSellingMissileCount;
        CR.listSellingMissilePrice = Admin.listSellingMissilePrice;
        CR.listSellingMissilePeriod = Admin.listSellingMissilePeriod;

        CR.spyStatus = Admin.spyStatus;

        CR.friendshipCriteriaCode = Admin.friendshipCriteriaCode;
        CR.arFriendship = Admin.arFriendship;

        CR.listIntelligence = Admin.listIntelligence;

        CR.option_sensitivity = Admin.option_sensitivity;
        CR.option_bgm = Admin.option_bgm;
        CR.option_sfx = Admin.option_sfx;

        CR.current_md_level = Admin.current_md_level;
        CR.current_damage_level = Admin.current_damage_level;
        CR.current_production_level = Admin.current_production_level;
        CR.techPointCounter = Admin.techPointCounter;
        CR.bonusTechPoint = Admin.bonusTechPoint;
        CR.availableTechPoint = Admin.availableTechPoint;

        CR.listTerror_Code = Admin.listTerror_Code;
        CR.listTerror_Duration = Admin.listTerror_Duration;

        CR.asteroidCount = Admin.asteroidCount;
        CR.asteroidOn = Admin.asteroidOn;
        CR.asteroidSpawnDateStamp = Admin.asteroidSpawnDateStamp;
        CR.asteroidPosition = Admin.TransToCustomV3(Admin.OBJasteroid.transform.position);
        CR.asteroidRotation = Admin.TransToCustomV3(Admin.OBJasteroid.transform.localRotation.eulerAngles);

        CR.gameMode = PlayerInformation.gameMode;

        // Same material encoding as in slot 0: reference comparison against the five Mat_StarBase
        // entries, with 5 for anything else.
        for (int i = 0; i < 195; i++)
        {
            if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[0])
                CR.cityMaterialCode[i] = 0;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[1])
                CR.cityMaterialCode[i] = 1;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[2])
                CR.cityMaterialCode[i] = 2;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[3])
                CR.cityMaterialCode[i] = 3;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[4])
                CR.cityMaterialCode[i] = 4;
            else
                CR.cityMaterialCode[i] = 5;
        }

        CR.CalenderCount = Admin.CalenderCount;


        CR.lds = Admin.SaveMissileData2();
        CR.ldsCount = CR.lds.Count;

        CR.mergedCities = Admin.mergedTimes;
        CR.colonizedCities = Admin.colonizedTimes;
        CR.abandonedCities = Admin.abandonedTimes;
        CR.totalAmountEconomicDamageForEnemy = Admin.totalEconomicDamageForEnemy;
        CR.totalAmountPopulationDamageForEnemy = Admin.totalPopulationDamageForEnemy;

        // Leaves exactly one record in SaveSlot1 before it is serialized.
        SaveSlot1.Clear();
        SaveSlot1.Add(CR);

        // Writes the one-element SaveSlot1 list into SaveSlot_1.dat.
        B0.Serialize(FileStream_0, SaveSlot1);
        FileStream_0.Close();


        SaveSlotInfo slotInfo = new SaveSlotInfo();
        slotInfo.cCode = Admin.myCountryCode;
        slotInfo.CountryName = Admin.GetCountryName(Admin.myCountryCode);
        // CalenderDate plus CalenderCount days, as in slot 0.
        slotInfo.dt_InGame = Admin.CalenderDate.AddDays(Admin.CalenderCount);
        slotInfo.dt_savedRealTime = System.DateTime.Now;
        slotInfo.mode = PlayerInformation.gameMode;

        SaveInfo1.Clear();
        SaveInfo1.Add(slotInfo);
        B1.Serialize(MemoryStream_1, SaveInfo1);

        // The key's trailing digit must match this method's slot index.
        PlayerPrefs.DeleteKey("SaveSlotInfo_1");
        PlayerPrefs.SetString("SaveSlotInfo_1", System.Convert.ToBase64String(MemoryStream_1.GetBuffer()));


        Admin.OBJsavingPanel.SetActive(false);
        PlayerPrefs.Save();
        // Reports slot 1 as saved.
        Admin.SaveSuccessfulMessage(1);
    }

    /// <summary>
    /// Same sequence as SaveToSlot0, but for slot 2: file SaveSlot_2.dat, lists SaveSlot2 and
    /// SaveInfo2, key SaveSlotInfo_2 and message index 2.
    /// </summary>
    public void SaveToSlot2()
    {
        // A trial game (mode 99) is not saved: the trial's own message shows instead.
        if (PlayerInformation.gameMode == 99) { Admin.TrialSaveMessage(); return; }
        Admin.OBJsavingPanel.SetActive(true);

        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter B0 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter B1 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

        System.IO.MemoryStream MemoryStream_1 = new System.IO.MemoryStream();
        // Creates or truncates the slot 2 file before any state is read.
        System.IO.FileStream FileStream_0 = System.IO.File.Create(Application.persistentDataPath + @"/SaveSlot_2.dat");


        SaveSlot CR = new SaveSlot();

        CR.version = 0;

        CR.myCountryCode = Admin.myCountryCode;
        CR.selectedCountryCode = Admin.selectedCountryCode;
        CR.systemLocal = Admin.systemLocal;
        CR.listCountryPopulation = Admin.listCountryPopulation;
        CR.listCountryGDPPC = Admin.listCountryGDPPC;
        CR.listEconomySize = Admin.listEconomySize;
        CR.listDefenseExpenses = Admin.listDefenseExpense;
        CR.listGroupCode = Admin.listGroupCode;
        CR.listHaveCountry = Admin.listHaveCountry;
        CR.listCountryStatus = Admin.listCountryStatus;
        CR.listCountryStability = Admin.listCountryStability;
        CR.dicAmountDeath = Admin.dicAmountDeath;
        CR.dicCountryName = Admin.dicCountryName;
        CR.listAmountDamagePop = Admin.listAmountDamagePop;
        CR.listAmountDamageGDP = Admin.listAmountDamageGDP;
        CR.listGDPGrowthRate = Admin.listGDPGrowthRate;
        CR.listPopulationGrowthRate = Admin.listPopulationGrowthRate;
        CR.arWarMode = Admin.arWarMode;
        CR.arPiledAttacksInWar = Admin.arPiledAttacksInWar;
        CR.listIncomeTaxRate = Admin.listIncomeTaxRate;
        CR.listVAT = Admin.listVAT;
        CR.listStandardInterestRate = Admin.listStandardInterestRate;
        CR.listGovernmentBudget = Admin.listGovernmentBudget;
        CR.listMilitaryBudget = Admin.listMilitaryBudget;

        CR.dicLawTF = Admin.dicLawTF;

        CR.listScienceLevel = Admin.listScienceLevel;
        CR.listSciencePoint = Admin.listSciencePoint;
        CR.listScienceInvestmentRate = Admin.listScienceInvestmentRate;

        CR.GotDamageStruct = Admin.GotDamageStruct;


        CR.listProduceMissileName = Admin.listProduceMissileName;
        CR.listProduceMissileSeries = Admin.listProduceMissileSeries;
        CR.listProduceMissileScienceLevel = Admin.listProduceMissileScienceLevel;
        CR.listProduceMissileEDamage1 = Admin.listProduceMissileEDamage1;
        CR.listProduceMissileEDamageAll = Admin.listProduceMissileEDamageAll;
        CR.listProduceMissileKillingPower1 = Admin.listProduceMissileKillingPower1;
        CR.listProduceMissileKillingPowerAll = Admin.listProduceMissileKillingPowerAll;
        CR.listProduceMissileCount = Admin.listProduceMissileCount;
        CR.listProduceMissileProgress = Admin.listProduceMissileProgress;
        CR.listProduceMissileTimer = Admin.listProduceMissileTimer;
        CR.listProduceMissileTimerMax = Admin.listProduceMissileTimerMax;
        CR.listProduceMissileMaintenanceExpenses = Admin.listProduceMissileMaintenanceExpenses;
        CR.listProduceMissileMaintenanceExpensesAll = Admin.listProduceMissileMaintenanceExpensesAll;

        CR.arMissileCurrentIndexToUse = Admin.arMissileCurrentIndexToUse;
        CR.arMissileCurrentIndexToAdd = Admin.arMissileCurrentIndexToAdd;
        CR.arMissileIndex = Admin.arMissileIndex;
        CR.arMissilePriority = Admin.arMissilePriority;
        CR.arMissileName = Admin.arMissileName;
        CR.arMissileSeries = Admin.arMissileSeries;
        CR.arMissileScLev = Admin.arMissileScLev;
        CR.arMissileEDamage1 = Admin.arMissileEDamage1;
        CR.arMissileEDamageAll = Admin.arMissileEDamageAll;
        CR.arMissileKillingPower1 = Admin.arMissileKillingPower1;
        CR.arMissileKillingPowerAll = Admin.arMissileKillingPowerAll;
        CR.arMissileCount = Admin.arMissileCount;
        CR.arMissileMaint = Admin.arMissileMaint;
        CR.arMissileMaintAll = Admin.arMissileMaintAll;
        CR.arMissileLength = Admin.arMissileLength;

        CR.listSellingMissileName = Admin.listSellingMissileName;
        CR.listSellingMissileSeries = Admin.listSellingMissileSeries;
        CR.listSellingMissileEDam1 = Admin.listSellingMissileEDam1;
        CR.listSellingMissileEDamAll = Admin.listSellingMissileEDamAll;
        CR.listSellingMissileKP1 = Admin.listSellingMissileKP1;
        CR.listSellingMissileKPA = Admin.listSellingMissileKPA;
        CR.listSellingMissileCount = Admin.listSellingMissileCount;
        CR.listSellingMissilePrice = Admin.listSellingMissilePrice;
        CR.listSellingMissilePeriod = Admin.listSellingMissilePeriod;

        CR.spyStatus = Admin.spyStatus;

        CR.friendshipCriteriaCode = Admin.friendshipCriteriaCode;
        CR.arFriendship = Admin.arFriendship;

        CR.listIntelligence = Admin.listIntelligence;

        CR.option_sensitivity = Admin.option_sensitivity;
        CR.option_bgm = Admin.option_bgm;
        CR.option_sfx = Admin.option_sfx;

        CR.current_md_level = Admin.current_md_level;
        CR.current_damage_level = Admin.current_damage_level;
        CR.current_production_level = Admin.current_production_level;
        CR.techPointCounter = Admin.techPointCounter;
        CR.bonusTechPoint = Admin.bonusTechPoint;
        CR.availableTechPoint = Admin.availableTechPoint;

        CR.listTerror_Code = Admin.listTerror_Code;
        CR.listTerror_Duration = Admin.listTerror_Duration;

        CR.asteroidCount = Admin.asteroidCount;
        CR.asteroidOn = Admin.asteroidOn;
        CR.asteroidSpawnDateStamp = Admin.asteroidSpawnDateStamp;
        CR.asteroidPosition = Admin.TransToCustomV3(Admin.OBJasteroid.transform.position);
        CR.asteroidRotation = Admin.TransToCustomV3(Admin.OBJasteroid.transform.localRotation.eulerAngles);

        CR.gameMode = PlayerInformation.gameMode;

        // Same material encoding as the other slots; 195 children of OBJcountry are required here
        // too.
        for (int i = 0; i < 195; i++)
        {
            if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[0])
                CR.cityMaterialCode[i] = 0;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[1])
                CR.cityMaterialCode[i] = 1;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[2])
                CR.cityMaterialCode[i] = 2;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[3])
                CR.cityMaterialCode[i] = 3;
            else if (Admin.OBJcountry.transform.GetChild(i).GetChild(0).renderer.sharedMaterial == Admin.Mat_StarBase[4])
                CR.cityMaterialCode[i] = 4;
            else
                CR.cityMaterialCode[i] = 5;
        }

        CR.CalenderCount = Admin.CalenderCount;


        CR.lds = Admin.SaveMissileData2();
        CR.ldsCount = CR.lds.Count;

        CR.mergedCities = Admin.mergedTimes;
        CR.colonizedCities = Admin.colonizedTimes;
        CR.abandonedCities = Admin.abandonedTimes;

        CR.totalAmountEconomicDamageForEnemy = Admin.totalEconomicDamageForEnemy;
        CR.totalAmountPopulationDamageForEnemy = Admin.totalPopulationDamageForEnemy;

        // Leaves exactly one record in SaveSlot2 before it is serialized.
        SaveSlot2.Clear();
        SaveSlot2.Add(CR);

        // Writes the one-element SaveSlot2 list into SaveSlot_2.dat.
        B0.Serialize(FileStream_0, SaveSlot2);
        FileStream_0.Close();

        SaveSlotInfo slotInfo = new SaveSlotInfo();
        slotInfo.cCode = Admin.myCountryCode;
        slotInfo.CountryName = Admin.GetCountryName(Admin.myCountryCode);
        // CalenderDate plus CalenderCount days, as in the other slots.
        slotInfo.dt_InGame = Admin.CalenderDate.AddDays(Admin.CalenderCount);
        slotInfo.dt_savedRealTime = System.DateTime.Now;
        slotInfo.mode = PlayerInformation.gameMode;

        SaveInfo2.Clear();
        SaveInfo2.Add(slotInfo);
        B1.Serialize(MemoryStream_1, SaveInfo2);

        // The key's trailing digit must match this method's slot index.
        PlayerPrefs.DeleteKey("SaveSlotInfo_2");
        PlayerPrefs.SetString("SaveSlotInfo_2", System.Convert.ToBase64String(MemoryStream_1.GetBuffer()));


        Admin.OBJsavingPanel.SetActive(false);
        PlayerPrefs.Save();
        // Reports slot 2 as saved.
        Admin.SaveSuccessfulMessage(2);

    }



}
