/*
 * Shows a collectable golden sprite on a timer saved through DateEvents and read with
 * UnbiasedTime. CheckActive runs at start, every physics tick and on resume: it schedules the
 * first appearance six hours out, shows the item once enough hours have passed, and hides it when
 * its own window ends. Tapping flashes a shine, spawns a coin and starts a ten-second countdown to
 * fade out.
 */
using UnityEngine;
using System.Collections;

public class GoldenIngredient : MonoBehaviour
{
	public Sprite[] GoldenSprites;
	public const string GoldenDateKey = "GOLDEN_CAT";
	public ScaleTweenV2 tween;
	public SpriteRenderer _renderer, shineRenderer, bgShineRenderer;
	public SpriteRenderer mRenderer
	{
		get
		{
			if (_renderer == null)
			{
				_renderer = gameObject.GetComponent<SpriteRenderer>();
			}
			return _renderer;
		}
	}
	public Animator mAnimator;
	public BoxCollider2D iCollider;
	IEnumerator closeRoutine;
	void Start()
	{
		tween = GetComponent<ScaleTweenV2>();
		CheckActive();
	}
	void OnEnable()
	{
		mRenderer.sprite = GoldenSprites[UnityEngine.Random.Range(0, GoldenSprites.Length)];
	}
	void FixedUpdate()
	{
		if (mRenderer.enabled)
		{
			// After a tap sets alpha to 1, subtracting 0.03 per tick reaches 0.28 after 24 ticks,
			// and the fade then stops.
			if (shineRenderer.color.a > 0.3f)
			{
				shineRenderer.color = new Color(1, 1, 1, shineRenderer.color.a - 0.03f);
			}
		}
		CheckActive();
	}
	void CheckActive()
	{
		// DateTime.MinValue means no date was saved yet. While now is before the saved date,
		// neither branch runs, so the current state stays.
		if (DateEvents.GetDate(GoldenDateKey) == System.DateTime.MinValue)
		{
			DateEvents.UpdateDatePair(GoldenDateKey, UnbiasedTime.Instance.Now().AddHours(6));
			bgShineRenderer.enabled = false;
			shineRenderer.enabled = false;
			mAnimator.enabled = false;
			mRenderer.enabled = false;
			iCollider.enabled = false;
		}
		else if (UnbiasedTime.Instance.Now() > DateEvents.GetDate(GoldenDateKey))
		{
			System.TimeSpan t = UnbiasedTime.Instance.Now() - DateEvents.GetDate(GoldenDateKey);
			// Whole hours past the date. Random.Range(0, 2) adds 0 or 1, so 5 hours past can already
			// pass.
			if ((int)t.TotalHours != 0 && ((int)t.TotalHours + Random.Range(0, 2)) >= 6)
			{
				// Showing pushes the date six hours ahead. When that passes, whole hours past is
				// 0, so the else branch hides it, and it reappears about five to six hours later
				// because the check runs every tick.
				DateEvents.UpdateDatePair(GoldenDateKey, UnbiasedTime.Instance.Now().AddHours(6));
				mRenderer.enabled = true;
				iCollider.enabled = true;
				mAnimator.enabled = true;
				mRenderer.color = Color.white;
				bgShineRenderer.color = Color.white;
				bgShineRenderer.enabled = true;
				shineRenderer.color = new Color(1, 1, 1, 0.3f);
				shineRenderer.enabled = true;
			}
			else
			{
				bgShineRenderer.enabled = false;
				shineRenderer.enabled = false;
				mAnimator.enabled = false;
				mRenderer.enabled = false;
				iCollider.enabled = false;
			}
		}
	}
	public void OnTap()
	{
		if (mRenderer.enabled)
		{
			// Only the first tap starts the countdown; later taps still each spawn a coin.
			if (closeRoutine == null)
			{
				closeRoutine = DisableAfterTime();
				StartCoroutine(closeRoutine);
			}
			shineRenderer.color = new Color(1, 1, 1, 1);
			tween.RunTween();
			ParticleController.SpawnCoinAtPosition(transform.position);
		}
	}
	IEnumerator  DisableAfterTime()
	{
		yield return new WaitForSeconds(10f);
		float t = 0f;
		Color Alpha = new Color(1, 1, 1, 0);
		while (t <= 1f)
		{
			// Lerping from the current colour with a growing t compounds, so the fade speeds up
			// over roughly 11 steps.
			bgShineRenderer.color = Color.Lerp(bgShineRenderer.color, Alpha, t);
			mRenderer.color = bgShineRenderer.color;
			shineRenderer.color = Color.Lerp(shineRenderer.color, Alpha, t);
			t += 0.1f;
			yield return new WaitForFixedUpdate();
		}
		bgShineRenderer.color = Alpha;
		mRenderer.color = Alpha;
		shineRenderer.color = Alpha;
		// Renderers stay enabled but transparent; the show branch of CheckActive resets their
		// colours to white.
		iCollider.enabled = false;
		closeRoutine = null;
		mAnimator.enabled = false;
	}

	void OnApplicationPause(bool pauseStatus)
	{
		if (!pauseStatus)
		{
			CheckActive();
		}
	}
}
