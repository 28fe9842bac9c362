// Stand-in for NGUI's TweenScale: scales an object's local scale to the given one over the duration.
using UnityEngine;

public class TweenScale : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void Apply (float factor) {
		transform.localScale = Vector3.Lerp(from, to, factor);
	}

	public static TweenScale Begin (GameObject go, float duration, Vector3 scale) {
		TweenScale tween = Get<TweenScale>(go);
		tween.from = go.transform.localScale;
		tween.to = scale;
		tween.Play(duration);
		return tween;
	}
}
