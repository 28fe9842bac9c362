// Stand-in for the Unity engine's player loop: the scene's objects, the frame (Start, Update,
// coroutines, Invoke, LateUpdate, Destroy at the frame's end), scenes and their loading, and the
// blank content that shared/DESIGN.md puts in place of the scene and prefab files. The start
// (host/) and the tests drive it through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;
		static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>> ();
		static readonly List<Component> behaviours = new List<Component> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry> ();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static string pendingScene;
		static AsyncOperation pendingOperation;
		static int fillDepth;

		/// <summary>Every exception that a script threw in this run (the engine logs it and goes on, as Unity does).</summary>
		public static readonly List<Exception> Exceptions = new List<Exception> ();
		public static string LoadedScene { get; private set; } = "";

		class InvokeEntry { public MonoBehaviour owner; public string method; public float time, repeat; }

		/// <summary>Forgets every object, scene, coroutine and the clock: a new run of the program.</summary>
		public static void Reset ()
		{
			objects.Clear (); byName.Clear (); behaviours.Clear (); coroutines.Clear (); invokes.Clear ();
			toDestroy.Clear (); touching.Clear (); scenes.Clear (); Exceptions.Clear ();
			pendingScene = null; pendingOperation = null; LoadedScene = "";
			Time.Reset (); Input.Clear (); Physics.forcedHit = null;
		}

		public static void RegisterScene (string name, Action build) { scenes [name] = build; }

		public static void LoadScene (string name)
		{
			foreach (GameObject go in objects.ToArray ())
				if (!go.destroyed && go.transform.parent == null && !go.kept) DestroyNow (go);
			LoadedScene = name;
			Action build;
			if (scenes.TryGetValue (name, out build)) build ();
			else Debug.LogError ("Scene '" + name + "' couldn't be loaded");
		}

		internal static AsyncOperation LoadSceneLater (string name)
		{
			pendingScene = name;
			pendingOperation = new AsyncOperation ();
			return pendingOperation;
		}

		// ---- objects ----
		internal static void Register (GameObject go)
		{
			objects.Add (go);
			Index (go);
		}
		static void Index (GameObject go)
		{
			List<GameObject> list;
			if (!byName.TryGetValue (go.name, out list)) byName [go.name] = list = new List<GameObject> ();
			list.Add (go);
		}
		internal static void Rename (GameObject go, string old)
		{
			List<GameObject> list;
			if (byName.TryGetValue (old, out list)) list.Remove (go);
			Index (go);
		}
		internal static GameObject FindActive (string name)
		{
			List<GameObject> list;
			if (byName.TryGetValue (name, out list))
				foreach (GameObject go in list)
					if (!go.destroyed && go.activeInHierarchy) return go;
			return null;
		}
		public static IEnumerable<GameObject> SceneObjects ()
		{
			for (int i = 0; i < objects.Count; i++)
				if (!objects [i].destroyed) yield return objects [i];
		}

		internal static Transform NewChild (Transform parent, string name)
		{
			GameObject child = new GameObject (name, parent.gameObject.inScene);
			child.transform.parentT = parent;
			parent.children.Add (child.transform);
			return child.transform;
		}

		internal static Component NewComponent (Type type, GameObject go)
		{
			Component c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = go;
			c.name = c.name; // no-op; keeps the name of the object
			if (go.inScene) behaviours.Add (c);
			if (fillDepth < 2) {
				fillDepth++;
				try { FillBlankFields (c); } finally { fillDepth--; }
			}
			return c;
		}

		static bool Serialized (FieldInfo f)
		{
			return !f.IsStatic && !f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined (typeof (SerializeField), true));
		}
		static IEnumerable<FieldInfo> ScriptFields (Type t)
		{
			for (; t != null && t.Assembly != typeof (Engine).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		// A scene's reference that the missing scene file would have set: a blank prefab or asset
		// named after the field, kept out of the scene.
		static void FillBlankFields (Component c)
		{
			foreach (FieldInfo f in ScriptFields (c.GetType ())) {
				if (!Serialized (f) || !typeof (Object).IsAssignableFrom (f.FieldType) || f.GetValue (c) != null) continue;
				f.SetValue (c, BlankAsset (f.FieldType, f.Name));
			}
		}
		internal static Object BlankAsset (Type type, string name)
		{
			if (type == typeof (GameObject)) return new GameObject (name, false);
			if (typeof (Component).IsAssignableFrom (type)) {
				if (type.IsAbstract) return null;
				GameObject prefab = new GameObject (name, false);
				return type == typeof (Transform) ? prefab.transform : prefab.AddComponent (type);
			}
			if (type.IsAbstract) return null;
			Object o = (Object)Activator.CreateInstance (type, true);
			o.name = name;
			return o;
		}

		// ---- life cycle ----
		internal static bool IsAwake (Component c) { return c.awoken; }

		internal static void Awaken (Component c)
		{
			if (c.awoken || c.destroyed) return;
			c.awoken = true;
			CallMessage (c, "Awake", null);
			Behaviour b = c as Behaviour;
			if (!c.destroyed && c.gameObject.activeInHierarchy && (b == null || b.enabledValue)) CallMessage (c, "OnEnable", null);
		}

		static void Walk (GameObject go, Action<Component> act)
		{
			foreach (Component c in go.components.ToArray ()) act (c);
			foreach (Transform t in go.transform.children.ToArray ())
				if (t.gameObject.activeSelfValue) Walk (t.gameObject, act);
		}

		internal static void Activate (GameObject go)
		{
			Walk (go, c => {
				if (!c.awoken) Awaken (c);
				else if (!(c is Behaviour) || ((Behaviour)c).enabledValue) CallMessage (c, "OnEnable", null);
			});
		}

		internal static void Deactivate (GameObject go)
		{
			Walk (go, c => {
				if (c.awoken && (!(c is Behaviour) || ((Behaviour)c).enabledValue)) CallMessage (c, "OnDisable", null);
				if (c is MonoBehaviour) StopCoroutines ((MonoBehaviour)c, co => true);
			});
		}

		internal static MethodInfo FindMethod (Type type, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue ((type, name), out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where (x => x.Name == name && x.GetParameters ().Length <= 1)
					.OrderBy (x => x.GetParameters ().Length).FirstOrDefault ();
			methods [(type, name)] = m;
			return m;
		}

		/// <summary>Calls a message by name, as Unity does; returns whether the component has it.</summary>
		public static bool CallMessage (Component c, string name, object value)
		{
			MethodInfo m = FindMethod (c.GetType (), name);
			if (m == null) return false;
			object result = null;
			try {
				result = m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				LogException (e.InnerException ?? e);
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null && c is MonoBehaviour) StartCoroutine ((MonoBehaviour)c, routine, name);
			return true;
		}

		public static void LogException (Exception e)
		{
			Exceptions.Add (e);
			string at = (e.StackTrace ?? "").Split ('\n').Select (l => l.Trim ()).FirstOrDefault (l => l.Length > 0) ?? "";
			Console.WriteLine ("Exception: " + e.GetType ().Name + ": " + e.Message + " " + at);
		}

		// ---- coroutines and Invoke ----
		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			Coroutine co = new Coroutine (owner, routine, methodName);
			if (!owner.gameObject.activeInHierarchy) {
				Debug.LogError ("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			coroutines.Add (co);
			Run (co);
			return co;
		}

		static void Run (Coroutine co)
		{
			try {
				co.Step ();
			} catch (Exception e) {
				co.done = true;
				LogException (e);
			}
		}

		internal static void StopCoroutines (MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == owner && !co.done && which (co)) co.done = true;
		}

		internal static void AddInvoke (MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add (new InvokeEntry { owner = owner, method = method, time = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke (MonoBehaviour owner, string method)
		{
			invokes.RemoveAll (i => i.owner == owner && (method == null || i.method == method));
		}
		internal static bool IsInvoking (MonoBehaviour owner, string method)
		{
			return invokes.Any (i => i.owner == owner && i.method == method);
		}

		// ---- Instantiate ----
		internal static Object Clone (Object original, Transform parent, Vector3? position, Quaternion? rotation)
		{
			if (ReferenceEquals (original, null) || original.destroyed)
				throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) {
				Object copy = (Object)Activator.CreateInstance (original.GetType (), true);
				CopyFields (original, copy, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject clone = CloneTree (source, map);
			clone.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields (pair.Key, pair.Value, map);
			Transform t = clone.transform;
			if (parent != null) { t.parentT = parent; parent.children.Add (t); }
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			if (position.HasValue) t.position = position.Value;
			if (rotation.HasValue) t.rotation = rotation.Value;
			if (clone.activeInHierarchy) Activate (clone);
			return map [original];
		}

		static GameObject CloneTree (GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject (source.name, true);
			go.tag = source.tag;
			go.layer = source.layer;
			go.activeSelfValue = source.activeSelfValue;
			map [source] = go;
			map [source.transform] = go.transform;
			foreach (Component c in source.components) {
				if (c is Transform || c.destroyed) continue;
				Component copy = (Component)Activator.CreateInstance (c.GetType (), true);
				copy.gameObject = go;
				go.components.Add (copy);
				behaviours.Add (copy);
				map [c] = copy;
			}
			foreach (Transform child in source.transform.children) {
				GameObject cc = CloneTree (child.gameObject, map);
				Transform ct = cc.transform;
				ct.parentT = go.transform;
				go.transform.children.Add (ct);
				ct.localPosition = child.localPosition;
				ct.localRotation = child.localRotation;
				ct.localScale = child.localScale;
			}
			return go;
		}

		// The serialized fields of a script, or every field of a stand-in's component, as Unity copies them.
		static void CopyFields (Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType (); t != null && t != typeof (Component) && t != typeof (Object); t = t.BaseType) {
				bool stub = t.Assembly == typeof (Engine).Assembly;
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || (!stub && !Serialized (f))) continue;
					if (t == typeof (Behaviour) && f.Name != "enabledValue") continue;
					f.SetValue (to, CopyValue (f.GetValue (from), map));
				}
			}
		}
		static object CopyValue (object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (o != null) { Object m; return map != null && map.TryGetValue (o, out m) ? m : o; }
			if (v is Array) {
				Array a = (Array)((Array)v).Clone ();
				for (int i = 0; i < a.Length; i++) a.SetValue (CopyValue (a.GetValue (i), map), i);
				return a;
			}
			if (v is IList && v.GetType ().IsGenericType) {
				IList l = (IList)Activator.CreateInstance (v.GetType ());
				foreach (object e in (IList)v) l.Add (CopyValue (e, map));
				return l;
			}
			return v;
		}

		// ---- Destroy ----
		internal static void DestroyLater (Object obj, float t)
		{
			toDestroy.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
		}

		internal static void DestroyNow (Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null) {
				Component c = (Component)obj;
				// Destroying a Transform here destroys its whole game object, unlike Unity, which
				// refuses to destroy a Transform, logs an error and leaves the object in place.
				if (c is Transform) { DestroyNow (c.gameObject); return; }
				if (c.awoken && c.gameObject.activeInHierarchy && c.gameObject.inScene) CallMessage (c, "OnDisable", null);
				if (c.awoken) CallMessage (c, "OnDestroy", null);
				if (c is MonoBehaviour) { StopCoroutines ((MonoBehaviour)c, co => true); CancelInvoke ((MonoBehaviour)c, null); }
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			if (go.inScene && go.activeInHierarchy) Deactivate (go);
			Transform parent = go.transform.parentT;
			if (parent != null) parent.children.Remove (go.transform);
			go.transform.parentT = null;
			MarkDestroyed (go);
		}
		static void MarkDestroyed (GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray ()) MarkDestroyed (child.gameObject);
			foreach (Component c in go.components) {
				if (c.awoken && go.inScene) CallMessage (c, "OnDestroy", null);
				if (c is MonoBehaviour) { StopCoroutines ((MonoBehaviour)c, co => true); CancelInvoke ((MonoBehaviour)c, null); }
				c.destroyed = true;
			}
			go.destroyed = true;
			List<GameObject> list;
			if (byName.TryGetValue (go.name, out list)) list.Remove (go);
		}

		// ---- the frame ----
		/// <summary>Runs one frame of the player loop.</summary>
		public static void Step ()
		{
			// Each Step is one fixed frame of FrameTime. FixedUpdate is never called in this stub,
			// unlike Unity, which runs it on its own fixed timestep next to the frame.
			Time.Advance ();
			Component[] all = behaviours.ToArray ();
			foreach (Component c in all) {
				Behaviour b = c as Behaviour;
				if (c.destroyed || !c.awoken || c.started || b == null || !b.enabledValue || !c.gameObject.activeInHierarchy) continue;
				c.started = true;
				CallMessage (c, "Start", null);
			}
			Triggers ();
			foreach (Component c in all) if (Live (c)) CallMessage (c, "Update", null);
			foreach (Coroutine co in coroutines.ToArray ())
				if (!co.done && co.owner.destroyed) co.done = true;
				else if (!co.done) Run (co);
			coroutines.RemoveAll (co => co.done);
			foreach (InvokeEntry i in invokes.ToArray ()) {
				if (i.time > Time.time || !invokes.Contains (i)) continue;
				if (i.owner.destroyed) { invokes.Remove (i); continue; }
				if (i.repeat > 0) i.time += i.repeat; else invokes.Remove (i);
				// A method name that the owner lacks makes CallMessage return false, and nothing
				// is logged. Unity instead logs an error that the invoked method couldn't be
				// called.
				CallMessage (i.owner, i.method, null);
			}
			foreach (Component c in all) if (Live (c)) CallMessage (c, "LateUpdate", null);
			foreach (KeyValuePair<Object, float> d in toDestroy.ToArray ())
				if (d.Value <= Time.time) { toDestroy.Remove (d); DestroyNow (d.Key); }
			behaviours.RemoveAll (c => c.destroyed);
			if (objects.Count > 256 && objects.Count (o => o.destroyed) > objects.Count / 2) objects.RemoveAll (o => o.destroyed);
			Input.Clear ();
			Physics.forcedHit = null;
			if (pendingScene != null) {
				string name = pendingScene; AsyncOperation op = pendingOperation;
				pendingScene = null; pendingOperation = null;
				LoadScene (name);
				op.isDone = true; op.progress = 1f;
			}
		}
		// Physics, as far as the scripts use it: spheres that come to overlap, one of them on an
		// object with a Rigidbody, send OnTriggerEnter to both objects.
		static void Triggers ()
		{
			// Only spheres that come to overlap send anything, and only OnTriggerEnter. This stub
			// never sends OnTriggerStay, OnTriggerExit or any OnCollision message, and it checks
			// no isTrigger flag. Unity sends OnTriggerEnter only when one of the two colliders is
			// a trigger, and OnCollisionEnter otherwise.
			List<Collider> moving = new List<Collider> (), still = new List<Collider> ();
			foreach (Component c in behaviours) {
				Collider col = c as Collider;
				if (col == null || col.destroyed || !col.enabled || !col.gameObject.activeInHierarchy) continue;
				(col.gameObject.FindComponent (typeof (Rigidbody)) != null ? moving : still).Add (col);
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			foreach (Collider a in moving) {
				Vector3 pa = a.transform.position; float ra = a.Radius * MaxScale (a.transform);
				foreach (Collider b in moving.Concat (still)) {
					if (a == b || (moving.Contains (b) && a.GetHashCode () > b.GetHashCode ())) continue;
					float r = ra + b.Radius * MaxScale (b.transform);
					if ((b.transform.position - pa).sqrMagnitude > r * r) continue;
					now.Add ((a, b));
					if (touching.Contains ((a, b))) continue;
					foreach (Component s in b.gameObject.components.ToArray ())
						if (s is MonoBehaviour && a.gameObject.activeInHierarchy) CallMessage (s, "OnTriggerEnter", a);
					foreach (Component s in a.gameObject.components.ToArray ())
						if (s is MonoBehaviour && b.gameObject.activeInHierarchy) CallMessage (s, "OnTriggerEnter", b);
				}
			}
			touching.Clear ();
			touching.UnionWith (now);
		}
		static float MaxScale (Transform t)
		{
			Vector3 s = t.lossyScale;
			return Math.Max (Math.Abs (s.x), Math.Max (Math.Abs (s.y), Math.Abs (s.z)));
		}

		static bool Live (Component c)
		{
			Behaviour b = c as Behaviour;
			return !c.destroyed && c.started && b != null && b.enabledValue && c.gameObject.activeInHierarchy;
		}

		/// <summary>Runs frames for that much game time (unscaled: the clock of the device).</summary>
		public static void Run (float seconds)
		{
			int frames = (int)Math.Ceiling (seconds / FrameTime - 1e-4);
			for (int i = 0; i < frames; i++) Step ();
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly string methodName;
		readonly IEnumerator root;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal bool done;
		static readonly object NextFrame = new object ();
		object waiting;
		int waitFrame;
		float waitUntil;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner; this.methodName = methodName; root = routine;
			stack.Push (routine);
		}
		internal bool Contains (IEnumerator e) { return root == e || stack.Contains (e); }

		bool Ready ()
		{
			if (Time.frameCount <= waitFrame) return false;
			if (waiting is WaitForSeconds) return Time.time >= waitUntil - 1e-5f;
			if (waiting is Coroutine) return ((Coroutine)waiting).done;
			if (waiting is AsyncOperation) return ((AsyncOperation)waiting).isDone;
			if (waiting is WWW) return ((WWW)waiting).isDone;
			return true;
		}

		internal void Step ()
		{
			while (!done) {
				if (waiting != null && !Ready ()) return;
				waiting = null;
				IEnumerator top = stack.Peek ();
				if (!top.MoveNext ()) {
					stack.Pop ();
					if (stack.Count == 0) done = true;
					continue;
				}
				object cur = top.Current;
				if (cur is IEnumerator) { stack.Push ((IEnumerator)cur); continue; }
				if (cur is Coroutine && ((Coroutine)cur).done) continue;
				waiting = cur ?? NextFrame;
				waitFrame = Time.frameCount;
				if (cur is WaitForSeconds) waitUntil = Time.time + ((WaitForSeconds)cur).seconds;
				return;
			}
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	/// <summary>
	/// There is no end-of-frame point in this stub. Coroutine.Ready treats this like any other
	/// value, so the coroutine resumes in the next frame's coroutine pass. Unity resumes it at the
	/// end of the same frame, after rendering.
	/// </summary>
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		/// <summary>
		/// Ignored by this stub. A scene from LoadSceneLater always loads at the end of the next
		/// Step, and progress jumps straight from 0 to 1. In Unity, setting this to false holds the
		/// load at a progress of 0.9 until it is set back to true.
		/// </summary>
		public bool allowSceneActivation = true;
	}
}
