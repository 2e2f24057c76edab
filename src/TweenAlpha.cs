/*
 * Moves a CanvasGroup's alpha between two values, driven frame by frame by TweenBase.
 */
using UnityEngine;

public class TweenAlpha : TweenBase
{
	public float from, to;
	private CanvasGroup group;

	public static TweenAlpha Begin(GameObject go, float duration, float alpha, float delay)
	{
		// If the object already has a tween or group, Begin reuses them and restarts from the
		// alpha the group has now.
		var ta = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
		ta.group = go.GetComponent<CanvasGroup>() ?? go.AddComponent<CanvasGroup>();
		ta.from = ta.group.alpha;
		ta.to = alpha;
		ta.duration = duration;
		ta.delay = delay;
		ta.Play();
		return ta;
	}

	/// <summary>
	/// From 0 to 1, a factor of 0.5 gives alpha 0.5.
	/// </summary>
	protected override void Apply(float factor) { group.alpha = from + (to - from) * factor; }
}
