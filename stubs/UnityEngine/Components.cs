// Stand-in for the Unity engine's built-in components and assets: sound, camera, rendering,
// animation, particles, colliders, RectTransform and the uGUI Text and GridLayoutGroup. Nothing is
// shown or heard: each keeps the state that the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Material : Object { }
	public class Texture : Object { }
	public class AnimationClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		public bool playOnAwake = true;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void Pause () { isPlaying = false; }
		/// <summary>
		/// PlayOneShot does nothing here and leaves isPlaying unchanged, whereas Unity plays the
		/// clip once on this source.
		/// </summary>
		public void PlayOneShot (AudioClip c) { }
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { GameObject go = GameObject.FindWithTag ("MainCamera"); return go != null ? go.GetComponent<Camera> () : null; } }
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public bool orthographic;
		public bool isOrthoGraphic { get { return orthographic; } set { orthographic = value; } }
		/// <summary>
		/// The point given is ignored and the camera's own position is returned, where Unity
		/// converts the screen point into world space.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 p) { return transform.position; }
		/// <summary>
		/// This stub always gives zero; Unity gives the point's screen position.
		/// </summary>
		public Vector3 WorldToScreenPoint (Vector3 p) { return Vector3.zero; }
		/// <summary>
		/// The ray starts at the camera and runs along its forward axis whatever point is given,
		/// where Unity casts it through that screen point.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 p) { return new Ray (transform.position, transform.forward); }
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
		public bool enabled = true;
	}
	public class MeshRenderer : Renderer { }

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip> ();
		public AnimationClip clip;
		public bool playAutomatically = true;
		/// <summary>The clip that Play was last asked for.</summary>
		public string playing { get; private set; }
		public bool isPlaying { get { return playing != null; } }
		public void AddClip (AnimationClip c, string name) { clips [name] = c; }
		public AnimationClip GetClip (string name) { AnimationClip c; return clips.TryGetValue (name, out c) ? c : null; }
		public bool Play () { playing = clip != null ? clip.name : ""; return true; }
		public bool Play (string name) { playing = name; return true; }
		public void Stop () { playing = null; }
		public bool IsPlaying (string name) { return playing == name; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void Clear () { }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal virtual float Radius { get { return 0.5f; } }
	}
	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		public Vector3 center;
		internal override float Radius { get { return radius; } }
	}
	public class BoxCollider : Collider { }
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
	}
	public class Collider2D : Component { }

	public class RectTransform : Component
	{
		public Vector2 sizeDelta;
		public Rect rect { get { return new Rect (0, 0, sizeDelta.x, sizeDelta.y); } }
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GridLayoutGroup : MonoBehaviour
	{
		public enum Axis { Horizontal, Vertical }
		public Axis startAxis;
		public Vector2 cellSize;
		public Vector2 spacing;
		public RectOffset padding = new RectOffset ();
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string name) { Application.LoadLevel (name); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		string id { get; }
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}
}

namespace UnityEngine
{
	// Stand-in for the sign-in service: nobody signs in here; the callback always gets false.
	public static class Social
	{
		class NoUser : SocialPlatforms.ILocalUser
		{
			public string id { get { return "0"; } }
			public bool authenticated { get { return false; } }
			public void Authenticate (Action<bool> callback) { if (callback != null) callback (false); }
		}
		public static SocialPlatforms.ILocalUser localUser { get; } = new NoUser ();
	}
}
