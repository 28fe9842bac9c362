/*
 * Checks that saving and loading carry a game across restarts of the program. Each test builds a
 * game through GameRun, drives it by commands, saves through Administrator.SaveToSlot0 or
 * SaveToSlot1, then restarts on the same data folder and loads from the main menu's load panel.
 * The second run can then see the game only through what the first run wrote. Values read before
 * the save are compared after the load, within ranges where the clock keeps running.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveLoadTests
{
	/// <summary>
	/// Restarts on the same data folder, opens the load panel and presses the given slot's load
	/// button. Callers must use the returned run, and take Admin from it, because the load builds a
	/// new scene.
	/// </summary>
	static GameRun LoadSlot (GameRun run, int slot)
	{
		return run.Restart ().Do ("call MainManager.MainLoadButtonClicked", "wait 1.5", "click RealLoadButton slotNum=" + slot, "wait 3");
	}

	[Fact]
	public void AGameSavedInOneRunIsLoadedInTheNextWithItsState ()
	{
		GameRun run = GameRun.NewGame ();
		Administrator a = run.Admin;
		Assert.Equal (0, PlayerInformation.gameMode);
		// Orders ten missiles named Stock, then queues 100 Hawk one science arrow up, turns off
		// law 4 of country 30, and opens the save window with key E.
		run.Do ("wait 8", "click LButton3", "click MilitaryProduceTabButton", "type MNameInput Stock", "type MCountNum 10", "click ProduceButton", "wait 2",
			"type MNameInput Hawk", "type MCountNum 100", "click ScienceRightArrow", "click ProduceButton", "wait 1",
			"click LButton1", "click PoliticalSocialButton", "click SocialCheck myCode=4 isTrue=false", "key E");
		Assert.True (run.Active ("SaveWindow"));
		// Snapshots the day, country 30's stock and budget, and a clone of the friendship matrix,
		// because the live array keeps changing.
		int day = a.CalenderCount, stock = a.arMissileLength [30];
		double budget = a.listMilitaryBudget [30];
		int[,] friendship = (int[,])a.arFriendship.Clone ();
		Assert.Equal ("Hawk", a.listProduceMissileName.Single ());
		Assert.False (a.dicLawTF ["30_4"]);
		// The slot file must not exist yet, so finding it afterwards shows that this save wrote
		// it.
		Assert.False (File.Exists (Path.Combine (run.DataPath, "SaveSlot_0.dat")));

		run.Do ("call Administrator.SaveToSlot0");
		Assert.False (run.Active ("SavingPanel"));
		Assert.Equal ("Successfully Saved into Slot #0", run.Text ("SaveSucLabel"));
		Assert.True (File.Exists (Path.Combine (run.DataPath, "SaveSlot_0.dat")));
		Assert.True (PlayerPrefs.HasKey ("SaveSlotInfo_0"));
		// Closing the save window lets the clock run, so the day count must move past the
		// snapshot.
		run.Do ("call SaveWindow.SetActive false", "wait 2");
		Assert.False (run.Active ("SaveWindow"));
		Assert.True (a.CalenderCount > day);
		run.NoExceptions ();

		run = run.Restart ().Do ("call MainManager.MainLoadButtonClicked", "wait 1.5");
		Assert.Equal ("Cameroon", run.Text ("LoCountryName0"));
		Assert.Equal ("Normal Mode", run.Text ("LoGameMode0"));
		// The saved date is 1 January 2015 plus the day count: day 40, for example, reads 2015.
		// 02. 10.
		Assert.Equal (new DateTime (2015, 1, 1).AddDays (day).ToString ("yyyy. MM. dd"), run.Text ("LoGameDate0"));
		// The first 12 characters are the "yyyy. MM. dd" part, so the time of the save is not
		// compared.
		Assert.Equal (DateTime.Now.ToString ("yyyy. MM. dd"), run.Text ("LoSavedDate0").Substring (0, 12));
		Assert.False (run.Active ("LoEmptyLabel0"));
		Assert.True (run.Active ("LoEmptyLabel1"));

		run.Do ("click RealLoadButton slotNum=0", "wait 3");
		// Fetched again because the loaded scene has a new Administrator.
		a = run.Admin;
		Assert.Equal ("InGame", Application.loadedLevelName);
		Assert.Equal ("Cameroon", run.Text ("U_CountryName"));
		Assert.InRange (a.CalenderCount, day, day + 2);
		// Math.Abs keeps the 10% range in order even if the budget is negative.
		Assert.InRange (a.listMilitaryBudget [30], budget - Math.Abs (budget) * 0.1, budget + Math.Abs (budget) * 0.1);
		Assert.False (a.dicLawTF ["30_4"]);
		// Friendship drifts by a point or so a day; a new game's would be drawn afresh.
		Assert.True (Enumerable.Range (0, 195 * 195).Sum (k => Math.Abs (a.arFriendship [k / 195, k % 195] - friendship [k / 195, k % 195])) < 195 * 195 / 2);
		Assert.Equal (stock, a.arMissileLength [30]);
		Assert.Equal ("Hawk", a.listProduceMissileName.Single ());
		// The Hawk order is still in production at science level 2, set by the one arrow click
		// before the save, so the stock has not changed yet.
		Assert.Equal (2, a.listProduceMissileScienceLevel.Single ());
		// The production goes on from where it was saved and comes into stock.
		run.Do ("wait 6");
		Assert.Empty (a.listProduceMissileName);
		Assert.Equal (stock + 1, a.arMissileLength [30]);
		Assert.Contains ("Hawk", Enumerable.Range (0, 30).Select (j => a.arMissileName [30, j]));
		run.NoExceptions ();
	}

	[Fact]
	public void ASaveIntoAUsedSlotReplacesIt ()
	{
		// Saves slot 1 once, then turns off law 4 and waits, so the second save holds a different
		// state.
		GameRun run = GameRun.NewGame ().Do ("key Escape", "call Administrator.SaveToSlot1", "wait 2", "click LButton1", "click PoliticalSocialButton",
			"click SocialCheck myCode=4 isTrue=false", "wait 5", "key Escape");
		string first = PlayerPrefs.GetString ("SaveSlotInfo_1");
		run.Do ("call Administrator.SaveToSlot1");
		Assert.Equal ("Successfully Saved into Slot #1", run.Text ("SaveSucLabel"));
		Assert.NotEqual (first, PlayerPrefs.GetString ("SaveSlotInfo_1"));
		int day = run.Admin.CalenderCount;
		// The load must give the second save's later day and its law change.
		run = LoadSlot (run, 1);
		Assert.Equal ("InGame", Application.loadedLevelName);
		Assert.InRange (run.Admin.CalenderCount, day, day + 2);
		Assert.False (run.Admin.dicLawTF ["30_4"]);
		run.NoExceptions ();
	}

	[Fact]
	public void MissilesForSaleStayListedOverASaveAndArePaidAfterTheLoad ()
	{
		GameRun run = GameRun.NewGame ().Do ("wait 8", "click LButton3", "click MilitaryProduceTabButton", "type MNameInput Hawk", "type MCountNum 50",
			"click ProduceButton", "wait 4", "click MilitaryManageTabButton");
		// The last missile label is taken as the new Hawk row. Ten are offered at 2 each, so the
		// list shows 10 × 2 = 20 M$ and the budget gains 20000000.
		run.Do ("click " + run.Admin.listMissileLabelOrder.Last ().name + "/ProductSellButton", "type SellingCountL 10", "type SellingPrice1L 2", "click SellingDecideButton", "key E", "call Administrator.SaveToSlot0");
		Assert.Equal ("Hawk", run.Admin.listSellingMissileName.Single ());

		run = LoadSlot (run, 0);
		Administrator a = run.Admin;
		Assert.Equal ("Hawk", run.Text ("MSellNameL0"));
		Assert.Equal ("20 M$", run.Text ("MSellPriceL0"));
		Assert.Equal ("Selling Slots : 1 / 10", run.Text ("MSellTotalNum"));
		double before = 0;
		// Steps 0.1 s at a time for at most 300 steps (30 s), recording the budget before each
		// step. When the list empties, before holds the budget from just before the payment.
		for (int i = 0; i < 300 && a.listSellingMissileName.Count > 0; i++) {
			before = a.GetMilitaryBudget (30);
			run.Do ("wait 0.1");
		}
		Assert.Empty (a.listSellingMissileName);
		Assert.Equal (20000000, a.GetMilitaryBudget (30) - before, 0);
		run.NoExceptions ();
	}

	[Fact]
	public void LoadingAnEmptySlotDoesNothing ()
	{
		// A fresh data folder has no saves, so slot 0 shows as empty.
		GameRun run = new GameRun ().Do ("call MainManager.MainLoadButtonClicked", "wait 1.5");
		Assert.True (run.Active ("LoEmptyLabel0"));
		run.Do ("click RealLoadButton slotNum=0", "wait 3");
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.True (run.Active ("LoadPanel"));
		run.NoExceptions ();
	}

	[Fact]
	public void ATrialGameIsNotSavedAndShowsItsMessage ()
	{
		GameRun run = GameRun.Trial ().Do ("key Escape");
		Assert.True (run.Active ("SaveWindow"));
		// The trial refuses the save: it shows the trial error and writes neither the slot file
		// nor the slot's PlayerPrefs entry.
		run.Do ("call Administrator.SaveToSlot0", "wait 0.5");
		Assert.True (run.Active ("ErrorTrialSaveLabel"));
		Assert.False (run.Active ("SaveSucLabel"));
		Assert.False (File.Exists (Path.Combine (run.DataPath, "SaveSlot_0.dat")));
		Assert.False (PlayerPrefs.HasKey ("SaveSlotInfo_0"));
		// The error label hides itself within 2 s of the save attempt.
		run.Do ("wait 1.5");
		Assert.False (run.Active ("ErrorTrialSaveLabel"));
		run.NoExceptions ();
	}
}
