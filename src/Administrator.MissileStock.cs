/*
 * Manages each country's missile stock, held in parallel [country, slot] arrays of 30 slots, where
 * a slot is free when its index entry is -1 and arMissileLength counts the used slots. For the
 * player's country, listMissileLabelOrder holds the label objects in priority order. Reordering,
 * selling, spending and seeding all edit the arrays first and then redraw the labels 50 units
 * apart from y = 200. Sales wait in nine parallel lists, and a coroutine pays them out by counting
 * each one down every two seconds. The last methods open three tech tracks by hiding cover objects
 * and spending points.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public partial class Administrator : CustomStructure {

    /// <summary>
    /// Moves the highlighted label one place down the priority list by swapping it with the label
    /// below it. selectedOrder is 1-based, so the selected label sits at
    /// listMissileLabelOrder[selectedOrder - 1].
    /// </summary>
    public void ProductDownButtonClicked()
    {
        //Emphasizer가 켜져 있고 오른쪽에 Missile이 차지 않음
        if (selectedOrder < 30 && OBJproductMissileEmphasizer.activeInHierarchy)
        {
            //Down 누른 부분 Index
            int k = 0;
            // The method returns here only when every one of the 30 slots in the player's row
            // holds selectedIndex.
            while (arMissileIndex[myCountryCode, k] == this.selectedIndex)
            {
                k++;
                if (k > 29)
                    return;
            }
            //Local주머니-> Source List
            listMissileLabelOrder[selectedOrder - 1].SendMessage("SendInfoToAdmin");

            int j = 0;
            //현재 OrderLabel Index각
            while (arMissileIndex[myCountryCode, j] == this.indexTempForSwap)
           {
            j++;
            if (j > 29)
                    return;
            }
            //현재 label down에, 다운 눌러서 올라온 text down에  P변경
            ProductMissile PMSelectedOrder = listMissileLabelOrder[selectedOrder - 1].GetComponent<ProductMissile>();
            ProductMissile PMSelectedOrderPlus1 = null;

            // When the selected label is already last, index selectedOrder is past the end of the
            // list, so the lookup throws and the method returns with no order changed.
            try
            {
                PMSelectedOrderPlus1 = listMissileLabelOrder[selectedOrder].GetComponent<ProductMissile>();
            }
            catch
            {
                return;
            }
            //현재 PMLabel은 text down 원래 우선순위로
            PMSelectedOrder.SetOrder(selectedOrder + 1);
            PMSelectedOrderPlus1.SetOrder(selectedOrder);

            //두개 바꾸기
            GameObject tempOBJ = listMissileLabelOrder[selectedOrder - 1];
            // Removing first shifts the lower label up into selectedOrder - 1, so inserting at
            // selectedOrder puts the moved label right after it. With [A, B, C] and selectedOrder
            // 2, RemoveAt(1) gives [A, C] and Insert(2, B) gives [A, C, B].
            listMissileLabelOrder.RemoveAt(selectedOrder - 1);
            listMissileLabelOrder.Insert(selectedOrder, tempOBJ);

            // Every label is repositioned and renumbered from its list index, 50 units apart from
            // y = 200 (index 2 lands at y = 100), with priority numbers starting at 1.
            for (int i = 0; i < listMissileLabelOrder.Count; i++)
            {
                listMissileLabelOrder[i].transform.localPosition = new Vector3(0f, 200 - i * 50, 0f);
                listMissileLabelOrder[i].SendMessage("UpdatePriorityLabel", i + 1);
            }

            //////오른쪽에서 down누르면 라벨이랑 Emphasizer가 타고 내려옴
            OBJproductMissileEmphasizer.transform.localPosition = listMissileLabelOrder[selectedOrder].transform.localPosition;
            selectedOrder++;
        }

    }
    /// <summary>
    /// Builds the ten sale rows once. Each row is instantiated far off-screen at x = 20000, then
    /// re-parented under the scroll view with unit scale and hidden until LoadSellingMissile shows
    /// it.
    /// </summary>
    public void InitSellingMissileLabel()
    {
        OBJmilitarySellScrollView = GameObject.Find("MSellScrollView");
        L_sellingSlot = GameObject.Find("MSellTotalNum").GetComponent<UILabel>();
        for (int sellLabelIndex = 0; sellLabelIndex < 10; sellLabelIndex++)
        {
            Instantiate(PREFsellingMissileGroup, new Vector3(20000f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
            // GameObject.Find returns a clone by its default name, so the rename below is
            // required; without it, the next pass could find the previous row instead of the new
            // one.
            OBJsellingMissileGroup[sellLabelIndex] = GameObject.Find("MSellG(Clone)");
            OBJsellingMissileGroup[sellLabelIndex].name = "MSellG" + sellLabelIndex.ToString();
            OBJsellingMissileGroup[sellLabelIndex].transform.parent = OBJmilitarySellScrollView.transform;
            OBJsellingMissileGroup[sellLabelIndex].transform.localScale = Vector3.one;

            // Each child label is found by its prefab name and then renamed with the row number,
            // so in the next pass the same Find reaches only the new row's unrenamed child. The
            // L_selling arrays end up indexed by row, 0 to 9.
            L_sellingName[sellLabelIndex] = GameObject.Find("MSellNameL").GetComponent<UILabel>();
            L_sellingName[sellLabelIndex].gameObject.name = "MSellNameL" + sellLabelIndex.ToString();
            L_sellingSeries[sellLabelIndex] = GameObject.Find("MSellSeriesL").GetComponent<UILabel>();
            L_sellingSeries[sellLabelIndex].gameObject.name = "MSellSeries" + sellLabelIndex.ToString();
            L_sellingEDam1[sellLabelIndex] = GameObject.Find("MSellEDam1L").GetComponent<UILabel>();
            L_sellingEDam1[sellLabelIndex].gameObject.name = "MSellEDam1L" + sellLabelIndex.ToString();
            L_sellingEDamAll[sellLabelIndex] = GameObject.Find("MSellEDamAllL").GetComponent<UILabel>();
            L_sellingEDamAll[sellLabelIndex].gameObject.name = "MSellEDamAllL" + sellLabelIndex.ToString();
            L_sellingKP1[sellLabelIndex] = GameObject.Find("MSellKP1L").GetComponent<UILabel>();
            L_sellingKP1[sellLabelIndex].gameObject.name = "MSellKP1L" + sellLabelIndex.ToString();
            L_sellingKPA[sellLabelIndex] = GameObject.Find("MSellKPAL").GetComponent<UILabel>();
            L_sellingKPA[sellLabelIndex].gameObject.name = "MSellKPAL" + sellLabelIndex.ToString();
            L_sellingCount[sellLabelIndex] = GameObject.Find("MSellCountL").GetComponent<UILabel>();
            L_sellingCount[sellLabelIndex].gameObject.name = "MSellCountL" + sellLabelIndex.ToString();
            L_sellingPrice[sellLabelIndex] = GameObject.Find("MSellPriceL").GetComponent<UILabel>();
            L_sellingPrice[sellLabelIndex].gameObject.name = "MSellPriceL" + sellLabelIndex.ToString();

            // Rows start hidden; LoadSellingMissile activates only as many rows as there are
            // sales.
            OBJsellingMissileGroup[sellLabelIndex].SetActive(false);
        }
    }
    /// <summary>
    /// Opens the sale window for the missile with id index; labelOrder is its 1-based place in the
    /// priority list and is kept in SW. The slot search has no bound, so index must be present in
    /// the player's row.
    /// </summary>
    public void SellMissileOpener(int index, int labelOrder)
    {
        // Up to 10 listed sales, one for each row object of LoadSellingMissile.
        if (listSellingMissileName.Count > 9)
            return;
        int sellingMissileIndex = 0;
        while (arMissileIndex[myCountryCode, sellingMissileIndex] != index)
        {
            sellingMissileIndex++;
        }
        SW.sellingIndex = index;
        SW.sellingOrder = (labelOrder);

        SW.L_sellingMissileName.text = arMissileName[myCountryCode, sellingMissileIndex];
        // With the "##,#" format, a count of 0 renders as an empty string.
        SW.L_sellingMaxCount.text = arMissileCount[myCountryCode, sellingMissileIndex].ToString("##,#");
        // b_unitCost is shown in millions with no decimals, e.g. 12,000,000 becomes "12 M$".
        SW.L_sellingProductionExpenses.text = (b_unitCost * 0.000001).ToString("N0") + " M$";
        OBJsellingMissilesWindow.SetActive(true);
    }

    /// <summary>
    /// Reads the count and unit price typed into the sale window, queues the sale, then takes the
    /// missiles out of stock.
    /// </summary>
    public void SellingConfirm(int index, int labelOrder)
    {
        #region //Parse
        int sellingCount = 0;
        // Thousands separators are stripped before parsing, so "1,200" parses as 1200. Any text
        // that still fails to parse ends the method with nothing queued or removed.
        bool sellingCountResult = int.TryParse(SW.L_sellingCount.text.ToString().Replace(",", string.Empty), out sellingCount);
        if (!sellingCountResult)
        {
            return;
        }

        float sellingPrice1 = 0;
        bool sellingPriceResult = float.TryParse(SW.L_sellingPrice1.text.ToString().Replace(",", string.Empty), out sellingPrice1);
        if (!sellingPriceResult)
        {
            return;
        }
        #endregion
        // The queue step runs first because it copies name, series and per-unit stats from the
        // array row that RemoveProductMissile may clear. It returns that row, so the removal needs
        // no second search. The total is unit price times count, e.g. 2.5 × 400 = 1000.
        int n = AddSellingMissile(index, sellingCount, sellingPrice1 * sellingCount);
        RemoveProductMissile(index, sellingCount, labelOrder, n);
    }
    /// <summary>
    /// Appends one sale to the nine parallel selling lists, so that every list holds that sale at
    /// the same position, and returns the array row of missile id index. The row scan assumes the
    /// id exists.
    /// </summary>
    private int AddSellingMissile(int index, int sellingCount, double totalPrice)
    {
        int missileRow = 0;
        while (arMissileIndex[myCountryCode, missileRow] != index)
        {
            missileRow++;
        }
        listSellingMissileName.Add(arMissileName[myCountryCode, missileRow]);
        listSellingMissileSeries.Add(arMissileSeries[myCountryCode, missileRow]);
        listSellingMissileEDam1.Add(arMissileEDamage1[myCountryCode, missileRow]);
        // The sale's totals are per-unit values times the count sold, taken from the per-unit
        // arrays rather than from the stock's stored totals.
        listSellingMissileEDamAll.Add(arMissileEDamage1[myCountryCode, missileRow] * sellingCount);
        listSellingMissileKP1.Add(arMissileKillingPower1[myCountryCode, missileRow]);
        listSellingMissileKPA.Add(arMissileKillingPower1[myCountryCode, missileRow] * sellingCount);
        listSellingMissileCount.Add(sellingCount);
        listSellingMissilePrice.Add(totalPrice);

        int periodTemp = 0;

        // The period is counted in coroutine ticks: five times the unit price, cut by 0.1% for
        // more than 999 missiles, by 0.5% for 500 to 999, and by 1% below that. E.g. a total of
        // 300 for 100 missiles gives 3 × 5 × 0.99 = 14.85, truncated to 14 ticks, about 28
        // seconds.
        if (sellingCount > 999)
            periodTemp = (int)((totalPrice / sellingCount) * 5 * 0.999f);
        else if (sellingCount > 499)
            periodTemp = (int)((totalPrice / sellingCount) * 5 * 0.995f);
        else
            periodTemp = (int)((totalPrice / sellingCount) * 5 * 0.99f);
        // A cheap sale whose period truncates to 0 still waits at least one tick.
        if (periodTemp < 1)
            periodTemp = 1;
        listSellingMissilePeriod.Add(periodTemp);

        // The rows and the slot counter are redrawn at once so the new sale shows.
        LoadSellingMissile();
        UpdateSellingSlotLabel();
        return missileRow;
    }

    private void UpdateSellingSlotLabel()
    {
        L_sellingSlot.text = "Selling Slots : " + listSellingMissileName.Count.ToString() + " / 10";
    }

    /// <summary>
    /// Each call starts another independent loop. With two loops running, every period would drop
    /// twice per two seconds.
    /// </summary>
    private void StartSellingUpdate()
    {
        StartCoroutine(SellingUpdateCo());
    }
    /// <summary>
    /// Never exits on its own. Every two seconds it counts each queued sale down by one tick and
    /// pays out the sales that reach zero.
    /// </summary>
    IEnumerator SellingUpdateCo()
    {
        int tempPeriod = 0;
        int removedCount = 0;
        while (true)
        {
            for (int i = 0; i < listSellingMissilePeriod.Count; i++)
            {
                // RemoveAt followed by Insert at the same index writes the decremented value back
                // in place, so every other period stays where it was.
                tempPeriod = listSellingMissilePeriod[i];
                listSellingMissilePeriod.RemoveAt(i);
                listSellingMissilePeriod.Insert(i, (--tempPeriod));
                if (tempPeriod < 1)
                {
                    // Prices are stored in millions, so the payout passes price × 1,000,000 to
                    // AddMilitaryBudget; e.g. a 1000 M$ sale adds 1,000,000,000.
                    NoticeNewsAdd(CalenderCount, "Missile '" + listSellingMissileName[i] + "' has sold. Military Budget has increased by " + listSellingMissilePrice[i].ToString() + " M$.");
                    AddMilitaryBudget(myCountryCode, listSellingMissilePrice[i] * 1000000);
                    // All nine lists must lose the same index, or the data of each sale would fall
                    // out of step across the lists.
                    listSellingMissileName.RemoveAt(i);
                    listSellingMissileSeries.RemoveAt(i);
                    listSellingMissileEDam1.RemoveAt(i);
                    listSellingMissileEDamAll.RemoveAt(i);
                    listSellingMissileKP1.RemoveAt(i);
                    listSellingMissileKPA.RemoveAt(i);
                    listSellingMissileCount.RemoveAt(i);
                    listSellingMissilePrice.RemoveAt(i);
                    // After removal the next sale shifts down into index i, so i steps back
                    // and that sale still gets its decrement on this tick.
                    listSellingMissilePeriod.RemoveAt(i);
                    removedCount++;
                    i--;
                }
            }
            // The labels are only redrawn when something sold this tick.
            if (removedCount > 0)
            {
                removedCount = 0;
                UpdateSellingSlotLabel();
                LoadSellingMissile();
            }
            // The wait sits after the pass, so the first countdown happens as soon as the
            // coroutine starts.
            yield return new WaitForSeconds(2f);
        }
    }

    /// <summary>
    /// Takes sellingCount missiles out of array row n and out of its label; labelOrder is the
    /// label's 1-based place in listMissileLabelOrder.
    /// </summary>
    private void RemoveProductMissile(int index, int sellingCount, int labelOrder, int n)
    {
        ProductMissile tempPM = listMissileLabelOrder[labelOrder - 1].GetComponent<ProductMissile>();

        // Selling the whole stock frees the label: its number goes back to the free pool, it is
        // hidden and dropped from the order, and the array slot is cleared to -1. Otherwise only
        // the count and the derived totals change.
        if (arMissileCount[myCountryCode, n] == sellingCount)
        {
            tempPM.AddMyNumberIntoList();
            listMissileLabelOrder[labelOrder - 1].SetActive(false);
            listMissileLabelOrder.RemoveAt(labelOrder - 1);
            RemoveMissileArrayValue(myCountryCode, n);
        }
        else
        {
            // The totals are recomputed from the new count rather than subtracted, so they stay
            // equal to count × per-unit value.
            arMissileCount[myCountryCode, n] -= sellingCount;
            arMissileEDamageAll[myCountryCode, n] = (double)arMissileCount[myCountryCode, n] * arMissileEDamage1[myCountryCode, n];
            arMissileKillingPowerAll[myCountryCode, n] = (double)arMissileCount[myCountryCode, n] * arMissileKillingPower1[myCountryCode, n];
            arMissileMaintAll[myCountryCode, n] = arMissileCount[myCountryCode, n] * arMissileMaint[myCountryCode, n];

            tempPM.L_ProdCount.text = arMissileCount[myCountryCode, n].ToString("##,#");
            // Explosive damage is shown in whole thousands with a K, e.g. 2,345,678 becomes
            // "2,345K".
            tempPM.L_EDA.text = ((int)(arMissileEDamageAll[myCountryCode, n] / 1000.0)).ToString("##,#") + "K";
            tempPM.L_KPA.text = arMissileKillingPowerAll[myCountryCode, n].ToString("##,#");
        }

        // After a removal, the remaining labels close the gap: positions and orders are rebuilt
        // from the list index, 50 units apart from y = 200.
        for (int i = 0; i < listMissileLabelOrder.Count; i++)
        {
            listMissileLabelOrder[i].transform.localPosition = new Vector3(0.0f, 200 - (i * 50), 0.0f);
            ProductMissile tempPM2 = listMissileLabelOrder[i].GetComponent<ProductMissile>();
            tempPM2.myOrder = i + 1;
            tempPM2.UpdatePriorityLabel(i + 1);
        }
        //운영비 체크
        UpdateProductBottomCounter();
        UpdateMaintenanceExpenseLabel();

        // The highlight is hidden because the selection it marked may have moved or vanished.
        OBJproductMissileEmphasizer.SetActive(false);
    }

    /// <summary>
    /// Spends useCount missiles of country cCode from the player's labels in priority order. Whole
    /// stocks are used up until the remainder fits inside one stock, which is then cut down. The
    /// damage and killing power spent are summed into newTempEDA and newTempKPA.
    /// </summary>
    public void UseProductMissile(int cCode, int useCount)
    {
        List<int> tempIndexArray = new List<int>();
        List<int> useIndex = new List<int>();
        int totalCount = 0;
        int tempIndexArrayIndex = 0;
        int lastesCount = 0;

        // tempIndexArray lists the missile ids in label order, so position i holds the i-th
        // priority.
        for (int i = 0; i < listMissileLabelOrder.Count; i++)
        {
            ProductMissile tempPM = listMissileLabelOrder[i].GetComponent<ProductMissile>();
            tempIndexArray.Add(tempPM.myIndex);
        }
        #region for (int i = 0; i < 30; i++)
        int t1 = 0;
        int t2 = 0;
        try
        {
            // When fewer than 30 labels exist, reading past the end of tempIndexArray throws and
            // the empty catch ends the scan; this is how the loop stops after the last label.
            for (int i = 0; i < 30; i++)
            {
                t1 = i;
                // ck is the array slot holding the id; it reaches 30 when no slot holds the id.
                int ck = 0;
                for (int j = 0; j < 30; j++)//미사일 30개 돌기
                {
                    t2 = j;
                    if (tempIndexArray[i] == arMissileIndex[cCode, ck])//30개 미사일중 미사일 List에 있는 미사일 인덱스 어레이 번호
                    {
                        break;//있으면 그대로
                    }
                    else ck++;
                }
                if (ck > 29)//모든 arMissileIndex[cCode]에 tempIndexArray[i] 없음.
                    break;//tempIndexArray i가 모든 arMissileIndex[] 포함됨
                totalCount += arMissileCount[cCode, ck];
                // Worked case: stocks of 40 and 50 with useCount 60. The first label adds 40 and
                // goes into useIndex; the second brings the total to 90, so lastesCount = 60 - (90
                // - 50) = 10 missiles come from that slot. When the first label alone exceeds the
                // need, all of useCount comes from it.
                if (totalCount > useCount)
                {
                    if (i == 0)
                        lastesCount = useCount;
                    else
                        lastesCount = useCount - (totalCount - arMissileCount[cCode, ck]);
                    tempIndexArrayIndex = ck;
                    break;
                }
                else if (totalCount == useCount)
                {
                    // An exact match uses the whole slot and leaves lastesCount at 0.
                    useIndex.Add(ck);
                    break;
                }
                else
                {
                    useIndex.Add(ck);
                    if (inGameDebug)
                    {
                        Debug.Log("for n :" + i);
                    }
                }

            }
        }
        catch
        {
        }
        #endregion


        #region method1
        // The spent totals are reset on each call.
        newTempEDA = 0;
        newTempKPA = 0;

        // The fully used stocks are at the front of the label list, because useIndex was built
        // from the first labels in order; so each pass takes index 0 of both lists. j holds the
        // count from the start.
        for (int j = useIndex.Count, k = 0; k < j; k++)
        {
            //사용한것들 더하기
            newTempEDA += arMissileEDamageAll[cCode, useIndex[0]];
            newTempKPA += arMissileKillingPowerAll[cCode, useIndex[0]];

            ProductMissile tempPM1 = listMissileLabelOrder[0].GetComponent<ProductMissile>();
            tempPM1.imOn = false;
            listMissileLabelOrder[0].SetActive(false);
            listMissileLabelOrder.RemoveAt(0);
            RemoveMissileArrayValue(cCode, useIndex[0]);
            useIndex.RemoveAt(0);
            // The label's number returns to listMissileLabelFalse, the pool that
            // InitMyCountryProductMissile draws from.
            listMissileLabelFalse.Add(tempPM1.myN);
        }
        //마지막꺼 사용
        if (lastesCount > 0)
        {
            // Only the partial amount is added per unit, e.g. 10 missiles at 200,000 damage add
            // 2,000,000.
            newTempEDA += (double)arMissileEDamage1[cCode, tempIndexArrayIndex] * lastesCount;
            newTempKPA += (double)arMissileKillingPower1[cCode, tempIndexArrayIndex] * lastesCount;
        }

        // With no partial use, lastesCount is 0. This call then only recomputes the totals of slot
        // tempIndexArrayIndex (slot 0 unless set above) and leaves its count as it was.
        SubMissileArrayValue(cCode, tempIndexArrayIndex, lastesCount);

        // The remaining labels are repositioned, shown, renumbered and refreshed from the array
        // data.
        for (int i = 0; i < listMissileLabelOrder.Count; i++)
        {
            listMissileLabelOrder[i].transform.localPosition = new Vector3(0f, 200 - 50 * i + 0f, 0f);
            listMissileLabelOrder[i].SetActive(true);
            ProductMissile tempPM2 = listMissileLabelOrder[i].GetComponent<ProductMissile>();
            tempPM2.myOrder = i + 1;
            tempPM2.UpdatePriorityLabel(i + 1);


            // The slot is looked up in the player's row by the label's id. When none matches,
            // tempIndex reaches 30, the array read throws, and the catch skips that label's
            // refresh.
            int tempIndex = 0;
            for (int n = 0; n < 30; n++)
            {
                if (arMissileIndex[myCountryCode, n] != tempPM2.myIndex)
                    tempIndex++;
                else break;
            }
            try
            {
                tempPM2.UpdateLabelDirectly(arMissileName[myCountryCode, tempIndex], arMissileCount[myCountryCode, tempIndex], arMissileEDamage1[myCountryCode, tempIndex], arMissileEDamageAll[myCountryCode, tempIndex], arMissileKillingPower1[myCountryCode, tempIndex], arMissileKillingPowerAll[myCountryCode, tempIndex]);
            }
            catch
            {
                string idebug = string.Empty;
                for (int ti = 0; ti < 30; ti++)
                {
                     idebug+="i"  + ti.ToString() + ":" + arMissileIndex[myCountryCode, ti];
                }
            }

            tempPM2.imOn = true;
        }

        UpdateProductBottomCounter();
        UpdateMaintenanceExpenseLabel();

        OBJproductMissileEmphasizer.SetActive(false);
        #endregion
    }

    /// <summary>
    /// Clears one slot of country cCode and marks it free with -1. The loop maps index onto itself
    /// for 0 to 29, e.g. index 5 gives missileIndex 5. arMissileLength drops by one so
    /// AddProductMissileAI can reuse the slot.
    /// </summary>
    private void RemoveMissileArrayValue(int cCode, int index)
    {
        int missileIndex = 0;

        for (int i = 0; i < 30; i++)
        {
            if (index != i)
                missileIndex++;
            else break;
        }

        arMissileIndex[cCode, missileIndex] = -1;
        arMissileName[cCode, missileIndex] = string.Empty;
        arMissileSeries[cCode, missileIndex] = string.Empty;
        arMissileEDamage1[cCode, missileIndex] = 0;
        arMissileEDamageAll[cCode, missileIndex] = 0;
        arMissileKillingPower1[cCode, missileIndex] = 0;
        arMissileKillingPowerAll[cCode, missileIndex] = 0;
        arMissileMaint[cCode, missileIndex] = 0;
        arMissileMaintAll[cCode, missileIndex] = 0;
        arMissileCount[cCode, missileIndex] = 0;

        arMissileLength[cCode]--;
    }
    /// <summary>
    /// Adds amount to a slot's count and rebuilds its three totals as count × per-unit value.
    /// </summary>
    private void AddMissilearrayValue(int cCode, int index, int amount)
    {
        arMissileCount[cCode, index] += amount;
        arMissileEDamageAll[cCode, index] = (double)arMissileCount[cCode, index] * arMissileEDamage1[cCode, index];
        arMissileKillingPowerAll[cCode, index] = (double)arMissileCount[cCode, index] * arMissileKillingPower1[cCode, index];
        arMissileMaintAll[cCode, index] = arMissileCount[cCode, index] * arMissileMaint[cCode, index];
    }
    /// <summary>
    /// Same as AddMissilearrayValue but subtracts; an amount of 0 only refreshes the totals.
    /// </summary>
    private void SubMissileArrayValue(int cCode, int index, int amount)
    {
        arMissileCount[cCode, index] -= amount;
        arMissileEDamageAll[cCode, index] = (double)arMissileCount[cCode, index] * arMissileEDamage1[cCode, index];
        arMissileKillingPowerAll[cCode, index] = (double)arMissileCount[cCode, index] * arMissileKillingPower1[cCode, index];
        arMissileMaintAll[cCode, index] = arMissileCount[cCode, index] * arMissileMaint[cCode, index];
    }
    /// <summary>
    /// Redraws the sale rows from the parallel selling lists; row i shows sale i at y = 200 - 42 ×
    /// i.
    /// </summary>
    private void LoadSellingMissile()
    {
        // All ten rows are hidden first, so the row of a sale that has been paid disappears.
        for (int i = 0; i < 10; i++)
            OBJsellingMissileGroup[i].SetActive(false);
        if (listSellingMissileName.Count > 0)
        {
            for (int i = 0; i < listSellingMissileName.Count; i++)
            {
                OBJsellingMissileGroup[i].SetActive(true);
                L_sellingName[i].text = listSellingMissileName[i];
                L_sellingSeries[i].text = listSellingMissileSeries[i];
                L_sellingEDam1[i].text = listSellingMissileEDam1[i].ToString("##,#");
                L_sellingEDamAll[i].text = listSellingMissileEDamAll[i].ToString("##,#");
                L_sellingKP1[i].text = listSellingMissileKP1[i].ToString("##,#");
                L_sellingKPA[i].text = listSellingMissileKPA[i].ToString("##,#");
                L_sellingCount[i].text = listSellingMissileCount[i].ToString("##,#");
                L_sellingPrice[i].text = listSellingMissilePrice[i].ToString("##,#") + " M$";

                OBJsellingMissileGroup[i].transform.localPosition = new Vector3(0f, 200 - 42 * i, 0f);
            }
        }
    }

    /// <summary>
    /// Sums stock maintenance over the used slots of the player's row and shows it in millions,
    /// halved. E.g. one stock of 100 missiles at 50,000 each is 5,000,000, shown as "2.50 M$".
    /// </summary>
    public void UpdateMaintenanceExpenseLabel()
    {
        double missileMaintenace = 0;
        for (int i = 0; i < 30; i++)
        {
            if (arMissileIndex[myCountryCode, i] != -1)
                missileMaintenace += arMissileMaintAll[myCountryCode, i];
        }
        // A Korean system language picks the Korean text; every other language gets English.
        if (Application.systemLanguage == SystemLanguage.Korean)
            L_maintenanceExpense.text = "유지비용 : " + (missileMaintenace * 0.0000005).ToString("N2") + " M$(2.5일당)";
        else
            L_maintenanceExpense.text = "Maintenance Expenses : " + (missileMaintenace * 0.0000005).ToString("N2") + " M$(per 2.5days)";
    }
    
    /// <summary>
    /// order picks the label row and index the array slot. Damage here is the raw product, with no
    /// K scaling.
    /// </summary>
    public void UpdateMissileDataAdmin(int order, int index)
    {
        L_prodEDamageAll[order].text = (arMissileEDamage1[myCountryCode, index] * arMissileCount[myCountryCode, index]).ToString("##,#");
        L_prodKillingPowerAll[order].text = (arMissileKillingPower1[myCountryCode, index] * arMissileCount[myCountryCode, index]).ToString("##,#");
        L_prodCount[order].text = arMissileCount[myCountryCode, index].ToString("##,#");
    }

    /// <summary>
    /// Seeds stocks for all 195 countries on a new game only; a loaded game keeps its arrays.
    /// </summary>
    public void InitProductMissile()
    {
        if (!PlayerInformation.isLoadedGame)
        {
            int missileFarmableRemain;
            for (int c = 0; c < 195; c++)
            {
                int k = 0;
                // The missile budget is the economy size in billions, e.g. 50,000,000,000 gives
                // 50.
                missileFarmableRemain = (int)(float)(GetEconomySize(c) / 1000000000.0);
                int iRemain = missileFarmableRemain;
                string debugS = string.Empty;
                // The budget is split into random batches from 10 to iRemain - 1, since the
                // integer Random.Range excludes its maximum. E.g. 50 might split into 23, 15 and
                // 11 and stop at 1, which is never added. After 31 batches the rest is added as
                // one, but AddProductMissileAI ignores batches once all 30 slots are used.
                while (iRemain > 10)
                {
                    int tempRand = UnityEngine.Random.Range(10, iRemain);
                    AddProductMissileAI(c, tempRand);
                    k++;
                    debugS += tempRand.ToString() + " ";
                    iRemain -= tempRand;
                    if (k > 30)
                    {
                        AddProductMissileAI(c, iRemain);
                        break;
                    }
                }
                {
                    string tempDebug = string.Empty;
                    for (int i = 0; i < 30; i++)
                        tempDebug += arMissileCount[c, i].ToString()+" ";
                    string tempDebugN = string.Empty;
                    for (int i = 0; i < 30; i++)
                        tempDebugN += arMissileName[c, i] + " ";
                }
            }
        }
    }
    /// <summary>
    /// Fills the player's labels from the array. Each used slot, in slot order, takes the first
    /// free label number from listMissileLabelFalse, gets its texts, position y = 200 - 50 × order,
    /// id and 1-based order, and joins listMissileLabelOrder. A free label number is needed for
    /// every used slot.
    /// </summary>
    public void InitMyCountryProductMissile()
    {
        int orderT = 0;
        for (int i = 0; i < 30; i++)//미사일 하나 검색
        {
            if (arMissileIndex[myCountryCode, i] != -1)//Index사용중이면
            {
                L_prodPriority[listMissileLabelFalse[0]].text = (orderT + 1).ToString();
                L_prodName[listMissileLabelFalse[0]].text = arMissileName[myCountryCode, i];
                L_prodSeries[listMissileLabelFalse[0]].text = arMissileSeries[myCountryCode, i];
                L_prodEDamage1[listMissileLabelFalse[0]].text = arMissileEDamage1[myCountryCode, i].ToString("##,#");
                // Math.Truncate drops the fraction after dividing by 1000, so 1,234,567 shows as
                // "1,234K".
                L_prodEDamageAll[listMissileLabelFalse[0]].text = System.Math.Truncate(arMissileEDamageAll[myCountryCode, i] / 1000.0f).ToString("##,#") + "K";
                L_prodKillingPower1[listMissileLabelFalse[0]].text = arMissileKillingPower1[myCountryCode, i].ToString("##,#");
                L_prodKillingPowerAll[listMissileLabelFalse[0]].text = arMissileKillingPowerAll[myCountryCode, i].ToString("##,#");
                L_prodCount[listMissileLabelFalse[0]].text = arMissileCount[myCountryCode, i].ToString("##,#");
                listMissileLabelOrder.Add(OBJmissileLabelGroup[listMissileLabelFalse[0]]);
                OBJmissileLabelGroup[listMissileLabelFalse[0]].SetActive(true);
                OBJmissileLabelGroup[listMissileLabelFalse[0]].transform.localPosition = new Vector3(0f, 200 - orderT * 50, 0f);
                productMissileScript[listMissileLabelFalse[0]].SetIndex(arMissileIndex[myCountryCode, i]);
                orderT++;
                productMissileScript[listMissileLabelFalse[0]].SetOrder(orderT);
                productMissileScript[listMissileLabelFalse[0]].imOn = true;
                // Removing the number from the pool makes listMissileLabelFalse[0] the free label
                // for the next slot.
                listMissileLabelFalse.RemoveAt(0);
                UpdateProductBottomCounter();
                UpdateMaintenanceExpenseLabel();
            }
        }
    }
    /// <summary>
    /// Fills the first free slot of country cCode with a new random stock of count missiles. When
    /// all 30 slots are in use, the call does nothing.
    /// </summary>
    public void AddProductMissileAI(int cCode, int count)
    {
        //index 배열 검색 -1이면 사용
        if (arMissileLength[cCode] < 30)
        {
            int index = 0;
            // This search has no bound of its own. It ends because arMissileLength below 30 is
            // taken to mean that a -1 slot exists.
            for (; arMissileIndex[cCode, index] != -1; index++)
            {
            }

            // Ids come from a per-country counter that only grows, so a freed slot gets a new id
            // rather than its old one.
            arMissileIndex[cCode, index] = arMissileCurrentIndexToAdd[cCode];
            arMissileName[cCode, index] = GetRandomMissileName();
            // Range(0, 2) gives 0 or 1, so each series has an even chance. The series then picks
            // which damage and killing power ranges are used.
            arMissileSeries[cCode, index] = UnityEngine.Random.Range(0, 2) == 0 ? "E" : "K";
            arMissileCount[cCode, index] = count;
            arMissileEDamage1[cCode, index] = arMissileSeries[cCode, index] == "E" ? RandMissileED_E() : RandMissileED_K();
            arMissileEDamageAll[cCode, index] = arMissileEDamage1[cCode, index] * (double)arMissileCount[cCode, index];
            arMissileKillingPower1[cCode, index] = arMissileSeries[cCode, index] == "E" ? RandMissileKP_E() : RandMissileKP_K();
            arMissileKillingPowerAll[cCode, index] = arMissileKillingPower1[cCode, index] * (double)arMissileCount[cCode, index];
            // Every new stock costs 50,000 per missile in maintenance.
            arMissileMaint[cCode, index] = 50000f;
            arMissileMaintAll[cCode, index] = arMissileMaint[cCode, index] * (float)arMissileCount[cCode, index];
            arMissileLength[cCode]++;
            arMissileCurrentIndexToAdd[cCode]++;
        }


    }
    /// <summary>
    /// The integer Random.Range excludes its maximum, so E damage lies between 200,000 and 249,999.
    /// </summary>
    public int RandMissileED_E()
    {
        return UnityEngine.Random.Range(200000, 250000);
    }
    /// <summary>
    /// K damage lies between 100,000 and 149,999.
    /// </summary>
    public int RandMissileED_K()
    {
        return UnityEngine.Random.Range(100000, 150000);
    }
    /// <summary>
    /// E killing power lies between 180 and 199, far below K's 880 to 919.
    /// </summary>
    public int RandMissileKP_E()
    {
        return UnityEngine.Random.Range(180, 200);
    }
    public int RandMissileKP_K()
    {
        return UnityEngine.Random.Range(880, 920);
    }

    /// <summary>
    /// Finds the cover objects of the three tech tracks, indexed from 1 (10 levels for the first
    /// two tracks, 12 for production), and hides the level-1 covers so each track's first step is
    /// open. It then fills the per-level value tables. A new game grants 2 bonus points below an
    /// economy of 10,000,000,000 and 1 below 55,000,000,000.
    /// </summary>
    private void InitUpgrade()
    {
        for (int i = 1; i < 11; i++)
        {
            OBJmdCover[i] = GameObject.Find("Tech_MDco" + i.ToString());
            OBJdCover[i] = GameObject.Find("Tech_DamageCo" + i.ToString());
        }
        for (int i = 1; i < 13; i++)
        {
            OBJproductionCover[i] = GameObject.Find("Tech_SpeedCo" + i.ToString());
        }
        OBJmdCover[1].SetActive(false);
        OBJdCover[1].SetActive(false);
        OBJproductionCover[1].SetActive(false);
        // The tables are indexed by level: the first two hold levels 0 to 10, and production holds
        // 13 values starting at 1.
        listUpgrade_md_data.Add(0f);
        listUpgrade_md_data.Add(1f);
        listUpgrade_md_data.Add(3f);
        listUpgrade_md_data.Add(5f);
        listUpgrade_md_data.Add(7f);
        listUpgrade_md_data.Add(10f);
        listUpgrade_md_data.Add(13f);
        listUpgrade_md_data.Add(17f);
        listUpgrade_md_data.Add(21f);
        listUpgrade_md_data.Add(25f);
        listUpgrade_md_data.Add(30f);
        listUpgrade_damage_data.Add(0f);
        listUpgrade_damage_data.Add(1f);
        listUpgrade_damage_data.Add(1.5f);
        listUpgrade_damage_data.Add(2f);
        listUpgrade_damage_data.Add(2.5f);
        listUpgrade_damage_data.Add(3f);
        listUpgrade_damage_data.Add(4f);
        listUpgrade_damage_data.Add(7f);
        listUpgrade_damage_data.Add(10f);
        listUpgrade_damage_data.Add(13f);
        listUpgrade_damage_data.Add(16f);
        listUpgrade_production_data.Add(1f);
        listUpgrade_production_data.Add(2f);
        listUpgrade_production_data.Add(3f);
        listUpgrade_production_data.Add(4f);
        listUpgrade_production_data.Add(5f);
        listUpgrade_production_data.Add(6f);
        listUpgrade_production_data.Add(7f);
        listUpgrade_production_data.Add(8f);
        listUpgrade_production_data.Add(9f);
        listUpgrade_production_data.Add(10f);
        listUpgrade_production_data.Add(11f);
        listUpgrade_production_data.Add(12f);
        listUpgrade_production_data.Add(13f);
        
        //Load
        if (PlayerInformation.isLoadedGame)
        {
            //Save Data For technology
            current_md_level = listCurrentSlot[0].current_md_level;
            current_damage_level = listCurrentSlot[0].current_damage_level;
            current_production_level = listCurrentSlot[0].current_production_level;
            // Levels and points come from the first entry of listCurrentSlot. For each track,
            // every cover up to the saved level is hidden and the outliner is placed on the
            // current level; a level of 0 skips its loop.
            for (int i = 1; i < current_md_level + 1; i++)
            {
                OBJmdCover[i].SetActive(false);
                if (i == current_md_level)
                {
                    OBJtechOutliner[0].transform.position = OBJmdCover[i].transform.position;
                    OBJtechOutliner[0].SetActive(true);
                }
            }
            for (int i = 1; i < current_damage_level + 1; i++)
            {
                OBJdCover[i].SetActive(false);
                if (i == current_damage_level)
                {
                    OBJtechOutliner[1].transform.position = OBJdCover[i].transform.position;
                    OBJtechOutliner[1].SetActive(true);
                }
            }
            for (int i = 1; i < current_production_level + 1; i++)
            {
                OBJproductionCover[i].SetActive(false);
                if (i == current_production_level)
                {
                    OBJtechOutliner[2].transform.position = OBJproductionCover[i].transform.position;
                    OBJtechOutliner[2].SetActive(true);
                }
            }
            // The cover one past the saved level is hidden too, which opens the next step unless
            // the track is at its top level.
            if (current_md_level < 10)
                OBJmdCover[current_md_level + 1].SetActive(false);
            if (current_damage_level < 10)
                OBJdCover[current_damage_level + 1].SetActive(false);
            if (current_production_level < 12)
                OBJproductionCover[current_production_level + 1].SetActive(false);
            availableTechPoint = listCurrentSlot[0].availableTechPoint;
            bonusTechPoint = listCurrentSlot[0].bonusTechPoint;
            techPointCounter = listCurrentSlot[0].techPointCounter;
        }
        else
        {
            //Save Data from stratch
            if (GetEconomySize(myCountryCode) < 10000000000)
                bonusTechPoint += 2;
            else if (GetEconomySize(myCountryCode) < 55000000000)
                bonusTechPoint += 1;
        }
    }

    /// <summary>
    /// Applies level buttonLevel on the md cover track with outliner 0: plays the sound, moves the
    /// outliner onto that level and may open the next cover. It then records the level and calls
    /// UpdateTechPoints.
    /// </summary>
    public void UpgradeExecuteMD(int buttonLevel)
    {
        // Levels below 9 open the next cover. Level 9 opens cover 10 only when the damage track is
        // already at 9 or more. Level 10 with damage below 9 plays the effect from the first
        // block; with damage at exactly 9 it plays it from the second block.
        if (buttonLevel < 9)
        {
            upgradeSound.Play();
            OBJmdCover[buttonLevel + 1].SetActive(false);
            OBJtechOutliner[0].SetActive(true);
            OBJtechOutliner[0].animation.Play("TechOutliner");
            OBJtechOutliner[0].transform.position = OBJmdCover[buttonLevel].transform.position;
        }
        else
        {
            if (buttonLevel != 10 || current_damage_level < 9)
            {
                if (current_damage_level >= 9)
                    OBJmdCover[buttonLevel + 1].SetActive(false);
                upgradeSound.Play();
                OBJtechOutliner[0].SetActive(true);
                OBJtechOutliner[0].animation.Play("TechOutliner");
                OBJtechOutliner[0].transform.position = OBJmdCover[buttonLevel].transform.position;
            }
            if (buttonLevel == 10)
            {
                if (current_damage_level == 9)
                {
                    upgradeSound.Play();
                    OBJtechOutliner[0].SetActive(true);
                    OBJtechOutliner[0].animation.Play("TechOutliner");
                    OBJtechOutliner[0].transform.position = OBJmdCover[buttonLevel].transform.position;
                }
            }
        }
        current_md_level = buttonLevel;
        // A bonus point is spent before an available one.
        if (bonusTechPoint > 0)
            bonusTechPoint--;
        else
            availableTechPoint--;
        UpdateTechPoints();
    }

    /// <summary>
    /// Applies level buttonLevel on the damage track with outliner 1. Most levels open the next
    /// damage cover, but some link tracks. Level 4 opens damage 5 only when production is at 4 or
    /// more, and level 5 also opens production cover 5. Level 9 opens damage 10, and also md cover
    /// 10 once the md track is at 9 or more. Level 10 has no next cover.
    /// </summary>
    public void UpgradeExecuteD(int buttonLevel)
    {
        if (buttonLevel == 4)
        {
            if (current_production_level >= 4)
                OBJdCover[buttonLevel + 1].SetActive(false);
            upgradeSound.Play();
            OBJtechOutliner[1].SetActive(true);
            OBJtechOutliner[1].animation.Play("TechOutliner");
            OBJtechOutliner[1].transform.position = OBJdCover[buttonLevel].transform.position;
        }
        else if (buttonLevel == 5)
        {
            upgradeSound.Play();
            OBJdCover[buttonLevel + 1].SetActive(false);
            OBJtechOutliner[1].SetActive(true);
            OBJtechOutliner[1].animation.Play("TechOutliner");
            OBJtechOutliner[1].transform.position = OBJdCover[buttonLevel].transform.position;
            OBJproductionCover[5].SetActive(false);
        }
        else if (buttonLevel == 9)
        {
            if (current_md_level < 9)
            {
                upgradeSound.Play();
                OBJtechOutliner[1].SetActive(true);
                OBJtechOutliner[1].animation.Play("TechOutliner");
                OBJtechOutliner[1].transform.position = OBJdCover[buttonLevel].transform.position;
                OBJdCover[10].SetActive(false);
            }
            else
            {
                upgradeSound.Play();
                OBJmdCover[10].SetActive(false);
                OBJtechOutliner[1].SetActive(true);
                OBJtechOutliner[1].animation.Play("TechOutliner");
                OBJtechOutliner[1].transform.position = OBJdCover[buttonLevel].transform.position;
                OBJdCover[10].SetActive(false);
            }
        }
        else if (buttonLevel == 10)
        {
            upgradeSound.Play();
            OBJtechOutliner[1].SetActive(true);
            OBJtechOutliner[1].animation.Play("TechOutliner");
            OBJtechOutliner[1].transform.position = OBJdCover[buttonLevel].transform.position;
        }
        else
        {
            upgradeSound.Play();
            OBJdCover[buttonLevel + 1].SetActive(false);
            OBJtechOutliner[1].SetActive(true);
            OBJtechOutliner[1].animation.Play("TechOutliner");
            OBJtechOutliner[1].transform.position = OBJdCover[buttonLevel].transform.position;
        }
        current_damage_level = buttonLevel;
        if (bonusTechPoint > 0)
            bonusTechPoint--;
        else
            availableTechPoint--;
        UpdateTechPoints();
    }

    /// <summary>
    /// Applies level buttonLevel on the production track with outliner 2. Level 4 opens damage
    /// cover 5 only when the damage track is exactly at 4, and it leaves production 5 to
    /// UpgradeExecuteD level 5. Level 12 is the top and opens nothing; any other level opens the
    /// next production cover.
    /// </summary>
    public void UpgradeExecuteSpeed(int buttonLevel)
    {
        if (buttonLevel == 4)
        {
            if (current_damage_level == 4)
                OBJdCover[buttonLevel + 1].SetActive(false);
            upgradeSound.Play();
            OBJtechOutliner[2].SetActive(true);
            OBJtechOutliner[2].animation.Play("TechOutliner");
            OBJtechOutliner[2].transform.position = OBJproductionCover[buttonLevel].transform.position;
        }
        else if (buttonLevel == 12)
        {
            upgradeSound.Play();
            OBJtechOutliner[2].SetActive(true);
            OBJtechOutliner[2].animation.Play("TechOutliner");
            OBJtechOutliner[2].transform.position = OBJproductionCover[buttonLevel].transform.position;
        }
        else
        {
            upgradeSound.Play();
            OBJproductionCover[buttonLevel + 1].SetActive(false);
            OBJtechOutliner[2].SetActive(true);
            OBJtechOutliner[2].animation.Play("TechOutliner");
            OBJtechOutliner[2].transform.position = OBJproductionCover[buttonLevel].transform.position;
        }
        current_production_level = buttonLevel;
        if (bonusTechPoint > 0)
            bonusTechPoint--;
        else
            availableTechPoint--;
        UpdateTechPoints();
    }
}
