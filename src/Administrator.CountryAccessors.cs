/*
 * Holds per-country game state in parallel collections indexed by country code and offers the
 * accessors, click handlers and periodic updates that read and change it. Each collection is read
 * by plain index, and every setter or adjuster swaps one element in place so that every other
 * country keeps its index. The click handlers record the selection, fill the bottom-bar labels
 * (using the group code to decide whose figures to show) and then raise ClickedCountryEvent.
 * Merging, colonizing and abandoning start coroutines that lower the player country's friendship
 * with all 195 countries, one country every 0.02 seconds. Stability updates scale a raw value by
 * the player's combined tax rate before adding it to a country's stability.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public partial class Administrator : CustomStructure
{
    /// <summary>
    /// Appends a fixed sequence of 195 values, one per country code in index order, which
    /// GetLocationCode later reads back by the same index. The list is only appended to, so it must
    /// be empty when this runs or the indices would be shifted.
    /// </summary>
    void InsertLocationCode()
    {
        // Entry n belongs to country code n; adding, removing or reordering a value moves every
        // later country onto the wrong value.
        listLocationCode.Add(1);
        listLocationCode.Add(7);
        listLocationCode.Add(9);
        listLocationCode.Add(7);
        listLocationCode.Add(11);
        listLocationCode.Add(14);
        listLocationCode.Add(16);
        listLocationCode.Add(0);
        listLocationCode.Add(17);
        listLocationCode.Add(6);
        listLocationCode.Add(0);
        listLocationCode.Add(14);
        listLocationCode.Add(0);
        listLocationCode.Add(1);
        listLocationCode.Add(14);
        listLocationCode.Add(8);
        listLocationCode.Add(6);
        listLocationCode.Add(15);
        listLocationCode.Add(10);
        listLocationCode.Add(1);
        listLocationCode.Add(16);
        listLocationCode.Add(7);
        listLocationCode.Add(13);
        listLocationCode.Add(16);
        listLocationCode.Add(4);
        listLocationCode.Add(8);
        listLocationCode.Add(10);
        listLocationCode.Add(4);
        listLocationCode.Add(12);
        listLocationCode.Add(4);
        listLocationCode.Add(11);
        listLocationCode.Add(14);
        listLocationCode.Add(10);
        listLocationCode.Add(11);
        listLocationCode.Add(11);
        listLocationCode.Add(16);
        listLocationCode.Add(3);
        listLocationCode.Add(16);
        listLocationCode.Add(12);
        listLocationCode.Add(11);
        listLocationCode.Add(11);
        listLocationCode.Add(15);
        listLocationCode.Add(10);
        listLocationCode.Add(7);
        listLocationCode.Add(14);
        listLocationCode.Add(0);
        listLocationCode.Add(8);
        listLocationCode.Add(5);
        listLocationCode.Add(12);
        listLocationCode.Add(14);
        listLocationCode.Add(14);
        listLocationCode.Add(4);
        listLocationCode.Add(16);
        listLocationCode.Add(9);
        listLocationCode.Add(15);
        listLocationCode.Add(11);
        listLocationCode.Add(12);
        listLocationCode.Add(5);
        listLocationCode.Add(12);
        listLocationCode.Add(17);
        listLocationCode.Add(5);
        listLocationCode.Add(6);
        listLocationCode.Add(11);
        listLocationCode.Add(10);
        listLocationCode.Add(0);
        listLocationCode.Add(6);
        listLocationCode.Add(10);
        listLocationCode.Add(7);
        listLocationCode.Add(14);
        listLocationCode.Add(15);
        listLocationCode.Add(10);
        listLocationCode.Add(10);
        listLocationCode.Add(16);
        listLocationCode.Add(14);
        listLocationCode.Add(15);
        listLocationCode.Add(8);
        listLocationCode.Add(5);
        listLocationCode.Add(1);
        listLocationCode.Add(4);
        listLocationCode.Add(0);
        listLocationCode.Add(0);
        listLocationCode.Add(5);
        listLocationCode.Add(0);
        listLocationCode.Add(7);
        listLocationCode.Add(14);
        listLocationCode.Add(3);
        listLocationCode.Add(0);
        listLocationCode.Add(2);
        listLocationCode.Add(12);
        listLocationCode.Add(17);
        listLocationCode.Add(3);
        listLocationCode.Add(3);
        listLocationCode.Add(0);
        listLocationCode.Add(2);
        listLocationCode.Add(4);
        listLocationCode.Add(5);
        listLocationCode.Add(0);
        listLocationCode.Add(13);
        listLocationCode.Add(10);
        listLocationCode.Add(9);
        listLocationCode.Add(6);
        listLocationCode.Add(5);
        listLocationCode.Add(6);
        listLocationCode.Add(7);
        listLocationCode.Add(12);
        listLocationCode.Add(12);
        listLocationCode.Add(4);
        listLocationCode.Add(1);
        listLocationCode.Add(10);
        listLocationCode.Add(7);
        listLocationCode.Add(17);
        listLocationCode.Add(10);
        listLocationCode.Add(12);
        listLocationCode.Add(14);
        listLocationCode.Add(17);
        listLocationCode.Add(8);
        listLocationCode.Add(6);
        listLocationCode.Add(3);
        listLocationCode.Add(7);
        listLocationCode.Add(9);
        listLocationCode.Add(12);
        listLocationCode.Add(13);
        listLocationCode.Add(17);
        listLocationCode.Add(1);
        listLocationCode.Add(6);
        listLocationCode.Add(17);
        listLocationCode.Add(15);
        listLocationCode.Add(10);
        listLocationCode.Add(10);
        listLocationCode.Add(5);
        listLocationCode.Add(0);
        listLocationCode.Add(1);
        listLocationCode.Add(17);
        listLocationCode.Add(0);
        listLocationCode.Add(15);
        listLocationCode.Add(17);
        listLocationCode.Add(16);
        listLocationCode.Add(16);
        listLocationCode.Add(4);
        listLocationCode.Add(8);
        listLocationCode.Add(7);
        listLocationCode.Add(0);
        listLocationCode.Add(8);
        listLocationCode.Add(8);
        listLocationCode.Add(12);
        listLocationCode.Add(14);
        listLocationCode.Add(14);
        listLocationCode.Add(14);
        listLocationCode.Add(17);
        listLocationCode.Add(7);
        listLocationCode.Add(11);
        listLocationCode.Add(0);
        listLocationCode.Add(10);
        listLocationCode.Add(7);
        listLocationCode.Add(12);
        listLocationCode.Add(10);
        listLocationCode.Add(4);
        listLocationCode.Add(8);
        listLocationCode.Add(7);
        listLocationCode.Add(17);
        listLocationCode.Add(12);
        listLocationCode.Add(13);
        listLocationCode.Add(12);
        listLocationCode.Add(7);
        listLocationCode.Add(1);
        listLocationCode.Add(9);
        listLocationCode.Add(16);
        listLocationCode.Add(13);
        listLocationCode.Add(5);
        listLocationCode.Add(6);
        listLocationCode.Add(0);
        listLocationCode.Add(2);
        listLocationCode.Add(12);
        listLocationCode.Add(4);
        listLocationCode.Add(10);
        listLocationCode.Add(17);
        listLocationCode.Add(14);
        listLocationCode.Add(9);
        listLocationCode.Add(0);
        listLocationCode.Add(2);
        listLocationCode.Add(17);
        listLocationCode.Add(12);
        listLocationCode.Add(8);
        listLocationCode.Add(0);
        listLocationCode.Add(5);
        listLocationCode.Add(14);
        listLocationCode.Add(16);
        listLocationCode.Add(2);
        listLocationCode.Add(17);
        listLocationCode.Add(16);
        listLocationCode.Add(4);
        listLocationCode.Add(0);
        listLocationCode.Add(12);
        listLocationCode.Add(12);
        listLocationCode.Add(3);
    }

    /// <summary>
    /// Fills the GDP growth-rate list so that it lines up index for index with listCountryCode.
    /// </summary>
    void InsertGDPGrowthRate()
    {
        // A new game appends one zero per country code, so the list must be empty beforehand or
        // its count would double and indices would no longer match countries.
        if(!PlayerInformation.isLoadedGame)
        {
            for(int i=0; i<listCountryCode.Count;i++)
            {
                listGDPGrowthRate.Add(0);
            }
        }
        else{
            // A loaded game takes the list held by the first save slot instead of building zeros,
            // so rates carry over from the saved game.
            listGDPGrowthRate=listCurrentSlot[0].listGDPGrowthRate;
        }
    }

    /// <summary>
    /// Same as InsertGDPGrowthRate but for population growth: zeros for a new game, the first save
    /// slot's list for a loaded one.
    /// </summary>
    void InsertPopulationGrowthRate()
    {
        if(!PlayerInformation.isLoadedGame)
        {
            for(int i=0; i<listCountryCode.Count;i++)
            {
                listPopulationGrowthRate.Add(0);
            }
        }
        else{
            listPopulationGrowthRate=listCurrentSlot[0].listPopulationGrowthRate;
        }
    }

    /// <summary>
    /// Builds the lookup key from the code, an underscore and the current language, so each country
    /// has one entry per language.
    /// </summary>
    public string GetCountryName(int cCode)
    {
        return dicCountryName[cCode.ToString()+"_"+language];
    }
    /// <summary>
    /// Uses the same code-underscore-language key as GetCountryName, but in the capital-city
    /// dictionary.
    /// </summary>
    public string GetCapitalCityName(int cCode)
    {
        return dicCountryCapitalCityName[cCode.ToString()+"_"+language];
    }
    /// <summary>
    /// These getters index straight into their lists with the country code, with no range or group
    /// handling; a merged country still returns its own stored figures, not its group's.
    /// </summary>
    public double GetCountryPopulation(int cCode)
    {
        return listCountryPopulation[cCode];
    }
    public double GetCountryGDPPC(int cCode)
    {
        return listCountryGDPPC[cCode];
    }
    public double GetEconomySize(int cCode)
    {
        return listEconomySize[cCode];
    }
    public double GetDefenseExpense(int cCode)
    {
        return listDefenseExpense[cCode];
    }
    public int GetGroupCode(int cCode)
    {
        return listGroupCode[cCode];
    }
    public float GetCountryStability(int cCode)
    {
        return listCountryStability[cCode];
    }
    public int GetCountryStatus(int cCode)
    {
        return listCountryStatus[cCode];
    }
    public double GetDamagedPop(int cCode)
    {
        return listAmountDamagePop[cCode];
    }
    public double GetDamagedGDP(int cCode)
    {
        return listAmountDamageGDP[cCode];
    }
    public float GetGDPGrowthRate(int cCode)
    {
        return listGDPGrowthRate[cCode];
    }
    public float GetPopulationGrowthRate(int cCode)
    {
        return listPopulationGrowthRate[cCode];
    }
    /// <summary>
    /// Returns the value placed at this country's index by InsertLocationCode.
    /// </summary>
    public int GetLocationCode(int cCode)
    {
        return listLocationCode[cCode];
    }

    /// <summary>
    /// Each Set method replaces one element by removing it and inserting the new value at the same
    /// index, so the list length and every other country's index stay unchanged.
    /// </summary>
    public void SetCountryPopulation(int cCode, double pop)
    {
        // RemoveAt must come before Insert; inserting first would push the old value to cCode + 1
        // and shift every later country by one.
        listCountryPopulation.RemoveAt(cCode);
        listCountryPopulation.Insert(cCode, pop);
    }
    public void SetCountryGDPPC(int cCode, double gdppc)
    {
        listCountryGDPPC.RemoveAt(cCode);
        listCountryGDPPC.Insert(cCode, gdppc);
    }
    public void SetEconomySize(int cCode, double size)
    {
        listEconomySize.RemoveAt(cCode);
        listEconomySize.Insert(cCode, size);
    }
    public void SetDefenseExpense(int cCode, double size)
    {
        listDefenseExpense.RemoveAt(cCode);
        listDefenseExpense.Insert(cCode, size);
    }
    /// <summary>
    /// Writes masterCode as the group code of whoCode; GetGroupCode then returns masterCode, and
    /// the click and bottom-bar code show that group's figures for whoCode.
    /// </summary>
    public void SetGroupCode(int whoCode, int masterCode)
    {
        listGroupCode.RemoveAt(whoCode);
        listGroupCode.Insert(whoCode, masterCode);
    }
    public void SetCountryStability(int cCode,float val)
    {
        listCountryStability.RemoveAt(cCode);
        listCountryStability.Insert(cCode, val);
    }
    public void SetDamagedPop(int cCode, double pop)
    {
        listAmountDamagePop.RemoveAt(cCode);
        listAmountDamagePop.Insert(cCode, pop);
    }
    public void SetDamagedGDP(int cCode, double amount)
    {
        listAmountDamageGDP.RemoveAt(cCode);
        listAmountDamageGDP.Insert(cCode, amount);
    }
    public void SetGDPGrowthRate(int cCode, float rate)
    {
        listGDPGrowthRate.RemoveAt(cCode);
        listGDPGrowthRate.Insert(cCode, rate);
    }
    public void SetPopGrowthRate(int cCode, float rate)
    {
        listPopulationGrowthRate.RemoveAt(cCode);
        listPopulationGrowthRate.Insert(cCode, rate);
    }
    public void SetCountryStatus(int cCode,int i)
    {
        listCountryStatus.RemoveAt(cCode);
        listCountryStatus.Insert(cCode, i);
    }
    /// <summary>
    /// Each Add method reads the current value through its getter, adds the delta and writes it
    /// back at the same index; a negative delta lowers the value, and no bounds are applied.
    /// </summary>
    public void AddCountryPopulation(int cCode, double pop)
    {
        double temp = GetCountryPopulation(cCode);
        temp += pop;
        listCountryPopulation.RemoveAt(cCode);
        listCountryPopulation.Insert(cCode, temp);
    }
    public void AddCountryGDPPPC(int cCode, double gdppc)
    {
        double temp = GetCountryGDPPC(cCode);
        temp += gdppc;
        listCountryGDPPC.RemoveAt(cCode);
        listCountryGDPPC.Insert(cCode, temp);
    }
    public void AddEconomySize(int cCode, double size)
    {
        double temp = GetEconomySize(cCode);
        temp += size;
        listEconomySize.RemoveAt(cCode);
        listEconomySize.Insert(cCode, temp);
    }
    public void AddDefenseExpense(int cCode, double size)
    {
        double temp = GetDefenseExpense(cCode);
        temp += size;
        listDefenseExpense.RemoveAt(cCode);
        listDefenseExpense.Insert(cCode, temp);
    }
    public void AddCountryStability(int cCode, float val)
    {
        float temp = GetCountryStability(cCode);
        temp += val;
        listCountryStability.RemoveAt(cCode);
        listCountryStability.Insert(cCode, temp);
    }
    public void AddDamagedPop(int cCode, double pop)
    {
        double temp = GetDamagedPop(cCode);
        temp += pop;
        listAmountDamagePop.RemoveAt(cCode);
        listAmountDamagePop.Insert(cCode, temp);
    }
    public void AddDamagedGDP(int cCode, double amount)
    {
        double temp = GetDamagedGDP(cCode);
        temp += amount;
        listAmountDamageGDP.RemoveAt(cCode);
        listAmountDamageGDP.Insert(cCode, temp);
    }
    public void AddGDPGrouwthRate(int cCode, float rate)
    {
        float temp = GetGDPGrowthRate(cCode);
        temp += rate;
        listGDPGrowthRate.RemoveAt(cCode);
        listGDPGrowthRate.Insert(cCode, temp);
    }
    public void AddPopGrouwthRate(int cCode, float rate)
    {
        float temp = GetPopulationGrowthRate(cCode);
        temp += rate;
        listPopulationGrowthRate.RemoveAt(cCode);
        listPopulationGrowthRate.Insert(cCode, temp);
    }

    /// <summary>
    /// Subtracts and floors the result at 1, so population can't reach zero or go negative: 500
    /// minus 800 gives 1, not -300.
    /// </summary>
    public void SubCountryPopulation(int cCode, double pop)
    {
        double temp = GetCountryPopulation(cCode);
        temp -= pop;
        // This floor of 1 is also used by SubCountryGDPPPC and SubEconomySize.
        if (temp < 1)
        {
            temp = 1;
        }
        listCountryPopulation.RemoveAt(cCode);
        listCountryPopulation.Insert(cCode, temp);
    }
    public void SubCountryGDPPPC(int cCode, double gdppc)
    {
        double temp = GetCountryGDPPC(cCode);
        temp -= gdppc;
        if (temp < 1)
        {
            temp = 1;
        }
        listCountryGDPPC.RemoveAt(cCode);
        listCountryGDPPC.Insert(cCode, temp);
    }
    public void SubEconomySize(int cCode, double size)
    {
        double temp = GetEconomySize(cCode);
        temp -= size;
        if (temp < 1)
        {
            temp = 1;
        }
        listEconomySize.RemoveAt(cCode);
        listEconomySize.Insert(cCode, temp);
    }
    /// <summary>
    /// Unlike the three Sub methods above, this and the rest of the Sub methods have no floor, so
    /// the result may go below zero.
    /// </summary>
    public void SubDefenseExpense(int cCode, double size)
    {
        double temp = GetDefenseExpense(cCode);
        temp -= size;
        listDefenseExpense.RemoveAt(cCode);
        listDefenseExpense.Insert(cCode, temp);
    }
    public void SubCountryStability(int cCode, float val)
    {
        float temp = GetCountryStability(cCode);
        temp -= val;
        listCountryStability.RemoveAt(cCode);
        listCountryStability.Insert(cCode, temp);
    }
    public void SubDamagedPop(int cCode, double pop)
    {
        double temp = GetDamagedPop(cCode);
        temp -= pop;
        listAmountDamagePop.RemoveAt(cCode);
        listAmountDamagePop.Insert(cCode, temp);
    }
    public void SubDamagedGDP(int cCode, double amount)
    {
        double temp = GetDamagedGDP(cCode);
        temp -= amount;
        listAmountDamageGDP.RemoveAt(cCode);
        listAmountDamageGDP.Insert(cCode, temp);
    }
    public void SubGDPGrouwthRate(int cCode, float rate)
    {
        float temp = GetGDPGrowthRate(cCode);
        temp -= rate;
        listGDPGrowthRate.RemoveAt(cCode);
        listGDPGrowthRate.Insert(cCode, temp);
    }
    public void SubPopGrouwthRate(int cCode, float rate)
    {
        float temp = GetPopulationGrowthRate(cCode);
        temp -= rate;
        listPopulationGrowthRate.RemoveAt(cCode);
        listPopulationGrowthRate.Insert(cCode, temp);
    }

    /// <summary>
    /// Handles a plain click on a country: plays both sounds, stores the code as the selected and
    /// bottom-bar code, fills the bottom bar, then raises ClickedCountryEvent with the clicked
    /// code.
    /// </summary>
    public void ClickedCountry(int cCode)
    {
        beepSound.Play();
        slideSound.Play();
        
        selectedCountryCode = cCode;
        tempCodeForBottom = cCode;

        // The group code decides whose figures are shown; a country whose group code equals its
        // own code stands alone.
        int temp = GetGroupCode(cCode);
        
        // Status 0 is the value not written by the merged (1) or colony (2) handlers below.
        if (GetCountryStatus(cCode) == 0)
        {
            // When the country is in another country's group that isn't the player's, it keeps its
            // own flag but shows the group's name, GDP, GDP per capita and population; e.g. code
            // 40 with group code 12 shows country 12's figures under flag 40.
            if (temp != cCode && temp != myCountryCode)
            {
                SpriteFlag.spriteName = cCode.ToString();
                L_CountryName.text = dicCountryName[temp.ToString() + "_" + language].ToString();
                L_GDP.text = listEconomySize[temp].ToString("##,#") + " $";
                L_GDPPC.text = listCountryGDPPC[temp].ToString("##,#") + " $";
                L_Population.text = listCountryPopulation[temp].ToString("##,#");
                L_CountryCity.text = GetCapitalCityName(cCode).ToString();
            }
            else
            {
                // Reached when the country stands alone or belongs to the player's group; it then
                // shows its own flag and its own stored figures.
                SpriteFlag.spriteName = cCode.ToString();
                L_CountryName.text = dicCountryName[cCode.ToString() + "_" + language].ToString();
                L_GDP.text = listEconomySize[cCode].ToString("##,#") + " $";
                L_GDPPC.text = listCountryGDPPC[cCode].ToString("##,#") + " $";
                L_Population.text = listCountryPopulation[cCode].ToString("##,#");
                L_CountryCity.text = GetCapitalCityName(cCode).ToString();
            }
        }
        else
        {
            // For any nonzero status the group's flag as well as its figures are shown.
            SpriteFlag.spriteName = temp.ToString();
            L_CountryName.text = dicCountryName[temp.ToString() + "_" + language].ToString();
            L_GDP.text = listEconomySize[temp].ToString("##,#") + " $";
            L_GDPPC.text = listCountryGDPPC[temp].ToString("##,#") + " $";
            L_Population.text = listCountryPopulation[temp].ToString("##,#");
            // In every branch the capital shown is that of the clicked code, not of its group.
            L_CountryCity.text = GetCapitalCityName(cCode).ToString();
        }
        
        // Raised after the labels are filled, so handlers see the new selectedCountryCode and
        // tempCodeForBottom.
        ClickedCountryEvent(cCode);
    }
    /// <summary>
    /// Click handler for a country treated as merged: selects its group rather than the country
    /// itself and marks the clicked country with status 1.
    /// </summary>
    public void ClickedCountryOnMerged(int cCode)
    {
        beepSound.Play();
        slideSound.Play();
        
        // selectedCountryCode becomes the group code, while tempCodeForBottom keeps the clicked
        // code for BottomBarUpdate's capital label.
        selectedCountryCode = GetGroupCode(cCode);
        tempCodeForBottom = cCode;

        SpriteFlag.spriteName = selectedCountryCode.ToString();
        L_CountryName.text = dicCountryName[selectedCountryCode.ToString() + "_" + language].ToString();
        L_GDP.text = listEconomySize[selectedCountryCode].ToString("##,#") + " $";
        L_GDPPC.text = listCountryGDPPC[selectedCountryCode].ToString("##,#") + " $";
        L_Population.text = listCountryPopulation[selectedCountryCode].ToString("##,#");
        L_CountryCity.text = GetCapitalCityName(cCode).ToString();

        // The status is written after the labels are set and before the event is raised, so
        // handlers of the event already see status 1.
        SetCountryStatus(cCode, 1);
        ClickedCountryEvent(cCode);
    }
    /// <summary>
    /// Click handler for a country treated as a colony: shows the country's own figures, marks it
    /// with status 2 and raises the event.
    /// </summary>
    public void ClickedCountryOnColony(int cCode)
    {
        beepSound.Play();
        slideSound.Play();
        
        selectedCountryCode = cCode;
        tempCodeForBottom = cCode;

        SpriteFlag.spriteName = cCode.ToString();
        L_CountryName.text = dicCountryName[cCode.ToString() + "_" + language].ToString();
        L_GDP.text = listEconomySize[cCode].ToString("##,#") + " $";
        L_GDPPC.text = listCountryGDPPC[cCode].ToString("##,#") + " $";
        L_Population.text = listCountryPopulation[cCode].ToString("##,#");
        L_CountryCity.text = GetCapitalCityName(cCode).ToString();

        // Status 2 is written before ClickedCountryEvent, as in ClickedCountryOnMerged.
        SetCountryStatus(cCode, 2);
        ClickedCountryEvent(cCode);
    }

    /// <summary>
    /// Starts the merge penalty as a coroutine, so the drop spreads over frames instead of
    /// happening in one call.
    /// </summary>
    void DecreaseFriendshipByMerging(int targetCode, double es)
    {
        StartCoroutine(DecreaseFriendshipByMergingCo(targetCode, es));
    }
    /// <summary>
    /// Lowers friendship in both directions between the player country and each of the 195 codes,
    /// with a size that depends on the economy size es: above 25e12 it's 20, above 5e11 it's 10,
    /// above 5e10 it's 8, above 1.5e9 it's 3, otherwise 1.
    /// </summary>
    IEnumerator DecreaseFriendshipByMergingCo(int targetCode, double es)
    {
        // The checks run from the largest threshold down, so only the first one met applies; es =
        // 6e11 fails the first check and passes the second, giving 10 per side.
        if (es > 25000000000000)
        {
            for (int i = 0; i < 195; i++)
            {
                // Both directions of the pair are lowered, so the matrix entries [me, i] and [i,
                // me] stay in step.
                arFriendship[myCountryCode, i] -= 20;
                arFriendship[i, myCountryCode] -= 20;
                // When the pair's sum falls below -200, both sides are reset to -100; e.g. -95 and
                // -95 minus 10 each gives -105 and -105, sum -210, so both become -100.
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                // A 0.02 second wait per country spreads the loop over about 195 × 0.02 = 3.9
                // seconds.
                yield return new WaitForSeconds(0.02f);
            }
        }
        else if (es > 500000000000)
        {
            for (int i = 0; i < 195; i++)
            {
                arFriendship[myCountryCode, i] -= 10;
                arFriendship[i, myCountryCode] -= 10;
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
        else if (es > 50000000000)
        {
            for (int i = 0; i < 195; i++)
            {
                arFriendship[myCountryCode, i] -= 8;
                arFriendship[i, myCountryCode] -= 8;
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
        else if (es > 1500000000)
        {
            for (int i = 0; i < 195; i++)
            {
                arFriendship[myCountryCode, i] -= 3;
                arFriendship[i, myCountryCode] -= 3;
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
        else
        {
            for (int i = 0; i < 195; i++)
            {
                arFriendship[myCountryCode, i] -= 1;
                arFriendship[i, myCountryCode] -= 1;
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
    }
    /// <summary>
    /// Starts the colonizing penalty as a coroutine, like DecreaseFriendshipByMerging.
    /// </summary>
    void DecreaseFriendshipByColonizing(int targetCode, double es)
    {
        StartCoroutine(DecreaseFriendshipByColonizingCo(targetCode, es));
    }
    /// <summary>
    /// Same loop as the merge version, but with larger steps and one more band: 25 above 25e12, 19
    /// above 5e11, 17 above 5e10, 15 above 5e9, 10 above 1.5e9, otherwise 3.
    /// </summary>
    IEnumerator DecreaseFriendshipByColonizingCo(int targetCode, double es)
    {
        // The first threshold met sets the step; es = 2e9 passes only the 1.5e9 check, so each
        // side loses 10.
        if (es > 25000000000000)
        {
            for (int i = 0; i < 195; i++)
            {
                arFriendship[myCountryCode, i] -= 25;
                arFriendship[i, myCountryCode] -= 25;
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
        else if (es > 500000000000)
        {
            for (int i = 0; i < 195; i++)
            {
                arFriendship[myCountryCode, i] -= 19;
                arFriendship[i, myCountryCode] -= 19;
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
        else if (es > 50000000000)
        {
            for (int i = 0; i < 195; i++)
            {
                arFriendship[myCountryCode, i] -= 17;
                arFriendship[i, myCountryCode] -= 17;
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
        else if (es > 5000000000)
        {
            for (int i = 0; i < 195; i++)
            {
                arFriendship[myCountryCode, i] -= 15;
                arFriendship[i, myCountryCode] -= 15;
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
        else if (es > 1500000000)
        {
            for (int i = 0; i < 195; i++)
            {
                arFriendship[myCountryCode, i] -= 10;
                arFriendship[i, myCountryCode] -= 10;
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
        else
        {
            for (int i = 0; i < 195; i++)
            {
                arFriendship[myCountryCode, i] -= 3;
                arFriendship[i, myCountryCode] -= 3;
                if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
                {
                    arFriendship[myCountryCode, i] = -100;
                    arFriendship[i, myCountryCode] = -100;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
    }
    /// <summary>
    /// Starts the abandon penalty as a coroutine.
    /// </summary>
    void DecreaseFriendshipByAbandon()
    {
        StartCoroutine(DecreaseFriendshipByAbandonCo());
    }
    /// <summary>
    /// Lowers every pair with the player country by a flat 5 per side, with the same reset to -100
    /// when the pair's sum falls below -200 and the same 0.02 second wait per country.
    /// </summary>
    IEnumerator DecreaseFriendshipByAbandonCo()
    {
        for(int i=0; i<195; i++)
        {
            arFriendship[myCountryCode, i] -= 5;
            arFriendship[i, myCountryCode] -= 5;
            if (arFriendship[myCountryCode, i] + arFriendship[i, myCountryCode] < -200)
            {
                arFriendship[myCountryCode, i] = -100;
                arFriendship[i, myCountryCode] = -100;
            }
            yield return new WaitForSeconds(0.02f);
        }
    }
	
    /// <summary>
    /// Refreshes the bottom-bar labels for cCode with the same group rule as the click handlers: a
    /// country in another group shows that group's flag and figures.
    /// </summary>
    public void BottomBarUpdate(int cCode)
    {
        int temp = GetGroupCode(cCode);
        if (temp != cCode)
        {
            if (temp == myCountryCode)
            {
                // The sprite name is written only when it differs, so a repeated refresh doesn't
                // reassign the same flag.
                if (SpriteFlag.spriteName != temp.ToString())
                {
                    SpriteFlag.spriteName = temp.ToString();
                }

                L_CountryName.text = dicCountryName[temp.ToString() + "_" + language].ToString();
                L_GDP.text = listEconomySize[temp].ToString("##,#") + " $";
                L_GDPPC.text = listCountryGDPPC[temp].ToString("##,#") + " $";
                L_Population.text = listCountryPopulation[temp].ToString("##,#");
                // The capital is that of cCode itself, not of the group code whose figures are
                // shown.
                L_CountryCity.text = GetCapitalCityName(cCode).ToString();
            }
            else
            {
                if (SpriteFlag.spriteName != temp.ToString())
                {
                    SpriteFlag.spriteName = temp.ToString();
                }

                L_CountryName.text = dicCountryName[temp.ToString() + "_" + language].ToString();
                L_GDP.text = listEconomySize[temp].ToString("##,#") + " $";
                L_GDPPC.text = listCountryGDPPC[temp].ToString("##,#") + " $";
                L_Population.text = listCountryPopulation[temp].ToString("##,#");
                L_CountryCity.text = GetCapitalCityName(cCode).ToString();
            }
        }
        else
        {
            if (SpriteFlag.spriteName != cCode.ToString())
            {
                SpriteFlag.spriteName = cCode.ToString();
            }

            L_CountryName.text = dicCountryName[cCode.ToString() + "_" + language].ToString();
            L_GDP.text = listEconomySize[cCode].ToString("##,#") + " $";
            L_GDPPC.text = listCountryGDPPC[cCode].ToString("##,#") + " $";
            L_Population.text = listCountryPopulation[cCode].ToString("##,#");
            // For a country that stands alone the capital is taken from tempCodeForBottom, the
            // code stored by the last click handler, rather than from cCode.
            L_CountryCity.text = GetCapitalCityName(tempCodeForBottom);
        }
    }
    /// <summary>
    /// Fills the three upper-bar labels from cCode's economy size, GDP per capita and population;
    /// "##,#" groups digits, so 1234567 shows as "1,234,567" under a comma-grouping culture.
    /// </summary>
    public void InitUpperBar(int cCode)
    {
        L_UGDPLabel.text = listEconomySize[cCode].ToString("##,#") + " $";
        L_UGDPPCLabel.text = listCountryGDPPC[cCode].ToString("##,#") + " $";
        L_UPOPLabel.text = listCountryPopulation[cCode].ToString("##,#");
    }

    /// <summary>
    /// Writes the same three labels as InitUpperBar, so the values shown follow the current list
    /// contents.
    /// </summary>
    public void UpperBarUpdate(int cCode)
    {
        L_UGDPLabel.text = listEconomySize[cCode].ToString("##,#") + " $";
        L_UGDPPCLabel.text = listCountryGDPPC[cCode].ToString("##,#") + " $";
        L_UPOPLabel.text = listCountryPopulation[cCode].ToString("##,#");
    }

    /// <summary>
    /// Lets outside callers raise OpenWindowEvent through a public method.
    /// </summary>
    public void DoOpenWindowEvent()
    {
        OpenWindowEvent();
    }

    /// <summary>
    /// Returns the codes, in ascending order, of countries whose name in the current language
    /// contains the given text.
    /// </summary>
    public List<int> SearchCountry(string text)
    {
        List<int> calledCountryCode = new List<int>();
        for (int i = 0; i < listCountryCode.Count; i++)
        {
            // string.Contains(string) compares ordinally and is case-sensitive, so letter case in
            // the search text must match the stored name.
            if (dicCountryName[i.ToString() + "_" + language].Contains(text) == true)
            {
                calledCountryCode.Add(i);
            }
        }
        return calledCountryCode;
    }

    /// <summary>
    /// Turns a raw value into a stability change and adds it to cCode; 13 is the neutral point, so
    /// 21 gives (21 - 13) / 8000 = +0.001 and 5 gives -0.001.
    /// </summary>
    void UpdateCountryStability(int cCode,int value)
    {
        // The 8000f literal makes this a float division, so small differences aren't truncated to
        // zero.
        float temp = (value - 13) / 8000f;

        // The player's VAT plus income tax rate picks a band: a total above 0.75 halves a gain and
        // multiplies a loss by 1.4; above 0.5 it's 0.8 and 1.15; a total below 0.1 uses 0.5 and
        // 1.4 again; from 0.1 to 0.5 the value is left as is.
        if (GetVAT(myCountryCode) + GetIncomeTaxRate(myCountryCode) > 0.75f)
        {
            if (temp > 0)
            {
                temp *= 0.5f;
            }
            else
            {
                temp *= 1.4f;
            }
        }
        else if (GetVAT(myCountryCode) + GetIncomeTaxRate(myCountryCode) > 0.5f)
        {
            if (temp > 0)
            {
                temp *= 0.8f;
            }
            else
            {
                temp *= 1.15f;
            }
        }
        else if (GetVAT(myCountryCode) + GetIncomeTaxRate(myCountryCode) < 0.1f)
        {
            // With this band, +0.001 becomes +0.0005 and -0.001 becomes -0.0014.
            if (temp > 0)
            {
                temp *= 0.5f;
            }
            else
            {
                temp *= 1.4f;
            }
        }

        // The tax band is always read from the player's own country, even when cCode is another
        // country.
        if (myCountryCode == cCode)
        {                
            // When the player's military budget is below minus one tenth of its economy size, e.g.
            // -150 against a size of 1000, a further 0.0015 is taken off.
            if (GetMilitaryBudget(myCountryCode) < -GetEconomySize(myCountryCode) * 0.1)
            {
                temp -= 0.0015f;
            }
            // The sign of the final change, not the resulting stability, is stored in
            // stabilityIsPositive; a change of exactly 0 counts as not positive.
            if(temp >0)
            {
                stabilityIsPositive = true;
            }
            else
            {
                stabilityIsPositive = false;
            }
            AddCountryStability(cCode, temp);
            // The stability meter is refreshed only for the player's country, after the change has
            // been added.
            S_CountryStability.fillAmount = GetCountryStability(cCode);
        }
        else
        {
            // Other countries get the same change but no meter update or sign flag.
            AddCountryStability(cCode, temp);
        }
    }

    /// <summary>
    /// Loads the six base materials and paints the first child of each of the 195 country objects,
    /// then gives the player's country slot 0.
    /// </summary>
    void InitStarBase()
    {
        // The slot order matters: the saved material codes below index this array, and slots 0 and
        // 5 are used directly.
        Mat_StarBase[0] = Resources.Load("Models/City/StarBase/Materials/StarBaseMatBlue") as Material;
        Mat_StarBase[1] = Resources.Load("Models/City/StarBase/Materials/StarBaseMatBrown") as Material;
        Mat_StarBase[2] = Resources.Load("Models/City/StarBase/Materials/StarBaseMatGreen") as Material;
        Mat_StarBase[3] = Resources.Load("Models/City/StarBase/Materials/StarBaseMatPurple") as Material;
        Mat_StarBase[4] = Resources.Load("Models/City/StarBase/Materials/StarBaseMatRed") as Material;
        Mat_StarBase[5] = Resources.Load("Models/City/StarBase/Materials/StarBaseMatYellow") as Material;

        // A new game paints every base with slot 5.
        if(!PlayerInformation.isLoadedGame)
        {
            for (int i = 0; i < 195; i++)
            {
                GameObject CityChild = OBJcountry.transform.GetChild(i).GetChild(0).gameObject;
                CityChild.renderer.sharedMaterial = Mat_StarBase[5];
            }
        }
        else{ 
            for (int i = 0; i < 195; i++)
            {
                GameObject CityChild = OBJcountry.transform.GetChild(i).GetChild(0).gameObject;
                // A loaded game uses each country's saved material code as an index into the six
                // loaded slots.
                CityChild.renderer.sharedMaterial = Mat_StarBase[listCurrentSlot[0].cityMaterialCode[i]];
            }
        }
        // This runs after either loop, so the player's base always ends up with slot 0 whatever
        // was painted or saved for it.
        GameObject OWNCC = OBJcountry.transform.GetChild(myCountryCode).GetChild(0).gameObject;
        OWNCC.renderer.sharedMaterial = Mat_StarBase[0];  
    }

    /// <summary>
    /// Gives the first child of each of the 195 country objects an Animation component with the
    /// ChangeStarBase clip, then starts MatChangeTestCo.
    /// </summary>
    void MatChangeTest()
    {
        AnimationClip testyClip = Resources.Load("Animation/ChangeStarBase") as AnimationClip;
        for (int i = 0; i < 195; i++)
        {
            GameObject CityChild = OBJcountry.transform.GetChild(i).GetChild(0).gameObject;
            // AddComponent is followed by GetComponent so the clip is registered on the component
            // that is now on the object.
            CityChild.AddComponent<Animation>();
            CityChild.GetComponent<Animation>().AddClip(testyClip, "ChangeStarBase");
        }

        // Started only after every object has its clip registered under the name "ChangeStarBase".
        StartCoroutine(MatChangeTestCo());
    }
}
