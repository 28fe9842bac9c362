// Stand-in for NGUI's TweenPosition: moves an object's local (or world) position to the given one over
// the duration.
using UnityEngine;

public class TweenPosition : UITweener {
	public Vector3 from;
	public Vector3 to;
	public bool worldSpace;

	protected override void Apply (float factor) {
		Vector3 pos = Vector3.Lerp(from, to, factor);
		if (worldSpace) transform.position = pos;
		else transform.localPosition = pos;
	}

	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos, bool worldSpace) {
		TweenPosition tween = Get<TweenPosition>(go);
		tween.worldSpace = worldSpace;
		tween.from = worldSpace ? go.transform.position : go.transform.localPosition;
		tween.to = pos;
		tween.Play(duration);
		return tween;
	}
}
