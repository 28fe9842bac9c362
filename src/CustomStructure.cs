/*
 * Defines the serializable data shapes used to store a game's state, plus helpers that convert
 * between them and Unity vectors. CustomVector3 is a plain float triple, and TransToV3 and
 * TransToCustomV3 turn it into a Vector3 and back. MissileData holds one missile as a single
 * record, while MissileDataStruct holds similar fields as parallel lists. SaveSlot gathers the
 * full game state, with most per-country data in arrays of 195 rows. SaveSlotInfo holds a small
 * summary of one saved slot.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

public class CustomStructure : MonoBehaviour
{
    

    /// <summary>
    /// Carries only three public floats and is marked Serializable, so vectors are stored in this
    /// form and converted with TransToV3 and TransToCustomV3.
    /// </summary>
    [Serializable]
    public struct CustomVector3
    {
        public float x;
        public float y;
        public float z;

    }

    /// <summary>
    /// One missile's full state as a single record, with every vector field held as a CustomVector3
    /// instead of a Vector3.
    /// </summary>
    [Serializable]
    public struct MissileData
    {
        public int missileKind;

        public CustomVector3 missilePosition;
        public CustomVector3 missileRotation;
        public CustomVector3 missileScale;
        public CustomVector3 missileOriginPosition;
        public CustomVector3 missileDestPosition;
        public CustomVector3 missileODcenterPosition;
        public CustomVector3 missilecCenterPosition;
        public CustomVector3 missilecCenterRotation;

        public double kpa;
        public double eda;
        public int attackerCode;
        public int targetCode;
        public bool apply;
        public int spinCount;
    }

    /// <summary>
    /// Stores missile fields column-wise, one list per field. Reading index i across the lists
    /// describes one missile only if every list was filled in the same order and to the same
    /// length.
    /// </summary>
    [Serializable]
    public struct MissileDataStruct
    {
        public List<int> listMissileKind;

        public List<CustomVector3> listMissilePosition;
        public List<CustomVector3> listMissileRotation;
        public List<CustomVector3> listMissileScale;
        public List<CustomVector3> listMissileOriginPositon;
        public List<CustomVector3> listMissileDestPosition;
        public List<CustomVector3> listMissileODcenterPosition;
        public List<CustomVector3> listMissilecCenterPosition;
        public List<CustomVector3> listMissilecCenterRotation;

        public List<double> listKPA;
        public List<double> listEDA;
        public List<int> attackerCode;
        public List<int> targetCode;
        public List<bool> apply;
    }

    /// <summary>
    /// Wraps a double array so that an array of these structs gives each country row its own array
    /// of any length. A default instance has arGDP set to null until it is assigned.
    /// </summary>
    [Serializable]
    public struct GotDamageStructForMerge
    {

        public double[] arGDP;
        

    }

    /// <summary>
    /// A class with field initializers, so a new instance starts with empty lists and dictionaries
    /// and zero-filled arrays instead of nulls.
    /// </summary>
    [Serializable]
    public class SaveSlot
    {
        public int version = 0;

        public int myCountryCode;
        public int selectedCountryCode;
        public int systemLocal;
        public int friendshipCriteriaCode;
        public int CalenderCount;
        public int ldsCount;

        public int mergedCities;
        public int colonizedCities;
        public int abandonedCities;
        public double totalAmountEconomicDamageForEnemy;
        public double totalAmountPopulationDamageForEnemy;

        public float option_sensitivity;
        public bool option_sfx;
        public bool option_bgm;

        public int current_md_level;
        public int current_damage_level;
        public int current_production_level;

        public int bonusTechPoint;
        public int availableTechPoint;
        public int techPointCounter;

        public int asteroidCount;
        public CustomVector3 asteroidPosition;
        public CustomVector3 asteroidRotation;
        public bool asteroidOn;
        public int asteroidSpawnDateStamp;

        public int gameMode;

        public Dictionary<string, string> dicCountryName = new Dictionary<string, string>();
        public List<double> listCountryPopulation = new List<double>();
        public List<double> listCountryGDPPC = new List<double>();
        public List<double> listEconomySize = new List<double>();
        public List<double> listDefenseExpenses = new List<double>();
        public List<int> listGroupCode = new List<int>();
        /// <summary>
        /// A struct array of 195 entries, each starting at its default value, indexed like the
        /// other 195-long country arrays.
        /// </summary>
        public PlayerInformation.listHaveCountryStruct[] listHaveCountry = new PlayerInformation.listHaveCountryStruct[195];
        public List<int> listCountryStatus = new List<int>();
        public List<float> listCountryStability = new List<float>();
        public Dictionary<string, int> dicAmountDeath = new Dictionary<string, int>();
        public List<double> listAmountDamagePop = new List<double>();
        public List<double> listAmountDamageGDP = new List<double>();
        public List<int> listLocationCode = new List<int>();
        public List<float> listGDPGrowthRate = new List<float>();
        public List<float> listPopulationGrowthRate = new List<float>();


        public bool[] arWarMode = new bool[195];
        /// <summary>
        /// Country-by-country grid of 195 × 195 = 38,025 ints, read as [first country, second
        /// country].
        /// </summary>
        public int[,] arPiledAttacksInWar = new int[195, 195];

        public List<float> listIncomeTaxRate = new List<float>();
        public List<float> listVAT = new List<float>();
        public List<float> listStandardInterestRate = new List<float>();
        public List<double> listGovernmentBudget = new List<double>();
        public List<double> listMilitaryBudget = new List<double>();
        public Dictionary<string, bool> dicLawTF = new Dictionary<string, bool>();

        public List<int> listScienceLevel = new List<int>();
        public List<float> listSciencePoint = new List<float>();
        public List<float> listScienceInvestmentRate = new List<float>();

        public GotDamageStructForMerge[] GotDamageStruct = new GotDamageStructForMerge[195];

        public List<string> listProduceMissileName = new List<string>();
        public List<string> listProduceMissileSeries = new List<string>();
        public List<int> listProduceMissileScienceLevel = new List<int>();
        public List<int> listProduceMissileEDamage1 = new List<int>();
        public List<double> listProduceMissileEDamageAll = new List<double>();
        public List<int> listProduceMissileKillingPower1 = new List<int>();
        public List<double> listProduceMissileKillingPowerAll = new List<double>();
        public List<int> listProduceMissileCount = new List<int>();
        public List<float> listProduceMissileProgress = new List<float>();
        public List<float> listProduceMissileTimer = new List<float>();
        public List<float> listProduceMissileTimerMax = new List<float>();
        public List<double> listProduceMissileMaintenanceExpenses = new List<double>();
        public List<double> listProduceMissileMaintenanceExpensesAll = new List<double>();


        /// <summary>
        /// Two per-country indices, one row for each of 195 countries, into the 50 slots of the
        /// grids below.
        /// </summary>
        public int[] arMissileCurrentIndexToUse = new int[195];
        public int[] arMissileCurrentIndexToAdd = new int[195];
        /// <summary>
        /// The grids in this block are all sized 195 by 50, so slot indices run from 0 to 49 within
        /// each country row. An index of 50 or more throws.
        /// </summary>
        public int[,] arMissileIndex = new int[195, 50];
        public int[,] arMissilePriority = new int[195, 50];
        /// <summary>
        /// String grids start with null entries, not empty strings, until a slot is written.
        /// </summary>
        public string[,] arMissileName = new string[195, 50];
        public string[,] arMissileSeries = new string[195, 50];
        public int[,] arMissileScLev = new int[195, 50];
        public int[,] arMissileEDamage1 = new int[195, 50];
        public double[,] arMissileEDamageAll = new double[195, 50];
        public int[,] arMissileKillingPower1 = new int[195, 50];
        public double[,] arMissileKillingPowerAll = new double[195, 50];
        public int[,] arMissileCount = new int[195, 50];
        public double[,] arMissileMaint = new double[195, 50];
        public double[,] arMissileMaintAll = new double[195, 50];
        public int[] arMissileLength = new int[195];

        public List<string> listSellingMissileName = new List<string>();
        public List<string> listSellingMissileSeries = new List<string>();
        public List<int> listSellingMissileEDam1 = new List<int>();
        public List<double> listSellingMissileEDamAll = new List<double>();
        public List<int> listSellingMissileKP1 = new List<int>();
        public List<double> listSellingMissileKPA = new List<double>();
        public List<int> listSellingMissileCount = new List<int>();
        public List<double> listSellingMissilePrice = new List<double>();
        public List<int> listSellingMissilePeriod = new List<int>();

        public int[] spyStatus = new int[195];
        /// <summary>
        /// Like arPiledAttacksInWar, a 195 × 195 grid of ints indexed by a pair of country rows.
        /// </summary>
        public int[,] arFriendship = new int[195, 195];
        public PlayerInformation.IntelligenceStruct[] listIntelligence = new PlayerInformation.IntelligenceStruct[195];
        public int[] cityMaterialCode = new int[195];

        /// <summary>
        /// Unlike the class fields above, new MissileDataStruct() leaves every list inside it null,
        /// so each must be created before Add is called.
        /// </summary>
        public MissileDataStruct mds = new MissileDataStruct();
        /// <summary>
        /// The record-per-missile form of missile data, as opposed to the column form held in mds.
        /// </summary>
        public List<MissileData> lds = new List<MissileData>();

        public List<int> listTerror_Code = new List<int>();
        public List<int> listTerror_Duration = new List<int>();

        


    }

    /// <summary>
    /// A small summary of a saved slot. CountryName starts empty rather than null, and both
    /// DateTime fields default to DateTime.MinValue until set.
    /// </summary>
    [Serializable]
    public class SaveSlotInfo
    {
        public int cCode;
        public string CountryName = string.Empty;

        public int mode;

        public System.DateTime dt_InGame;
        public System.DateTime dt_savedRealTime;
    }

    /// <summary>
    /// Copies the three components one by one. Both sides hold floats, so nothing is rounded in
    /// either direction.
    /// </summary>
    public Vector3 TransToV3(CustomVector3 cv3)
    {
        return new Vector3 { x = cv3.x, y = cv3.y, z = cv3.z };
    }

    public CustomVector3 TransToCustomV3(Vector3 v3)
    {
        return new CustomVector3 { x = v3.x, y = v3.y, z = v3.z };
    }

    
}
