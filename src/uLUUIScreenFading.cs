/*
 * Puts a clear, clickable screen over a parent and fades it with a TweenAlpha. The chained setters
 * fix the color, click-to-skip and a finish action before FadeIn or FadeOut starts. Finish ends
 * the fade, whether the tween reaches its end or the screen is clicked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace uLUUI
{
	public class uLUUIScreenFading : MonoBehaviour
	{
		private TweenAlpha tween;
		private Action onFinish;

		public static uLUUIScreenFading Create(GameObject parent)
		{
			return uLUUITouchBlockScreen.Create(parent, Color.clear).gameObject.AddComponent<uLUUIScreenFading>();
		}

		public uLUUIScreenFading ScreenColor(Color color) { GetComponent<Image>().color = color; return this; }
		public uLUUIScreenFading SkipOnClick() { GetComponent<Button>().onClick.AddListener(Finish); return this; }
		public uLUUIScreenFading OnFadingFinish(Action action) { onFinish = action; return this; }

		public void FadeIn(float time) { Fade(1, 0, time); }
		public void FadeOut(float time) { Fade(0, 1, time); }

		private void Fade(float from, float to, float time)
		{
			gameObject.AddComponent<CanvasGroup>().alpha = from;
			tween = TweenAlpha.Begin(gameObject, time, to, 0);
			tween.OnFinish = Finish;
		}

		private void Finish()
		{
			// The tween's end and a click both run Finish; whichever comes second finds tween null
			// and does nothing.
			if (tween == null)
				return;
			// Jumping to the target alpha makes a skipped fade look finished.
			GetComponent<CanvasGroup>().alpha = tween.to;
			Destroy(tween);
			// A fade in ends transparent, so the screen is removed; a fade out stays as a cover.
			if (tween.to == 0)
				Destroy(gameObject);
			tween = null;
			onFinish();
		}
	}
}
