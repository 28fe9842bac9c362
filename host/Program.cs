// The start: does the engine's part. It registers the two scenes, loads "Main", and then reads
// commands, one a line, from standard input (see README.md): a touch on a button, a handler wired
// in the scene, a tap on a city, typing, a key, waiting, and what an object shows.
using System;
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
		});
		Engine.RegisterScene ("InGame", () => {
			// The game's camera sits under CamPivot, which turns it, and turns a tap on a city into
			// its raycast.
			GameObject pivot = new GameObject ("CamPivot");
			NewCamera ("Main Camera").transform.parent = pivot.transform;
			GameObject.Find ("Main Camera").AddComponent<MCameraScript> ();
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
			GameObject[] panels = ScenePanels (("CountryInformationWindow", typeof (CountryInformationWindow)), ("PoliticWindow", typeof (PoliticWindow)),
				("FindWindow", typeof (FindWindow)), ("MilitaryWindow", typeof (MilitaryWindow)), ("MissileSellWindow", typeof (SellingMissilesWindow)),
				("AttackHelpPanel", typeof (AttackHelpPanel)), ("AttackWindow", typeof (AttackWindow)), ("AttackDecideWindow", typeof (AttackDecideWindow)), ("DiplomacyWindow", typeof (DiplomacyWindow)),
				("AssistanceWindow", typeof (AssistanceWindow)), ("IntelligenceWindow", typeof (IntelligenceWindow)), ("NewsWindow", typeof (NewsWindow)),
				("MergeWindow", typeof (MergeWindow)), ("CooWindow", typeof (CooWindow)), ("NoticeWindow", typeof (NoticeWindow)),
				("DSpyHelpPanel", typeof (DiplomacyHelpPanel)), ("ASSHelpPanel", typeof (AssistanceHelpPanel)),
				("MilitaryHelpPanel", typeof (MilitaryHelpPanel)), ("IntroPanel", typeof (IntroPanel)), ("AchieveGetPanel", typeof (AchieveGetPanel)),
				("MergeGetPanel", typeof (MergeGetPanel)),
				("MManageTabButton", typeof (MilitaryManageTabButton)));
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
		case "type": Type (words [1], rest.Substring (words [1].Length).Trim ()); break;
		case "key": Input.PressKey ((KeyCode)Enum.Parse (typeof (KeyCode), words [1])); Engine.Step (); break;
		case "wait": Engine.Run (float.Parse (words [1], CultureInfo.InvariantCulture)); break;
		case "show": Console.WriteLine (Show (words [1])); break;
		default: Console.WriteLine ("unknown command: " + words [0]); break;
		}
	}

	// The active object of that name; else any of that name; else the object holding that script.
	static GameObject Find (string name)
	{
		GameObject go = Engine.SceneObjects ().FirstOrDefault (o => o.name == name && o.activeInHierarchy)
			?? Engine.SceneObjects ().FirstOrDefault (o => o.name == name);
		if (go != null) return go;
		Type script = typeof (MainManager).Assembly.GetType (name);
		if (script == null) return GameObject.Find (name);
		go = Engine.SceneObjects ().FirstOrDefault (o => o.GetComponents<Component> ().Any (c => script.IsInstanceOfType (c)));
		if (go != null) return go;
		go = new GameObject (name);
		go.AddComponent (script);
		Engine.Step ();
		return go;
	}

	// NGUI's touch on a button: OnPress(true), OnPress(false), OnClick, with the inspector's values.
	static void Click (string name, string[] fields)
	{
		GameObject go = Find (name);
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour> ())
			foreach (string pair in fields) {
				string[] kv = pair.Split ('=');
				FieldInfo f = c.GetType ().GetField (kv [0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (f != null) f.SetValue (c, Convert.ChangeType (kv [1], f.FieldType, CultureInfo.InvariantCulture));
			}
		UICamera.hoveredObject = go;
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour> ()) Engine.CallMessage (c, "OnPress", true);
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour> ()) Engine.CallMessage (c, "OnPress", false);
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour> ()) Engine.CallMessage (c, "OnClick", null);
		Engine.Step ();
	}

	// A handler wired in the scene: a public method of one of the object's components, or SetActive.
	static void Call (string target, string argument)
	{
		int dot = target.LastIndexOf ('.');
		GameObject go = Find (target.Substring (0, dot));
		string method = target.Substring (dot + 1);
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
		GameObject go = Find (name);
		Physics.forcedHit = go.GetComponent<Collider> () ?? go.GetComponent<SphereCollider> ();
		UICamera.hoveredObject = go;
		Input.AddTouch (new Touch { phase = TouchPhase.Ended, tapCount = 1 });
		Engine.Step ();
	}

	// Typing into the UIInput on NAME; its label, on the same object, shows the text.
	static void Type (string name, string text)
	{
		GameObject go = Find (name);
		go.GetComponent<UIInput> ().value = text;
		go.GetComponent<UILabel> ().text = text;
		Engine.Step ();
	}

	public static string Show (string name)
	{
		GameObject go = Find (name);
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
