// The start: does the engine's part. It registers the two scenes, loads "Main", and then reads
// commands, one a line, from standard input (see README.md): a touch on a button, a handler wired
// in the scene, a tap on a city, a drag or a pinch, typing, a key, waiting, and what an object shows.
// A command reaches only what a player could touch on the screen that shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Execute (line);
	}

	// The select lists of the new-game panel, by the region code of MainManager's listLocationCode.
	static readonly string[] RegionLists = { "WeAsiaSV", "SoAsiaSV", "CeAsiaSV", "EaAsiaSV", "SEAsiaSV", "NoEuropeSV", "WeEuropeSV",
		"SoEuropeSV", "EaEuropeSV", "NoAfricaSV", "WeAfricaSV", "CeAfricaSV", "EaAfricaSV", "SoAfricaSV", "NoAmericaSV", "CeAmericaSV",
		"SoAmericaSV", "OceaniaSV" };

	// The menu's buttons and inputs that the jobs touch, under the panel that holds them.
	static readonly (string path, Type script)[] MainButtons = {
		("SelectPanel/CountrySelectLeftArrow", typeof (CountrySelectLeftArrow)), ("SelectPanel/UpperBarRight_S", typeof (CountrySelectRightArrow)),
		("SelectPanel/ContinentalPackBuyButton", typeof (ContinentalPackBuyButton)), ("SelectPanel/SubPackBuyButton", typeof (SubPackBuyButton)),
		("SelectPanel/BuyAllPackButton", typeof (BuyAllPackButton)), ("SelectPanel/OuterEuropeTabButton", typeof (OuterEuropeTabButton)),
		("SelectPanel/OuterAsiaTabButton", typeof (OuterAsiaTabButton)), ("SelectPanel/OuterAmericaTabButton", typeof (OuterAmericaTabButton)),
		("SelectPanel/OuterAfricaTabButton", typeof (OuterAfricaTabButton)), ("SelectPanel/OuterOceaniaTabButton", typeof (OuterOceaniaTabButton)),
		("SelectPanel/EuropeTabGroup/InnerTabButton", typeof (InnerTabButton)), ("SelectPanel/AsiaTabGroup/InnerTabButton", typeof (InnerTabButton)),
		("SelectPanel/AmericaTabGroup/InnerTabButton", typeof (InnerTabButton)), ("SelectPanel/AfricaTabGroup/InnerTabButton", typeof (InnerTabButton)),
		("SelectPanel/OceaniaTabGroup/InnerTabButton", typeof (InnerTabButton)),
		("EditPanel/EditWindowLeftArrowButton", typeof (EditWindowLeftArrowButton)), ("EditPanel/EditWindowRightArrowButton", typeof (EditWindowRightArrowButton)),
		("EditPanel/E_CountryNameL", typeof (UIInput)),
		("LoadPanel/RealLoadButton", typeof (RealLoadButton)), ("LoadPanel/LoadPanelLeftArrow", typeof (LoadPanelLeftArrow)),
		("AchievementPanel/AchievementX", typeof (AchievementX)),
	};

	// The game's buttons and inputs that the jobs touch, under the window, panel or group that holds
	// them; those of the always-shown bars at the root.
	static readonly (string path, Type script)[] GameButtons = {
		("LButton1", typeof (LButton1)), ("LButton3", typeof (LButton3)), ("RButton1", typeof (RButton1)), ("RButton2", typeof (RButton2)),
		("BottomBarButton", typeof (BottomBarButton)), ("HomeButton", typeof (HomeButton)), ("FindEarthButton", typeof (FindEarthButton)),
		("NoticeButton", typeof (NoticeButton)), ("NewsWindowOpenButton", typeof (NewsWindowOpenButton)), ("CooButton", typeof (CooButton)),
		("BottomBar/BottomCloseButton", typeof (BottomCloseButton)), ("NewsBar/NewsCloseComeButton", typeof (NewsCloseComeButton)),
		("PoliticWindow/PoliticalEconomyButton", typeof (PoliticalEconomyButton)), ("PoliticWindow/PoliticalSocialButton", typeof (PoliticalSocialButton)),
		("PoliticWindow/PoliticalScienceButton", typeof (PoliticalScienceButton)), ("PoliticWindow/P_Content1/PoliticalArrowButton", typeof (PoliticalArrowButton)),
		("PoliticWindow/P_Content2/SocialCheck", typeof (SocialCheck)), ("PoliticWindow/P_Content3/ScienceCheck", typeof (ScienceCheck)),
		("MilitaryWindow/MilitaryProduceTabButton", typeof (MilitaryProduceTabButton)), ("MilitaryWindow/MilitaryTechnologyTabButton", typeof (MilitaryTechnologyTabButton)),
		("MilitaryWindow/MilitaryInvestmentTabButton", typeof (MilitaryInvestmentTabButton)), ("MilitaryWindow/MilitaryHelpButton", typeof (MilitaryHelpButton)),
		("MilitaryWindow/MilitarySellTabButton", typeof (MilitarySellTabButton)),
		("MilitaryWindow/MNameInput", typeof (UIInput)), ("MilitaryWindow/MCountNum", typeof (UIInput)),
		("MilitaryWindow/ScienceLeftArrow", typeof (ScienceLeftArrow)), ("MilitaryWindow/ScienceRightArrow", typeof (ScienceRightArrow)),
		("MilitaryWindow/KSeriesCheckButton", typeof (KSeriesCheckButton)), ("MilitaryWindow/ESeriesCheckButton", typeof (ESeriesCheckButton)),
		("MilitaryWindow/ProduceButton", typeof (ProduceButton)), ("MilitaryWindow/MissileProduceCancelButton", typeof (MissileProduceCancelButton)),
		("MilitaryWindow/MMScrollView", null), ("MilitaryWindow/ProductMissileUpButton", typeof (ProductMissileUpButton)),
		("MilitaryWindow/ProductMissileDownButton", typeof (ProductMissileDownButton)),
		("MilitaryWindow/MilitaryInvestmentScienceLeftButton", typeof (MilitaryInvestmentScienceLeftButton)),
		("MilitaryWindow/MilitaryInvestmentScienceRightButton", typeof (MilitaryInvestmentScienceRightButton)),
		("MilitaryWindow/TechProductionButton", typeof (TechProductionButton)), ("MilitaryWindow/TechMDButton", typeof (TechMDButton)),
		("MilitaryWindow/TechDamageButton", typeof (TechDamageButton)), ("MilitaryWindow/UpgradePanel/UpgradeYesButton", typeof (UpgradeYesButton)),
		("MilitaryWindow/UpgradePanel/UpgradeNoButton", typeof (UpgradeNoButton)),
		("MilitaryHelpPanel/MilitaryHelpNextButton", typeof (MilitaryHelpNextButton)), ("MilitaryHelpPanel/MilitaryHelpPrevButton", typeof (MilitaryHelpPrevButton)),
		("MilitaryHelpPanel/MilitaryHelpCloseButton", typeof (MilitaryHelpCloseButton)),
		("MissileSellWindow/SellingCountL", typeof (UIInput)), ("MissileSellWindow/SellingPrice1L", typeof (UIInput)),
		("MissileSellWindow/SellingDecideButton", typeof (SellingDecideButton)), ("MissileSellWindow/SellingCancelButton", typeof (SellingCancelButton)),
		("AttackWindow/AttackGroup/AttackCancelButton", typeof (AttackCancelButton)), ("AttackWindow/AttackHelpButton", typeof (AttackHelpButton)),
		("AttackWindow/LastAttackCountryButton", typeof (LastAttackCountryButton)),
		("AttackWindow/AttackCounterGroup/UnitCounterPlusButton", typeof (UnitCounterPlusButton)),
		("AttackWindow/AttackCounterGroup/UnitCounterDownButton", typeof (UnitCounterDownButton)),
		("AttackWindow/AttackCounterGroup/AttackMaxButton", typeof (AttackMaxButton)),
		("AttackDecideWindow/AttackDecideYesButton", typeof (AttackDecideYesButton)), ("AttackDecideWindow/AttackDecideNoButton", typeof (AttackDecideNoButton)),
		("AttackHelpPanel/AttackHelpNextButton", typeof (AttackHelpNextButton)), ("AttackHelpPanel/AttackHelpPrevButton", typeof (AttackHelpPrevButton)),
		("AttackHelpPanel/AttackHelpCloseButton", typeof (AttackHelpCloseButton)),
		("DiplomacyWindow/DFShipFinderL", typeof (UIInput)), ("DiplomacyWindow/DFShipScrollView", null),
		("DiplomacyWindow/DiplomacyFriendshipFinderButton", typeof (DiplomacyFriendshipFinderButton)),
		("DiplomacyWindow/DiplomacyFriendshipFindAllButton", typeof (DiplomacyFriendshipFindAllButton)),
		("DiplomacyWindow/DiplomacyFriendshipSetCriterionButton", typeof (DiplomacyFriendshipSetCriterionButton)),
		("DiplomacyWindow/DiplomacyHelpButton", typeof (DiplomacyHelpButton)), ("DiplomacyWindow/DiplomacySpyTabButton", typeof (DiplomacySpyTabButton)),
		("DiplomacyWindow/DSpyFinder", typeof (UIInput)), ("DiplomacyWindow/DiplomacySpyFinderButton", typeof (DiplomacySpyFinderButton)),
		("DiplomacyWindow/DiplomacyFriendshipTabButton", typeof (DiplomacyFriendshipTabButton)),
		("DiplomacyWindow/DiplomacySpyFindAllButton", typeof (DiplomacySpyFindAllButton)),
		("DSpyHelpPanel/DiplomacyHelpNextButton", typeof (DiplomacyHelpNextButton)), ("DSpyHelpPanel/DiplomacyHelpPrevButton", typeof (DiplomacyHelpPrevButton)),
		("DSpyHelpPanel/DiplomacyHelpCloseButton", typeof (DiplomacyHelpCloseButton)),
		("AssistanceWindow/ASSWAABox", typeof (UIInput)), ("AssistanceWindow/AssistanceHelpButton", typeof (AssistanceHelpButton)),
		("AssistanceWindow/DiplomacyAssistanceConfirmButton", typeof (DiplomacyAssistanceConfirmButton)),
		("AssistanceWindow/DiplomacyAssistanceCancelButton", typeof (DiplomacyAssistanceCancelButton)),
		("ASSHelpPanel/AssistanceHelpNextButton", typeof (AssistanceHelpNextButton)), ("ASSHelpPanel/AssistanceHelpPrevButton", typeof (AssistanceHelpPrevButton)),
		("ASSHelpPanel/AssistanceHelpCloseButton", typeof (AssistanceHelpCloseButton)),
		("IntelligenceWindow/IntelligenceSendSpyButton", typeof (IntelligenceSendSpyButton)),
		("IntelligenceWindow/IntelligenceCloseButton", typeof (IntelligenceCloseButton)),
		("CooWindow/CooScrollView", null), ("CooWindow/CooSelectButton", typeof (CooSelectButton)), ("CooWindow/CooCloseButton", typeof (CooCloseButton)),
		("FindWindow/SearchGroup/FindInputLabel", typeof (UIInput)), ("FindWindow/SearchGroup/SearchButton", typeof (SearchButton)),
		("FindWindow/SearchAllButton", typeof (SearchAllButton)), ("FindWindow/AddFavButton", typeof (AddFavButton)),
		("FindWindow/RemoveFavButton", typeof (RemoveFavButton)), ("FindWindow/MoveToCountryButton", typeof (MoveToCountryButton)),
		("NoticeWindow/NoticeDeleteButton", typeof (NoticeDeleteButton)), ("NoticeWindow/NoticeCheckButton", typeof (NoticeCheckButton)),
		("MergeWindow/MergeButton", typeof (MergeButton)), ("MergeWindow/ColonizeButton", typeof (ColonizeButton)), ("MergeWindow/AbandonButton", typeof (AbandonButton)),
		("ShowCityWindow/ShowCitySV", null), ("ResultWindow/ContinueButton", null),
		("IntroPanel/IntroNextButton", typeof (IntroNextButton)), ("IntroPanel/IntroPrevButton", typeof (IntroPrevButton)),
		("IntroPanel/IntroStartButton", typeof (IntroStartButton)),
	};

	// The handlers that the scene's buttons wire, each with the panel where its button sits (null: an
	// always-shown bar). SetActive is one only for the windows that no code opens, or closes.
	static readonly Dictionary<string, string> Handlers = new Dictionary<string, string> {
		{ "MainManager.GameStartButtonClicked", "StartPanel" }, { "MainManager.TrialStartButtonClicked", "StartPanel" },
		{ "MainManager.MainLoadButtonClicked", "StartPanel" }, { "MainManager.MusicOff", "StartPanel" }, { "MainManager.MusicOn", "StartPanel" },
		{ "AchievementPanel.SetActive true", "StartPanel" }, { "RestoreWindow.SetActive true", "StartPanel" },
		{ "RestoreWindow.SetActive false", "RestoreWindow" }, { "MainManager.RestoreYesButtonClicked", "RestoreWindow" },
		{ "RestoreResultWindow.SetActive false", "RestoreResultWindow" }, { "MainManager.CountrySelectLeftArrowClicked", "SelectPanel" },
		{ "MainManager.CountrySelectRightArrowClicked", "SelectPanel" },
		{ "MainManager.WestAsiaClicked", "AsiaTabGroup" }, { "MainManager.SouthAsiaClicked", "AsiaTabGroup" },
		{ "MainManager.CentralAsiaClicked", "AsiaTabGroup" }, { "MainManager.EastAsiaClicked", "AsiaTabGroup" },
		{ "MainManager.SouthEastAsiaClicked", "AsiaTabGroup" }, { "MainManager.NorthernEuropeClicked", "EuropeTabGroup" },
		{ "MainManager.WesternEuropeClicked", "EuropeTabGroup" }, { "MainManager.SouthernEuroupeClicked", "EuropeTabGroup" },
		{ "MainManager.EasternEuropeClicked", "EuropeTabGroup" }, { "MainManager.NorthAfricaClicked", "AfricaTabGroup" },
		{ "MainManager.WestAfricaClicked", "AfricaTabGroup" }, { "MainManager.CentralAfricaClicked", "AfricaTabGroup" },
		{ "MainManager.EastAfricaClicked", "AfricaTabGroup" }, { "MainManager.SouthAfricaClicked", "AfricaTabGroup" },
		{ "MainManager.NorthAmericaClicked", "AmericaTabGroup" }, { "MainManager.CentralAmericaClicked", "AmericaTabGroup" },
		{ "MainManager.SouthAmericaClicked", "AmericaTabGroup" }, { "MainManager.Oceania2Clicked", "OceaniaTabGroup" },
		{ "MainManager.EditWindowLeftArrowClicked", "EditPanel" }, { "MainManager.EditWindowRightArrowClicked", "EditPanel" },
		{ "MainManager.ModeWindowLeftArrowClicked", "ModePanel" }, { "MainManager.ModeButtonClicked", "ModePanel" },
		{ "MainManager.TrialWindowLeftArrowClicked", "TrialPanel" }, { "MainManager.TrialConfirmClicked", "TrialPanel" },
		{ "MainManager.LoadPanelLeftArrowClicked", "LoadPanel" },
		{ "Administrator.SaveToSlot0", "SaveWindow" }, { "Administrator.SaveToSlot1", "SaveWindow" }, { "Administrator.SaveToSlot2", "SaveWindow" },
		{ "SaveWindow.SetActive false", "SaveWindow" }, { "ResultWindow.SetActive false", "ContinueButton" },
		{ "OptionWindow.SetActive true", null }, { "OptionWindow.SetActive false", "OptionWindow" },
		{ "Administrator.SoundEffectOff", "OptionWindow" }, { "Administrator.BGMOff", "OptionWindow" }, { "Administrator.Sensitivity", "OptionWindow" },
		{ "Administrator.NoticeLeftArrowClicked", "NoticeWindow" }, { "Administrator.NoticeRightArrowClicked", "NoticeWindow" },
		{ "Administrator.PoliticHelpButtonClicked", "PoliticWindow" }, { "Administrator.PoliticHelpNextButton", "PolHelpPanel" },
		{ "Administrator.PoliticHelpPrevButton", "PolHelpPanel" }, { "Administrator.PoliticHelpCloseButton", "PolHelpPanel" },
		{ "ShowCityWindow.SetActive true", "CountryInformationWindow" }, { "Administrator.ShowHaveCities", "CountryInformationWindow" },
		{ "ShowCityWindow.SetActive false", "ShowCityWindow" },
		{ "TerrorWindow.SetActive true", "IntelligenceWindow" }, { "Administrator.TerrorWindowOpened", "IntelligenceWindow" },
		{ "Administrator.TerrorYesButtonClicked", "TerrorWindow" }, { "TerrorWindow.SetActive false", "TerrorWindow" },
		{ "Administrator.WarEndYesClicked", "WarEndWindow" }, { "Administrator.WarEndNoClicked", "WarEndWindow" },
	};

	// Buttons that the scene holds several times with values it fixes: a command's values pick one.
	static readonly HashSet<string> FixedValues = new HashSet<string> { "CountrySelectGroup", "TrialCountryGroup" };

	/// <summary>A new run: the scenes as the scene files would build them, then "Main".</summary>
	public static void Start ()
	{
		Engine.Reset ();
		PlayerPrefs.Reload ();
		Engine.RegisterScene ("Main", () => {
			NewCamera ("Main Camera");
			// The panels start before MainManager, whose Start hides them: AchievementPanel finds
			// its items in its Start while it is still active.
			GameObject[] panels = ScenePanels (("MainGlobe", typeof (MainGlobeScript)), ("SuccessPurchase", typeof (SuccessPurchase)),
				("AchievementPanel", typeof (AchievementPanel)), ("LoadPanel", typeof (LoadPanel)));
			GameObject mm = NewSceneObject ("MainManager", typeof (MainManager));
			mm.tag = "MainManager";
			Prefab (mm.GetComponent<MainManager> ().PREFblackPanel, "BlackPanel", null, typeof (BlackPanel));
			mm.SetActive (true);
			foreach (GameObject p in panels) p.SetActive (true);
			Place (MainButtons);
			// Each select list holds a row for each country of its region, and the trial panel its three
			// countries, whose names Localize_Trial writes on TrialName1-3.
			List<int> region = (List<int>)typeof (MainManager).GetField ("listLocationCode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (mm.GetComponent<MainManager> ());
			for (int c = 0; c < region.Count; c++)
				Place ("SelectPanel/" + RegionLists [region [c]] + "/CountrySelectGroup", typeof (CountrySelectGroup)).GetComponent<CountrySelectGroup> ().myCountryCode = c;
			foreach (int c in new[] { 106, 161, 140 })
				Place ("TrialPanel/TrialCountryGroup", typeof (TrialCountryGroup)).GetComponent<TrialCountryGroup> ().myCountryCode = c;
		});
		Engine.RegisterScene ("InGame", () => {
			// The game's camera sits under CamPivot, which turns it on a drag and turns a tap on a city
			// into its raycast; PinchZoom zooms it and its child camera.
			GameObject pivot = new GameObject ("CamPivot");
			GameObject cam = NewCamera ("Main Camera");
			cam.transform.parent = pivot.transform;
			cam.GetComponent<Camera> ().orthographic = true;
			cam.GetComponent<Camera> ().orthographicSize = 1f;
			cam.AddComponent<MCameraScript> ();
			cam.AddComponent<PinchZoom> ();
			pivot.AddComponent<CamPivotScript> ();
			// The globe's collider, which the asteroid strikes (Earth); the cities sit at its centre here.
			NewSceneObject ("Earth", typeof (SphereCollider), typeof (Earth)).SetActive (true);
			GameObject go = NewSceneObject ("Administrator", typeof (Administrator), typeof (Saver));
			go.tag = "Administrator";
			Administrator admin = go.GetComponent<Administrator> ();
			Prefab (admin.PREFcity, "City", "City");
			Prefab (admin.PREFcityBase, "CityBase", null, typeof (SphereCollider));
			foreach (GameObject missile in new[] { admin.PREFmissileS1, admin.PREFmissileS2, admin.PREFmissileS3, admin.PREFmissileB1, admin.PREFmissileB2, admin.PREFmissileB3 })
				Prefab (missile, missile.name.Replace ("PREFm", "M"), "Missile", typeof (SphereCollider), typeof (Rigidbody));
			Prefab (admin.PREFasteroid, "Asteroid", null, typeof (SphereCollider), typeof (Rigidbody), typeof (AsteroidScript));
			Prefab (admin.PREFasteroidTrigger, "AsteroidTrigger", null, typeof (SphereCollider), typeof (Rigidbody), typeof (AsteroidTrigger));
			Prefab (admin.PREFbigBangEffect, "BigBangEffect", null, typeof (BigBangEffect));
			// A friendship row holds its number (child 0) and the present button; a stock row its eight
			// labels and, on its SellBack, the sell button.
			Prefab (admin.PREFDFShipGroup, "DFShipG", null);
			admin.PREFDFShipGroup.transform.GetChild (0);
			admin.PREFDFShipGroup.transform.Find ("DiplomacyPresentButton").gameObject.AddComponent<DiplomacyPresentButton> ();
			Prefab (admin.PREFprodMissileGroup, "ProdMissileG", null);
			admin.PREFprodMissileGroup.transform.GetChild (7);
			admin.PREFprodMissileGroup.transform.Find ("SellBack/ProductSellButton").gameObject.AddComponent<ProductSellButton> ();
			GameObject[] panels = ScenePanels (("CountryInformationWindow", typeof (CountryInformationWindow)), ("PoliticWindow", typeof (PoliticWindow)),
				("FindWindow", typeof (FindWindow)), ("MilitaryWindow", typeof (MilitaryWindow)), ("MissileSellWindow", typeof (SellingMissilesWindow)),
				("AttackHelpPanel", typeof (AttackHelpPanel)), ("AttackWindow", typeof (AttackWindow)), ("AttackDecideWindow", typeof (AttackDecideWindow)), ("DiplomacyWindow", typeof (DiplomacyWindow)),
				("AssistanceWindow", typeof (AssistanceWindow)), ("IntelligenceWindow", typeof (IntelligenceWindow)), ("NewsWindow", typeof (NewsWindow)),
				("MergeWindow", typeof (MergeWindow)), ("CooWindow", typeof (CooWindow)), ("NoticeWindow", typeof (NoticeWindow)),
				("DSpyHelpPanel", typeof (DiplomacyHelpPanel)), ("ASSHelpPanel", typeof (AssistanceHelpPanel)),
				("MilitaryHelpPanel", typeof (MilitaryHelpPanel)), ("IntroPanel", typeof (IntroPanel)), ("AchieveGetPanel", typeof (AchieveGetPanel)),
				("MergeGetPanel", typeof (MergeGetPanel)),
				("MManageTabButton", typeof (MilitaryManageTabButton)));
			panels.Last ().transform.parent = panels.First (p => p.name == "MilitaryWindow").transform;
			Place (GameButtons);
			// The production level that the arrows step, as the scene shows it first.
			Place ("MilitaryWindow/MScienceNum", typeof (UILabel)).GetComponent<UILabel> ().text = "1";
			// The attack counter: an input whose label is its child AttackCounterL, and whose onChange
			// formats that label.
			GameObject box = Place ("AttackWindow/AttackCounterGroup/AttackCounterBox", null);
			UIInput counter = box.AddComponent<UIInput> ();
			counter.label = Place (box, "AttackCounterL", typeof (UILabel)).GetComponent<UILabel> ();
			counter.value = "1";
			counter.onChange = box.AddComponent<AttackCounterLabel> ().UpdateLabel;
			go.SetActive (true);
			foreach (GameObject p in panels) p.SetActive (true);
		});
		Engine.LoadScene ("Main");
		Engine.Step ();
	}

	// A scene object is built inactive, so its prefab references are set before its Awake runs.
	static GameObject NewSceneObject (string name, params Type[] scripts)
	{
		GameObject go = new GameObject (name);
		go.SetActive (false);
		foreach (Type t in scripts) go.AddComponent (t);
		return go;
	}

	// The scene's windows and panels that hold a script of their own, found by the code under
	// these names. All of a scene's objects are there before the first of them wakes, as in Unity;
	// one that another's first OnEnable finds (AttackHelpPanel, by AttackWindow) wakes before it.
	static GameObject[] ScenePanels (params (string name, Type script)[] panels)
	{
		return panels.Select (p => NewSceneObject (p.name, p.script)).ToArray ();
	}

	static void Place ((string path, Type script)[] buttons)
	{
		foreach (var b in buttons) Place (b.path, b.script);
	}

	// A button, input or group of the scene: a new object of the path's last name, with its script,
	// under the object of the path's first name (a window or panel, made where the scene holds none)
	// and the groups between them. An input's label is the label that the code reads on it.
	static GameObject Place (string path, Type script)
	{
		int slash = path.IndexOf ('/');
		if (slash < 0) return Place ((GameObject)null, path, script);
		string first = path.Substring (0, slash);
		GameObject parent = Engine.SceneObjects ().FirstOrDefault (o => o.name == first && o.transform.parent == null) ?? new GameObject (first);
		return Place (parent, path.Substring (slash + 1), script);
	}

	static GameObject Place (GameObject parent, string path, Type script)
	{
		int slash = path.LastIndexOf ('/');
		if (slash >= 0) parent = parent.transform.Find (path.Substring (0, slash)).gameObject;
		GameObject go = new GameObject (path.Substring (slash + 1));
		if (parent != null) go.transform.parent = parent.transform;
		if (script != null) go.AddComponent (script);
		if (script == typeof (UIInput)) go.GetComponent<UIInput> ().label = go.GetComponent<UILabel> ();
		return go;
	}

	// What a prefab's file holds that a job goes through: its name (the code finds its clones as
	// "NAME(Clone)"), its tag and its components.
	static void Prefab (GameObject prefab, string name, string tag, params Type[] components)
	{
		prefab.name = name;
		if (tag != null) prefab.tag = tag;
		foreach (Type t in components) prefab.AddComponent (t);
	}

	static GameObject NewCamera (string name)
	{
		GameObject go = new GameObject (name);
		go.tag = "MainCamera";
		go.AddComponent<Camera> ();
		return go;
	}

	public static void Execute (string line)
	{
		string[] words = line.Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words [0].StartsWith ("#")) return;
		string rest = words.Length > 1 ? line.Trim ().Substring (line.Trim ().IndexOf (' ') + 1).Trim () : "";
		switch (words [0]) {
		case "click": Click (words [1], words.Skip (2).ToArray ()); break;
		case "call": Call (words [1], words.Length > 2 ? string.Join (" ", words.Skip (2)) : null); break;
		case "tap": Tap (words [1]); break;
		case "drag": Drag (new Vector2 (Number (words [1]), Number (words [2]))); break;
		case "pinch": Pinch (Number (words [1])); break;
		case "type": Type (words [1], rest.Substring (words [1].Length).Trim ()); break;
		case "key": Input.PressKey ((KeyCode)Enum.Parse (typeof (KeyCode), words [1])); Engine.Step (); break;
		case "wait": Engine.Run (Number (words [1])); break;
		case "show": Console.WriteLine (Show (words [1])); break;
		default: Console.WriteLine ("unknown command: " + words [0]); break;
		}
	}

	static float Number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	// What the player sees: the objects active in the hierarchy of that name, or holding that script;
	// "ROW/NAME" names one inside the shown object ROW.
	static IEnumerable<GameObject> Shown (string name)
	{
		int slash = name.IndexOf ('/');
		IEnumerable<GameObject> all = Engine.SceneObjects ().Where (o => o.activeInHierarchy);
		if (slash >= 0) {
			GameObject row = all.FirstOrDefault (o => o.name == name.Substring (0, slash));
			if (row == null) return Enumerable.Empty<GameObject> ();
			all = all.Where (o => o.transform.IsChildOf (row.transform));
			name = name.Substring (slash + 1);
		}
		Type script = typeof (MainManager).Assembly.GetType (name);
		List<GameObject> named = all.Where (o => o.name == name).ToList ();
		return named.Count > 0 || script == null ? named : all.Where (o => o.GetComponents<Component> ().Any (c => script.IsInstanceOfType (c))).ToList ();
	}

	static void Refuse (string what) { Console.WriteLine ("refused: " + what); }

	// NGUI's touch on a shown button: OnPress(true), OnPress(false), OnClick. The field values are
	// the inspector's, for a button that the scene holds many times: they pick the button among those
	// whose values the scene fixes, and else go to the button's own script.
	static void Click (string name, string[] fields)
	{
		List<GameObject> shown = Shown (name).ToList ();
		string[][] pairs = fields.Select (f => f.Split ('=')).ToArray ();
		GameObject go = shown.FirstOrDefault ();
		if (go != null && pairs.Length > 0) {
			if (FixedValues.Contains (go.name))
				go = shown.FirstOrDefault (o => pairs.All (kv => {
					var field = ButtonField (o, kv [0]);
					return field != null && field.Value.f.GetValue (field.Value.c).ToString () == kv [1];
				}));
			else if (pairs.Any (kv => ButtonField (go, kv [0]) == null)) {
				Refuse ("no button " + name + " with " + string.Join (" ", fields));
				return;
			} else
				foreach (string[] kv in pairs) {
					var field = ButtonField (go, kv [0]).Value;
					field.f.SetValue (field.c, Convert.ChangeType (kv [1], field.f.FieldType, CultureInfo.InvariantCulture));
				}
		}
		if (go == null) {
			Refuse ("no button " + name + (fields.Length > 0 ? " with " + string.Join (" ", fields) : "") + " on the screen");
			return;
		}
		UICamera.hoveredObject = go;
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour> ()) Engine.CallMessage (c, "OnPress", true);
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour> ()) Engine.CallMessage (c, "OnPress", false);
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour> ()) Engine.CallMessage (c, "OnClick", null);
		Engine.Step ();
	}

	// A field of the button's own script: a script of the object that takes OnClick.
	static (MonoBehaviour c, FieldInfo f)? ButtonField (GameObject go, string name)
	{
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour> ()) {
			if (c.GetType ().GetMethod ("OnClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null) continue;
			FieldInfo f = c.GetType ().GetField (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null) return (c, f);
		}
		return null;
	}

	// A handler wired in the scene, while the panel of its button shows: a public method of one of
	// the object's components, or SetActive.
	static void Call (string target, string argument)
	{
		int dot = target.LastIndexOf ('.');
		string method = target.Substring (dot + 1), key = method == "SetActive" ? target + " " + argument : target;
		string panel;
		if (!Handlers.TryGetValue (key, out panel)) {
			Refuse (key + " is wired to no button of the scene");
			return;
		}
		if (panel != null && !Shown (panel).Any ()) {
			Refuse (key + ": its button's panel " + panel + " is not on the screen");
			return;
		}
		string name = target.Substring (0, dot);
		GameObject go = Engine.SceneObjects ().FirstOrDefault (o => o.name == name);
		if (method == "SetActive") go.SetActive (bool.Parse (argument));
		else {
			foreach (Component c in go.GetComponents<Component> ()) {
				MethodInfo m = c.GetType ().GetMethods ().FirstOrDefault (x => x.Name == method && x.GetParameters ().Length == (argument == null ? 0 : 1));
				if (m == null) continue;
				object[] args = argument == null ? null : new[] { Convert.ChangeType (argument, m.GetParameters () [0].ParameterType, CultureInfo.InvariantCulture) };
				try {
					object r = m.Invoke (c, args);
					if (r is System.Collections.IEnumerator && c is MonoBehaviour) ((MonoBehaviour)c).StartCoroutine ((System.Collections.IEnumerator)r);
				} catch (TargetInvocationException e) {
					Engine.LogException (e.InnerException);
				}
				break;
			}
		}
		Engine.Step ();
	}

	// A finger on a 3D object: for one frame a touch ends over it and the raycast hits its collider.
	static void Tap (string name)
	{
		GameObject go = Shown (name).FirstOrDefault ();
		if (go == null) {
			Refuse ("no " + name + " on the screen");
			return;
		}
		Physics.forcedHit = go.GetComponent<Collider> () ?? go.GetComponent<SphereCollider> ();
		UICamera.hoveredObject = go;
		Input.AddTouch (new Touch { phase = TouchPhase.Ended, tapCount = 1 });
		Engine.Step ();
	}

	// One finger on the empty screen (under it, the camera and no collider): it goes down, moves by
	// DELTA pixels in five frames, and lifts.
	static void Drag (Vector2 delta)
	{
		Vector2 p = new Vector2 (400f, 300f);
		Touches (new Touch { phase = TouchPhase.Began, position = p });
		for (int i = 0; i < 5; i++) {
			p += delta / 5f;
			Touches (new Touch { phase = TouchPhase.Moved, position = p, deltaPosition = delta / 5f });
		}
		Touches (new Touch { phase = TouchPhase.Ended, position = p });
	}

	// Two fingers on the empty screen moved apart (a positive number of pixels) or together, in five frames.
	static void Pinch (float pixels)
	{
		Vector2 a = new Vector2 (300f, 300f), b = new Vector2 (500f, 300f), step = new Vector2 (pixels / 10f, 0f);
		Touches (new Touch { phase = TouchPhase.Began, position = a }, new Touch { fingerId = 1, phase = TouchPhase.Began, position = b });
		for (int i = 0; i < 5; i++) {
			a -= step;
			b += step;
			Touches (new Touch { phase = TouchPhase.Moved, position = a, deltaPosition = step * -1f },
				new Touch { fingerId = 1, phase = TouchPhase.Moved, position = b, deltaPosition = step });
		}
	}

	static void Touches (params Touch[] touches)
	{
		UICamera.hoveredObject = Camera.main.gameObject;
		foreach (Touch t in touches) Input.AddTouch (t);
		Engine.Step ();
	}

	// Typing into the shown UIInput on NAME: its value, which NGUI shows on its label and hands to
	// its onChange.
	static void Type (string name, string text)
	{
		GameObject go = Shown (name).FirstOrDefault (o => o.GetComponents<UIInput> ().Length > 0);
		if (go == null) {
			Refuse ("no input " + name + " on the screen");
			return;
		}
		go.GetComponent<UIInput> ().value = text;
		Engine.Step ();
	}

	public static string Show (string name)
	{
		GameObject go = Engine.SceneObjects ().FirstOrDefault (o => o.name == name && o.activeInHierarchy)
			?? Engine.SceneObjects ().FirstOrDefault (o => o.name == name);
		if (go == null) return name + ": not in the scene";
		string s = name + ": " + (go.activeInHierarchy ? "active" : "inactive");
		UILabel label = go.GetComponents<UILabel> ().FirstOrDefault ();
		if (label != null) s += ", text \"" + label.text + "\"";
		UISprite sprite = go.GetComponents<UISprite> ().FirstOrDefault ();
		if (sprite != null) s += ", sprite " + sprite.spriteName + ", colour " + sprite.color;
		UIInput input = go.GetComponents<UIInput> ().FirstOrDefault ();
		if (input != null) s += ", value \"" + input.value + "\"";
		return s;
	}
}
