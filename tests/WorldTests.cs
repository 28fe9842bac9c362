/*
 * Each test starts its own game through GameRun. This is a trial, except for the asteroid test,
 * which starts a full game after the store reports its purchase. The test then drives one part of
 * the game scene and reads the results from labels, active flags and Administrator fields. Some
 * tests call Administrator methods or set its fields directly so that rare events happen at once:
 * news and notices are added, the merge count and stability are set, and the asteroid countdown is
 * cut to one tick. Each test ends with NoExceptions, so a script error anywhere fails it even when
 * its asserts pass.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The game scene's find, news, help, intro, option, end and asteroid jobs, run from the start.
/// </summary>
public class WorldTests
{
	[Fact]
	public void FindACountryKeepItAsFavouriteAndMoveToIt ()
	{
		GameRun run = GameRun.Trial ().Do ("click FindEarthButton", "wait 0.5");
		Assert.True (run.Active ("FindWindow"));
		// The search for "mala" gives exactly one row, Guatemala.
		run.Do ("type FindInputLabel mala", "click SearchButton", "wait 1");
		Assert.Equal ("Guatemala", run.Text ("CList0"));
		Assert.False (run.Active ("CList1"));

		// Only a country marked in the list is added, and only once.
		run.Do ("click AddFavButton", "click CList0", "click AddFavButton", "click AddFavButton", "wait 0.5");
		// The first Add, with nothing marked, adds nothing, and the two Adds after the first real
		// one add nothing more, so the count reads 1 of 10.
		Assert.Equal ("1 / 10", run.Text ("FavoriteCount"));
		Assert.Equal ("Guatemala", run.Text ("FavC1"));
		Assert.False (run.Active ("FavC2"));

		run.Do ("click FavC1", "click MoveToCountryButton", "wait 2");
		// Moving to the favourite selects Guatemala, code 69, and shows its name.
		Assert.Equal (69, run.Admin.selectedCountryCode);
		Assert.Equal ("Guatemala", run.Text ("CountryName"));

		run.Do ("click RemoveFavButton", "wait 0.5");
		Assert.Equal ("0 / 10", run.Text ("FavoriteCount"));
		Assert.False (run.Active ("FavC1"));

		// Listing all countries fills rows up to CList194, with Albania in row 1. The name in the
		// last row must match the Administrator's name for code 194.
		run.Do ("click SearchAllButton", "wait 7");
		Assert.Equal ("Albania", run.Text ("CList1"));
		Assert.Equal (run.Admin.GetCountryName (194), run.Text ("CList194"));

		// Another window opened closes this one.
		run.Do ("click NoticeButton");
		Assert.False (run.Active ("FindWindow"));
		run.NoExceptions ();
	}

	[Fact]
	public void NewsRowsKeepComingAndTheWindowAndBarOpenAndClose ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		// More news than the window's 20 rows: the rows that leave the top are freed again.
		for (int i = 0; i < 30; i++) a.MakeNews (106, "news " + i);
		run.Do ("wait 10");
		// The newest item, news 29, must sit in one of the 20 rows, and the pool of freed rows
		// must hold something.
		Assert.Contains (Enumerable.Range (0, 20), i => run.Active ("NewsGroup_" + i) && run.Text ("NewsContent_" + i) == "news 29");
		Assert.NotEmpty (a.listNewsLabelGroupFalse);

		// The open button toggles the window: the first click moves it to the origin and the
		// second parks it at y = -1500.
		run.Do ("click NewsWindowOpenButton");
		Assert.Equal (Vector3.zero, a.OBJnewsWindow.transform.localPosition);
		run.Do ("click NewsWindowOpenButton");
		Assert.Equal (-1500, a.OBJnewsWindow.transform.localPosition.y);
		// Opened again, it is parked by the next window that opens.
		run.Do ("click NewsWindowOpenButton", "click FindEarthButton");
		Assert.Equal (-1500, a.OBJnewsWindow.transform.localPosition.y);

		// Two clicks close the bar and play NewsOut. After a 1.1 s wait, a third click reopens it
		// with NewsCome.
		run.Do ("click NewsCloseComeButton", "click NewsCloseComeButton");
		Assert.False (a.newsBarOpen);
		Assert.Equal ("NewsOut", run.Find ("NewsBar").animation.playing);
		run.Do ("wait 1.1", "click NewsCloseComeButton");
		Assert.True (a.newsBarOpen);
		Assert.Equal ("NewsCome", run.Find ("NewsBar").animation.playing);
		run.NoExceptions ();
	}

	[Fact]
	public void NoticesArriveInTheOpenWindowPageAndDelete ()
	{
		GameRun run = GameRun.Trial ().Do ("click NoticeButton");
		Administrator a = run.Admin;
		Assert.Equal ("No News.", run.Text ("NoticeContext"));
		// A notice arriving while the window is open and empty shows as page 1.
		a.NoticeNewsAdd (a.CalenderCount, "first");
		Assert.Equal ("1 / 1", run.Text ("NoticeCount"));
		Assert.Equal ("first", run.Text ("NoticeContext"));
		a.NoticeNewsAdd (a.CalenderCount, "second");
		a.NoticeNewsAdd (a.CalenderCount, "third");
		// Later notices leave the page where it was, at 1 of 3.
		Assert.Equal ("1 / 3", run.Text ("NoticeCount"));
		// Three right arrows from page 1 stop at page 3 of 3 and do not go past it.
		run.Do ("call Administrator.NoticeRightArrowClicked", "call Administrator.NoticeRightArrowClicked", "call Administrator.NoticeRightArrowClicked");
		Assert.Equal ("3 / 3", run.Text ("NoticeCount"));
		run.Do ("call Administrator.NoticeLeftArrowClicked");
		Assert.Equal ("second", run.Text ("NoticeContext"));

		// A middle page takes the next notice; the last steps back; the first keeps page 1.
		run.Do ("click NoticeDeleteButton");
		Assert.Equal ("2 / 2", run.Text ("NoticeCount"));
		Assert.Equal ("third", run.Text ("NoticeContext"));
		run.Do ("click NoticeDeleteButton");
		Assert.Equal ("1 / 1", run.Text ("NoticeCount"));
		Assert.Equal ("first", run.Text ("NoticeContext"));
		run.Do ("click NoticeDeleteButton");
		Assert.Equal ("No News.", run.Text ("NoticeContext"));

		// Whatever its starting value, the check button flips noticeOn and the alarm mark follows
		// it. A second press of NoticeButton closes the window.
		bool on = a.noticeOn;
		run.Do ("click NoticeCheckButton");
		Assert.Equal (!on, a.noticeOn);
		Assert.Equal (!on, run.Active ("NoticeAlarmCheck"));
		run.Do ("click NoticeButton");
		Assert.False (run.Active ("NoticeWindow"));
		run.NoExceptions ();
	}

	[Fact]
	public void HelpPanelsPageWithinTheirPagesAndClose ()
	{
		GameRun run = GameRun.Trial ();
		// Each row holds: the steps that open the screen (several are joined by ';'), the help
		// button, next, previous, close, the panel name and its text label. The third row reaches
		// its screen by presenting to Samoa from the friendship finder.
		foreach (string[] h in new[] {
			new[] { "click RButton1", "click AttackHelpButton", "click AttackHelpNextButton", "click AttackHelpPrevButton", "click AttackHelpCloseButton", "AttackHelpPanel", "AttackHelpText" },
			new[] { "click RButton2", "click DiplomacyHelpButton", "click DiplomacyHelpNextButton", "click DiplomacyHelpPrevButton", "click DiplomacyHelpCloseButton", "DSpyHelpPanel", "DSpyHelpText" },
			new[] { "type DFShipFinderL Samoa;click DiplomacyFriendshipFinderButton;wait 0.5;click DFShipG_0/DiplomacyPresentButton", "click AssistanceHelpButton", "click AssistanceHelpNextButton", "click AssistanceHelpPrevButton", "click AssistanceHelpCloseButton", "ASSHelpPanel", "ASSHelpText" },
			new[] { "click LButton3", "click MilitaryHelpButton", "click MilitaryHelpNextButton", "click MilitaryHelpPrevButton", "click MilitaryHelpCloseButton", "MilitaryHelpPanel", "MilitaryHelpText" },
			new[] { "click LButton1", "call Administrator.PoliticHelpButtonClicked", "call Administrator.PoliticHelpNextButton", "call Administrator.PoliticHelpPrevButton", "call Administrator.PoliticHelpCloseButton", "PolHelpPanel", "PolHelpText" } }) {
			// Previous is pressed once after opening, so the first text read is page 1's.
			run.Do (h [0].Split (';')).Do ("wait 1", h [1], h [3]);
			Assert.True (run.Active (h [5]), h [5]);
			string first = run.Text (h [6]);
			run.Do (h [2]);
			string second = run.Text (h [6]);
			Assert.NotEqual (first, second);
			// Five next presses in all must reach the last page, since a sixth leaves the text
			// unchanged; this holds only if the panel has at most six pages. Five previous presses
			// then return to page 1.
			run.Do (h [2], h [2], h [2], h [2]);
			string last = run.Text (h [6]);
			run.Do (h [2]);
			Assert.Equal (last, run.Text (h [6]));
			run.Do (h [3], h [3], h [3], h [3], h [3]);
			Assert.Equal (first, run.Text (h [6]));
			run.Do (h [4]);
			Assert.False (run.Active (h [5]), h [5]);
		}
		run.NoExceptions ();
	}

	[Fact]
	public void ADragTurnsTheGlobeAndAPinchZoomsBothCameras ()
	{
		GameRun run = GameRun.Trial ().Do ("wait 8");
		Transform pivot = run.Find ("CamPivot").transform;
		Vector3 turned = pivot.eulerAngles;
		// The drag must change the pivot's y angle, compared to one decimal place. The pinch must
		// shrink the main camera's size, and its first child camera must follow to the same size.
		run.Do ("drag 60 0");
		Assert.NotEqual (turned.y, pivot.eulerAngles.y, 1);
		Camera camera = run.Find ("Main Camera").GetComponent<Camera> ();
		float size = camera.orthographicSize;
		run.Do ("pinch 100");
		Assert.True (camera.orthographicSize < size);
		Assert.Equal (camera.orthographicSize, camera.transform.GetChild (0).GetComponent<Camera> ().orthographicSize);
		run.NoExceptions ();
	}

	[Fact]
	public void TheIntroPagesAndStartsTheGame ()
	{
		GameRun run = GameRun.Trial ();
		Assert.True (run.Active ("IntroPanel"));
		string first = run.Text ("IntroMessage");
		// Previous on page 1 leaves the message unchanged. Four next presses reach the last page,
		// where one more next changes nothing.
		run.Do ("click IntroPrevButton");
		Assert.Equal (first, run.Text ("IntroMessage"));
		run.Do ("click IntroNextButton", "click IntroNextButton", "click IntroNextButton", "click IntroNextButton");
		string last = run.Text ("IntroMessage");
		Assert.StartsWith ("Your country's Stability", last);
		run.Do ("click IntroNextButton");
		Assert.Equal (last, run.Text ("IntroMessage"));
		// One step back from the last page shows the page about every country's Stability.
		run.Do ("click IntroPrevButton");
		Assert.StartsWith ("All the countries have 'Stability'", run.Text ("IntroMessage"));
		// Start hides the intro and its grey cover, and time scale must then be 1.
		run.Do ("click IntroStartButton");
		Assert.False (run.Active ("IntroPanel"));
		Assert.False (run.Active ("IntroGrayerPanel"));
		Assert.Equal (1f, Time.timeScale);
		// The asteroid belongs to the asteroid mode only.
		run.Do ("wait 5");
		Assert.False (run.Admin.OBJasteroid.activeSelf);
		run.NoExceptions ();
	}

	[Fact]
	public void OptionsMuteAndRestoreSoundAndSetSensitivity ()
	{
		GameRun run = GameRun.Trial ().Do ("call OptionWindow.SetActive true");
		Administrator a = run.Admin;
		float beep = a.beepSound.volume, music = a.urbanChillstep.volume;
		// False mutes the sound and music. Sensitivity 0.25 is stored as chosen, while the camera
		// pivot gets 0.5, twice that value.
		run.Do ("call Administrator.SoundEffectOff false", "call Administrator.BGMOff false", "call Administrator.Sensitivity 0.25");
		Assert.Equal (0f, a.beepSound.volume);
		Assert.Equal (0f, a.explosionSound.volume);
		Assert.Equal (0f, a.urbanChillstep.volume);
		Assert.Equal (0.5f, a.CamPivotScript.sensitivity);
		// What a save keeps is what the player chose.
		Assert.False (a.option_sfx);
		Assert.False (a.option_bgm);
		Assert.Equal (0.25f, a.option_sensitivity);
		// Turning both back on restores beep and music to their earlier volumes and sets win and
		// lose to 0.3.
		run.Do ("call Administrator.SoundEffectOff true", "call Administrator.BGMOff true");
		Assert.Equal (beep, a.beepSound.volume);
		Assert.Equal (0.3f, a.winSound.volume);
		Assert.Equal (0.3f, a.loseSound.volume);
		Assert.Equal (music, a.urbanChillstep.volume);
		Assert.True (a.option_sfx && a.option_bgm);
		run.NoExceptions ();
	}

	[Fact]
	public void AnAttackedCountryOffersTheWarsEndAndMergingTheWorldWins ()
	{
		// Attacks City_5 and waits 15 s. Country 5, Antigua and Barbuda by the window's text and
		// flag, then proposes peace.
		GameRun run = GameRun.Trial ().Do ("click RButton1", "wait 1", "tap City_5", "click AttackDecideYesButton", "wait 15");
		Assert.True (run.Active ("WarEndWindow"));
		Assert.Equal ("Antigua and Barbuda proposed to end this wasteful war.", run.Text ("WarEndMessage"));
		Assert.Equal ("5", run.Find ("WarEndFlag").GetComponent<UISprite> ().spriteName);
		// Yes makes peace with the proposer, as the AI's deals do; with no other offer queued the window closes.
		Administrator a = run.Admin;
		run.Do ("call Administrator.WarEndYesClicked");
		Assert.False (run.Active ("WarEndWindow"));
		// Yes sets both friendship entries to -5, ends war mode for both sides and clears the
		// piled attacks between them. News from both sides then reports the relations.
		Assert.Equal (new[] { -5, -5 }, new[] { a.arFriendship [106, 5], a.arFriendship [5, 106] });
		Assert.False (a.arWarMode [106] || a.arWarMode [5]);
		Assert.Equal (0, a.arPiledAttacksInWar [106, 5] + a.arPiledAttacksInWar [5, 106]);
		run.Do ("wait 2");
		foreach (string news in new[] { "Established diplomatic relations with Antigua and Barbuda.", "Established diplomatic relations with Malaysia." })
			Assert.Contains (Enumerable.Range (0, 20), i => run.Text ("NewsContent_" + i) == news);

		Assert.False (run.Active ("ResultWindow"));
		// A loss met in the same check as the win does not follow it.
		a.mergedTimes = 98;
		a.SetCountryStability (106, 0.5f);
		// With 98 merged cities the win is shown, with its continue button, even though stability
		// 0.5 alone loses the game, as the next test shows.
		run.Do ("wait 6");
		Assert.True (run.Active ("ResultWindow"));
		Assert.Equal ("You Win!", run.Text ("WinTitle"));
		Assert.Equal ("Merged Cities : 98", run.Text ("MergedCityLabel"));
		Assert.True (run.Active ("ContinueButton"));
		int day = a.CalenderCount;
		// Continue closes the window, and the clock runs on past the day of the win.
		run.Do ("call ResultWindow.SetActive false", "wait 2");
		Assert.False (run.Active ("ResultWindow"));
		Assert.True (a.CalenderCount > day);
		run.NoExceptions ();
	}

	[Fact]
	public void AFallenStabilityLosesTheGame ()
	{
		GameRun run = GameRun.Trial ();
		// Stability 0.5 for Malaysia is enough to lose within 6 s.
		run.Admin.SetCountryStability (106, 0.5f);
		run.Do ("wait 6");
		Assert.True (run.Active ("ResultWindow"));
		Assert.Equal ("You Lose!", run.Text ("WinTitle"));
		Assert.False (run.Active ("ContinueButton"));
		// A loss leaves no way on: its window has no continue.
		run.Do ("call ResultWindow.SetActive false");
		Assert.True (run.Active ("ResultWindow"));
		run.NoExceptions ();
	}

	[Fact]
	public void InAsteroidModeTheAsteroidComesStrikesAndDamages ()
	{
		// The region stays locked until the store reports its purchase.
		GameRun run = new GameRun ().Do ("call MainManager.GameStartButtonClicked", "wait 1.5", "click OuterAsiaTabButton", "call MainManager.SouthEastAsiaClicked");
		// The scroll cover hides the locked region's countries. After the store's success event
		// for subpack_4, the same click reaches the country.
		Assert.True (run.Active ("SelectScrollCover"));
		SIS.IAPManager.RaisePurchaseSucceeded ("subpack_4");
		run.Do ("call MainManager.SouthEastAsiaClicked", "click CountrySelectGroup myCountryCode=106", "wait 1",
			"call MainManager.CountrySelectRightArrowClicked", "wait 1.5", "call MainManager.EditWindowRightArrowClicked", "wait 1.5",
			"call MainManager.ModeButtonClicked 2", "wait 2", "click NoticeButton");
		Assert.Equal ("InGame", Application.loadedLevelName);
		// Mode 2 starts the game whose first notice announces the asteroid.
		Assert.StartsWith ("Scientists have found that a big Asteroid", run.Text ("NoticeContext"));

		// The countdown (over a thousand 2-second ticks) is shortened to its last tick.
		Administrator a = run.Admin;
		double population = a.GetCountryPopulation (106);
		// With the count at 1, the next 2-second tick launches the asteroid, so it is checked
		// after 2.1 s.
		a.asteroidCount = 1;
		run.Do ("wait 2.1");
		Assert.True (a.asteroidOn);
		Assert.True (run.Active ("Asteroid"));
		// Within 25 s it comes within 1.1 units of the origin and is hidden and switched off.
		// Malaysia is then listed as damaged, with under 60% of its population left.
		run.Do ("wait 25");
		Assert.True (a.OBJasteroid.transform.position.magnitude < 1.1f);
		Assert.False (run.Active ("Asteroid"));
		Assert.False (a.asteroidOn);
		Assert.Contains (106, a.listAsteroidDamagedCountry);
		Assert.True (a.GetCountryPopulation (106) < population * 0.6);
		run.NoExceptions ();
	}
}
