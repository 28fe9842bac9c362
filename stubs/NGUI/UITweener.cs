// Stand-in for NGUI's UITweener, the base of its tweens: moves a value from its start to its end over the
// duration, one frame's time at a time (game time when ignoreTimeScale is false), then stops.
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public float duration;
	public bool ignoreTimeScale = true;
	float elapsed;

	protected abstract void Apply (float factor);

	// Restarts the tween; a tween of no duration reaches its end at once.
	protected void Play (float seconds) {
		duration = seconds;
		elapsed = 0f;
		if (duration <= 0f) {
			Apply(1f);
			enabled = false;
		} else {
			Apply(0f);
			enabled = true;
		}
	}

	void Update () {
		elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (elapsed >= duration) {
			Apply(1f);
			enabled = false;
		} else {
			Apply(elapsed / duration);
		}
	}

	protected static T Get<T> (GameObject go) where T : UITweener {
		T tween = go.GetComponent<T>();
		if (tween == null) tween = go.AddComponent<T>();
		return tween;
	}
}
