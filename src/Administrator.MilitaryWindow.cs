/*
 * Runs the military window of the administrator: a technology tab with an upgrade detail panel, a
 * tech point timer, paged help text, a missile production queue, and the science investment rate.
 * InitMW must run first. It looks up every GameObject and label by name and hides the panels, and
 * all later handlers write through those references. A produce click validates the inputs from the
 * labels, rolls and boosts damage, and appends one order across thirteen parallel lists. It then
 * charges the military budget and redraws the five-row queue. A cancel removes the same index from
 * every list, so the lists stay aligned.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class Administrator : CustomStructure
{
    //----------------------------------------- Technology Tab
    public void MDbuttonClicked(int buttonlevel)
    {
        // Stores kind 0 and the clicked level in shared fields before filling the panel. The level
        // only picks the icon tint; the level and effect text come from current_md_level.
        OBJupgradePanel.SetActive(true);
        lastClickedUpgradeButtonKind = 0;
        lastClickedUpgradeLevel = buttonlevel;

        S_UpgradePanel_Icon.spriteName = "Shield_256";
        S_UpgradePanel_Icon.width = 50;
        S_UpgradePanel_Icon.height = 50;
        // Tint tiers: above 6 is gold, 5–6 is white, and anything lower is bronze. For example, 7
        // gives gold, 5 gives white and 4 gives bronze.
        if (buttonlevel > 6)
            S_UpgradePanel_Icon.color = ColorGold;
        else if (buttonlevel > 4)
            S_UpgradePanel_Icon.color = ColorWhite;
        else
            S_UpgradePanel_Icon.color = ColorBronze;

        // Both branches build the level and effect text the same way; only the wording depends on
        // the system language.
        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            L_UpgradePanel_UpName.text = "미사일 방어 체계";
            L_UpgradePanel_Detail.text = "날아오는 미사일을 요격함으로써 미사일 공격의 데미지를 줄입니다.";
            L_UpgradePanel_Lev.text = "Lv." + current_md_level + " ▶ Lv." + (current_md_level + 1);
            // Reads entries current_md_level and current_md_level + 1, so listUpgrade_md_data must
            // hold at least current_md_level + 2 values for the next-level preview.
            L_UpgradePanel_Effect.text = "" + listUpgrade_md_data[current_md_level] + "% ▶ " + listUpgrade_md_data[current_md_level + 1] + "%";
        }
        else
        {
            L_UpgradePanel_UpName.text = "Missile Defense System";
            L_UpgradePanel_Detail.text = "Decreases damage from missile atack by intercepting coming missiles.";
            L_UpgradePanel_Lev.text = "Lv." + current_md_level + " ▶ Lv." + (current_md_level + 1);
            L_UpgradePanel_Effect.text = "" + listUpgrade_md_data[current_md_level] + "% ▶ " + listUpgrade_md_data[current_md_level + 1] + "%";
        }
    }
    public void DamageButtonClicked(int buttonlevel)
    {
        OBJupgradePanel.SetActive(true);
        // Kind 1 marks the damage upgrade in the shared fields that MDbuttonClicked and
        // SpeedButtonClicked also set.
        lastClickedUpgradeButtonKind = 1;
        lastClickedUpgradeLevel = buttonlevel;

        S_UpgradePanel_Icon.spriteName = "Force_256";
        S_UpgradePanel_Icon.width = 70;
        S_UpgradePanel_Icon.height = 70;
        if (buttonlevel > 6)
            S_UpgradePanel_Icon.color = ColorGold;
        else if (buttonlevel > 4)
            S_UpgradePanel_Icon.color = ColorWhite;
        else
            S_UpgradePanel_Icon.color = ColorBronze;

        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            L_UpgradePanel_UpName.text = "화력";
            L_UpgradePanel_Detail.text = "제조된 미사일에 추가적인 데미지를 부여합니다.";
            L_UpgradePanel_Lev.text = "Lv." + current_damage_level + " ▶ Lv." + (current_damage_level + 1);
            // Shows the current and next percentage bonus from listUpgrade_damage_data. For
            // example, with values 5 at the current level and 10 at the next, it shows "+5% ▶
            // +10%".
            L_UpgradePanel_Effect.text = "+" + listUpgrade_damage_data[current_damage_level] + "% ▶ +" + listUpgrade_damage_data[current_damage_level + 1] + "%";
        }
        else
        {
            L_UpgradePanel_UpName.text = "Damage";
            L_UpgradePanel_Detail.text = "Give Additional damage to the menufactured missiles.";
            L_UpgradePanel_Lev.text = "Lv." + current_damage_level + " ▶ Lv." + (current_damage_level + 1);
            L_UpgradePanel_Effect.text = "+" + listUpgrade_damage_data[current_damage_level] + "% ▶ +" + listUpgrade_damage_data[current_damage_level + 1] + "%";
        }
    }
    public void SpeedButtonClicked(int buttonlevel)
    {
        OBJupgradePanel.SetActive(true);
        // Kind 2 marks the production speed upgrade.
        lastClickedUpgradeButtonKind = 2;
        lastClickedUpgradeLevel = buttonlevel;

        S_UpgradePanel_Icon.spriteName = "SpeedUp_256";
        S_UpgradePanel_Icon.width = 70;
        S_UpgradePanel_Icon.height = 70;
        if (buttonlevel > 6)
            S_UpgradePanel_Icon.color = ColorGold;
        else if (buttonlevel > 4)
            S_UpgradePanel_Icon.color = ColorWhite;
        else
            S_UpgradePanel_Icon.color = ColorBronze;

        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            L_UpgradePanel_UpName.text = "생산속도";
            L_UpgradePanel_Detail.text = "생산속도를 높입니다.";
            L_UpgradePanel_Lev.text = "Lv." + current_production_level + " ▶ Lv." + (current_production_level + 1);
            // Production entries are shown as multipliers with an "x" prefix rather than
            // percentages.
            L_UpgradePanel_Effect.text = "x" + listUpgrade_production_data[current_production_level] + " ▶ x" + listUpgrade_production_data[current_production_level + 1];
        }
        else
        {
            L_UpgradePanel_UpName.text = "Production";
            L_UpgradePanel_Detail.text = "Increases production speed.";
            L_UpgradePanel_Lev.text = "Lv." + current_production_level + " ▶ Lv." + (current_production_level + 1);
            L_UpgradePanel_Effect.text = "x" + listUpgrade_production_data[current_production_level] + " ▶ x" + listUpgrade_production_data[current_production_level + 1];
        }
    }
    /// <summary>
    /// Public entry for opening the tab; it writes the same two labels as UpdateTechPoints.
    /// </summary>
    public void TechTabOpened()
    {
        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            L_BonusTechPoint.text = "보너스 기술 포인트 : " + bonusTechPoint;
            L_AvailableTechPoint.text = "사용가능한 기술 포인트 : " + availableTechPoint;
        }
        else
        {
            L_BonusTechPoint.text = "Bonus Technology Points : " + bonusTechPoint;
            L_AvailableTechPoint.text = "Available Technology Points : " + availableTechPoint;
        }
    }
    private void UpdateTechPoints()
    {
        // Used by the timer coroutine so the labels change as soon as a point is granted.
        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            L_BonusTechPoint.text = "보너스 기술 포인트 : " + bonusTechPoint;
            L_AvailableTechPoint.text = "사용가능한 기술 포인트 : " + availableTechPoint;
        }
        else
        {
            L_BonusTechPoint.text = "Bonus Technology Points : " + bonusTechPoint;
            L_AvailableTechPoint.text = "Available Technology Points : " + availableTechPoint;
        }
    }
    private void AutoAddTechPoint()
    {
        // Each call starts another loop, and two loops would both decrement the shared
        // techPointCounter every second.
        StartCoroutine(AutoAddTechPointCo());
    }
    private IEnumerator AutoAddTechPointCo()
    {
        // Never exits on its own; it ends only when Unity stops the coroutine.
        while(true)
        {
            if (Application.systemLanguage == SystemLanguage.Korean)
            {
                // The label is written before the wait, so it shows the value that the next
                // decrement will lower.
                L_RemainingDaysForPoint.text = "" + techPointCounter + " 일 뒤에 포인트 1 상승";
            }
            else
            {
                L_RemainingDaysForPoint.text = "+1 Point within " + techPointCounter + " days.";
            }
            
            // One real second counts as one displayed day.
            yield return new WaitForSeconds(1f);
            techPointCounter--;
            // The counter needs to start above zero. From 365, the 365th decrement hits 0, which
            // resets it to 365 and grants one point. From zero or below, it only moves further
            // negative and never reaches the reset.
            if (techPointCounter == 0)
            {
                techPointCounter = 365;
                availableTechPoint++;
                UpdateTechPoints();
                continue;
            }
        }
    }


    //------------------------------------------------ Military Help !!!
    private void InitMilitaryHelp()
    {
        // GameObject.Find only sees active objects, so the panel is looked up while active and
        // hidden right after.
        OBJmilitaryHelpPanel = GameObject.Find("MilitaryHelpPanel");
        L_MilitaryHelpText = GameObject.Find("MilitaryHelpText").GetComponent<UILabel>();
        OBJmilitaryHelpPanel.SetActive(false);
        // Pages are appended once using the language at start-up; calling this again would add a
        // duplicate set.
        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            listMilitaryHelpText.Add("이곳에서 당신은 미사일을 생산하고 관리할 수 있습니다.\n국방 예산 : 소득세와 부가세에 의해서 결정되는 국가예산의 10%입니다.\n만약 예산이 0보다 작게 되면, 예산이 30%의 패널티를 받습니다.");
            listMilitaryHelpText.Add("생산 레벨 : 테크트리 창에서 올릴 수 있는 기술입니다. 이것은 미사일을 얼마나 빨리 생산할지 결정합니다.");
            listMilitaryHelpText.Add("두 종류의 미사일이 있습니다. E-시리즈 미사일은 대상 국가의 재산을 파괴하고, 더욱 많은 경제적인 피해를 줍니다. K-시리즈 미사일은 효과적으로 인명을 살상합니다.");
            listMilitaryHelpText.Add("테크놀로지 : '테크트리'가 있습니다. 이 기술들은 당신의 국가를 더욱 강력하게 만들 것입니다.\n기술 포인트는 일정 시간마다 추가됩니다.");
        }
        else
        {
            listMilitaryHelpText.Add("This is the place where you can produce and manage missiles.\nMilitary Budget : 10% of Government Budget which is decided by Income Tax and VAT.\nIf that is less than 0, Budget Income will have 30% panelty.");
            listMilitaryHelpText.Add("Production Level : One of technologies which can be upgraded in Technolongy Panel. This Thing decides how much fast missiles are produced.");
            listMilitaryHelpText.Add("There are two kinds of missiles. E-Series missiles destroy target country's properties, makes economical damage more. K-Series missiles efficiently kill human life.");
            listMilitaryHelpText.Add("Technology : There is a tech tree. Those technologies makes your country stronger.\nTechnology point will be added at regular intervals.");
        }
    }
    public void MilitaryHelpButtonClicked()
    {
        beepSound.Play();
        // Opening always starts from the first page, whatever page was shown before closing.
        militaryHelpCurrentPage = 0;
        L_MilitaryHelpText.text = listMilitaryHelpText[militaryHelpCurrentPage];
        OBJmilitaryHelpPanel.SetActive(true);
    }
    public void MilitaryHelpNextButtonClicked()
    {
        beepSound.Play();
        // Stops at the last page without wrapping; the beep still plays.
        if (militaryHelpCurrentPage >= listMilitaryHelpText.Count - 1)
            return;
        militaryHelpCurrentPage++;
        L_MilitaryHelpText.text = listMilitaryHelpText[militaryHelpCurrentPage];
    }
    public void MilitaryHelpPrevButtonClicked()
    {
        beepSound.Play();
        // Stops at the first page without wrapping.
        if (militaryHelpCurrentPage <= 0)
            return;
        militaryHelpCurrentPage--;
        L_MilitaryHelpText.text = listMilitaryHelpText[militaryHelpCurrentPage];
    }
    public void MilitaryHelpCloseButtonClicked()
    {
        beepSound.Play();
        OBJmilitaryHelpPanel.SetActive(false);
    }

    public void MissileFalseAdder(List<int> targetList, int value)
    {
        // The value reaches targetList only after the delay, so code reading the list in the
        // meantime will not see it.
        StartCoroutine(MissileFalseAdderCo(targetList, value));
    }
    private IEnumerator MissileFalseAdderCo(List<int> targetList, int value)
    {
        // WaitForSeconds uses scaled time, so changing Time.timeScale stretches or shortens the
        // ten seconds.
        yield return new WaitForSeconds(10f);
        targetList.Add(value);
    }
    //-----------------------------------MILITARY Window----initalize
    private void InitMW()
    {
        // Every lookup here runs before the panels and the window are hidden at the end, because
        // Find cannot see objects under an inactive parent.
        OBJMManageTab = GameObject.Find("MManageTabButton");
        OBJpanelMilitaryBack1 = GameObject.Find("MilitaryBack");
        OBJpanelMilitaryBack2 = GameObject.Find("MilitaryBack2");
        OBJpanelMilitaryBack3 = GameObject.Find("MilitaryBack3");
        OBJpanelMilitaryBack4 = GameObject.Find("MilitaryBack4");
        OBJpanelMilitaryBack5 = GameObject.Find("MilitaryBack5");
        OBJpanelMilitaryBack6 = GameObject.Find("MilitaryBack6");
        OBJupgradePanel = GameObject.Find("UpgradePanel");
        Localize_UpgradePanel();

        //--technology
        for (byte i = 0; i < 3; i++)
        {
            // Looks up the outliners named Tech_Out0 to Tech_Out2 and hides each one.
            OBJtechOutliner[i] = GameObject.Find("Tech_Out" + i);
            OBJtechOutliner[i].SetActive(false);
        }
        InitUpgrade();
        L_UpgradePanel_UpName = GameObject.Find("UpgradeIconLabel").GetComponent<UILabel>();
        L_UpgradePanel_Detail = GameObject.Find("UpgradeDetail").GetComponent<UILabel>();
        L_UpgradePanel_Lev = GameObject.Find("UpgradeLvBF").GetComponent<UILabel>();
        L_UpgradePanel_Effect = GameObject.Find("UpgradeEffBF").GetComponent<UILabel>();
        S_UpgradePanel_Icon = GameObject.Find("UpgradeIcon").GetComponent<UISprite>();

        L_UpInsertedMissileName = GameObject.Find("MNameInput").GetComponent<UILabel>();
        L_UpCountToProduceNum = GameObject.Find("MCountNum").GetComponent<UILabel>();
        L_UpMilitaryBudgetNum = GameObject.Find("MBudgetNum").GetComponent<UILabel>();
        L_UpCostNum = GameObject.Find("MCostNum").GetComponent<UILabel>();
        L_UpScienceNum = GameObject.Find("MScienceNum").GetComponent<UILabel>();

        L_BonusTechPoint = GameObject.Find("Tech_BonusTech").GetComponent<UILabel>();
        L_AvailableTechPoint = GameObject.Find("Tech_AvTech").GetComponent<UILabel>();
        L_RemainingDaysForPoint = GameObject.Find("Tech_RemainTech").GetComponent<UILabel>();

        OBJESeriesCheck = GameObject.Find("ESeriesCheck");
        OBJKSeriesCheck = GameObject.Find("KSeriesCheck");
        // Hiding the K check leaves E-series as the default; ClickedMissileProduceButton picks the
        // series from whether OBJESeriesCheck is active.
        OBJKSeriesCheck.SetActive(false);

        L_ListOfProduceCounter = GameObject.Find("ProduceListTabLabel").GetComponent<UILabel>();
        // Name suffixes 1–5 map to array slots 0–4. That makes five rows, matching the cap of five
        // queued orders.
        for (byte i = 1; i < 6; i++)
        {
            //--------------- List of Production
            ProduceGroup[i - 1] = GameObject.Find("ProduceList" + i);
            L_Name[i - 1] = GameObject.Find("PMName" + i).GetComponent<UILabel>();
            L_Series[i - 1] = GameObject.Find("PMSeries" + i).GetComponent<UILabel>();
            L_EDamage1[i - 1] = GameObject.Find("PMEDam" + i).GetComponent<UILabel>();
            L_EDamageAll[i - 1] = GameObject.Find("PMEDamAll" + i).GetComponent<UILabel>();
            L_KillingPower1[i - 1] = GameObject.Find("PMKP" + i).GetComponent<UILabel>();
            L_KillingPowerAll[i - 1] = GameObject.Find("PMKPA" + i).GetComponent<UILabel>();
            L_ProduceCount[i - 1] = GameObject.Find("PMCount" + i).GetComponent<UILabel>();
            L_Progress[i - 1] = GameObject.Find("PMProgress" + i).GetComponent<UILabel>();
            ProduceGroup[i - 1].SetActive(false);
        }
        // Builds the 30 label groups for stored missiles, one per missile slot.
        InitProductLabelGroup();
        InitTabSprites();
        L_prodBottomCounter = GameObject.Find("MMTotalNumLabel").GetComponent<UILabel>();
        L_maintenanceExpense = GameObject.Find("MMMaintNumLabel").GetComponent<UILabel>();

        L_ScienceInvestmentRateLabel = GameObject.Find("MScInvestNum").GetComponent<UILabel>();


        OBJproductMissileEmphasizer = GameObject.Find("ProductEmphasizer");
        OBJproductMissileEmphasizer.SetActive(false);
        InitSellingMissileLabel();
        L_ScienceInvestmentRateLabel = GameObject.Find("MScInvestNum").GetComponent<UILabel>();

        InitMilitaryHelp();

        // Only the first two back panels and the upgrade panel's parent window keep their state
        // until the window itself is hidden last.
        OBJpanelMilitaryBack3.SetActive(false);
        OBJpanelMilitaryBack4.SetActive(false);
        OBJpanelMilitaryBack5.SetActive(false);
        OBJpanelMilitaryBack6.SetActive(false);
        OBJupgradePanel.SetActive(false);
        OBJmilitaryWindow.SetActive(false);
    }
    private void UpdateMilitaryBudgetOnUI(int myCode)
    {
        // Shows the budget in millions. For example, 2,500,000,000 becomes "2,500 M$".
        double mb = GetMilitaryBudget(myCountryCode);
        double econ = GetEconomySize(myCountryCode);
        L_UpMilitaryBudgetNum.text = (mb / 1000000f).ToString("##,#") + " M$";
        // The colour depends on how negative the budget is against the economy size. With an
        // economy of 1e9, a budget of -2e9 is red, -5e8 is orange, and any value of zero or more
        // is white.
        if (mb < -econ)
            L_UpMilitaryBudgetNum.color = Color.red;
        else if (mb < 0)
            L_UpMilitaryBudgetNum.color = new Color32(255, 120, 0, 255);
        else
            L_UpMilitaryBudgetNum.color = Color.white;
    }
    /// <summary>
    /// Appends one order at the same index in all thirteen lists. Index i across the lists
    /// describes a single order, so any removal must touch every list at that index.
    /// </summary>
    private void AddProduceMissile(string name, string series, int sclev, int eDamage1, double eda, int kp1, double kpa, int count, float progress, float timer, float timerMax, double maintEx, double maintExAll)
    {
        listProduceMissileName.Add(name);
        listProduceMissileSeries.Add(series);
        listProduceMissileScienceLevel.Add(sclev);
        listProduceMissileEDamage1.Add(eDamage1);
        listProduceMissileEDamageAll.Add(eda);
        listProduceMissileKillingPower1.Add(kp1);
        listProduceMissileKillingPowerAll.Add(kpa);
        listProduceMissileCount.Add(count);
        listProduceMissileProgress.Add(progress);
        listProduceMissileTimer.Add(timer);
        listProduceMissileTimerMax.Add(timerMax);
        listProduceMissileMaintenanceExpenses.Add(maintEx);
        listProduceMissileMaintenanceExpensesAll.Add(maintExAll);
    }

    public void ClickedMissileProduceButton()
    {
        popSound.Play();
        int originalCount = listProduceMissileName.Count;
        // At most five queued orders, one per ProduceGroup row.
        if (originalCount > 4)
            return;
        // Stored missiles plus queued orders must stay under 30 slots. For example, 26 stored and
        // 4 queued makes 30, so the order is refused.
        if (arMissileLength[myCountryCode] + originalCount >= 30)
            return;

        int sLevel, count;
        string missileName;

        // Non-numeric count or science text ends the click silently, after the pop sound has
        // already played.
        bool b = int.TryParse(L_UpCountToProduceNum.text, out count);
        if (!b)
            return;

        bool c = int.TryParse(L_UpScienceNum.text, out sLevel);
        if (!c)
            return;

        missileName = L_UpInsertedMissileName.text;
        // Names longer than 10 characters are rejected.
        if (missileName.Length > 10)
            return;

        double totalCost = b_unitCost * count;
        double myMB = GetMilitaryBudget(myCountryCode);

        // Base damage is rolled by series, then raised by the current damage upgrade percentage.
        // For example, a roll of 200 with a bonus of 15 gives 200 + 200 × 0.01 × 15 = 230,
        // truncated to an int.
        int eDamage_base = (OBJESeriesCheck.activeInHierarchy) ? (RandMissileED_E()) : (RandMissileED_K());
        eDamage_base = (int)Math.Truncate(eDamage_base + eDamage_base * 0.01f * listUpgrade_damage_data[current_damage_level]);
        // The order total is the per-missile value times the order count.
        double eDamageAll = eDamage_base * count;

        int kp_base = (OBJESeriesCheck.activeInHierarchy) ? (RandMissileKP_E()) : (RandMissileKP_K());
        // Killing power gets the same damage-upgrade percentage as economic damage.
        kp_base = (int)Math.Truncate(kp_base + kp_base * 0.01f * listUpgrade_damage_data[current_damage_level]);
        double kpAll = kp_base * count;

        string series_Str = (OBJESeriesCheck.activeInHierarchy) ? ("E") : ("K");

        // Progress and timer start at 0. The timer maximum shrinks with the science level: a count
        // of 10 at level 20 gives 10 × (1 − 0.2) = 8.
        AddProduceMissile(missileName, series_Str, sLevel, eDamage_base, eDamageAll, kp_base, kpAll, count, 0.0f, 0.0f, count * (1.0f - sLevel / 100.0f), b_baseMaintenanceExpenses, b_baseMaintenanceExpenses * count);
        // The cost is the unit cost times the count, charged once when the order is queued.
        SubMilitaryBudget(myCountryCode, totalCost);
        UpdateMilitaryBudgetOnUI(myCountryCode);


        LoadListOfProduce();
    }
    public void LoadListOfProduce()
    {
        // All rows are hidden first, so rows left by a cancelled order do not stay visible.
        for (byte i = 0; i < 5; i++)
        {
            ProduceGroup[i].SetActive(false);
        }

        int count = listProduceMissileName.Count;


        if (count > 0)
        {
            for (int i = 0; i < count; i++)
            {
                // Rows are filled from index 0 up to the queue length, which the five-order cap
                // keeps within the five rows.
                ProduceGroup[i].SetActive(true);
                L_Name[i].text = listProduceMissileName[i];
                L_Series[i].text = listProduceMissileSeries[i];
                L_EDamage1[i].text = listProduceMissileEDamage1[i].ToString("##,#");
                // The total is shown in thousands, truncated. For example, 1,234,567 is shown as
                // "1,234K".
                L_EDamageAll[i].text = Math.Truncate(listProduceMissileEDamageAll[i] / 1000).ToString("##,#") + "K";
                L_KillingPower1[i].text = listProduceMissileKillingPower1[i].ToString("##,#");
                L_KillingPowerAll[i].text = listProduceMissileKillingPowerAll[i].ToString("##,#");
                L_ProduceCount[i].text = listProduceMissileCount[i].ToString("##,#");
                // N0 rounds progress to a whole percentage.
                L_Progress[i].text = listProduceMissileProgress[i].ToString("N0") + "%";
            }
        }
        if (Application.systemLanguage == SystemLanguage.Korean)
            L_ListOfProduceCounter.text = "생산중인 목록 :: " + count + " / 5";
        else
            L_ListOfProduceCounter.text = "List of Produce :: " + count + " / 5";
    }
    /// <summary>
    /// order is the 1-based row number. Cancelling row 1 removes index 0 from all thirteen lists,
    /// and later orders shift up one row.
    /// </summary>
    public void CancelProduce(int order)
    {
        beepSound.Play();
        listProduceMissileName.RemoveAt(order - 1);
        listProduceMissileSeries.RemoveAt(order - 1);
        listProduceMissileScienceLevel.RemoveAt(order - 1);
        listProduceMissileEDamage1.RemoveAt(order - 1);
        listProduceMissileEDamageAll.RemoveAt(order - 1);
        listProduceMissileKillingPower1.RemoveAt(order - 1);
        listProduceMissileKillingPowerAll.RemoveAt(order - 1);
        listProduceMissileCount.RemoveAt(order - 1);
        listProduceMissileProgress.RemoveAt(order - 1);
        listProduceMissileTimer.RemoveAt(order - 1);
        listProduceMissileTimerMax.RemoveAt(order - 1);
        listProduceMissileMaintenanceExpenses.RemoveAt(order - 1);
        listProduceMissileMaintenanceExpensesAll.RemoveAt(order - 1);
        LoadListOfProduce();
    }

    /// <summary>
    /// Invalid count text leaves the previous cost label unchanged. For example, a unit cost of
    /// 2,000,000 and a count of 15 shows "30 M$".
    /// </summary>
    public void UpdateCost()
    {
        int a = 0;
        bool b = int.TryParse(L_UpCountToProduceNum.text, out a);
        if (b)
        {
            int c = int.Parse(L_UpCountToProduceNum.text);
            L_UpCostNum.text = ((b_unitCost * c) / 1000000).ToString("##,#") + " M$";
        }
    }

    /// <summary>
    /// Raises the chosen level by one, up to the country's current science level. int.Parse throws
    /// if the label text is not a number.
    /// </summary>
    public void ScienceNumUp()
    {
        int a = int.Parse(L_UpScienceNum.text);
        if (a < listScienceLevel[myCountryCode])
            L_UpScienceNum.text = (a + 1).ToString();
        UpdateCost();
    }
    /// <summary>
    /// The chosen level never goes below 1.
    /// </summary>
    public void ScienceNumDown()
    {
        int a = int.Parse(L_UpScienceNum.text);
        if (a > 1)
            L_UpScienceNum.text = (a - 1).ToString();
        UpdateCost();
    }


    /// <summary>
    /// Each clone is spawned off-screen at x = 20000 and found by its default clone name, then
    /// renamed at once. The renaming lets the next Find return the newer clone instead of an older
    /// one.
    /// </summary>
    private void InitProductLabelGroup()
    {
        OBJmissileProductScrollView = GameObject.Find("MMScrollView");
        for (int i = 0; i < 30; ++i)
        {
            Instantiate(PREFprodMissileGroup, new Vector3(20000f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
            OBJmissileLabelGroup[i] = GameObject.Find("ProdMissileG(Clone)");
            OBJmissileLabelGroup[i].transform.parent = OBJmissileProductScrollView.transform;
            OBJmissileLabelGroup[i].transform.localScale = new Vector3(1f, 1f, 1f);
            OBJmissileLabelGroup[i].name = "ProdMissileG" + i;
            productMissileScript[i] = OBJmissileLabelGroup[i].GetComponent<ProductMissile>();
            productMissileScript[i].imOn = false;
            // imOn starts false and myN records the slot index, so each script knows its own
            // position.
            productMissileScript[i].myN = i;

            // Every slot index 0–29 is listed in listMissileLabelFalse at start.
            listMissileLabelFalse.Add(i);


            // Child order 0–7 must stay priority, name, series, single and total damage, single
            // and total killing power, and count; the prefab hierarchy has to keep that order.
            L_prodPriority[i] = OBJmissileLabelGroup[i].transform.GetChild(0).GetComponent<UILabel>();
            L_prodName[i] = OBJmissileLabelGroup[i].transform.GetChild(1).GetComponent<UILabel>();
            L_prodSeries[i] = OBJmissileLabelGroup[i].transform.GetChild(2).GetComponent<UILabel>();
            L_prodEDamage1[i] = OBJmissileLabelGroup[i].transform.GetChild(3).GetComponent<UILabel>();
            L_prodEDamageAll[i] = OBJmissileLabelGroup[i].transform.GetChild(4).GetComponent<UILabel>();
            L_prodKillingPower1[i] = OBJmissileLabelGroup[i].transform.GetChild(5).GetComponent<UILabel>();
            L_prodKillingPowerAll[i] = OBJmissileLabelGroup[i].transform.GetChild(6).GetComponent<UILabel>();
            L_prodCount[i] = OBJmissileLabelGroup[i].transform.GetChild(7).GetComponent<UILabel>();
            // Hidden only after its child labels have been collected.
            OBJmissileLabelGroup[i].SetActive(false);
        }
    }
    public void UpdateProductBottomCounter()
    {
        // The 30 matches the number of label groups and the slot cap in
        // ClickedMissileProduceButton.
        if (Application.systemLanguage == SystemLanguage.Korean)
            L_prodBottomCounter.text = "미사일 슬롯 : " + arMissileLength[myCountryCode] + " / 30";
        else
            L_prodBottomCounter.text = "Missile Slots : " + arMissileLength[myCountryCode] + " / 30";
    }

    private void UpdateScienceInvestmentLabel()
    {
        L_ScienceInvestmentRateLabel.text = listScienceInvestmentRate[myCountryCode] + "%";
    }
    /// <summary>
    /// Steps the rate by 1 within 1–99; for example, 50 becomes 51. RemoveAt followed by Insert at
    /// the same index replaces one element, so other countries keep their positions.
    /// </summary>
    public void ScienceInvestmentUp()
    {
        if (listScienceInvestmentRate[myCountryCode] < 99f)
        {
            float tempF = listScienceInvestmentRate[myCountryCode];
            listScienceInvestmentRate.RemoveAt(myCountryCode);
            listScienceInvestmentRate.Insert(myCountryCode, tempF + 1f);
        }
        UpdateScienceInvestmentLabel();
    }
    /// <summary>
    /// Stops at 1, the lowest rate.
    /// </summary>
    public void ScienceInvestmentDown()
    {
        if (listScienceInvestmentRate[myCountryCode] > 1f)
        {
            float tempF = listScienceInvestmentRate[myCountryCode];
            listScienceInvestmentRate.RemoveAt(myCountryCode);
            listScienceInvestmentRate.Insert(myCountryCode, tempF - 1f);
        }
        UpdateScienceInvestmentLabel();
    }

    /// <summary>
    /// Caches the five tab button sprites by name.
    /// </summary>
    private void InitTabSprites()
    {
        ManageTabSprite = GameObject.Find("MManageTabButton").GetComponent<UISprite>();
        ProduceTabSprite = GameObject.Find("MProduceTabButton").GetComponent<UISprite>();
        InvestmentTabSprite = GameObject.Find("MInvestmentTabButton").GetComponent<UISprite>();
        SellTabSprite = GameObject.Find("MSellTabButton").GetComponent<UISprite>();
        TechTabSprite = GameObject.Find("MTechTabButton").GetComponent<UISprite>();
    }

    public void ResetProductMissilesPosition()
    {
        UIScrollView SV = OBJmissileProductScrollView.GetComponent<UIScrollView>();
        // Scrolls the stored-missile list back to its starting position.
        SV.ResetPosition();
    }
}
