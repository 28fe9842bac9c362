/*
 * Sets up and maintains the per-country economic state of a country simulation: tax rates, VAT,
 * interest rates, government budgets and military budgets. On a new game these come from built-in
 * tables, random draws and a budget formula; on a loaded game they come from the first SaveSlot
 * deserialized by InitLoadGameMemory, which must therefore run before the Insert and Init methods
 * read listCurrentSlot[0]. All per-country lists are parallel and indexed by country code, and the
 * getters and Add, Sub and Set helpers read and rewrite them in place. The same class prices
 * covert terror actions and queues them, then a two-second coroutine counts them down and applies
 * their penalties. It also shows delayed notice panels and keeps a pool of window-close dust
 * effects.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Collections.Generic;

public partial class Administrator : CustomStructure
{
	/// <summary>
	/// Waits 3.1 seconds and then calls OpenMergedGetPanel with the same country code, the same way
	/// OpenColonizationGetPanelCo defers OpenColonizationGetPanel below.
	/// </summary>
	IEnumerator OpenMergedGetPanelCo(int cCode)
	{
		yield return new WaitForSeconds (3.1f);
		OpenMergedGetPanel (cCode);
	}
	
	public void OpenColonizationGetPanel(int cCode)
	{
		// While OBJacGetPanel is visible, the notice is not shown yet. The coroutine calls this
		// method again after 3.1 seconds, so the notice keeps waiting in 3.1-second steps until
		// that panel is hidden.
		if (OBJacGetPanel.activeInHierarchy) {
			StartCoroutine(OpenColonizationGetPanelCo(cCode));
		} else {
			// Colonization reuses the merge notice panel, its animation and its labels; only the
			// heading text differs from the merge notice.
			OBJmergeGetPanel.SetActive(true);
			OBJmergeGetPanel.animation.Play("AchievementCome");
			// A Korean system language gets the Korean text, and every other language gets the
			// English text.
			if(Application.systemLanguage == SystemLanguage.Korean) {
				L_MergedGet.text = "성공적으로 식민지화되었습니다.";
			}
			else {
				L_MergedGet.text = "Successfully Colonized !";
			}
			L_MergedCountryName.text = GetCountryName(cCode);
		}
	}

	IEnumerator OpenColonizationGetPanelCo(int cCode)
	{
		yield return new WaitForSeconds (3.1f);
		OpenColonizationGetPanel (cCode);
	}

	void InitTerror () {
		// Finds the label by its scene object name, so a GameObject named "TerrorText" must exist
		// when this runs.
		L_TerrorText = GameObject.Find("TerrorText").GetComponent<UILabel>();
		OBJterrorWindow.SetActive(false);
		if(PlayerInformation.isLoadedGame) {
			// These are reference assignments. Later Add and RemoveAt calls on the terror lists
			// therefore also change the lists held by listCurrentSlot[0].
			listTerror_Code=listCurrentSlot[0].listTerror_Code;
			listTerror_Duration=listCurrentSlot[0].listTerror_Duration;
		}
	}

	public void TerrorWindowOpened () {
		// A target code of 195 or more skips the whole calculation, so the label text and
		// expenseForTerror keep their previous values.
		if(targetTerrorCountryCode<195) {
			float tempStability = GetCountryStability(targetTerrorCountryCode);
			double tempcGDPPC = GetCountryGDPPC(targetTerrorCountryCode);
			double tempExpenses=0;
			// The cost depends on two inputs: stability above 0.8 selects the first ladder, and
			// GDP per capita selects the tier within it. Poorer targets cost a larger multiple of
			// their GDPPC. Example: stability 0.9 and GDPPC 35000 give 35000/1.8 = 19444.4.
			// Stability 0.5 and GDPPC 3000 give 3000*2.0 = 6000.
			if(tempStability>0.8f) {
				if(tempcGDPPC>40000) {
					tempExpenses=tempcGDPPC/2.0;
				} else if (tempcGDPPC>30000) {
					tempExpenses=tempcGDPPC/1.8;
				} else if (tempcGDPPC>20000) {
					tempExpenses=tempcGDPPC/1.5;
				} else if (tempcGDPPC>10000) {
					tempExpenses=tempcGDPPC;
				} else if (tempcGDPPC>5000) {
					tempExpenses=tempcGDPPC;
				} else if (tempcGDPPC>2500) {
					tempExpenses=tempcGDPPC*1.3;
				} else if (tempcGDPPC>1000) {
					tempExpenses=tempcGDPPC*2.0;
				} else {
					tempExpenses=tempcGDPPC*3.0;
				}
			} else {
				if(tempcGDPPC>40000) {
					tempExpenses=tempcGDPPC;
				} else if (tempcGDPPC>30000) {
					tempExpenses=tempcGDPPC;
				} else if (tempcGDPPC>20000) {
					tempExpenses=tempcGDPPC;
				} else if (tempcGDPPC>10000) {
					tempExpenses=tempcGDPPC*1.5;
				} else if (tempcGDPPC>5000) {
					tempExpenses=tempcGDPPC*2.0;
				} else if (tempcGDPPC>2500) {
					tempExpenses=tempcGDPPC*2.0;
				} else if (tempcGDPPC>1000) {
					tempExpenses=tempcGDPPC*3.0;
				} else {
					tempExpenses=tempcGDPPC*4.0;
				}
			}
			
			// Truncates toward zero, so 19444.4 becomes 19444. The label and the later charge then
			// both use the same whole number of M$.
			tempExpenses=System.Math.Truncate(tempExpenses);
			// Stored in M$ for TerrorYesButtonClicked. TerrorWindowOpened must run first, or the
			// button charges whatever expense was computed last.
			expenseForTerror=tempExpenses;
			
			if(Application.systemLanguage==SystemLanguage.Korean) {
				L_TerrorText.text = "대상 국가의 안정도를 효과적으로 감소시킵니다.\n\n비용: " + tempExpenses.ToString() + " M$" + "\n기간 : 5 일";
			}
			else {
				L_TerrorText.text = "Decrease the target country's stability efficiently.\n\nExpenses : " + tempExpenses.ToString() + " M$" + "\nDuration : 5 Days";
			}
		}
	}
	public void TerrorYesButtonClicked() {
		// Converts the stored M$ figure to units by multiplying by 1,000,000 before subtracting it
		// from the player's military budget.
		SubMilitaryBudget(myCountryCode,expenseForTerror*1000000);
		// Code and duration are appended as a pair, so index i in both lists describes the same
		// pending action.
		listTerror_Code.Add(targetTerrorCountryCode);
		listTerror_Duration.Add(5);
		terrorInProgress=true;
		// This single counter is separate from the per-target list and only drives
		// terrorInProgress.
		terrorProgressLeftDays=5;
		DoOpenWindowEvent();
	}
	
	/// <summary>
	/// One pass runs every two seconds and counts as one day. A pending action that still has days
	/// left loses one. When its count reaches 0, the next pass applies the effect and removes the
	/// action. Example: an action added with 5 is decremented on passes 1 to 5 and applied on pass
	/// 6.
	/// </summary>
	IEnumerator AutoTerrorUpdate ()
	{
		int tempDuration=0;
		while(true) {
		yield return new WaitForSeconds (2);
			for(int i=0; i<listTerror_Code.Count;i++) {
				tempDuration = listTerror_Duration[i];
				if(tempDuration>0) {
					listTerror_Duration.RemoveAt(i);
					// Replaces the element at i with the decremented value. RemoveAt followed by
					// Insert at the same index leaves every other element in place; the Add, Sub
					// and Set helpers below use the same pattern.
					listTerror_Duration.Insert(i,--tempDuration);
				} else {
					// Friendship drops by 25 in both directions of the matrix, between the
					// player's country and the target.
					arFriendship[myCountryCode,listTerror_Code[i]]-=25;
					arFriendship[listTerror_Code[i],myCountryCode]-=25;
					SubCountryStability(listTerror_Code[i],0.0125f);
					NoticeNewsAdd(CalenderCount,GetCountryName(listTerror_Code[i])+"'s stability has decreased by 5%.");
					// Both parallel lists are trimmed at the same index so codes and durations
					// stay aligned.
					listTerror_Code.RemoveAt(i);
					listTerror_Duration.RemoveAt(i);
				}
			}
			// The counter goes from 5 down to 0, and the flag is cleared on the pass after it
			// reaches 0. terrorInProgress therefore stays true for six passes after the button is
			// clicked.
			if(terrorInProgress) {
				if(terrorProgressLeftDays==0) {
					terrorInProgress=false;
				} else {
					--terrorProgressLeftDays;
				}
			}
		}
	}
	/// <summary>
	/// A new game fills 195 fixed income tax rates, where a value's position is the country code it
	/// belongs to. A loaded game adopts the saved list by reference instead.
	/// </summary>
	void InsertIncomeTaxRate(){
		if(!PlayerInformation.isLoadedGame) {
			// The order of this table must match listCountryCode, because InsertGovernmentBudget
			// reads listIncomeTaxRate[i] for each index i of that list.
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.12f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.05f);
			listIncomeTaxRate.Add(0.09f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.22f);
			listIncomeTaxRate.Add(0.30f);
			listIncomeTaxRate.Add(0.25f);
			listIncomeTaxRate.Add(0.25f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.30f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.32f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.32f);
			listIncomeTaxRate.Add(0.07f);
			listIncomeTaxRate.Add(0.08f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.27f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.16f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.25f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.40f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.25f);
			listIncomeTaxRate.Add(0.17f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.30f);
			listIncomeTaxRate.Add(0.43f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.36f);
			listIncomeTaxRate.Add(0.26f);
			listIncomeTaxRate.Add(0.33f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.19f);
			listIncomeTaxRate.Add(0.54f);
			listIncomeTaxRate.Add(0.16f);
			listIncomeTaxRate.Add(0.30f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.16f);
			listIncomeTaxRate.Add(0.29f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.30f);
			listIncomeTaxRate.Add(0.35f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.32f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.06f);
			listIncomeTaxRate.Add(0.32f);
			listIncomeTaxRate.Add(0.11f);
			listIncomeTaxRate.Add(0.17f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.16f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.31f);
			listIncomeTaxRate.Add(0.33f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.24f);
			listIncomeTaxRate.Add(0.07f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.25f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.24f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.11f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.12f);
			listIncomeTaxRate.Add(0.11f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.08f);
			listIncomeTaxRate.Add(0.29f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.25f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.17f);
			listIncomeTaxRate.Add(0.17f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.24f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.16f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.17f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.12f);
			listIncomeTaxRate.Add(0.19f);
			listIncomeTaxRate.Add(0.32f);
			listIncomeTaxRate.Add(0.37f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.26f);
			listIncomeTaxRate.Add(0.22f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.22f);
			listIncomeTaxRate.Add(0.16f);
			listIncomeTaxRate.Add(0.24f);
			listIncomeTaxRate.Add(0.12f);
			listIncomeTaxRate.Add(0.16f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.14f);
			listIncomeTaxRate.Add(0.32f);
			listIncomeTaxRate.Add(0.09f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.19f);
			listIncomeTaxRate.Add(0.16f);
			listIncomeTaxRate.Add(0.27f);
			listIncomeTaxRate.Add(0.05f);
			listIncomeTaxRate.Add(0.16f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.32f);
			listIncomeTaxRate.Add(0.14f);
			listIncomeTaxRate.Add(0.31f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.11f);
			listIncomeTaxRate.Add(0.28f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.25f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.22f);
			listIncomeTaxRate.Add(0.33f);
			listIncomeTaxRate.Add(0.25f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.21f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.25f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.38f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.33f);
			listIncomeTaxRate.Add(0.30f);
			listIncomeTaxRate.Add(0.40f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.08f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.18f);
			listIncomeTaxRate.Add(0.25f);
			listIncomeTaxRate.Add(0.10f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.08f);
			listIncomeTaxRate.Add(0.50f);
			listIncomeTaxRate.Add(0.23f);
			listIncomeTaxRate.Add(0.28f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.15f);
			listIncomeTaxRate.Add(0.00f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.13f);
			listIncomeTaxRate.Add(0.20f);
			listIncomeTaxRate.Add(0.42f);
			listIncomeTaxRate.Add(0.23f);
		} else {
			// Takes the saved list object itself, so later Add and Sub calls also change
			// listCurrentSlot[0].listIncomeTaxRate.
			listIncomeTaxRate = listCurrentSlot[0].listIncomeTaxRate;
		}
	}
	
	/// <summary>
	/// Works like InsertIncomeTaxRate: 195 fixed VAT rates indexed by country code for a new game,
	/// or the saved list by reference for a loaded game.
	/// </summary>
	void InsertVAT() {
		if(!PlayerInformation.isLoadedGame) {
			// Must be filled before InsertGovernmentBudget runs, since the budget formula reads
			// listVAT[i].
			listVAT.Add(0.05f);
			listVAT.Add(0.20f);
			listVAT.Add(0.14f);
			listVAT.Add(0.04f);
			listVAT.Add(0.10f);
			listVAT.Add(0.15f);
			listVAT.Add(0.21f);
			listVAT.Add(0.20f);
			listVAT.Add(0.10f);
			listVAT.Add(0.20f);
			listVAT.Add(0.18f);
			listVAT.Add(0.08f);
			listVAT.Add(0.00f);
			listVAT.Add(0.15f);
			listVAT.Add(0.18f);
			listVAT.Add(0.20f);
			listVAT.Add(0.12f);
			listVAT.Add(0.15f);
			listVAT.Add(0.18f);
			listVAT.Add(0.10f);
			listVAT.Add(0.13f);
			listVAT.Add(0.17f);
			listVAT.Add(0.12f);
			listVAT.Add(0.20f);
			listVAT.Add(0.00f);
			listVAT.Add(0.20f);
			listVAT.Add(0.18f);
			listVAT.Add(0.00f);
			listVAT.Add(0.18f);
			listVAT.Add(0.10f);
			listVAT.Add(0.10f);
			listVAT.Add(0.20f);
			listVAT.Add(0.15f);
			listVAT.Add(0.19f);
			listVAT.Add(0.18f);
			listVAT.Add(0.19f);
			listVAT.Add(0.01f);
			listVAT.Add(0.16f);
			listVAT.Add(0.10f);
			listVAT.Add(0.13f);
			listVAT.Add(0.16f);
			listVAT.Add(0.13f);
			listVAT.Add(0.18f);
			listVAT.Add(0.25f);
			listVAT.Add(0.10f);
			listVAT.Add(0.19f);
			listVAT.Add(0.17f);
			listVAT.Add(0.25f);
			listVAT.Add(0.08f);
			listVAT.Add(0.15f);
			listVAT.Add(0.18f);
			listVAT.Add(0.20f);
			listVAT.Add(0.12f);
			listVAT.Add(0.10f);
			listVAT.Add(0.13f);
			listVAT.Add(0.15f);
			listVAT.Add(0.15f);
			listVAT.Add(0.15f);
			listVAT.Add(0.15f);
			listVAT.Add(0.15f);
			listVAT.Add(0.24f);
			listVAT.Add(0.20f);
			listVAT.Add(0.18f);
			listVAT.Add(0.15f);
			listVAT.Add(0.18f);
			listVAT.Add(0.19f);
			listVAT.Add(0.17f);
			listVAT.Add(0.23f);
			listVAT.Add(0.15f);
			listVAT.Add(0.12f);
			listVAT.Add(0.13f);
			listVAT.Add(0.15f);
			listVAT.Add(0.16f);
			listVAT.Add(0.10f);
			listVAT.Add(0.18f);
			listVAT.Add(0.27f);
			listVAT.Add(0.24f);
			listVAT.Add(0.10f);
			listVAT.Add(0.10f);
			listVAT.Add(0.05f);
			listVAT.Add(0.10f);
			listVAT.Add(0.23f);
			listVAT.Add(0.18f);
			listVAT.Add(0.22f);
			listVAT.Add(0.17f);
			listVAT.Add(0.08f);
			listVAT.Add(0.16f);
			listVAT.Add(0.12f);
			listVAT.Add(0.16f);
			listVAT.Add(0.12f);
			listVAT.Add(0.04f);
			listVAT.Add(0.10f);
			listVAT.Add(0.16f);
			listVAT.Add(0.20f);
			listVAT.Add(0.05f);
			listVAT.Add(0.21f);
			listVAT.Add(0.10f);
			listVAT.Add(0.15f);
			listVAT.Add(0.20f);
			listVAT.Add(0.18f);
			listVAT.Add(0.05f);
			listVAT.Add(0.21f);
			listVAT.Add(0.17f);
			listVAT.Add(0.18f);
			listVAT.Add(0.20f);
			listVAT.Add(0.16f);
			listVAT.Add(0.06f);
			listVAT.Add(0.06f);
			listVAT.Add(0.18f);
			listVAT.Add(0.18f);
			listVAT.Add(0.05f);
			listVAT.Add(0.14f);
			listVAT.Add(0.15f);
			listVAT.Add(0.16f);
			listVAT.Add(0.05f);
			listVAT.Add(0.20f);
			listVAT.Add(0.15f);
			listVAT.Add(0.10f);
			listVAT.Add(0.19f);
			listVAT.Add(0.20f);
			listVAT.Add(0.17f);
			listVAT.Add(0.15f);
			listVAT.Add(0.00f);
			listVAT.Add(0.13f);
			listVAT.Add(0.21f);
			listVAT.Add(0.15f);
			listVAT.Add(0.15f);
			listVAT.Add(0.19f);
			listVAT.Add(0.05f);
			listVAT.Add(0.23f);
			listVAT.Add(0.00f);
			listVAT.Add(0.10f);
			listVAT.Add(0.00f);
			listVAT.Add(0.14f);
			listVAT.Add(0.05f);
			listVAT.Add(0.10f);
			listVAT.Add(0.10f);
			listVAT.Add(0.16f);
			listVAT.Add(0.10f);
			listVAT.Add(0.18f);
			listVAT.Add(0.20f);
			listVAT.Add(0.00f);
			listVAT.Add(0.20f);
			listVAT.Add(0.15f);
			listVAT.Add(0.18f);
			listVAT.Add(0.17f);
			listVAT.Add(0.20f);
			listVAT.Add(0.15f);
			listVAT.Add(0.12f);
			listVAT.Add(0.00f);
			listVAT.Add(0.08f);
			listVAT.Add(0.00f);
			listVAT.Add(0.20f);
			listVAT.Add(0.18f);
			listVAT.Add(0.13f);
			listVAT.Add(0.15f);
			listVAT.Add(0.07f);
			listVAT.Add(0.20f);
			listVAT.Add(0.20f);
			listVAT.Add(0.10f);
			listVAT.Add(0.14f);
			listVAT.Add(0.14f);
			listVAT.Add(0.15f);
			listVAT.Add(0.17f);
			listVAT.Add(0.10f);
			listVAT.Add(0.10f);
			listVAT.Add(0.09f);
			listVAT.Add(0.14f);
			listVAT.Add(0.20f);
			listVAT.Add(0.05f);
			listVAT.Add(0.00f);
			listVAT.Add(0.20f);
			listVAT.Add(0.18f);
			listVAT.Add(0.07f);
			listVAT.Add(0.18f);
			listVAT.Add(0.15f);
			listVAT.Add(0.15f);
			listVAT.Add(0.12f);
			listVAT.Add(0.15f);
			listVAT.Add(0.15f);
			listVAT.Add(0.05f);
			listVAT.Add(0.18f);
			listVAT.Add(0.20f);
			listVAT.Add(0.00f);
			listVAT.Add(0.20f);
			listVAT.Add(0.07f);
			listVAT.Add(0.22f);
			listVAT.Add(0.10f);
			listVAT.Add(0.12f);
			listVAT.Add(0.10f);
			listVAT.Add(0.10f);
			listVAT.Add(0.02f);
			listVAT.Add(0.17f);
			listVAT.Add(0.15f);
			listVAT.Add(0.05f);
		} else {
			listVAT = listCurrentSlot[0].listVAT;
		}
	}
	
	void InsertStandardInterestRate() {
		if(!PlayerInformation.isLoadedGame) {
			// Draws one rate per entry in listCountryCode, so results differ between new games. A
			// loaded game keeps the saved draws.
			for(int i=0; i<listCountryCode.Count; i++) {
				// Random.Range with int bounds excludes the maximum. About 10% of countries get
				// -2.0 to -0.25, about 80% get 0.0 to 4.75, and about 10% get 5.0 to 9.75, all in
				// 0.25 steps. Example: randFloat 0.5 and randInt 7 give 1.75.
				float randFloat = UnityEngine.Random.Range(0.0f,1.0f);
				if(randFloat<0.1f) {
					int randInt = UnityEngine.Random.Range(-8,0);
					listStandardInterestRate.Add(randInt*0.25f);
				}
				else if(randFloat<0.9f) {
					int randInt = UnityEngine.Random.Range(0,20);
					listStandardInterestRate.Add(randInt*0.25f);
				}
				else {
					int randInt = UnityEngine.Random.Range(20,40);
					listStandardInterestRate.Add(randInt*0.25f);
				}
			}
		} else {
			listStandardInterestRate = listCurrentSlot[0].listStandardInterestRate;
		}
	}
	
	void InsertGovernmentBudget() {
		if(!PlayerInformation.isLoadedGame) {
			for(int i=0;i<listCountryCode.Count;i++) {
				// Budget = size*VAT + size*(1-VAT)*incomeTax, so income tax is applied to the part
				// left after VAT. Example: size 1000, VAT 0.10 and tax 0.20 give 100 +
				// 1000*0.9*0.2 = 280. listEconomySize, listVAT and listIncomeTaxRate must each
				// have at least listCountryCode.Count entries by this point.
				listGovernmentBudget.Add(listEconomySize[i]*listVAT[i]+listEconomySize[i]*(1.0d-listVAT[i])*listIncomeTaxRate[i]);
			}
		} else {
			listGovernmentBudget = listCurrentSlot[0].listGovernmentBudget;
		}
	}

	void InsertMilitaryBudget() {
		if(!PlayerInformation.isLoadedGame) {
			for(int i=0; i<listCountryCode.Count; i++) {
				// Every country starts a new game with a military budget of zero.
				// TerrorYesButtonClicked and the other helpers change it from there.
				listMilitaryBudget.Add(0.0d);
			}
		} else {
			listMilitaryBudget = listCurrentSlot[0].listMilitaryBudget;
		}
	}

	/// <summary>
	/// The getters index the lists directly, so a cCode outside a list's range throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public float GetIncomeTaxRate(int cCode) {
		return listIncomeTaxRate[cCode];
	}
	
	public float GetVAT(int cCode) {
		return listVAT[cCode];
	}

	public float GetStandardInterestRate(int cCode) {
		return listStandardInterestRate[cCode];
	}
	
	public double GetGovernmentBudget(int cCode) {
		return listGovernmentBudget[cCode];
	}
	
	public double GetMilitaryBudget(int cCode) {
		return listMilitaryBudget[cCode];
	}
	
	public int GetLandArea(int cCode) {
		return listLandArea[cCode];
	}	
	
	/// <summary>
	/// Adds to the rate at cCode without clamping. The Add and Sub helpers let rates go below 0 or
	/// above 1, and budgets below 0.
	/// </summary>
	public void AddIncomeTaxRate(int cCode, float amount) {
		float tempFloat = listIncomeTaxRate[cCode];
		tempFloat+=amount;
		listIncomeTaxRate.RemoveAt(cCode);
		listIncomeTaxRate.Insert(cCode,tempFloat);		
	}

	public void AddVAT(int cCode, float amount) {
		float tempFloat = listVAT[cCode];
		tempFloat+=amount;
		listVAT.RemoveAt(cCode);
		listVAT.Insert(cCode,tempFloat);
	}
	
	public void AddStandardInterestRate(int cCode, float amount){
		float tempFloat = listStandardInterestRate[cCode];
		tempFloat+=amount;
		listStandardInterestRate.RemoveAt(cCode);
		listStandardInterestRate.Insert(cCode,tempFloat);		
	}
	
	/// <summary>
	/// Adjusts a single entry only; the budget is not recomputed from the tax rates after they
	/// change.
	/// </summary>
	void AddGovernmentBudget(int cCode, double amount){
		double budget = listGovernmentBudget[cCode];
		budget+=amount;
		listGovernmentBudget.RemoveAt(cCode);
		listGovernmentBudget.Insert(cCode,budget);
	}
	
	public void AddMilitaryBudget(int cCode, double amount) {
		double budget = listMilitaryBudget[cCode];
		budget+=amount;
		listMilitaryBudget.RemoveAt(cCode);
		listMilitaryBudget.Insert(cCode,budget);
	}
	
	public void SubIncomeTaxRate(int cCode, float amount) {
		float tempFloat = listIncomeTaxRate[cCode];
		tempFloat-=amount;
		listIncomeTaxRate.RemoveAt(cCode);
		listIncomeTaxRate.Insert(cCode,tempFloat);		
	}
	
	public void SubVAT(int cCode, float amount) {
		float tempFloat = listVAT[cCode];
		tempFloat-=amount;
		listVAT.RemoveAt(cCode);
		listVAT.Insert(cCode,tempFloat);
	}
	
	public void SubStandardInterestRate(int cCode, float amount){
		float tempFloat = listStandardInterestRate[cCode];
		tempFloat-=amount;
		listStandardInterestRate.RemoveAt(cCode);
		listStandardInterestRate.Insert(cCode,tempFloat);
	}
	
	public void SubMilitaryBudget(int cCode, double amount) {
		double budget = listMilitaryBudget[cCode];
		budget-=amount;
		listMilitaryBudget.RemoveAt(cCode);
		listMilitaryBudget.Insert(cCode,budget);
	}
	
	void SubGovernmentBudget(int cCode, double amount){
		double budget = listGovernmentBudget[cCode];
		budget-=amount;
		listGovernmentBudget.RemoveAt(cCode);
		listGovernmentBudget.Insert(cCode,budget);
	}
	
	/// <summary>
	/// Overwrites the entry at cCode with amount. The index must already exist, because RemoveAt
	/// runs first.
	/// </summary>
	void SetGovernmentBudget(int cCode, double amount) {
		listGovernmentBudget.RemoveAt(cCode);
		listGovernmentBudget.Insert(cCode,amount);
	}
	
	void SetMilitaryBudget(int cCode, double amount) {
		listMilitaryBudget.RemoveAt(cCode);
		listMilitaryBudget.Insert(cCode,amount);
	}
	
	/// <summary>
	/// Builds a pool of dust effects, one for each slot in OBJwindowCloseEffect. Each effect is
	/// created far off-screen at x = 20000 and then looked up by its clone name. Renaming it right
	/// away means the next Find does not return an effect that was already set up.
	/// </summary>
	void InitWindowEffect()	{
		for(int i=0; i<OBJwindowCloseEffect.Length; i++) {
			Instantiate(PREFwindowEffect,new Vector3(20000f,0f,0f),Quaternion.Euler(0.0f,0.0f,0.0f));
			OBJwindowCloseEffect[i]=GameObject.Find("WindowDustEffect(Clone)");
			OBJwindowCloseEffect[i].name="WindowDustEffect_"+i.ToString();
			OBJwindowCloseEffect[i].transform.parent=OBJeffectFolder.transform;
			OBJwindowCloseEffect[i].transform.localScale=Vector3.one;
			WindowDustEffect tempScript = OBJwindowCloseEffect[i].GetComponent<WindowDustEffect>();
			// myN records the effect's slot index in the pool.
			tempScript.myN=i;
			// Every effect starts inactive, and its index is listed in listWindowCloseEffectFalse
			// as free.
			OBJwindowCloseEffect[i].SetActive(false);
			listWindowCloseEffectFalse.Add(i);
		}
	}
	
	/// <summary>
	/// Checking slot 0 confirms the pool has been built. The first free index is then taken,
	/// activated at the given world position and removed from the free list.
	/// </summary>
	public void SpawnWindowEffect(Vector3 world)	{
		if(OBJwindowCloseEffect[0]!=null) {
			OBJwindowCloseEffect[listWindowCloseEffectFalse[0]].SetActive(true);
			OBJwindowCloseEffect[listWindowCloseEffectFalse[0]].transform.position=world;
			listWindowCloseEffectFalse.RemoveAt(0);
		}
	}

	void InitLoadGameMemory(){
		if(PlayerInformation.isLoadedGame) {
			IFormatter formatter=new BinaryFormatter();
			// Opens SaveSlot_<loadedSlotNum>.dat under persistentDataPath for reading.
			// FileMode.Open throws FileNotFoundException if the file is absent.
			using(Stream stream = new FileStream(Application.persistentDataPath+"/SaveSlot_"+PlayerInformation.loadedSlotNum+".dat",FileMode.Open, FileAccess.Read)) {
				// The file holds a serialized List<SaveSlot>. All the loaded-game branches in this
				// class read only its first element.
				listCurrentSlot=(List<SaveSlot>)formatter.Deserialize(stream);
			}
			// The game mode and the running totals are restored here. The per-country lists are
			// restored later by each Insert method.
			PlayerInformation.gameMode=listCurrentSlot[0].gameMode;
			mergedTimes=listCurrentSlot[0].mergedCities;
			colonizedTimes=listCurrentSlot[0].colonizedCities;
			abandonedTimes=listCurrentSlot[0].abandonedCities;
			totalEconomicDamageForEnemy=listCurrentSlot[0].totalAmountEconomicDamageForEnemy;
			totalPopulationDamageForEnemy=listCurrentSlot[0].totalAmountPopulationDamageForEnemy;
		}
	}
}
