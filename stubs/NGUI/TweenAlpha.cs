// Stand-in for NGUI's TweenAlpha: fades the alpha of the object's widget (a label or sprite) to the given
// value over the duration; on an object without a widget it keeps the alpha itself.
using UnityEngine;

public class TweenAlpha : UITweener {
	public float from = 1f;
	public float to = 1f;
	float alpha = 1f;

	public float value {
		get {
			UIWidget[] widgets = GetComponents<UIWidget>();
			return widgets.Length > 0 ? widgets[0].alpha : alpha;
		}
		set {
			alpha = value;
			foreach (UIWidget w in GetComponents<UIWidget>()) w.alpha = value;
		}
	}

	protected override void Apply (float factor) {
		value = Mathf.Lerp(from, to, factor);
	}

	public static TweenAlpha Begin (GameObject go, float duration, float alpha) {
		TweenAlpha tween = Get<TweenAlpha>(go);
		tween.from = tween.value;
		tween.to = alpha;
		tween.Play(duration);
		return tween;
	}
}
