/*
 * Starts a trial on Malaysia and waits ten seconds. The date, economy, budget, AI laws and
 * friendship matrix must all differ from their snapshots, and the news bar must show something.
 */
using System.Linq;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheGameRunsFromATrialStart ()
	{
		GameRun run = GameRun.Trial ();
		Assert.Equal ("InGame", UnityEngine.Application.loadedLevelName);
		Assert.Equal ("Malaysia", run.Text ("U_CountryName"));
		string date = run.Text ("U_DateLabel");
		Administrator a = run.Admin;
		int my = a.myCountryCode;
		double gdp = a.GetEconomySize (my), budget = a.GetMilitaryBudget (my);
		// Cast flattens the matrix into a new array, so later changes to the live matrix leave the
		// snapshot as it was.
		int[] friendship = a.arFriendship.Cast<int> ().ToArray ();
		var laws = new System.Collections.Generic.Dictionary<string, bool> (a.dicLawTF);
		run.Do ("wait 10");
		Assert.NotEqual (date, run.Text ("U_DateLabel"));
		// The economy, the AI's laws, friendship and the news bar (the AI's attacks) went on.
		Assert.True (a.GetEconomySize (my) > gdp);
		Assert.NotEqual (budget, a.GetMilitaryBudget (my));
		Assert.Contains (a.dicLawTF, l => laws [l.Key] != l.Value);
		Assert.NotEqual (friendship, a.arFriendship.Cast<int> ());
		Assert.NotEmpty (run.Text ("NewsBarLabel_0"));
		run.NoExceptions ();
	}
}
