using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One run of the program through its start (host/Program.cs), in a data folder of its own,
/// driven by the start's commands.
/// </summary>
public sealed class GameRun
{
	public readonly string DataPath;

	public GameRun (string dataPath = null)
	{
		DataPath = dataPath ?? Directory.CreateTempSubdirectory ("game-test-").FullName;
		Environment.SetEnvironmentVariable ("PERSISTENT_DATA_PATH", DataPath);
		Environment.SetEnvironmentVariable ("SYSTEM_LANGUAGE", null);
		UnityEngine.Random.InitState (1);
		// A new process starts with the game's static state as its initializers set it.
		typeof (PlayerInformation).TypeInitializer.Invoke (null, null);
		Program.Start ();
	}

	/// <summary>A new run of the program on the same data (a restart).</summary>
	public GameRun Restart () { return new GameRun (DataPath); }

	public GameRun Do (params string[] commands)
	{
		foreach (string c in commands) Program.Execute (c);
		return this;
	}

	/// <summary>A trial game on Malaysia (106), from the main menu as the player starts it.</summary>
	public static GameRun Trial (int country = 106)
	{
		return new GameRun ().Do ("call MainManager.TrialStartButtonClicked", "wait 1.5",
			"click TrialCountryGroup myCountryCode=" + country, "wait 1",
			"call MainManager.TrialConfirmClicked", "wait 2");
	}

	/// <summary>A full game, started from the main menu after the test's own paid purchase of the
	/// pack that opens the country's region (by default Cameroon, 30, in Central Africa).</summary>
	public static GameRun NewGame (string pack = "subpack_11", string tab = "OuterAfricaTabButton", int region = 11, int country = 30, int mode = 0)
	{
		GameRun run = new GameRun ();
		SIS.IAPManager.RaisePurchaseSucceeded (pack);
		return run.Do ("call MainManager.GameStartButtonClicked", "wait 1.5", "click " + tab, "click InnerTabButton groupCode=" + region,
			"click CountrySelectGroup myCountryCode=" + country, "wait 1.5", "call MainManager.CountrySelectRightArrowClicked", "wait 1.5",
			"call MainManager.EditWindowRightArrowClicked", "wait 1.5", "call MainManager.ModeButtonClicked " + mode, "wait 3");
	}

	public string Text (string name) { return Label (name).text; }
	public UILabel Label (string name) { return Find (name).GetComponent<UILabel> (); }
	public GameObject Find (string name)
	{
		return Engine.SceneObjects ().FirstOrDefault (o => o.name == name && o.activeInHierarchy)
			?? Engine.SceneObjects ().FirstOrDefault (o => o.name == name) ?? GameObject.Find (name);
	}
	public bool Active (string name) { return Find (name).activeInHierarchy; }
	public Administrator Admin { get { return GameObject.FindWithTag ("Administrator").GetComponent<Administrator> (); } }
	public MainManager MM { get { return GameObject.FindWithTag ("MainManager").GetComponent<MainManager> (); } }

	/// <summary>No script threw in this run.</summary>
	public void NoExceptions ()
	{
		Assert.True (Engine.Exceptions.Count == 0, string.Join ("\n", Engine.Exceptions.Select (e => e.ToString ())));
	}
}
