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
		run.Do ("wait 10");
		Assert.NotEqual (date, run.Text ("U_DateLabel"));
		run.NoExceptions ();
	}
}
