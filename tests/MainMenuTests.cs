/*
 * Drives the main menu through text steps on a GameRun (clicks, typed text, direct handler calls
 * and waits in seconds) and checks panels, labels, PlayerInformation statics and PlayerPrefs after
 * each step. NewGame walks the full path from the start button through the region tabs, country
 * pick, naming and mode choice into the InGame scene. State outlives a step and a Restart through
 * PlayerPrefs, files under the data path and static PlayerInformation fields, so tests reset the
 * statics they change. Purchases are simulated by raising the IAP success event, and the menu's
 * locks follow the records it leaves.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu's jobs, run from the start as the player goes through them.</summary>
public class MainMenuTests
{
	// A new game on Japan (85, East Asia) with the test's own paid purchase of the Asia pack.
	static GameRun NewGame (string name, int mode)
	{
		// The purchase is raised before any step runs, so the East Asia list (groupCode 3) is
		// already unlocked when the country click arrives; without it the pick of code 85 would be
		// refused and no mode would start.
		GameRun run = new GameRun ();
		SIS.IAPManager.RaisePurchaseSucceeded ("pack_200");
		// Each wait lets a panel transition finish before the next click, since the following
		// panel's buttons only respond once it is shown.
		return run.Do ("call MainManager.GameStartButtonClicked", "wait 1.5", "click OuterAsiaTabButton",
			"click InnerTabButton groupCode=3", "click CountrySelectGroup myCountryCode=85", "wait 1",
			"click CountrySelectRightArrow", "wait 1.5", "type E_CountryNameL " + name,
			"call MainManager.EditWindowRightArrowClicked", "wait 1.5", "call MainManager.ModeButtonClicked " + mode, "wait 3");
	}

	/// <summary>
	/// Reads every AudioSource on the menu manager in GetComponents order, so the expected arrays
	/// below are positional: index 0 is the first source, which is also the one checked for
	/// isPlaying.
	/// </summary>
	static float[] Volumes (GameRun run) { return run.MM.GetComponents<AudioSource> ().Select (a => a.volume).ToArray (); }

	[Fact]
	public void TheMenuOpensWithItsTablesAndPanelsAndSignInFailsWithoutHarm ()
	{
		// PlayerInformation is static and survives between tests, so the account is blanked first
		// to make the no-sign-in start deterministic.
		PlayerInformation.googleID = "";
		GameRun run = new GameRun ();
		// One stored position per country; the country codes used here index this list, as the
		// later listCountryPos [85] write shows.
		Assert.Equal (195, run.MM.listCountryPos.Count);
		Assert.True (run.Active ("StartPanel"));
		foreach (string panel in new[] { "SelectPanel", "EditPanel", "ModePanel", "ModeHelpPanel", "TrialPanel", "LoadPanel", "WaitPanel",
			"AchievementPanel", "SuccessPurchase", "RestoreWindow", "RestoreResultWindow", "CreditPanel", "CountryOutliner", "TrialOutliner" })
			Assert.False (run.Active (panel), panel);
		Assert.True (run.MM.GetComponent<AudioSource> ().isPlaying);
		// These five volumes are the music-on levels; MusicOn restores exactly these after
		// MusicOff zeroes them.
		Assert.Equal (new[] { 0.4f, 0.3f, 1f, 0.6f, 0.6f }, Volumes (run));
		Assert.True (run.MM.musicOn);
		Assert.Equal ("", PlayerInformation.googleID);
		run.NoExceptions ();

		// A failed sign-in takes the account cached by an earlier one.
		File.WriteAllLines (Path.Combine (run.DataPath, "googleAccount.dat"), new[] { "cached-account" });
		run = run.Restart ();
		Assert.Equal ("cached-account", PlayerInformation.googleID);
		run.NoExceptions ();
		// Cleared again so the cached account does not leak into other tests through the static
		// field.
		PlayerInformation.googleID = "";
	}

	[Fact]
	public void NewGameTabsSwitchListsAndOnlyAPaidPackOpensItsRegion ()
	{
		GameRun run = new GameRun ().Do ("call MainManager.GameStartButtonClicked", "wait 1.5");
		Assert.True (run.Active ("SelectPanel"));
		Assert.False (run.Active ("StartPanel"));
		run.Do ("click OuterAsiaTabButton");
		Assert.True (run.Active ("WeAsiaSV") && run.Active ("AsiaTabGroup"));
		Assert.False (run.Active ("NoEuropeSV") || run.Active ("EuropeTabGroup"));
		run.Do ("click InnerTabButton groupCode=3");
		Assert.True (run.Active ("EaAsiaSV"));
		Assert.False (run.Active ("WeAsiaSV"));
		// Without a pack, and with a record that isn't this account's, the list stays covered and locked.
		PlayerPrefs.SetString ("pack_200", AES256Unified.Encrypt ("pack_200", "another-account"));
		run.Do ("click InnerTabButton groupCode=3", "click CountrySelectGroup myCountryCode=85");
		Assert.True (run.Active ("SelectScrollCover") && run.Active ("EaAsiaLock"));
		Assert.Equal (0, run.MM.clickedCount);
		Assert.False (run.Active ("CountryOutliner"));
		// No game starts without a picked country: the mode buttons are on a panel it has not reached.
		run.Do ("call MainManager.ModeButtonClicked 0", "wait 2");
		Assert.Equal ("Main", Application.loadedLevelName);

		// Raising the success event both shows the SuccessPurchase window and writes the record
		// that unlocks the list on the next tab click.
		SIS.IAPManager.RaisePurchaseSucceeded ("pack_200");
		Assert.True (run.Active ("SuccessPurchase"));
		run.Do ("click InnerTabButton groupCode=3");
		Assert.False (run.Active ("SelectScrollCover") || run.Active ("EaAsiaLock"));
		// The Asia pack opens no other continent.
		run.Do ("click OuterEuropeTabButton");
		Assert.True (run.Active ("NoEuropeSV") && run.Active ("SelectScrollCover") && run.Active ("NoEuLock"));
		run.NoExceptions ();
	}

	[Fact]
	public void PickingACountryMovesTheCameraAndFillsTheEditPanel ()
	{
		GameRun run = new GameRun ();
		SIS.IAPManager.RaisePurchaseSucceeded ("pack_200");
		run.Do ("call MainManager.GameStartButtonClicked", "wait 1.5", "click OuterAsiaTabButton", "click InnerTabButton groupCode=3",
			"click CountrySelectRightArrow");
		Assert.False (run.Active ("EditPanel"));
		// Where the scene's globe would hold Japan and the camera.
		run.MM.listCountryPos [85] = new Vector3 (0f, 30f, 100f);
		// The camera is moved off the country so that picking it must rotate the pivot away from
		// identity.
		run.Find ("CamPivot").transform.GetChild (0).position = new Vector3 (100f, 0f, 0f);
		run.Do ("click CountrySelectGroup myCountryCode=85", "wait 1");
		Assert.Equal (85, run.MM.clickedCountryCode);
		Assert.True (run.Active ("CountryOutliner"));
		Assert.True (run.Active ("WayPointStar"));
		Assert.Equal (new Vector3 (0f, 30.6f, 102f), run.MM.OBJwayPointStar.transform.position);
		Assert.NotEqual (Quaternion.identity, run.Find ("CamPivot").transform.rotation);

		// The right arrow moves to the edit panel only now that clickedCountryCode is set; the
		// same arrow earlier left EditPanel closed.
		run.Do ("click CountrySelectRightArrow", "wait 1.5");
		Assert.False (run.Active ("SelectPanel"));
		Assert.Equal ("Japan", run.Text ("E_CountryNameL"));
		// Figures are formatted with thousands separators and units: M$ for total GDP, $ for
		// per-head GDP, km² for land area.
		Assert.Equal ("126,999,808", run.Text ("E_PopulationL"));
		Assert.Equal ("38,528 $", run.Text ("E_GDPPCL"));
		Assert.Equal ("4,893,049 M$", run.Text ("E_GDPL"));
		Assert.Equal ("East Asia", run.Text ("E_LocL"));
		Assert.Equal ("364,485 km²", run.Text ("E_LandAreaL"));
		// Guinea, picked after going back, shows its own per-head GDP, the one its game starts with.
		SIS.IAPManager.RaisePurchaseSucceeded ("subpack_10");
		run.Do ("call MainManager.EditWindowLeftArrowClicked", "wait 1.5", "click OuterAfricaTabButton", "click InnerTabButton groupCode=10",
			"click CountrySelectGroup myCountryCode=70", "wait 1", "click CountrySelectRightArrow", "wait 1.5");
		Assert.Equal ("Guinea", run.Text ("E_CountryNameL"));
		Assert.Equal ("573 $", run.Text ("E_GDPPCL"));

		// A type step with no text empties the name field, so the right arrow shows the error
		// instead of the mode panel.
		run.Do ("type E_CountryNameL", "call MainManager.EditWindowRightArrowClicked");
		Assert.True (run.Active ("EditErrorMSG"));
		Assert.Equal ("Country Name is Empty", run.Text ("EditErrorMSG"));
		Assert.False (run.Active ("ModePanel"));
		// The error hides itself after a delay that is shorter than this 1.5 second wait.
		run.Do ("wait 1.5");
		Assert.False (run.Active ("EditErrorMSG"));
		run.NoExceptions ();
	}

	[Fact]
	public void AChosenModeStartsTheGameOnTheNamedCountry ()
	{
		GameRun run = NewGame ("Nippon", 2);
		Assert.Equal ("InGame", Application.loadedLevelName);
		Assert.Equal (85, PlayerInformation.decidedCountryCode);
		Assert.Equal (2, PlayerInformation.gameMode);
		Assert.Equal ("Nippon", PlayerInformation.newCountryName);
		Assert.False (PlayerInformation.isLoadedGame);
		Assert.Equal (85, run.Admin.myCountryCode);
		Assert.Equal ("Nippon", run.Text ("U_CountryName"));
		run.NoExceptions ();
	}

	[Fact]
	public void ATrialStartsOnlyOnAPickedTrialCountryInMode99 ()
	{
		// Confirm without a picked trial country is refused, leaving the trial panel open and the
		// scene on Main.
		GameRun run = new GameRun ().Do ("call MainManager.TrialStartButtonClicked", "wait 1.5", "call MainManager.TrialConfirmClicked", "wait 2");
		Assert.Equal ("Main", Application.loadedLevelName);
		Assert.True (run.Active ("TrialPanel"));

		// Starts a trial on country code 140; trial games run in mode 99, as the next assert
		// checks.
		run = GameRun.Trial (140);
		Assert.Equal ("InGame", Application.loadedLevelName);
		Assert.Equal (99, PlayerInformation.gameMode);
		Assert.Equal (140, run.Admin.myCountryCode);
		Assert.Equal ("Portugal", run.Text ("U_CountryName"));
		run.NoExceptions ();
	}

	[Fact]
	public void TheLoadPanelShowsTheSlotsAndASavedSlotResumes ()
	{
		// Saves the running game to slot 1 from the in-game menu opened with Escape.
		GameRun run = NewGame ("Nippon", 2).Do ("key Escape", "call Administrator.SaveToSlot1", "wait 1");
		run.NoExceptions ();
		// Zeroed so the values checked after loading can only come from the save slot, not from
		// the NewGame run.
		PlayerInformation.decidedCountryCode = 0;
		PlayerInformation.gameMode = 0;
		run = run.Restart ().Do ("call MainManager.MainLoadButtonClicked", "wait 1.5");
		Assert.True (run.Active ("LoadPanel"));
		// Slots 0 and 2 show empty labels; only slot 1 holds a save.
		Assert.True (run.Active ("LoEmptyLabel0") && run.Active ("LoEmptyLabel2"));
		Assert.False (run.Active ("LoEmptyLabel1"));
		// The flag sprite is named by the country code as a string.
		Assert.Equal ("85", run.Find ("LoGame#1Flag").GetComponent<UISprite> ().spriteName);
		Assert.Equal ("Nippon", run.Text ("LoCountryName1"));
		Assert.Equal ("Asteroid Mode", run.Text ("LoGameMode1"));
		// The in-game date has only advanced a few days from its start, so only its prefix is
		// fixed.
		Assert.StartsWith ("2015. 01. 0", run.Text ("LoGameDate1"));
		// "yyyy. MM. dd" yields 12 characters, so the saved-date label is compared on its date
		// part and any time after it is ignored.
		Assert.Equal (DateTime.Now.ToString ("yyyy. MM. dd"), run.Text ("LoSavedDate1").Substring (0, 12));

		// Slot 0 is empty, so its load button does nothing and the scene stays Main after the
		// wait.
		run.Do ("click RealLoadButton slotNum=0", "wait 2.1");
		Assert.Equal ("Main", Application.loadedLevelName);
		run.Do ("click RealLoadButton slotNum=1", "wait 3");
		Assert.Equal ("InGame", Application.loadedLevelName);
		Assert.True (PlayerInformation.isLoadedGame);
		Assert.Equal (1, PlayerInformation.loadedSlotNum);
		Assert.Equal (2, PlayerInformation.gameMode);
		Assert.Equal (85, run.Admin.myCountryCode);
		Assert.Equal ("Nippon", run.Text ("U_CountryName"));
		run.NoExceptions ();
	}

	[Fact]
	public void MusicOffAndOnIsKeptAcrossARestart ()
	{
		// MusicOff sets every source's volume to 0 and tints the Muse sprite black.
		GameRun run = new GameRun ().Do ("call MainManager.MusicOff");
		Assert.All (Volumes (run), v => Assert.Equal (0f, v));
		Assert.Equal (new Color (0f, 0f, 0f, 1f), run.Find ("Muse").GetComponent<UISprite> ().color);
		run = run.Restart ();
		// The music choice is stored under the "MainMusic" key, which the restarted menu reads to
		// start muted.
		Assert.Equal ("off", PlayerPrefs.GetString ("MainMusic"));
		Assert.False (run.MM.musicOn);
		Assert.All (Volumes (run), v => Assert.Equal (0f, v));
		Assert.Equal (new Color (0f, 0f, 0f, 1f), run.Find ("Muse").GetComponent<UISprite> ().color);

		// MusicOn brings back the five default volumes and the white sprite, and the next restart
		// keeps them.
		run.Do ("call MainManager.MusicOn");
		Assert.Equal (new[] { 0.4f, 0.3f, 1f, 0.6f, 0.6f }, Volumes (run));
		Assert.Equal (Color.white, run.Find ("Muse").GetComponent<UISprite> ().color);
		run = run.Restart ();
		Assert.True (run.MM.musicOn);
		Assert.Equal (new[] { 0.4f, 0.3f, 1f, 0.6f, 0.6f }, Volumes (run));
		run.NoExceptions ();
	}

	[Fact]
	public void ThePurchaseAndTrialChecksHoldAgainstWhatNoPlayerCanTouch ()
	{
		// Refusals are written to the console as lines beginning "refused: ", so stdout is
		// captured to count them.
		StringWriter output = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (output);
		try {
			// Handlers and buttons of hidden panels, a field of MainManager, a window that code opens.
			GameRun run = new GameRun ().Do ("type E_CountryNameL Kabulistan", "call MainManager.EditWindowRightArrowClicked", "wait 1.5",
				"call MainManager.ModeButtonClicked 0", "click EditWindowLeftArrowButton", "click CountrySelectRightArrow",
				"click MainManager clickedCount=1 clickedCountryCode=85", "call ModePanel.SetActive true", "call BlackPanel(Clone).SetActive true",
				"wait 2");
			Assert.Equal ("Main", Application.loadedLevelName);
			// Eight refused steps come from the handlers, buttons, field write and forced panels
			// above; the scene never leaves Main.
			Assert.Equal (8, output.ToString ().Split ('\n').Count (l => l.StartsWith ("refused: ")));
			// A locked list's cover stays, and a paid list holds only its own region's countries.
			SIS.IAPManager.RaisePurchaseSucceeded ("subpack_4");
			// The sub-pack bought is group 4, so East Asia (group 3) stays locked even with its
			// cover forced off, and code 85 is not in group 4's list.
			run.Do ("call MainManager.GameStartButtonClicked", "wait 1.5", "click OuterAsiaTabButton", "click InnerTabButton groupCode=3",
				"call SelectScrollCover.SetActive false", "click CountrySelectGroup myCountryCode=91", "click InnerTabButton groupCode=4",
				"click CountrySelectGroup myCountryCode=85");
			// Neither forced click registers a pick, so the click count stays 0 and no outline
			// appears.
			Assert.Equal (0, run.MM.clickedCount);
			Assert.False (run.Active ("CountryOutliner"));
			// The trial panel offers its three countries only.
			run = new GameRun ().Do ("call MainManager.TrialStartButtonClicked", "wait 1.5", "click TrialCountryGroup myCountryCode=185",
				"call TrialOutliner.SetActive true", "call MainManager.TrialConfirmClicked", "wait 2");
			Assert.Equal ("Main", Application.loadedLevelName);
			// The count is cumulative over the shared writer: four more refusals come from the
			// paid-list and trial steps, giving 12.
			Assert.Equal (12, output.ToString ().Split ('\n').Count (l => l.StartsWith ("refused: ")));
			run.NoExceptions ();
		} finally {
			// Restored in finally so an assert failure inside the try does not leave later tests
			// writing into the captured buffer.
			Console.SetOut (console);
		}
	}

	[Fact]
	public void TheAchievementsPanelShowsTheAchievementsHeld ()
	{
		GameRun run = new GameRun ();
		// Two held achievements are set before the panel opens, so its opening reads them.
		PlayerPrefs.SetString ("General", "1");
		PlayerPrefs.SetString ("Leader", "1");
		run.Do ("call AchievementPanel.SetActive true", "wait 0.5");
		// Two set keys give a count of 2 out of 10; each held one lights its "_C" marker.
		Assert.Equal ("2 / 10", run.Text ("AchieveCount"));
		Assert.True (run.Active ("Achieve_2_C") && run.Active ("Achieve_6_C"));
		Assert.False (run.Active ("Achieve_1_C") || run.Active ("Achieve_7_C"));
		// Entries Achieve_1 to Achieve_11 are all shown whether held or not; only the "_C" markers
		// differ.
		Assert.True (Enumerable.Range (1, 11).All (i => run.Active ("Achieve_" + i)));
		run.Do ("click AchievementX");
		Assert.False (run.Active ("AchievementPanel"));
		run.NoExceptions ();
	}

	[Fact]
	public void RestoringPurchasesShowsTheFailedRequest ()
	{
		// The restore request fails in the test run, so the wait and restore windows close and the
		// result window reports the failure.
		GameRun run = new GameRun ().Do ("call RestoreWindow.SetActive true", "call MainManager.RestoreYesButtonClicked", "wait 1");
		Assert.False (run.Active ("RestoreWindow") || run.Active ("WaitPanel"));
		Assert.True (run.Active ("RestoreResultWindow"));
		Assert.StartsWith ("Failed restoring.", run.Text ("RestoreResultText"));
		Assert.False (PlayerPrefs.HasKey ("pack_1000"));
		run.Do ("call RestoreResultWindow.SetActive false");
		Assert.False (run.Active ("RestoreResultWindow"));
		Assert.True (run.Active ("StartPanel"));
		run.NoExceptions ();
	}

	[Fact]
	public void BuyingAPackAtTheStoreUnlocksNothing ()
	{
		// The buy buttons go through the store request, whose result never arrives here, so no
		// pack record is written.
		GameRun run = new GameRun ().Do ("call MainManager.GameStartButtonClicked", "wait 1.5", "click ContinentalPackBuyButton groupCode=200",
			"click SubPackBuyButton groupCode=3", "click BuyAllPackButton groupCode=1000", "wait 1", "click OuterAsiaTabButton", "click InnerTabButton groupCode=3");
		Assert.False (PlayerPrefs.HasKey ("pack_200") || PlayerPrefs.HasKey ("subpack_3") || PlayerPrefs.HasKey ("pack_1000"));
		Assert.False (run.Active ("SuccessPurchase"));
		Assert.True (run.Active ("SelectScrollCover") && run.Active ("EaAsiaLock"));
		run.NoExceptions ();
	}
}
