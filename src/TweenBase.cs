/*
 * Each Update, after an optional delay, moves a factor between 0 and 1 over duration seconds and
 * passes it to Apply. OnFinish is called once, when the factor reaches its end.
 */
using System;
using UnityEngine;

public abstract class TweenBase : MonoBehaviour
{
	public float duration, delay;
	public Action OnFinish;
	private float factor, direction;

	protected void Play() { factor = 0; direction = 1; }

	/// <summary>
	/// The tween runs back from the current factor, without resetting it.
	/// </summary>
	public void StartReverse() { direction = -1; }

	protected void Update()
	{
		if (direction == 0 || (delay -= Time.deltaTime) > 0)
			return;
		// Each step is deltaTime divided by duration, so 0.3 s at 1/60 s per frame takes 18
		// frames.
		Apply(factor = Math.Clamp(factor + direction * Time.deltaTime / duration, 0, 1));
		if (factor == (direction > 0 ? 1 : 0))
		{
			direction = 0;
			OnFinish?.Invoke();
		}
	}

	protected abstract void Apply(float factor);
}
