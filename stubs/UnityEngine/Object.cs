// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with the engine's life cycle (Awake, OnEnable, Start, Update,
// LateUpdate, OnDisable, OnDestroy found by name), Instantiate as a deep copy, Destroy at the end
// of the frame, and the rule of shared/DESIGN.md for a scene's and a prefab's content that is not
// here: it is made blank when the code first asks for it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Objects made in a scene register with Engine, and each GameObject keeps its Transform as the
	/// first entry of its component list, which transform reads. Activation and parenting changes
	/// compare activeInHierarchy before and after, and pass the object to Engine to activate or
	/// deactivate it.
	/// </summary>
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum HideFlags { None }

	[AttributeUsage (AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage (AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent (Type t) { } }

	public class Object
	{
		internal bool destroyed;
		string objName = "";
		public virtual string name { get { return objName; } set { objName = value ?? ""; } }

		static bool IsNull (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static bool operator == (Object a, Object b)
		{
			bool an = IsNull (a), bn = IsNull (b);
			if (an || bn) return an && bn;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !IsNull (o); }
		public override bool Equals (object o) { return o is Object ? this == (Object)o : (o == null && IsNull (this)); }
		public override int GetHashCode () { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this); }
		public override string ToString () { return name + " (" + GetType ().Name + ")"; }
		public int GetInstanceID () { return GetHashCode (); }

		public static Object Instantiate (Object original) { return Engine.Clone (original, null, null, null); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Engine.Clone (original, null, position, rotation); }
		public static Object Instantiate (Object original, Transform parent) { return Engine.Clone (original, parent, null, null); }
		public static T Instantiate<T> (T original) where T : Object { return (T)Engine.Clone (original, null, null, null); }
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Engine.Clone (original, null, position, rotation); }
		public static void Destroy (Object obj) { Destroy (obj, 0f); }
		public static void Destroy (Object obj, float t) { if (!IsNull (obj)) Engine.DestroyLater (obj, t); }
		public static void DestroyImmediate (Object obj) { if (!IsNull (obj)) Engine.DestroyNow (obj); }
		public static void DontDestroyOnLoad (Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.kept = true;
		}
		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T) return (T)(Object)c;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelfValue = true;
		internal bool inScene;
		internal bool kept;
		string goTag = "Untagged";
		public int layer;

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name) : this (name, true) { }
		internal GameObject (string name, bool inScene)
		{
			this.inScene = inScene;
			base.name = name;
			components.Add (new Transform { gameObject = this });
			if (inScene) Engine.Register (this);
		}

		public override string name {
			get { return base.name; }
			set { string old = base.name; base.name = value; if (inScene && !destroyed) Engine.Rename (this, old); }
		}
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components [0]; } }
		public string tag { get { return goTag; } set { goTag = value; } }
		public bool CompareTag (string t) { return goTag == t; }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool active { get { return activeInHierarchy; } set { SetActive (value); } }
		public bool activeInHierarchy {
			get {
				for (Transform t = transform; t != null; t = t.parentT)
					if (!t.gameObject.activeSelfValue) return false;
				return true;
			}
		}
		public void SetActive (bool value)
		{
			if (activeSelfValue == value) return;
			bool was = activeInHierarchy;
			activeSelfValue = value;
			if (!inScene) return;
			bool now = activeInHierarchy;
			if (!was && now) Engine.Activate (this);
			else if (was && !now) Engine.Deactivate (this);
		}

		public T GetComponent<T> () where T : class { return (T)(object)GetComponent (typeof (T)); }
		public Component GetComponent (Type type)
		{
			Component c = FindComponent (type);
			// A missing component of a concrete Component type is added and returned here, unlike
			// Unity, which gives null.
			if (c == null && typeof (Component).IsAssignableFrom (type) && !type.IsAbstract) c = AddComponent (type);
			return c;
		}
		public Component GetComponent (string type)
		{
			foreach (Component c in components) if (c.GetType ().Name == type) return c;
			return null;
		}
		internal Component FindComponent (Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType (c) && !c.destroyed) return c;
			return null;
		}
		public T[] GetComponents<T> () where T : class { return components.OfType<T> ().ToArray (); }
		public T GetComponentInChildren<T> () where T : class { return transform.GetComponentInChildren<T> (); }
		public T[] GetComponentsInChildren<T> () where T : class { return transform.GetComponentsInChildren<T> (); }
		/// <summary>
		/// includeInactive is ignored, and both overloads also collect from inactive children,
		/// unlike Unity, which skips inactive objects unless includeInactive is true.
		/// </summary>
		public T[] GetComponentsInChildren<T> (bool includeInactive) where T : class { return transform.GetComponentsInChildren<T> (); }
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type)
		{
			Component c = Engine.NewComponent (type, this);
			components.Add (c);
			if (inScene && activeInHierarchy) Engine.Awaken (c);
			return c;
		}

		/// <summary>
		/// renderer, animation, audio and camera go through GetComponent, so they add a blank
		/// component when none exists, unlike Unity's properties, which gave null; collider and
		/// collider2D give null, as Unity does.
		/// </summary>
		public Renderer renderer { get { return (Renderer)GetComponent (typeof (Renderer)); } }
		public Animation animation { get { return (Animation)GetComponent (typeof (Animation)); } }
		public Collider collider { get { return (Collider)FindComponent (typeof (Collider)); } }
		public Collider2D collider2D { get { return (Collider2D)FindComponent (typeof (Collider2D)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent (typeof (AudioSource)); } }
		public Camera camera { get { return (Camera)GetComponent (typeof (Camera)); } }

		public void SendMessage (string methodName) { SendMessage (methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, object value) { SendMessage (methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage (methodName, null, options); }
		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			bool got = false;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour && !c.destroyed) got |= Engine.CallMessage (c, methodName, value);
			if (!got && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver on " + name);
		}
		public void BroadcastMessage (string methodName) { BroadcastMessage (methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage (string methodName, object value) { BroadcastMessage (methodName, value, SendMessageOptions.RequireReceiver); }
		/// <summary>
		/// options is ignored: every level is sent with DontRequireReceiver, so nothing is logged
		/// when no one answers, unlike Unity with RequireReceiver.
		/// </summary>
		public void BroadcastMessage (string methodName, object value, SendMessageOptions options)
		{
			SendMessage (methodName, value, SendMessageOptions.DontRequireReceiver);
			foreach (Transform child in transform.children.ToArray ())
				if (child.gameObject.activeInHierarchy) child.gameObject.BroadcastMessage (methodName, value, SendMessageOptions.DontRequireReceiver);
		}

		// Find (active objects only); with none of that name, a blank active object of that name.
		public static GameObject Find (string name)
		{
			GameObject go = Engine.FindActive (name);
			return go ?? new GameObject (name);
		}
		public static GameObject FindWithTag (string tag)
		{
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.goTag == tag && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag (tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.SceneObjects ().Where (go => go.goTag == tag && go.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started;
		public GameObject gameObject { get { return go; } internal set { go = value; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag (string t) { return go.CompareTag (t); }
		public T GetComponent<T> () where T : class { return go.GetComponent<T> (); }
		public Component GetComponent (Type type) { return go.GetComponent (type); }
		public Component GetComponent (string type) { return go.GetComponent (type); }
		public T[] GetComponents<T> () where T : class { return go.GetComponents<T> (); }
		public T GetComponentInChildren<T> () where T : class { return go.GetComponentInChildren<T> (); }
		public T[] GetComponentsInChildren<T> () where T : class { return go.GetComponentsInChildren<T> (); }
		public T[] GetComponentsInChildren<T> (bool includeInactive) where T : class { return go.GetComponentsInChildren<T> (); }
		public Renderer renderer { get { return go.renderer; } }
		public Animation animation { get { return go.animation; } }
		public Collider collider { get { return go.collider; } }
		public Collider2D collider2D { get { return go.collider2D; } }
		public AudioSource audio { get { return go.audio; } }
		public Camera camera { get { return go.camera; } }
		public void SendMessage (string methodName) { go.SendMessage (methodName); }
		public void SendMessage (string methodName, object value) { go.SendMessage (methodName, value); }
		public void SendMessage (string methodName, object value, SendMessageOptions options) { go.SendMessage (methodName, value, options); }
		public void BroadcastMessage (string methodName) { go.BroadcastMessage (methodName); }
		public void BroadcastMessage (string methodName, object value) { go.BroadcastMessage (methodName, value); }
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;
		public bool enabled {
			get { return enabledValue; }
			set {
				if (enabledValue == value) return;
				enabledValue = value;
				if (go != null && go.inScene && go.activeInHierarchy && Engine.IsAwake (this))
					Engine.CallMessage (this, value ? "OnEnable" : "OnDisable", null);
			}
		}
		public bool isActiveAndEnabled { get { return enabledValue && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;
		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine (this, routine, null); }
		public Coroutine StartCoroutine (string methodName) { return StartCoroutine (methodName, null); }
		public Coroutine StartCoroutine (string methodName, object value)
		{
			MethodInfo m = Engine.FindMethod (GetType (), methodName);
			if (m == null) { Debug.LogError ("Coroutine '" + methodName + "' couldn't be started"); return null; }
			object r = m.Invoke (this, m.GetParameters ().Length == 0 ? null : new object[] { value });
			return Engine.StartCoroutine (this, (IEnumerator)r, methodName);
		}
		public void StopCoroutine (string methodName) { Engine.StopCoroutines (this, c => c.methodName == methodName); }
		public void StopCoroutine (IEnumerator routine) { Engine.StopCoroutines (this, c => c.Contains (routine)); }
		public void StopCoroutine (Coroutine routine) { Engine.StopCoroutines (this, c => c == routine); }
		public void StopAllCoroutines () { Engine.StopCoroutines (this, c => true); }
		public void Invoke (string methodName, float time) { Engine.AddInvoke (this, methodName, time, -1f); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.AddInvoke (this, methodName, time, repeatRate); }
		public void CancelInvoke () { Engine.CancelInvoke (this, null); }
		public void CancelInvoke (string methodName) { Engine.CancelInvoke (this, methodName); }
		public bool IsInvoking (string methodName) { return Engine.IsInvoking (this, methodName); }
		public static void print (object message) { Debug.Log (message); }
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform> ();
		Vector3 localPos = Vector3.zero;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;

		public Transform parent {
			get { return parentT; }
			set { SetParent (value, true); }
		}
		public void SetParent (Transform p) { SetParent (p, true); }
		public void SetParent (Transform p, bool worldPositionStays)
		{
			if (p == parentT) return;
			Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
			bool was = go.activeInHierarchy;
			if (parentT != null) parentT.children.Remove (this);
			parentT = p;
			if (p != null) p.children.Add (this);
			if (worldPositionStays) {
				position = wp; rotation = wr;
				Vector3 ps = p != null ? p.lossyScale : Vector3.one;
				localScl = new Vector3 (Div (ws.x, ps.x), Div (ws.y, ps.y), Div (ws.z, ps.z));
			}
			if (go.inScene) {
				bool now = go.activeInHierarchy;
				if (!was && now) Engine.Activate (go);
				else if (was && !now) Engine.Deactivate (go);
			}
		}
		static float Div (float a, float b) { return Math.Abs (b) < 1e-9f ? a : a / b; }
		public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public int childCount { get { return children.Count; } }

		// GetChild past the last child adds blank children up to i.
		public Transform GetChild (int index)
		{
			while (children.Count <= index)
				Engine.NewChild (this, "GameObject");
			return children [index];
		}
		// Find of a missing child adds it.
		public Transform Find (string n)
		{
			Transform t = this;
			foreach (string part in n.Split ('/')) {
				Transform next = null;
				foreach (Transform c in t.children) if (c.go.name == part) { next = c; break; }
				t = next ?? Engine.NewChild (t, part);
			}
			return t;
		}
		public Transform FindChild (string n) { return Find (n); }
		public IEnumerator GetEnumerator () { return children.ToList ().GetEnumerator (); }
		public bool IsChildOf (Transform p) { for (Transform t = this; t != null; t = t.parentT) if (t == p) return true; return false; }
		public void DetachChildren () { foreach (Transform c in children.ToArray ()) c.parent = null; }
		public void SetAsFirstSibling () { if (parentT != null) { parentT.children.Remove (this); parentT.children.Insert (0, this); } }
		public void SetAsLastSibling () { if (parentT != null) { parentT.children.Remove (this); parentT.children.Add (this); } }
		/// <summary>
		/// A root always gives 0 here, while in Unity a root's index is its place among the scene's
		/// root objects.
		/// </summary>
		public int GetSiblingIndex () { return parentT != null ? parentT.children.IndexOf (this) : 0; }

		internal T GetComponentInChildrenInternal<T> () where T : class
		{
			foreach (Component c in go.components) if (c is T && !c.destroyed) return c as T;
			foreach (Transform t in children) { T r = t.GetComponentInChildrenInternal<T> (); if (r != null) return r; }
			return null;
		}
		public new T GetComponentInChildren<T> () where T : class { return GetComponentInChildrenInternal<T> (); }
		public new T[] GetComponentsInChildren<T> () where T : class
		{
			List<T> list = new List<T> ();
			Collect (list);
			return list.ToArray ();
		}
		void Collect<T> (List<T> list) where T : class
		{
			foreach (Component c in go.components) if (c is T && !c.destroyed) list.Add (c as T);
			foreach (Transform t in children) t.Collect (list);
		}

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler (value); } }
		public Vector3 lossyScale {
			get { Vector3 s = localScl; for (Transform t = parentT; t != null; t = t.parentT) s = Vector3.Scale (s, t.localScl); return s; }
		}
		public Quaternion rotation {
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRot = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 position {
			get { return parentT == null ? localPos : parentT.TransformPoint (localPos); }
			set { localPos = parentT == null ? value : parentT.InverseTransformPoint (value); }
		}
		public Vector3 TransformPoint (Vector3 p) { return position + rotation * Vector3.Scale (lossyScale, p); }
		public Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 l = Quaternion.Inverse (rotation) * (p - position), s = lossyScale;
			return new Vector3 (Div (l.x, s.x), Div (l.y, s.y), Div (l.z, s.z));
		}
		public Vector3 TransformDirection (Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection (Vector3 d) { return Quaternion.Inverse (rotation) * d; }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation (value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public void Rotate (Vector3 euler) { Rotate (euler, Space.Self); }
		public void Rotate (Vector3 euler, Space space)
		{
			Quaternion q = Quaternion.Euler (euler);
			if (space == Space.Self) localRot = localRot * q;
			else rotation = q * rotation;
		}
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z), Space.Self); }
		public void Rotate (float x, float y, float z, Space space) { Rotate (new Vector3 (x, y, z), space); }
		public void Rotate (Vector3 axis, float angle) { Rotate (axis, angle, Space.Self); }
		public void Rotate (Vector3 axis, float angle, Space space)
		{
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			if (space == Space.Self) localRot = localRot * q;
			else rotation = q * rotation;
		}
		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void Translate (Vector3 t) { Translate (t, Space.Self); }
		public void Translate (Vector3 t, Space space) { position = position + (space == Space.Self ? rotation * t : t); }
		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z), Space.Self); }
		public void LookAt (Vector3 worldPosition) { LookAt (worldPosition, Vector3.up); }
		public void LookAt (Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation (d, worldUp);
		}
		public void LookAt (Transform target) { LookAt (target.position, Vector3.up); }
		public void LookAt (Transform target, Vector3 worldUp) { LookAt (target.position, worldUp); }
	}
}
