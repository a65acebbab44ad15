/*
 * Fades a full-screen UI Image between transparent and opaque white in fixed-update steps, with
 * optional callbacks. FadeIN, FadeOUT and FadeINOUT share one coroutine slot, so starting any fade
 * stops the running one. The image catches raycasts, blocking input beneath it, until a fade
 * finishes. Start can run a fade automatically a tenth of a second after startup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fader : MonoBehaviour
{

	private UnityEngine.UI.Image _fade;
	/// <summary>
	/// Lazily fetches the Image on the same GameObject, so one must be attached there.
	/// </summary>
	private UnityEngine.UI.Image fade
	{
		get
		{
			if (_fade == null) {
				_fade = GetComponent<UnityEngine.UI.Image>();
			}
			return _fade;
		}
	}
	IEnumerator FadeNumerator;
	WaitForFixedUpdate waitTime = new WaitForFixedUpdate();
	public bool FadeOutOnEnable = false;
	public bool FadeInOnEnable = false;
	Color FadeInColor = new Color(1, 1, 1, 1);
	Color FadeOutColor = new Color(1, 1, 1, 0);
	IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		// If both flags are set, FadeIN stops the fade that FadeOUT just started, so the fade-in
		// wins.
		if (FadeOutOnEnable)
		{
			FadeOUT();
		}
		if (FadeInOnEnable)
		{
			FadeIN();
		}
	}

	public void FadeIN(Action startFadeAction = null, Action middleFadeAction = null , Action endFadeAction = null)
	{
		if (FadeNumerator != null)
		{
			StopCoroutine(FadeNumerator);
		}
		FadeNumerator = FadeLerp(FadeInColor, startFadeAction, middleFadeAction, endFadeAction);
		StartCoroutine(FadeNumerator);
	}
	public void FadeOUT(Action startFadeAction = null, Action middleFadeAction = null, Action endFadeAction = null)
	{
		if (FadeNumerator != null)
		{
			StopCoroutine(FadeNumerator);
		}
		FadeNumerator = FadeLerp(FadeOutColor, startFadeAction, middleFadeAction, endFadeAction);
		StartCoroutine(FadeNumerator);
	}
	/// <summary>
	/// Steps t by 0.05 per fixed update, about 21 steps, then sets the target colour. The middle
	/// action fires once, when t first reaches 0.5. Input is blocked until the end.
	/// </summary>
	IEnumerator FadeLerp(Color TargetColor, Action startFadeAction = null, Action middleFadeAction = null, Action endFadeAction = null)
	{
		bool ActionTriggered = false;
		float t = 0;
		// Starts from the current colour, so a fade that interrupts another continues from where
		// it stopped instead of jumping.
		Color originalColor = fade.color;
		fade.enabled = true;
		fade.raycastTarget = true;
		while (t <= 1)
		{
			fade.color = Color.Lerp(originalColor, TargetColor, t);
			t += 0.05f;
			if (!ActionTriggered && t >= 0.5f)
			{
				ActionTriggered = true;
				if (middleFadeAction != null)
				{
					middleFadeAction();
				}
			}
			yield return waitTime;
		}
		fade.color = TargetColor;
		// Cleared before the end action runs; clearing it afterwards would null out any fade that
		// action starts.
		FadeNumerator = null;
		fade.raycastTarget = false;
		if (endFadeAction != null)
		{
			endFadeAction();
		}
	}
	public void FadeINOUT(Action middleFadeAction)
	{
		if (FadeNumerator != null)
		{
			StopCoroutine(FadeNumerator);
		}
		// Starts from fully transparent rather than the current colour, so a partly visible image
		// snaps to transparent first.
		FadeNumerator = PingPongFadeLerp(FadeOutColor, FadeInColor, middleFadeAction);
		StartCoroutine(FadeNumerator);
	}
	IEnumerator PingPongFadeLerp(Color originalColor, Color TargetColor, Action middleFadeAction = null)
	{
		bool ActionTriggered = false;
		float t = 0;
		fade.enabled = true;
		fade.raycastTarget = true;
		while (t <= 1)
		{
			fade.color = Color.Lerp(originalColor, TargetColor, t);
			t += 0.05f;
			yield return waitTime;
		}
		fade.color = TargetColor;
		// The middle action runs while the screen is fully covered, with a tenth-of-a-second hold
		// before and after it.
		yield return new WaitForSeconds(0.1f);
		if (!ActionTriggered)
		{
			ActionTriggered = true;
			if (middleFadeAction != null)
			{
				middleFadeAction();
			}
		}
		fade.color = TargetColor;
		yield return new WaitForSeconds(0.1f);
		t = 0;
		while (t <= 1)
		{
			fade.color = Color.Lerp(TargetColor, originalColor, t);
			t += 0.05f;
			yield return waitTime;
		}
		fade.color = originalColor;
		FadeNumerator = null;
		fade.raycastTarget = false;
	}
	 
}
