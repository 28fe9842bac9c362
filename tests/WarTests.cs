/*
 * Runs war and diplomacy in the game scene through GameRun steps, mostly from a trial played as
 * country 106, and checks the Administrator's missile counts, damage, friendship and windows.
 * CounterValue reads the attack box's raw value, and Friendship adds both directions of the
 * friendship matrix. An attack follows one path: open the attack window, tap a city, set the
 * counter, confirm, then wait for flights, explosions and pools to settle. Missiles, searches, spy
 * missions and terror finish over game time, so an assert placed before a wait sees that work
 * mid-way and one placed after sees it done.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The game scene's war and diplomacy jobs, run from the start.
/// </summary>
public class WarTests
{
	/// <summary>
	/// Returns the input's text as typed or set by the buttons, including thousands separators such
	/// as "1,009".
	/// </summary>
	static string CounterValue (GameRun run) { return run.Find ("AttackCounterBox").GetComponent<UIInput> ().value; }

	/// <summary>
	/// Sums both directions, so an ally made with +80 each way has a total above 79 even after
	/// small drift.
	/// </summary>
	static int Friendship (Administrator a, int x, int y) { return a.arFriendship [x, y] + a.arFriendship [y, x]; }


	[Fact]
	public void AnAttackFliesLandsExplodesAndDamagesItsTarget ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		run.Do ("click RButton1", "wait 1");
		Assert.True (run.Active ("AttackWindow"));
		// UImode is 1 while the attack window is open and returns to 0 when it is cancelled at the
		// end.
		Assert.Equal (1, a.UImode);
		run.Do ("tap City_5");
		Assert.True (run.Active ("AttackDecideWindow"));
		Assert.Contains ("Antigua and Barbuda", run.Text ("AttackDecideMessage"));

		// The counter starts at 1; its label shows what the buttons and typing put in the box.
		run.Do ("click UnitCounterPlusButton amount=1");
		Assert.Equal ("2", CounterValue (run));
		Assert.Equal ("2", run.Text ("AttackCounterL"));
		run.Do ("click UnitCounterDownButton amount=1", "click UnitCounterDownButton amount=1");
		Assert.Equal ("1", CounterValue (run));
		run.Do ("click AttackMaxButton");
		// Max fills the box with the attacker's whole stock: 309 missiles for country 106,
		// matching the total asserted below.
		Assert.Equal ("309", CounterValue (run));
		Assert.Equal ("309", run.Text ("AttackCounterL"));
		// An emptied box counts as none: Yes fires nothing, and the arrows count on from zero.
		run.Do ("type AttackCounterBox", "click AttackDecideYesButton");
		Assert.Equal ("0", run.Text ("AttackCounterL"));
		Assert.Equal (309, a.GetTotalProductMissileCount (106));
		run.Do ("click UnitCounterPlusButton amount=1");
		Assert.Equal ("1", CounterValue (run));

		// More than the stock does nothing and leaves the window open.
		run.Do ("type AttackCounterBox 400", "click AttackDecideYesButton");
		Assert.Equal (309, a.GetTotalProductMissileCount (106));
		Assert.True (run.Active ("AttackDecideWindow"));
		run.Do ("click AttackDecideNoButton");
		Assert.False (run.Active ("AttackDecideWindow"));

		// The globe is blank, so every city sits at the origin: the two missiles hit the target at launch.
		run.Do ("tap City_5", "click UnitCounterPlusButton amount=1", "click AttackMaxButton", "type AttackCounterBox 2", "click AttackDecideYesButton");
		Assert.False (run.Active ("AttackDecideWindow"));
		Assert.Equal (307, a.GetTotalProductMissileCount (106));
		Assert.True (a.listAmountDamagePop [5] > 0);
		Assert.True (a.GotDamageStruct [5].arGDP [106] > 0);
		// Attacking lowers the summed friendship between attacker and target below zero.
		Assert.True (Friendship (a, 106, 5) < 0);
		Assert.True (Engine.SceneObjects ().Count (g => g.name.StartsWith ("Explosion1_") && g.activeSelf) >= 2);
		Assert.Equal (5, a.lastAttackedCountryCode);
		Assert.Contains ("Antigua and Barbuda", run.Text ("LastAttackButtonL"));
		// The flight ends and its missile, helpers and explosions go back to their pools.
		run.Do ("wait 15");
		// Every pooled missile and explosion is back in its inactive list after the flight: 450
		// missiles across the three lists and 50 explosions.
		Assert.Equal (450, a.listMissileS1False.Count + a.listMissileS2False.Count + a.listMissileS3False.Count);
		Assert.Equal (50, a.listExplosion1False.Count);

		// A trial blocks the last attack and cooperation with its message.
		run.Do ("click LastAttackCountryButton");
		Assert.Equal (307, a.GetTotalProductMissileCount (106));
		Assert.Equal ("Cannot use that fuction in trial play", run.Text ("ErrorLabel"));
		run.Do ("click CooButton");
		Assert.False (run.Active ("CooWindow"));

		// Tapping a city reopens the decide window; No closes it without firing, and cancelling
		// the attack window resets UImode.
		run.Do ("tap City_5", "click AttackDecideNoButton");
		Assert.False (run.Active ("AttackDecideWindow"));
		run.Do ("click AttackCancelButton");
		Assert.False (run.Active ("AttackWindow"));
		Assert.Equal (0, a.UImode);
		run.NoExceptions ();
	}

	[Fact]
	public void OnAGlobeTheMissileArcsOutwardAndHitsOnlyWhenItLands ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		// Attacker and target are set 5 units from the origin on perpendicular axes, so the flight
		// has real distance.
		a.OBJcountry.transform.GetChild (106).position = new Vector3 (5, 0, 0);
		a.OBJcountry.transform.GetChild (5).position = new Vector3 (0, 5, 0);
		run.Do ("click RButton1", "wait 1", "tap City_5", "click AttackDecideYesButton", "wait 2");
		// Single asserts exactly one active missile from attacker 106 is in flight after two
		// seconds.
		GameObject missile = Engine.SceneObjects ().Single (g => g.activeInHierarchy && g.GetComponent<MissileCommonScript> () != null
			&& g.GetComponent<MissileCommonScript> ().attackerCountryCode == 106);
		// Beyond radius 6, the missile is above the radius-5 surface, proving an outward arc; no
		// damage has landed yet.
		Assert.True (missile.transform.position.magnitude > 6);
		Assert.Equal (0, a.listAmountDamagePop [5]);
		// Damage appears only after the missile lands and is deactivated.
		run.Do ("wait 8");
		Assert.False (missile.activeSelf);
		Assert.True (a.listAmountDamagePop [5] > 0);
		run.NoExceptions ();
	}

	[Fact]
	public void AThousandMissilesAndMoreLaunchFromTheCounter ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		// Producing 700 more missiles takes game time; 40 seconds lets the order finish before the
		// stock is read.
		run.Do ("click LButton3", "click MilitaryProduceTabButton", "type MNameInput Hawk", "type MCountNum 700",
			"click ProduceButton", "wait 40", "click LButton3");
		// The new stock is the trial's 309 plus the 700 produced: 1009.
		Assert.Equal (1009, a.GetTotalProductMissileCount (106));
		run.Do ("click RButton1", "wait 1", "tap City_5");
		// Plus 10 on 999 would give 1009, which is exactly the stock, so the counter shows "1,009"
		// with a separator.
		run.Do ("type AttackCounterBox 999", "click UnitCounterPlusButton amount=10");
		Assert.Equal ("1,009", CounterValue (run));
		Assert.Equal ("1,009", run.Text ("AttackCounterL"));
		run.Do ("click AttackDecideYesButton");
		// Confirming fires the whole stock, leaving country 106 with none.
		Assert.Equal (0, a.GetTotalProductMissileCount (106));
		Assert.True (a.listAmountDamagePop [5] > 0);
		run.NoExceptions ();
	}

	[Fact]
	public void AnAllyJoinsTheAttackAndTheLastAttackRepeatsIt ()
	{
		// A new game places the player on country 30, as the next assert checks.
		GameRun run = GameRun.NewGame ();
		Administrator a = run.Admin;
		Assert.Equal (30, a.myCountryCode);
		// Mauritius (112) becomes an ally (+80 both ways) through assistance.
		run.Do ("click RButton2", "wait 0.5", "type DFShipFinderL Mauritius", "click DiplomacyFriendshipFinderButton", "wait 0.5");
		// Assistance of 1000 to Mauritius raises the summed friendship past 79, which makes it
		// eligible for cooperation.
		run.Do ("click DFShipG_0/DiplomacyPresentButton", "wait 0.5", "type ASSWAABox 1000", "click DiplomacyAssistanceConfirmButton", "click RButton2");
		Assert.True (Friendship (a, 30, 112) > 79);

		// The cooperation list fills over time; only Mauritius qualifies, so row 1 stays hidden.
		run.Do ("click CooButton", "wait 7");
		Assert.Equal ("Mauritius", run.Text ("CooName_0"));
		Assert.False (run.Active ("CooGroup_1"));
		// Selecting an ally turns the joint attack on, switches the icon to its cancel form and
		// opens the attack window directly.
		run.Do ("click CooGroup_0", "click CooSelectButton", "wait 0.5");
		Assert.True (a.pincerMovementOn);
		Assert.Equal ("CooIconX", run.Find ("PMIcon").GetComponent<UISprite> ().spriteName);
		Assert.True (run.Active ("AttackWindow"));
		Assert.False (run.Active ("CooWindow"));

		int ally = a.GetTotalProductMissileCount (112);
		run.Do ("tap City_5", "type AttackCounterBox 2", "click AttackDecideYesButton", "wait 1");
		// The player fires the two counted missiles (29 − 2 = 27), and the ally fires from its own
		// stock at the same target.
		Assert.Equal (27, a.GetTotalProductMissileCount (30));
		Assert.True (a.GetTotalProductMissileCount (112) < ally);
		Assert.True (a.GotDamageStruct [5].arGDP [112] > 0);

		// A Coo click while the joint attack is on turns it off and restores the icon instead of
		// opening the window.
		run.Do ("click CooButton");
		Assert.False (a.pincerMovementOn);
		Assert.Equal ("CooIcon256", run.Find ("PMIcon").GetComponent<UISprite> ().spriteName);
		run.Do ("click CooButton", "click CooCloseButton");
		Assert.False (run.Active ("CooWindow"));

		// The counter is set to 1 and the wait lets the earlier flights finish, so the last attack
		// fires one missile: 27 − 1 = 26.
		run.Do ("click RButton1", "wait 0.5", "type AttackCounterBox 1", "wait 15");
		double damage = a.GotDamageStruct [5].arGDP [30];
		run.Do ("click LastAttackCountryButton");
		Assert.Equal (26, a.GetTotalProductMissileCount (30));
		Assert.True (a.GotDamageStruct [5].arGDP [30] > damage);
		run.NoExceptions ();
	}

	[Fact]
	public void ATrialReachesNoJointAttackThroughWindowsItCannotOpen ()
	{
		// The windows are forced open and their buttons clicked, but a trial refuses both, closing
		// them with no joint attack set.
		GameRun run = GameRun.Trial ().Do ("call AssistanceWindow.SetActive true", "type ASSWAABox 1000", "click DiplomacyAssistanceConfirmButton",
			"call CooWindow.SetActive true", "click CooGroup_0", "click CooSelectButton");
		Assert.False (run.Admin.pincerMovementOn);
		Assert.False (run.Active ("CooWindow") || run.Active ("AssistanceWindow"));
		run.NoExceptions ();
	}

	[Fact]
	public void DiplomacyFindsFriendshipAndASpyBringsAReport ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		run.Do ("click RButton2", "wait 0.5");
		Assert.True (run.Active ("DiplomacyWindow"));
		// The friendship criterion starts at the player's own country.
		Assert.Equal ("Malaysia", run.Text ("DFShipCritLabel"));
		// A search started while "find all" still fills the list stops it.
		run.Do ("click DiplomacyFriendshipFindAllButton", "wait 0.5", "type DFShipFinderL Sam", "click DiplomacyFriendshipFinderButton", "wait 8");
		// Counts active rows among the 195 country rows; only Samoa matches "Sam".
		Assert.Equal (1, Enumerable.Range (0, 195).Count (i => run.Find ("DFShipG_" + i).activeSelf));
		Assert.Equal ("Samoa", run.Text ("DFShipG_0"));
		// Setting Samoa (code 148) as criterion refills all 195 rows measured against it; its own
		// row shows "-".
		run.Do ("click DFShipG_0", "click DiplomacyFriendshipSetCriterionButton", "wait 8");
		Assert.Equal (148, a.friendshipCriteriaCode);
		Assert.Equal ("Samoa", run.Text ("DFShipCritLabel"));
		Assert.Equal (195, Enumerable.Range (0, 195).Count (i => run.Find ("DFShipG_" + i).activeSelf));
		Assert.Equal ("-", run.Find ("DFShipG_148").transform.GetChild (0).GetComponent<UILabel> ().text);

		run.Do ("click DiplomacySpyTabButton", "type DSpyFinder Bolivia", "click DiplomacySpyFinderButton", "wait 0.5");
		Assert.True (run.Active ("DSpyTab"));
		Assert.Equal ("Bolivia", run.Text ("DSpyCountryName_0"));
		Assert.Equal ("Standby", run.Text ("DSpyStatus_0"));
		Assert.False (run.Active ("DSpyLabelGroup_1"));
		run.Do ("click DiplomacySpyFindAllButton", "wait 7");
		Assert.True (run.Active ("DSpyLabelGroup_194"));
		// A row that the search had filled opens the country that "find all" put there.
		run.Do ("click DSpyLabelGroup_0/DiplomacySpyLabelGroupButton", "wait 0.5");
		Assert.Equal ("Afghanistan", run.Text ("IntelCountryName"));
		run.Do ("click IntelligenceCloseButton");
		run.Do ("click DiplomacyFriendshipTabButton");
		Assert.True (run.Active ("DFShipTab"));
		Assert.False (run.Active ("DSpyTab"));
		// Bolivia is searched again so row 0 holds it before the report window opens.
		run.Do ("click DiplomacySpyTabButton", "type DSpyFinder Bolivia", "click DiplomacySpyFinderButton", "wait 0.5");
		run.Do ("click DiplomacySpyLabelGroupButton", "wait 0.5");
		Assert.True (run.Active ("IntelligenceWindow"));
		Assert.Equal ("Bolivia", run.Text ("IntelCountryName"));
		// The report date stays at the start date until a spy returns.
		Assert.Equal ("1/1/2015", run.Text ("IntelReportDateL"));
		Assert.False (run.Active ("IntelMissileG_0"));
		// While the spy is out, the progress group shows and the send button is hidden; six
		// seconds later the button returns.
		run.Do ("click IntelligenceSendSpyButton", "wait 0.5");
		Assert.True (run.Active ("IntelProgressGroup"));
		Assert.False (run.Active ("IntelSendSpyButton"));
		run.Do ("wait 6");
		Assert.True (run.Active ("IntelSendSpyButton"));
		Assert.NotEqual ("1/1/2015", run.Text ("IntelReportDateL"));
		Assert.Equal (a.arMissileName [20, 0], run.Text ("IntelMName_0"));
		// The total is formatted with "##,#", giving thousands separators.
		Assert.Equal ("Total Count\n" + a.GetTotalProductMissileCount (20).ToString ("##,#"), run.Text ("IntelTotalCountL"));
		run.Do ("click IntelligenceCloseButton");
		Assert.False (run.Active ("IntelligenceWindow"));
		Assert.True (run.Active ("DiplomacyWindow"));
		run.NoExceptions ();
	}

	[Fact]
	public void AssistanceGivesMoneyAndRaisesFriendship ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		run.Do ("click RButton2", "wait 0.5", "type DFShipFinderL Samoa", "click DiplomacyFriendshipFinderButton", "wait 0.5");
		// Cancel closes the assistance window and returns to diplomacy without giving anything.
		run.Do ("click DFShipG_0/DiplomacyPresentButton", "click DiplomacyAssistanceCancelButton");
		Assert.False (run.Active ("AssistanceWindow"));
		Assert.True (run.Active ("DiplomacyWindow"));

		run.Do ("click DFShipG_0/DiplomacyPresentButton", "wait 0.5");
		Assert.True (run.Active ("AssistanceWindow"));
		Assert.Equal ("Samoa", run.Text ("ASSWCountryName"));
		// The preview shows the current summed friendship in green markup before any amount is
		// typed.
		Assert.Equal ("[00ff00]+" + Friendship (a, 106, 148) + "[-]", run.Text ("ASSFPreviousNum"));
		// 100 M$ to Samoa's economy of about 0.7 G$ raises the friendship by 100 / 0.7, made even.
		run.Do ("type ASSWAABox 100", "wait 3.2");
		Assert.EndsWith (" (+142)[-]", run.Text ("ASSFAfterNum"));
		int friendship = Friendship (a, 106, 148);
		double budget = a.GetMilitaryBudget (148);
		run.Do ("click DiplomacyAssistanceConfirmButton");
		// Samoa's economy grows between the preview and the click, so the rise is at most the one shown.
		Assert.InRange (Friendship (a, 106, 148) - friendship, 136, 142);
		// The typed 100 M$ is added to Samoa's military budget as 100 × 10^6.
		Assert.Equal (budget + 100e6, a.GetMilitaryBudget (148));
		Assert.False (run.Active ("AssistanceWindow"));
		Assert.True (run.Active ("DiplomacyWindow"));
		run.NoExceptions ();
	}

	[Fact]
	public void TerrorCostsMoneyAndLowersTheTargetsStability ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		run.Do ("click RButton2", "click DiplomacySpyTabButton", "type DSpyFinder Samoa", "click DiplomacySpyFinderButton", "wait 0.5",
			"click DiplomacySpyLabelGroupButton", "call TerrorWindow.SetActive true", "call Administrator.TerrorWindowOpened");
		// Samoa's stability is under 0.8 and its GDP per capita about 3,600 $: twice that in M$.
		double expense = Math.Truncate (a.GetCountryGDPPC (148) * 2);
		Assert.Equal ("Decrease the target country's stability efficiently.\n\nExpenses : " + expense + " M$\nDuration : 5 Days", run.Text ("TerrorText"));
		double budget = a.GetMilitaryBudget (106);
		float stability = a.GetCountryStability (148);
		int friendship = Friendship (a, 106, 148);
		run.Do ("call Administrator.TerrorYesButtonClicked");
		// At least the shown cost, converted from M$ by 1e6, leaves the player's budget.
		Assert.True (budget - a.GetMilitaryBudget (106) >= expense * 1e6);
		// The target is queued as an active terror, and the intelligence window closes.
		Assert.Equal (new[] { 148 }, a.listTerror_Code);
		Assert.False (run.Active ("IntelligenceWindow"));
		// Thirteen seconds outlasts the five-day duration, after which the queue empties.
		run.Do ("wait 13");
		Assert.Empty (a.listTerror_Code);
		// Terror lowers the summed friendship by about 50.
		Assert.InRange (friendship - Friendship (a, 106, 148), 45, 55);
		// The terror takes 0.0125; Samoa's laws move its stability a little over the same days.
		Assert.InRange (stability - a.GetCountryStability (148), 0.01f, 0.015f);
		run.NoExceptions ();
	}

	[Fact]
	public void AFallenCountryIsMergedColonizedOrAbandoned ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		// Samoa, Sao Tome and Principe and Seychelles fall to the player's attacks.
		int[] fallen = { 148, 150, 154 };
		// Each count is what that country takes to fall, fired at the matching entry of fallen.
		int[] missiles = { 65, 105, 139 };
		run.Do ("click RButton1", "wait 1");
		for (int k = 0; k < 3; k++) {
			run.Do ("tap City_" + fallen [k], "type AttackCounterBox " + missiles [k], "click AttackDecideYesButton", "wait 0.5");
		}
		// The waits let all three salvos land before the merge window reports the first fallen
		// country.
		run.Do ("wait 8");
		Assert.True (run.Active ("MergeWindow"));
		Assert.Equal ("[ffdd00]Samoa[-] has Perished.", run.Text ("MergeMessage"));
		double population = a.GetCountryPopulation (106) + a.GetCountryPopulation (148);

		// Merge gives Samoa status 1 under the attacker's group and adds its population to the
		// attacker's; the window then moves to the next fallen country.
		run.Do ("click MergeButton");
		Assert.Equal (1, a.GetCountryStatus (148));
		Assert.Equal (106, a.GetGroupCode (148));
		Assert.Equal (population, a.GetCountryPopulation (106), 0);
		Assert.Equal ("[ffdd00]Sao Tome and Princepe[-] has Perished.", run.Text ("MergeMessage"));
		// Colonize gives status 2 and lists the country as a colony of 106; Abandon gives status 3
		// and leaves it in its own group.
		run.Do ("click ColonizeButton");
		Assert.Equal (2, a.GetCountryStatus (150));
		Assert.Equal (new[] { 150 }, a.listHaveCountry [106].listHaveColony);
		run.Do ("click AbandonButton");
		Assert.Equal (3, a.GetCountryStatus (154));
		Assert.Equal (154, a.GetGroupCode (154));
		Assert.False (run.Active ("MergeWindow"));

		run.Do ("click BottomBarButton", "call ShowCityWindow.SetActive true", "call Administrator.ShowHaveCities 106", "wait 1");
		// Each city's base takes the colour of its new status.
		Assert.Equal (new[] { "StarBaseMatGreen", "StarBaseMatPurple", "StarBaseMatBrown" },
			fallen.Select (c => a.OBJcountry.transform.GetChild (c).GetChild (0).renderer.sharedMaterial.name));
		// The player's own capital, merged Samoa and colony Sao Tome count as held cities;
		// abandoned Seychelles does not, so row 3 stays hidden.
		Assert.Equal ("Malaysia has totally 3 Cities.", run.Text ("ShowCityMessage"));
		Assert.Equal (new[] { "Kuala Lumpur", "Apia", "Sao Tome" }, new[] { 0, 1, 2 }.Select (i => run.Text ("ShowC_" + i)));
		Assert.False (run.Active ("ShowC_3"));
		// Clicking the Apia row selects its country, Samoa (148).
		run.Do ("click ShowC_1");
		Assert.Equal (148, a.selectedCountryCode);
		run.NoExceptions ();
	}
}
