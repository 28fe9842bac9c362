/*
 * Sets up the option window from the first save slot of a loaded game, then fills two string-keyed
 * lookup tables. dicLawMass gives each law four integer effect values, and dicLawName gives each
 * law an English and a Korean display name. Both tables build each key by joining a short prefix
 * with the integer value of a public_status member, so code that reads them must build keys the
 * same way, for example "p_gdp_" followed by the cast enum value. Every entry goes in through
 * Dictionary.Add, which throws on a key already present, so each Insert method can fill a given
 * dictionary only once unless it is cleared first. The four tax members Income_Tax, VAT, Interest
 * and Customs appear only in the name table, not in the effect table.
 */
using UnityEngine;
using System.Security.Cryptography;

using SimpleJSON;

public partial class Administrator : CustomStructure
{
    /// <summary>
    /// Caches the option controls, copies saved option values into the option fields and the
    /// controls, and then hides the window. The lookups must happen before anything is hidden,
    /// because GameObject.Find only returns active objects. This method may also deactivate the two
    /// check marks itself, so later code has to use the cached fields rather than finding the marks
    /// again by name.
    /// </summary>
    private void InitOptionWindow()
    {
        // The check marks are looked up by exact name; if no active object has that name, the
        // field is set to null and the SetActive calls below throw.
        OBJsfxCheck = GameObject.Find("SFX_Check");
        OBJbgmCheck = GameObject.Find("BGM_Check");
        // GetComponent is called on the Find result directly, so this needs an active object named
        // Op_Slider that carries a UISlider component.
        UIS_Sensitivity = GameObject.Find("Op_Slider").GetComponent<UISlider>();

        // Only a loaded game restores options. For a new game the option fields keep whatever
        // values they already hold, and the controls stay as they were in the scene, apart from
        // the window being hidden at the end.
        if (PlayerInformation.isLoadedGame)
        {
            // Slot 0 of listCurrentSlot is the only source read, so that list must hold at least
            // one entry whenever isLoadedGame is true.
            option_sensitivity = listCurrentSlot[0].option_sensitivity;
            option_bgm = listCurrentSlot[0].option_bgm;
            option_sfx = listCurrentSlot[0].option_sfx;

            // The saved sensitivity is given to both the slider position and Sensitivity, so the
            // control and the applied setting start out with the same value.
            UIS_Sensitivity.value = option_sensitivity;
            Sensitivity(option_sensitivity);

            // Each check mark's active state follows its saved flag: true shows the mark and false
            // hides it. The sound-effect and music flags are handled the same way, independently
            // of each other.
            if (option_sfx)
            {
                OBJsfxCheck.SetActive(true);
            }
            else
            {
                OBJsfxCheck.SetActive(false);
            }
            if (option_bgm)
            {
                OBJbgmCheck.SetActive(true);
            }
            else
            {
                OBJbgmCheck.SetActive(false);
            }
        }

        // Hiding the window is the last step, so every Find above has already run while the
        // controls could still be found.
        OBJoptionWindow.SetActive(false);
    }
    /// <summary>
    /// Fills dicLawMass with 216 integers: four blocks of 54 laws each, running from Property to
    /// Clone in the same order. The block key prefixes are p_pop_, n_pop_, p_gdp_ and n_gdp_. The
    /// Pension entry of the first block, for example, is stored under "p_pop_" followed by the
    /// digits of (int)public_status.Pension, with the value 200. Calling this method a second time
    /// on the same dictionary throws at the very first Add, on the p_pop_ key for Property, so
    /// nothing is duplicated.
    /// </summary>
    private void InsertLawMass()
    {
        // The values in this block range from -300 (Fastfood) to 300 (Nuclear and Clone).
        // Positive, negative and zero all occur, and a zero is still stored as a real entry, so a
        // value of 0 cannot be taken to mean that a law has no entry.
        dicLawMass.Add("p_pop_" + (int)public_status.Property, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Minimum_wage, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Copyright, 100);
        // Values are not all on one round scale. Patent gets 10 here while most neighbours get
        // 100, and Cohabitation and Rape get 3, so small values are deliberate data entries.
        dicLawMass.Add("p_pop_" + (int)public_status.Patent, 10);
        dicLawMass.Add("p_pop_" + (int)public_status.Monopoly, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Stock, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Lottery, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Pension, 200);
        dicLawMass.Add("p_pop_" + (int)public_status.Gambling, -100);
        dicLawMass.Add("p_pop_" + (int)public_status.Wedding, 10);
        dicLawMass.Add("p_pop_" + (int)public_status.Cohabitation, 3);
        dicLawMass.Add("p_pop_" + (int)public_status.Adoption, 200);
        dicLawMass.Add("p_pop_" + (int)public_status.School, 150);
        dicLawMass.Add("p_pop_" + (int)public_status.Religion, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Speech, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Assembly, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Residence, 150);
        dicLawMass.Add("p_pop_" + (int)public_status.Publishing, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Performance, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Child_Labor, -200);
        dicLawMass.Add("p_pop_" + (int)public_status.Internet, 200);
        dicLawMass.Add("p_pop_" + (int)public_status.Game, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Porno, 200);
        dicLawMass.Add("p_pop_" + (int)public_status.Prostitution, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Rape, 3);
        dicLawMass.Add("p_pop_" + (int)public_status.Liquor, 0);
        dicLawMass.Add("p_pop_" + (int)public_status.Drug, -100);
        dicLawMass.Add("p_pop_" + (int)public_status.Bicycle, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Car, 120);
        dicLawMass.Add("p_pop_" + (int)public_status.Bike, 0);
        dicLawMass.Add("p_pop_" + (int)public_status.Airplane, 10);
        dicLawMass.Add("p_pop_" + (int)public_status.Public_WC, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Mall, 130);
        dicLawMass.Add("p_pop_" + (int)public_status.Coffee, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Football, 80);
        dicLawMass.Add("p_pop_" + (int)public_status.Badminton, 80);
        dicLawMass.Add("p_pop_" + (int)public_status.Basketball, 80);
        dicLawMass.Add("p_pop_" + (int)public_status.A_Football, 80);
        dicLawMass.Add("p_pop_" + (int)public_status.Possess_gun, -100);
        dicLawMass.Add("p_pop_" + (int)public_status.Poaching, 0);
        dicLawMass.Add("p_pop_" + (int)public_status.Recycling, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Pet, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Camping, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Fastfood, -300);
        dicLawMass.Add("p_pop_" + (int)public_status.Luxuries, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Conscription, -100);
        dicLawMass.Add("p_pop_" + (int)public_status.Slavery, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.H_Organs, -100);
        dicLawMass.Add("p_pop_" + (int)public_status.C_death, -10);
        dicLawMass.Add("p_pop_" + (int)public_status.Nuclear, 300);
        dicLawMass.Add("p_pop_" + (int)public_status.Eco_power, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Water, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Thermal, 100);
        dicLawMass.Add("p_pop_" + (int)public_status.Clone, 300);

        // The n_pop_ block covers the same 54 laws. For many laws its sign is the opposite of the
        // p_pop_ value, for example Pension 200 against -500 and Fastfood -300 against 300. This
        // is not a rule, however: Wedding, Cohabitation and Rape are positive in both blocks, and
        // Liquor, Bike and Poaching are zero in both. Each number is therefore stored on its own
        // and is not derived from its partner.
        dicLawMass.Add("n_pop_" + (int)public_status.Property, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Minimum_wage, -150);
        dicLawMass.Add("n_pop_" + (int)public_status.Copyright, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Patent, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Monopoly, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Stock, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Lottery, 0);
        // At -500, Pension has the largest magnitude in either population block; the p_pop_ values
        // stay within 300 either way.
        dicLawMass.Add("n_pop_" + (int)public_status.Pension, -500);
        dicLawMass.Add("n_pop_" + (int)public_status.Gambling, 100);
        dicLawMass.Add("n_pop_" + (int)public_status.Wedding, 1);
        dicLawMass.Add("n_pop_" + (int)public_status.Cohabitation, 1);
        dicLawMass.Add("n_pop_" + (int)public_status.Adoption, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.School, -150);
        dicLawMass.Add("n_pop_" + (int)public_status.Religion, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Speech, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Assembly, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Residence, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Publishing, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Performance, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Child_Labor, 200);
        dicLawMass.Add("n_pop_" + (int)public_status.Internet, -200);
        dicLawMass.Add("n_pop_" + (int)public_status.Game, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Porno, -200);
        dicLawMass.Add("n_pop_" + (int)public_status.Prostitution, 150);
        dicLawMass.Add("n_pop_" + (int)public_status.Rape, 1);
        dicLawMass.Add("n_pop_" + (int)public_status.Liquor, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Drug, 100);
        dicLawMass.Add("n_pop_" + (int)public_status.Bicycle, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Car, -120);
        dicLawMass.Add("n_pop_" + (int)public_status.Bike, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Airplane, -10);
        dicLawMass.Add("n_pop_" + (int)public_status.Public_WC, -200);
        dicLawMass.Add("n_pop_" + (int)public_status.Mall, -130);
        dicLawMass.Add("n_pop_" + (int)public_status.Coffee, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Football, -10);
        dicLawMass.Add("n_pop_" + (int)public_status.Badminton, -10);
        dicLawMass.Add("n_pop_" + (int)public_status.Basketball, -10);
        dicLawMass.Add("n_pop_" + (int)public_status.A_Football, -10);
        dicLawMass.Add("n_pop_" + (int)public_status.Possess_gun, 100);
        dicLawMass.Add("n_pop_" + (int)public_status.Poaching, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Recycling, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Pet, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Camping, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Fastfood, 300);
        dicLawMass.Add("n_pop_" + (int)public_status.Luxuries, 0);
        dicLawMass.Add("n_pop_" + (int)public_status.Conscription, 100);
        dicLawMass.Add("n_pop_" + (int)public_status.Slavery, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.H_Organs, 100);
        dicLawMass.Add("n_pop_" + (int)public_status.C_death, 10);
        dicLawMass.Add("n_pop_" + (int)public_status.Nuclear, -300);
        dicLawMass.Add("n_pop_" + (int)public_status.Eco_power, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Water, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Thermal, -100);
        dicLawMass.Add("n_pop_" + (int)public_status.Clone, 0);

        // The p_gdp_ block runs from -400 (Monopoly) to 600 (Property). Property's 600 is the
        // largest value anywhere in dicLawMass, and the smallest is -500, found in n_pop_ and
        // n_gdp_.
        dicLawMass.Add("p_gdp_" + (int)public_status.Property, 600);
        dicLawMass.Add("p_gdp_" + (int)public_status.Minimum_wage, 300);
        dicLawMass.Add("p_gdp_" + (int)public_status.Copyright, 400);
        dicLawMass.Add("p_gdp_" + (int)public_status.Patent, 400);
        // Monopoly is negative here and positive (400) in n_gdp_, the reverse of its population
        // pair, where p_pop_ is 100 and n_pop_ is -100. The economic and population signs of one
        // law can therefore point opposite ways.
        dicLawMass.Add("p_gdp_" + (int)public_status.Monopoly, -400);
        dicLawMass.Add("p_gdp_" + (int)public_status.Stock, 400);
        dicLawMass.Add("p_gdp_" + (int)public_status.Lottery, 200);
        dicLawMass.Add("p_gdp_" + (int)public_status.Pension, 300);
        dicLawMass.Add("p_gdp_" + (int)public_status.Gambling, 200);
        dicLawMass.Add("p_gdp_" + (int)public_status.Wedding, -300);
        dicLawMass.Add("p_gdp_" + (int)public_status.Cohabitation, -100);
        dicLawMass.Add("p_gdp_" + (int)public_status.Adoption, -50);
        dicLawMass.Add("p_gdp_" + (int)public_status.School, 100);
        dicLawMass.Add("p_gdp_" + (int)public_status.Religion, 50);
        dicLawMass.Add("p_gdp_" + (int)public_status.Speech, 50);
        dicLawMass.Add("p_gdp_" + (int)public_status.Assembly, 50);
        dicLawMass.Add("p_gdp_" + (int)public_status.Residence, 100);
        dicLawMass.Add("p_gdp_" + (int)public_status.Publishing, 150);
        dicLawMass.Add("p_gdp_" + (int)public_status.Performance, 30);
        dicLawMass.Add("p_gdp_" + (int)public_status.Child_Labor, 200);
        dicLawMass.Add("p_gdp_" + (int)public_status.Internet, 500);
        dicLawMass.Add("p_gdp_" + (int)public_status.Game, 100);
        dicLawMass.Add("p_gdp_" + (int)public_status.Porno, 100);
        dicLawMass.Add("p_gdp_" + (int)public_status.Prostitution, 100);
        dicLawMass.Add("p_gdp_" + (int)public_status.Rape, -150);
        dicLawMass.Add("p_gdp_" + (int)public_status.Liquor, 50);
        dicLawMass.Add("p_gdp_" + (int)public_status.Drug, 300);
        dicLawMass.Add("p_gdp_" + (int)public_status.Bicycle, 50);
        dicLawMass.Add("p_gdp_" + (int)public_status.Car, 200);
        dicLawMass.Add("p_gdp_" + (int)public_status.Bike, 30);
        dicLawMass.Add("p_gdp_" + (int)public_status.Airplane, 100);
        dicLawMass.Add("p_gdp_" + (int)public_status.Public_WC, 50);
        dicLawMass.Add("p_gdp_" + (int)public_status.Mall, 50);
        dicLawMass.Add("p_gdp_" + (int)public_status.Coffee, 50);
        dicLawMass.Add("p_gdp_" + (int)public_status.Football, 10);
        dicLawMass.Add("p_gdp_" + (int)public_status.Badminton, 10);
        dicLawMass.Add("p_gdp_" + (int)public_status.Basketball, 10);
        dicLawMass.Add("p_gdp_" + (int)public_status.A_Football, 10);
        dicLawMass.Add("p_gdp_" + (int)public_status.Possess_gun, 10);
        dicLawMass.Add("p_gdp_" + (int)public_status.Poaching, 10);
        dicLawMass.Add("p_gdp_" + (int)public_status.Recycling, 150);
        dicLawMass.Add("p_gdp_" + (int)public_status.Pet, 30);
        dicLawMass.Add("p_gdp_" + (int)public_status.Camping, 20);
        dicLawMass.Add("p_gdp_" + (int)public_status.Fastfood, 100);
        dicLawMass.Add("p_gdp_" + (int)public_status.Luxuries, 100);
        dicLawMass.Add("p_gdp_" + (int)public_status.Conscription, -200);
        dicLawMass.Add("p_gdp_" + (int)public_status.Slavery, 0);
        dicLawMass.Add("p_gdp_" + (int)public_status.H_Organs, 30);
        dicLawMass.Add("p_gdp_" + (int)public_status.C_death, 10);
        dicLawMass.Add("p_gdp_" + (int)public_status.Nuclear, 300);
        dicLawMass.Add("p_gdp_" + (int)public_status.Eco_power, 200);
        dicLawMass.Add("p_gdp_" + (int)public_status.Water, 200);
        dicLawMass.Add("p_gdp_" + (int)public_status.Thermal, 200);
        dicLawMass.Add("p_gdp_" + (int)public_status.Clone, 50);

        // The n_gdp_ block runs from -500 (Property and Internet) to 400 (Monopoly). Like n_pop_,
        // it often opposes its p_gdp_ partner, but not always: Stock is 400 against 0, and Slavery
        // is 0 in both blocks.
        dicLawMass.Add("n_gdp_" + (int)public_status.Property, -500);
        dicLawMass.Add("n_gdp_" + (int)public_status.Minimum_wage, -200);
        dicLawMass.Add("n_gdp_" + (int)public_status.Copyright, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Patent, -300);
        dicLawMass.Add("n_gdp_" + (int)public_status.Monopoly, 400);
        dicLawMass.Add("n_gdp_" + (int)public_status.Stock, 0);
        dicLawMass.Add("n_gdp_" + (int)public_status.Lottery, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Pension, -400);
        dicLawMass.Add("n_gdp_" + (int)public_status.Gambling, -200);
        dicLawMass.Add("n_gdp_" + (int)public_status.Wedding, 300);
        dicLawMass.Add("n_gdp_" + (int)public_status.Cohabitation, 100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Adoption, 50);
        dicLawMass.Add("n_gdp_" + (int)public_status.School, -400);
        dicLawMass.Add("n_gdp_" + (int)public_status.Religion, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Speech, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Assembly, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Residence, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Publishing, -150);
        dicLawMass.Add("n_gdp_" + (int)public_status.Performance, -30);
        // Child_Labor's -350 has no matching 350 in p_gdp_, which holds 200 for it. A changed
        // value on one side of a pair has no partner that is kept in step with it automatically.
        dicLawMass.Add("n_gdp_" + (int)public_status.Child_Labor, -350);
        dicLawMass.Add("n_gdp_" + (int)public_status.Internet, -500);
        dicLawMass.Add("n_gdp_" + (int)public_status.Game, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Porno, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Prostitution, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Rape, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Liquor, -50);
        dicLawMass.Add("n_gdp_" + (int)public_status.Drug, -300);
        dicLawMass.Add("n_gdp_" + (int)public_status.Bicycle, -50);
        dicLawMass.Add("n_gdp_" + (int)public_status.Car, -300);
        dicLawMass.Add("n_gdp_" + (int)public_status.Bike, -30);
        dicLawMass.Add("n_gdp_" + (int)public_status.Airplane, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Public_WC, -50);
        dicLawMass.Add("n_gdp_" + (int)public_status.Mall, 0);
        dicLawMass.Add("n_gdp_" + (int)public_status.Coffee, -10);
        dicLawMass.Add("n_gdp_" + (int)public_status.Football, -10);
        dicLawMass.Add("n_gdp_" + (int)public_status.Badminton, -10);
        dicLawMass.Add("n_gdp_" + (int)public_status.Basketball, -10);
        dicLawMass.Add("n_gdp_" + (int)public_status.A_Football, -10);
        dicLawMass.Add("n_gdp_" + (int)public_status.Possess_gun, 0);
        dicLawMass.Add("n_gdp_" + (int)public_status.Poaching, 0);
        dicLawMass.Add("n_gdp_" + (int)public_status.Recycling, -150);
        dicLawMass.Add("n_gdp_" + (int)public_status.Pet, -30);
        dicLawMass.Add("n_gdp_" + (int)public_status.Camping, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Fastfood, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Luxuries, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Conscription, 100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Slavery, 0);
        dicLawMass.Add("n_gdp_" + (int)public_status.H_Organs, 0);
        dicLawMass.Add("n_gdp_" + (int)public_status.C_death, -10);
        dicLawMass.Add("n_gdp_" + (int)public_status.Nuclear, -200);
        dicLawMass.Add("n_gdp_" + (int)public_status.Eco_power, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Water, -100);
        dicLawMass.Add("n_gdp_" + (int)public_status.Thermal, -100);
        // Clone closes the effect table. A new public_status member needs four Adds here, one per
        // block, because a lookup on any block that lacks its key will not find an entry. Tax
        // members get no Adds at all.
        dicLawMass.Add("n_gdp_" + (int)public_status.Clone, 0);
    }
    /// <summary>
    /// Fills dicLawName with one English and one Korean label for each of 58 laws. That is the 54
    /// laws of the effect table plus the four tax members Income_Tax, VAT, Interest and Customs.
    /// Each key is a lowercase language word, "english_" or "korean_", followed by the enum
    /// integer, so a lookup must use the same lowercase prefix and the underscore.
    /// </summary>
    private void InsertLawName()
    {
        // Each value is the text stored for display, and it can differ from the enum member name.
        // Wedding is stored as Marriage, Bike as Motorcycle and Mall as Department Store, so code
        // that shows a law should read this table rather than the enum name.
        dicLawName.Add("english_" + (int)public_status.Income_Tax, "Income Tax");
        dicLawName.Add("english_" + (int)public_status.VAT, "Value Added Tax");
        dicLawName.Add("english_" + (int)public_status.Interest, "Interest");
        dicLawName.Add("english_" + (int)public_status.Customs, "Customs Duty");
        dicLawName.Add("english_" + (int)public_status.Property, "Private Property");
        dicLawName.Add("english_" + (int)public_status.Minimum_wage, "Minimum Wage");
        dicLawName.Add("english_" + (int)public_status.Copyright, "Copyright");
        dicLawName.Add("english_" + (int)public_status.Patent, "Patent");
        dicLawName.Add("english_" + (int)public_status.Monopoly, "Market Monopoly");
        dicLawName.Add("english_" + (int)public_status.Stock, "Stock Market");
        dicLawName.Add("english_" + (int)public_status.Lottery, "Lottery");
        dicLawName.Add("english_" + (int)public_status.Pension, "Pension");
        dicLawName.Add("english_" + (int)public_status.Gambling, "Gambling");
        dicLawName.Add("english_" + (int)public_status.Wedding, "Marriage");
        dicLawName.Add("english_" + (int)public_status.Cohabitation, "Cohabitation");
        dicLawName.Add("english_" + (int)public_status.Adoption, "Adoption");
        dicLawName.Add("english_" + (int)public_status.School, "School");
        dicLawName.Add("english_" + (int)public_status.Religion, "Freedom of Religion");
        dicLawName.Add("english_" + (int)public_status.Speech, "Freedom of Speech");
        dicLawName.Add("english_" + (int)public_status.Assembly, "Freedom of Assembly");
        dicLawName.Add("english_" + (int)public_status.Residence, "Freedom of Residence");
        dicLawName.Add("english_" + (int)public_status.Publishing, "Publishing");
        dicLawName.Add("english_" + (int)public_status.Performance, "PublicPerformance");
        dicLawName.Add("english_" + (int)public_status.Child_Labor, "ChildLabor");
        dicLawName.Add("english_" + (int)public_status.Internet, "Internet");
        dicLawName.Add("english_" + (int)public_status.Game, "Computer Game");
        dicLawName.Add("english_" + (int)public_status.Porno, "Porno");
        dicLawName.Add("english_" + (int)public_status.Prostitution, "Prostitution");
        dicLawName.Add("english_" + (int)public_status.Rape, "Rape");
        dicLawName.Add("english_" + (int)public_status.Liquor, "Liquor");
        dicLawName.Add("english_" + (int)public_status.Drug, "Drug");
        dicLawName.Add("english_" + (int)public_status.Bicycle, "Bicycle");
        dicLawName.Add("english_" + (int)public_status.Car, "Car");
        dicLawName.Add("english_" + (int)public_status.Bike, "Motorcycle");
        dicLawName.Add("english_" + (int)public_status.Airplane, "Airplane");
        dicLawName.Add("english_" + (int)public_status.Public_WC, "Public Toilet");
        dicLawName.Add("english_" + (int)public_status.Mall, "Department Store");
        dicLawName.Add("english_" + (int)public_status.Coffee, "Coffee");
        dicLawName.Add("english_" + (int)public_status.Football, "Football");
        dicLawName.Add("english_" + (int)public_status.Badminton, "Baseball");
        dicLawName.Add("english_" + (int)public_status.Basketball, "Basketball");
        dicLawName.Add("english_" + (int)public_status.A_Football, "American Football");
        dicLawName.Add("english_" + (int)public_status.Possess_gun, "Possesstion of Arms");
        dicLawName.Add("english_" + (int)public_status.Poaching, "Poaching");
        dicLawName.Add("english_" + (int)public_status.Recycling, "Recycling");
        dicLawName.Add("english_" + (int)public_status.Pet, "Pet");
        dicLawName.Add("english_" + (int)public_status.Camping, "Camping");
        dicLawName.Add("english_" + (int)public_status.Fastfood, "FastFood");
        dicLawName.Add("english_" + (int)public_status.Luxuries, "Luxuries");
        dicLawName.Add("english_" + (int)public_status.Conscription, "Conscription");
        dicLawName.Add("english_" + (int)public_status.Slavery, "Human Traffic");
        dicLawName.Add("english_" + (int)public_status.H_Organs, "Human Organ Traffic");
        dicLawName.Add("english_" + (int)public_status.C_death, "Capital Punishment");
        // The four power-generation laws sit together here and in the effect table. The order of
        // the Add calls does not affect keyed lookups, because Dictionary finds entries by key,
        // not by position.
        dicLawName.Add("english_" + (int)public_status.Nuclear, "Nuclear Power Generation");
        dicLawName.Add("english_" + (int)public_status.Eco_power, "Wind Power Generation");
        dicLawName.Add("english_" + (int)public_status.Water, "Water Power Generation");
        dicLawName.Add("english_" + (int)public_status.Thermal, "Thermal Power Generation");
        dicLawName.Add("english_" + (int)public_status.Clone, "Human Cloning");


        // The Korean block adds the same 58 enum members as the English block, in the same order,
        // so both language prefixes cover the same set of laws. A law added to only one block has
        // no label under the other prefix.
        dicLawName.Add("korean_" + (int)public_status.Income_Tax, "소득세");
        dicLawName.Add("korean_" + (int)public_status.VAT, "부가세");
        dicLawName.Add("korean_" + (int)public_status.Interest, "금리");
        dicLawName.Add("korean_" + (int)public_status.Customs, "관세");
        dicLawName.Add("korean_" + (int)public_status.Property, "사유재산");
        dicLawName.Add("korean_" + (int)public_status.Minimum_wage, "최저임금");
        dicLawName.Add("korean_" + (int)public_status.Copyright, "저작권");
        dicLawName.Add("korean_" + (int)public_status.Patent, "특허");
        dicLawName.Add("korean_" + (int)public_status.Monopoly, "시장독점");
        dicLawName.Add("korean_" + (int)public_status.Stock, "주식시장");
        dicLawName.Add("korean_" + (int)public_status.Lottery, "복권");
        dicLawName.Add("korean_" + (int)public_status.Pension, "연금");
        dicLawName.Add("korean_" + (int)public_status.Gambling, "도박");
        dicLawName.Add("korean_" + (int)public_status.Wedding, "결혼");
        dicLawName.Add("korean_" + (int)public_status.Cohabitation, "동거");
        dicLawName.Add("korean_" + (int)public_status.Adoption, "입양");
        dicLawName.Add("korean_" + (int)public_status.School, "학교");
        dicLawName.Add("korean_" + (int)public_status.Religion, "종교의자유");
        dicLawName.Add("korean_" + (int)public_status.Speech, "언론의자유");
        dicLawName.Add("korean_" + (int)public_status.Assembly, "집회의자유");
        dicLawName.Add("korean_" + (int)public_status.Residence, "거주의자유");
        dicLawName.Add("korean_" + (int)public_status.Publishing, "출판");
        dicLawName.Add("korean_" + (int)public_status.Performance, "공연");
        dicLawName.Add("korean_" + (int)public_status.Child_Labor, "미성년자노동");
        dicLawName.Add("korean_" + (int)public_status.Internet, "인터넷");
        dicLawName.Add("korean_" + (int)public_status.Game, "컴퓨터게임");
        dicLawName.Add("korean_" + (int)public_status.Porno, "음란물");
        dicLawName.Add("korean_" + (int)public_status.Prostitution, "성매매");
        dicLawName.Add("korean_" + (int)public_status.Rape, "강간");
        dicLawName.Add("korean_" + (int)public_status.Liquor, "음주");
        dicLawName.Add("korean_" + (int)public_status.Drug, "마약");
        dicLawName.Add("korean_" + (int)public_status.Bicycle, "자전거");
        dicLawName.Add("korean_" + (int)public_status.Car, "자동차");
        dicLawName.Add("korean_" + (int)public_status.Bike, "오토바이");
        dicLawName.Add("korean_" + (int)public_status.Airplane, "비행기");
        dicLawName.Add("korean_" + (int)public_status.Public_WC, "공중화장실");
        dicLawName.Add("korean_" + (int)public_status.Mall, "백화점");
        dicLawName.Add("korean_" + (int)public_status.Coffee, "커피");
        dicLawName.Add("korean_" + (int)public_status.Football, "축구");
        dicLawName.Add("korean_" + (int)public_status.Badminton, "야구");
        dicLawName.Add("korean_" + (int)public_status.Basketball, "농구");
        dicLawName.Add("korean_" + (int)public_status.A_Football, "미식축구");
        dicLawName.Add("korean_" + (int)public_status.Possess_gun, "총기소지");
        dicLawName.Add("korean_" + (int)public_status.Poaching, "밀렵");
        dicLawName.Add("korean_" + (int)public_status.Recycling, "재활용");
        dicLawName.Add("korean_" + (int)public_status.Pet, "애완동물");
        dicLawName.Add("korean_" + (int)public_status.Camping, "노숙");
        dicLawName.Add("korean_" + (int)public_status.Fastfood, "패스트푸드");
        dicLawName.Add("korean_" + (int)public_status.Luxuries, "사치품");
        dicLawName.Add("korean_" + (int)public_status.Conscription, "징병제");
        dicLawName.Add("korean_" + (int)public_status.Slavery, "인신매매");
        dicLawName.Add("korean_" + (int)public_status.H_Organs, "장기매매");
        dicLawName.Add("korean_" + (int)public_status.C_death, "사형제도");
        dicLawName.Add("korean_" + (int)public_status.Nuclear, "원자력발전");
        dicLawName.Add("korean_" + (int)public_status.Eco_power, "풍력발전");
        dicLawName.Add("korean_" + (int)public_status.Water, "수력발전");
        dicLawName.Add("korean_" + (int)public_status.Thermal, "화력발전");
        // Clone ends both name blocks. A second call of this method on the same dictionary throws
        // at its very first Add, on the "english_" key for Income_Tax, before any new label is
        // added.
        dicLawName.Add("korean_" + (int)public_status.Clone, "인간복제");
    }
}
