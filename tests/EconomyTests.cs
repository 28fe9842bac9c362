/*
 * Drives a trial game through GameRun, which replays scripted commands such as "click", "tap",
 * "type" and "wait" and exposes the Administrator, then checks that state and on-screen label
 * texts. Each test starts its own trial, so tests share no state. The helpers format expected
 * percentages, queue production orders and find stock rows. Steps within a test depend on windows
 * opened and waits taken earlier, so their order matters, and every test ends with
 * run.NoExceptions () after its assertions.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The game scene's economy jobs from a trial start on Malaysia: a country's information, politics,
/// missile production, sales, technology and science investment.
/// </summary>
public class EconomyTests
{
	/// <summary>
	/// Turns a fraction into a whole percent label with N0, e.g. 0.26 becomes "26%", in the format
	/// the politics window is checked against.
	/// </summary>
	static string Rate (float r) { return (r * 100).ToString ("N0") + "%"; }

	// Opens the military window and makes COUNT missiles named NAME at the first production level.
	static void Produce (GameRun run, string name, int count)
	{
		// The steps run in the listed order, so the name and count are already in their inputs
		// when ProduceButton is clicked.
		run.Do ("click LButton3", "click MilitaryProduceTabButton", "type MNameInput " + name, "type MCountNum " + count, "click ProduceButton");
	}

	static int StockRow (Administrator a, string name)
	{
		// Scans the 30 stock rows of the player's country and returns the lowest matching index;
		// First throws when no row has the name, which fails the calling test.
		return Enumerable.Range (0, 30).First (i => a.arMissileName [a.myCountryCode, i] == name);
	}

	[Fact]
	public void ATappedCountryShowsOnTheBottomBarAndInTheCountryWindow ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		// A tap on a city is ignored while the camera moves to the player's country, and taken after.
		run.Do ("tap City_5");
		Assert.Equal (106, a.selectedCountryCode);
		// The 8 s wait lets the camera finish, so this second tap is taken.
		run.Do ("wait 8", "tap City_5");
		Assert.Equal (5, a.selectedCountryCode);
		Assert.Equal (a.GetCountryName (5), run.Text ("CountryName"));
		// The flag sprite is named after the country code as a string.
		Assert.Equal ("5", run.Find ("Flag").GetComponent<UISprite> ().spriteName);
		run.Do ("click BottomBarButton");
		Assert.True (run.Active ("CountryInformationWindow"));
		Assert.Equal (a.GetCountryName (5), run.Text ("CI_ListLabel1"));
		Assert.Equal ("Normal", run.Text ("CI_ListLabel10"));
		// The open window follows the selection; the home button selects the player's country.
		run.Do ("click HomeButton");
		Assert.Equal ("Malaysia", run.Text ("CountryName"));
		Assert.Equal ("Malaysia", run.Text ("CI_ListLabel1"));
		run.Do ("click BottomBarButton");
		// A second click on the same button closes the window, so the button toggles it.
		Assert.False (run.Active ("CountryInformationWindow"));
		// The bottom bar slides out and back; a click during the slide is ignored.
		GameObject bar = run.Find ("BottomBar");
		// Both clicks are sent in one step, so the second lands during the slide and the bar ends
		// closed.
		run.Do ("click BottomCloseButton", "click BottomCloseButton");
		Assert.False (a.bottomBarOpen);
		Assert.Equal ("BottomBarOut", bar.animation.playing);
		// After 1 s the slide is over, so this click opens the bar, and the last wait lets
		// BottomBarCome run.
		run.Do ("wait 1", "click BottomCloseButton", "wait 1");
		Assert.True (a.bottomBarOpen);
		Assert.Equal ("BottomBarCome", bar.animation.playing);
		// The icon is turned 180° about y, compared to one decimal place.
		Assert.Equal (180f, run.Find ("BottomBarCloseIcon").transform.localEulerAngles.y, 1);
		// Cyprus shows a population of its own, not Belgium's ten times larger one.
		run.Do ("wait 8", "tap City_45");
		Assert.Equal ("Cyprus", run.Text ("CountryName"));
		// Thousands separators are removed before parsing, and the range excludes a figure ten
		// times larger.
		Assert.InRange (long.Parse (run.Text ("Population").Replace (",", "")), 1100000, 1200000);
		run.NoExceptions ();
	}

	[Fact]
	public void PoliticsSwitchesTabsMovesRatesAndMakesLawsOfThePlayersCountryOnly ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		int my = a.myCountryCode;
		// Start values are kept so every later check is relative to them.
		float tax = a.GetIncomeTaxRate (my), vat = a.GetVAT (my), interest = a.GetStandardInterestRate (my);
		run.Do ("click LButton1");
		GameObject pw = run.Find ("PoliticWindow");
		Assert.True (pw.activeInHierarchy);
		Assert.Equal (Rate (tax), run.Text ("P_E_IncomeTaxV"));
		// Each tab button shows its own content and hides the one shown before.
		run.Do ("click PoliticalSocialButton");
		Assert.True (run.Active ("P_Content2"));
		Assert.False (run.Active ("P_Content1"));
		run.Do ("click PoliticalScienceButton");
		Assert.True (run.Active ("P_Content3"));
		Assert.False (run.Active ("P_Content2"));
		run.Do ("click PoliticalEconomyButton");
		Assert.True (run.Active ("P_Content1"));
		Assert.False (run.Active ("P_Content3"));

		// Law codes 0, 1 and 2 move income tax and VAT by 0.01 and the interest rate by 0.25,
		// which the interest label prints with N2 rather than as a fraction.
		run.Do ("click PoliticalArrowButton lawCode=0 up=true", "click PoliticalArrowButton lawCode=1 up=false", "click PoliticalArrowButton lawCode=2 up=true");
		// Four decimal places absorb float rounding in the steps.
		Assert.Equal (tax + 0.01f, a.GetIncomeTaxRate (my), 4);
		Assert.Equal (vat - 0.01f, a.GetVAT (my), 4);
		Assert.Equal (interest + 0.25f, a.GetStandardInterestRate (my), 4);
		Assert.Equal (Rate (tax + 0.01f), run.Text ("P_E_IncomeTaxV"));
		Assert.Equal ((interest + 0.25f).ToString ("N2") + "%", run.Text ("P_E_SIRV"));
		// The opposite clicks undo each step, returning every rate to its start value.
		run.Do ("click PoliticalArrowButton lawCode=0 up=false", "click PoliticalArrowButton lawCode=1 up=true", "click PoliticalArrowButton lawCode=2 up=false");
		Assert.Equal (tax, a.GetIncomeTaxRate (my), 4);
		Assert.Equal (vat, a.GetVAT (my), 4);
		Assert.Equal (interest, a.GetStandardInterestRate (my), 4);

		// Internet (24) on the science tab and freedom of speech (18) on the social tab, each made
		// illegal and legal again; a law's check is not on another tab.
		run.Do ("click ScienceCheck myCode=24 isTrue=false");
		// dicLawTF keys are the country code, an underscore and the law code.
		Assert.True (a.dicLawTF [my + "_24"]);
		run.Do ("click PoliticalScienceButton", "click ScienceCheck myCode=24 isTrue=false");
		Assert.False (a.dicLawTF [my + "_24"]);
		run.Do ("click ScienceCheck myCode=24 isTrue=true");
		Assert.True (a.dicLawTF [my + "_24"]);
		// Child 0 of the check shows the checked state.
		Assert.True (run.Find ("ScienceCheck").transform.GetChild (0).gameObject.activeSelf);
		run.Do ("click PoliticalSocialButton", "click SocialCheck myCode=18 isTrue=false");
		Assert.False (a.dicLawTF [my + "_18"]);
		run.Do ("click SocialCheck myCode=18 isTrue=true");
		Assert.True (a.dicLawTF [my + "_18"]);

		// Another country selected: the window shows its rates, and nothing can be changed.
		float tax5 = a.GetIncomeTaxRate (5);
		// The politic window stays open, so it switches to country 5's rates.
		run.Do ("wait 8", "tap City_5");
		Assert.Equal (Rate (tax5), run.Text ("P_E_IncomeTaxV"));
		run.Do ("click PoliticalEconomyButton", "click PoliticalArrowButton lawCode=0 up=true", "click PoliticalSocialButton", "click SocialCheck myCode=18 isTrue=false");
		// Exact equality, since no click may change anything for a country that is not the
		// player's.
		Assert.Equal (tax5, a.GetIncomeTaxRate (5));
		Assert.Equal (tax, a.GetIncomeTaxRate (my), 4);
		Assert.True (a.dicLawTF [my + "_18"]);
		// The laws move the stability of every country, not only of the one selected.
		float myStability = a.GetCountryStability (my), boliviaStability = a.GetCountryStability (20);
		// 20 s of game time lets the laws act.
		run.Do ("wait 20");
		Assert.NotEqual (myStability, a.GetCountryStability (my));
		Assert.NotEqual (boliviaStability, a.GetCountryStability (20));
		// LButton1 toggles the politic window closed.
		run.Do ("click LButton1");
		Assert.False (pw.activeInHierarchy);
		run.NoExceptions ();
	}

	[Fact]
	public void MissilesAreQueuedProducedIntoStockCancelledAndReprioritised ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		int my = a.myCountryCode;
		Produce (run, "Hawk", 50);
		Assert.True (run.Active ("MilitaryWindow"));
		// The first production level is shown as Lv.0 with a x1 multiplier.
		Assert.Equal ("Lv.0 (x1)", run.Text ("MProductionLevelNum"));
		// The level goes up to the country's science level (10) and no further.
		for (int i = 0; i < 10; i++) run.Do ("click ScienceRightArrow");
		Assert.Equal ("10", run.Text ("MScienceNum"));
		run.Do ("click ScienceLeftArrow");
		Assert.Equal ("9", run.Text ("MScienceNum"));
		// At level 9 the 50 missiles of the queued order cost 50 M$.
		Assert.Equal ("50 M$", run.Text ("MCostNum"));
		double budget = a.GetMilitaryBudget (my);
		// The budget was read after the first Hawk order, so only the two orders here are charged:
		// 50 M$ for the second Hawk and 20 M$ for 20 Owls, 70,000,000 in all.
		run.Do ("click KSeriesCheckButton", "click ProduceButton", "click ESeriesCheckButton", "type MNameInput Owl", "type MCountNum 20", "click ProduceButton");
		Assert.Equal (new[] { "Hawk", "Hawk", "Owl" }, a.listProduceMissileName);
		Assert.Equal (new[] { 1, 9, 9 }, a.listProduceMissileScienceLevel);
		Assert.Equal (budget - 70000000, a.GetMilitaryBudget (my), 0);
		Assert.Equal ("K", run.Text ("PMSeries2"));
		Assert.Equal ("E", run.Text ("PMSeries3"));
		// Three orders occupy three of the queue's five slots.
		Assert.Equal ("List of Produce :: 3 / 5", run.Text ("ProduceListTabLabel"));

		// Cancelling order 3 removes the Owl order and hides its row.
		run.Do ("click MissileProduceCancelButton order=3");
		Assert.Equal (new[] { "Hawk", "Hawk" }, a.listProduceMissileName);
		Assert.False (run.Active ("ProduceList3"));
		run.Do ("wait 1");
		// After 1 s the first order shows a two-digit progress between 10% and 99%.
		Assert.Matches ("^[1-9][0-9]%$", run.Text ("PMProgress1"));
		run.Do ("wait 3");
		// Three more seconds finish both Hawk orders.
		Assert.Empty (a.listProduceMissileName);
		Assert.False (run.Active ("ProduceList1"));
		int k = StockRow (a, "Hawk");
		Assert.Equal (50, a.arMissileCount [my, k]);
		Assert.Equal ("Missile Slots : 3 / 30", run.Text ("MMTotalNumLabel"));
		// The Hawk rows' series, sorted and joined, give "EK", so the two orders of different
		// series stand in separate stock rows.
		Assert.Equal ("EK", string.Concat (Enumerable.Range (0, 30).Where (i => a.arMissileName [my, i] == "Hawk").Select (i => a.arMissileSeries [my, i]).OrderBy (x => x)));

		// The last stock row (priority 3) moves up twice and down once.
		GameObject last = a.listMissileLabelOrder [2];
		// The row is selected by clicking its object before the up buttons act on it.
		run.Do ("click MilitaryManageTabButton", "click " + last.name, "click ProductMissileUpButton", "click ProductMissileUpButton");
		Assert.Same (last, a.listMissileLabelOrder [0]);
		Assert.Equal ("1", last.transform.GetChild (0).GetComponent<UILabel> ().text);
		run.Do ("click ProductMissileDownButton");
		Assert.Same (last, a.listMissileLabelOrder [1]);
		// myOrder counts from 1, while the list index counts from 0.
		Assert.Equal (2, last.GetComponent<ProductMissile> ().myOrder);

		// The economy goes on with the window open, and shows the budget in it.
		string shown = run.Text ("MBudgetNum");
		run.Do ("wait 6");
		Assert.NotEqual (shown, run.Text ("MBudgetNum"));
		// The label shows the budget in millions with "##,#", e.g. 1,234,567,890 gives 1234.57 and
		// is shown as "1,235 M$".
		Assert.Equal ((a.GetMilitaryBudget (my) / 1000000f).ToString ("##,#") + " M$", run.Text ("MBudgetNum"));
		run.NoExceptions ();
	}

	[Fact]
	public void ProductionRefusesAFullQueueALongNameAndACountThatIsNoNumber ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		Produce (run, "Hawk", 1000);
		double budget = a.GetMilitaryBudget (a.myCountryCode);
		// The 11-letter name is refused, and then the count "many" is refused, so neither click
		// queues an order nor charges the budget.
		run.Do ("type MNameInput Albatrosses", "click ProduceButton", "type MNameInput Owl", "type MCountNum many", "click ProduceButton");
		Assert.Single (a.listProduceMissileName);
		Assert.Equal (budget, a.GetMilitaryBudget (a.myCountryCode), 0);
		run.Do ("type MCountNum 1000");
		// With one order queued and five slots, four clicks are taken and the fifth is refused.
		for (int i = 0; i < 5; i++) run.Do ("click ProduceButton");
		Assert.Equal (5, a.listProduceMissileName.Count);
		run.NoExceptions ();
	}

	[Fact]
	public void AMissileIsPutUpForSaleAndPaidForLater ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		int my = a.myCountryCode;
		Produce (run, "Hawk", 50);
		// The 4 s wait lets the 50-missile order finish into stock before selling.
		run.Do ("wait 4", "click MilitaryManageTabButton");
		string sell = "click " + a.listMissileLabelOrder.Last ().name + "/ProductSellButton";
		run.Do (sell);
		GameObject sw = run.Find ("MissileSellWindow");
		Assert.True (sw.activeInHierarchy);
		// The sell window replaces the military window while it is open.
		Assert.False (run.Active ("MilitaryWindow"));
		Assert.Equal ("Hawk", run.Text ("SellingMissileNameL"));
		Assert.Equal ("50", run.Text ("SellingMaxCountL"));
		Assert.Equal ("1 M$", run.Text ("SellingProductionExpensesL"));
		run.Do ("click SellingCancelButton");
		Assert.False (sw.activeInHierarchy);
		// Cancelling creates no sale.
		Assert.Empty (a.listSellingMissileName);

		// A part of the stock put up for sale takes its part of the upkeep with it.
		int k = StockRow (a, "Hawk");
		double upkeep = a.arMissileMaintAll [my, k];
		// LButton3 reopens the military window, which the cancel left closed; 10 missiles are
		// listed at 2 M$ each.
		run.Do ("click LButton3", "click MilitaryManageTabButton", sell, "type SellingCountL 10", "type SellingPrice1L 2", "click SellingDecideButton");
		Assert.False (sw.activeInHierarchy);
		Assert.True (run.Active ("MilitaryWindow"));
		Assert.Equal (40, a.arMissileCount [my, k]);
		// E.g. an upkeep of 5,000,000 for 50 missiles becomes 4,000,000 for the 40 left.
		Assert.Equal (upkeep * 40 / 50, a.arMissileMaintAll [my, k], 0);
		// At 2 M$ a missile the buyer pays after 9 ticks of 2 s, the whole price into the budget.
		Assert.Equal (9, a.listSellingMissilePeriod [0]);
		// A second lot, listed a tick later, is paid on the tick after the first.
		run.Do (sell, "type SellingCountL 10", "type SellingPrice1L 2", "click SellingDecideButton");
		Assert.Equal (new[] { 8, 9 }, a.listSellingMissilePeriod);
		run.Do ("click MilitarySellTabButton");
		// The sell tab shows its own background and hides the default one.
		Assert.True (run.Active ("MilitaryBack4"));
		Assert.False (run.Active ("MilitaryBack"));
		Assert.Equal ("Hawk", run.Text ("MSellNameL0"));
		Assert.Equal ("10", run.Text ("MSellCountL0"));
		// The listed price is the lot total, 10 × 2 M$.
		Assert.Equal ("20 M$", run.Text ("MSellPriceL0"));
		Assert.Equal ("Selling Slots : 2 / 10", run.Text ("MSellTotalNum"));
		double before = 0;
		// Steps of 0.1 s, up to 30 s in all, run until one sale is paid; before keeps the budget
		// from just before that step, so the difference is that sale's payment.
		for (int i = 0; i < 300 && a.listSellingMissileName.Count > 1; i++) {
			before = a.GetMilitaryBudget (my);
			run.Do ("wait 0.1");
		}
		Assert.Single (a.listSellingMissileName);
		// 20,000,000 is 10 missiles at 2 M$, the whole price.
		Assert.Equal (20000000, a.GetMilitaryBudget (my) - before, 0);
		// 2.5 s covers the following tick, on which the second lot is paid.
		run.Do ("wait 2.5");
		Assert.Empty (a.listSellingMissileName);
		Assert.False (run.Active ("MSellG0"));
		Assert.Equal ("Selling Slots : 0 / 10", run.Text ("MSellTotalNum"));
		run.NoExceptions ();
	}

	[Fact]
	public void NoMoreSalesStandThanTheSellListHasRows ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		Produce (run, "Hawk", 50);
		run.Do ("wait 4", "click MilitaryManageTabButton");
		string sell = "click " + a.listMissileLabelOrder.Last ().name + "/ProductSellButton";
		// Ten lots of one missile each, 1 s apart, fill all ten selling slots.
		for (int i = 0; i < 10; i++)
			run.Do (sell, "type SellingCountL 1", "type SellingPrice1L 100", "click SellingDecideButton", "wait 1");
		Assert.Equal ("Selling Slots : 10 / 10", run.Text ("MSellTotalNum"));
		// With every slot taken, the sell button opens no window.
		run.Do (sell);
		Assert.False (run.Active ("MissileSellWindow"));
		Assert.Equal (10, a.listSellingMissileName.Count);
		// The ten listed missiles leave 40 of the 50 in stock.
		Assert.Equal (40, a.arMissileCount [a.myCountryCode, StockRow (a, "Hawk")]);
		run.NoExceptions ();
	}

	[Fact]
	public void ATechnologyIsOfferedAndUpgradedOnlyWithATechPoint ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		// With no points, clicking a technology opens no upgrade panel.
		run.Do ("click LButton3", "click MilitaryTechnologyTabButton", "click TechProductionButton myLevelNum=1");
		Assert.Equal ("Available Technology Points : 0", run.Text ("Tech_AvTech"));
		Assert.False (run.Active ("UpgradePanel"));
		// The last two days of the year that a point takes.
		a.techPointCounter = 2;
		run.Do ("wait 2.5");
		Assert.Equal ("Available Technology Points : 1", run.Text ("Tech_AvTech"));

		// Missile defense offers its effect going from 0% to 1%.
		run.Do ("click TechMDButton myLevelNum=1");
		Assert.True (run.Active ("UpgradePanel"));
		Assert.Equal ("Missile Defense System", run.Text ("UpgradeIconLabel"));
		Assert.Equal ("0% ▶ 1%", run.Text ("UpgradeEffBF"));
		run.Do ("click UpgradeNoButton", "click TechDamageButton myLevelNum=1");
		Assert.Equal ("+0% ▶ +1%", run.Text ("UpgradeEffBF"));
		// Production level 2 is not offered before level 1, so the panel stays closed.
		run.Do ("click UpgradeNoButton", "click TechProductionButton myLevelNum=2");
		Assert.False (run.Active ("UpgradePanel"));
		// Declining leaves all three technology levels at 0.
		Assert.Equal (0, a.current_md_level + a.current_damage_level + a.current_production_level);

		run.Do ("click TechProductionButton myLevelNum=1");
		Assert.Equal ("Lv.0 ▶ Lv.1", run.Text ("UpgradeLvBF"));
		Assert.Equal ("x1 ▶ x2", run.Text ("UpgradeEffBF"));
		// Accepting spends the only point and closes the panel.
		run.Do ("click UpgradeYesButton");
		Assert.False (run.Active ("UpgradePanel"));
		Assert.Equal (1, a.current_production_level);
		Assert.Equal ("Available Technology Points : 0", run.Text ("Tech_AvTech"));
		Assert.False (run.Active ("Tech_SpeedCo2"));
		run.Do ("click MilitaryProduceTabButton");
		// The produce tab now shows the upgraded level and its x2 multiplier.
		Assert.Equal ("Lv.1 (x2)", run.Text ("MProductionLevelNum"));
		run.NoExceptions ();
	}

	[Fact]
	public void ScienceInvestmentMovesUpAndDownBetweenOneAndNinetyNinePercent ()
	{
		GameRun run = GameRun.Trial ();
		Administrator a = run.Admin;
		int my = a.myCountryCode;
		// Each arrow click moves the rate by one whole percent, and the label prints the float
		// with default formatting and a percent sign.
		float rate = a.GetScienceInvestmentRate (my);
		run.Do ("click LButton3", "click MilitaryInvestmentTabButton", "click MilitaryInvestmentScienceRightButton");
		Assert.Equal (rate + 1, a.GetScienceInvestmentRate (my));
		Assert.Equal ((rate + 1) + "%", run.Text ("MScInvestNum"));
		run.Do ("click MilitaryInvestmentScienceLeftButton", "click MilitaryInvestmentScienceLeftButton");
		Assert.Equal ((rate - 1) + "%", run.Text ("MScInvestNum"));
		// A hundred clicks down stop at the lower bound of 1%.
		for (int i = 0; i < 100; i++) run.Do ("click MilitaryInvestmentScienceLeftButton");
		Assert.Equal ("1%", run.Text ("MScInvestNum"));
		// A hundred clicks up stop at the upper bound of 99.
		for (int i = 0; i < 100; i++) run.Do ("click MilitaryInvestmentScienceRightButton");
		Assert.Equal (99f, a.GetScienceInvestmentRate (my));
		run.NoExceptions ();
	}
}
