/*
 * Speeds up an animator while the player taps during cooking. Each tap raises a shared mood level,
 * up to 3, and each level maps to a faster animator speed. Without taps the level drops by one
 * every 6 seconds. The start or end of travel resets it.
 */
using UnityEngine;

public class AlchemistMood : MonoBehaviour
{
	public Animator mAnimator;
	/// <summary>
	/// Static, so every instance shares one level. OnTap keeps it in the range 0 to 3.
	/// </summary>
	public static int moodLevel = 0;
	private float LastTapLimit;


	// Use this for initialization
	void Awake()
	{

		PotManager.StartTravel += ResetAnimatorTimer;
		PotManager.EndTravel += ResetAnimatorTimer;

	}

	void OnDestroy()
	{
		PotManager.StartTravel -= ResetAnimatorTimer;
		PotManager.EndTravel -= ResetAnimatorTimer;
	}

	void ResetAnimatorTimer()
	{
		moodLevel = 0;
		mAnimator.speed = 1f;
	}
	void FixedUpdate()
	{
		// LastTapLimit is also the deadline for the next drop, so each drop pushes the following
		// one another 6 seconds out.
		if (PotManager.state == ePotState.cooking && LastTapLimit < Time.timeSinceLevelLoad)
		{
			if (moodLevel > 0)
			{
				moodLevel--;
				LastTapLimit = Time.timeSinceLevelLoad + 6f;
				UpdateAnimatorSpeed();
			}
		}
	}

	public void OnTap()
	{
		if (PotManager.state == ePotState.cooking)
		{
			LastTapLimit = Time.timeSinceLevelLoad + 6f;

			if (moodLevel == 0)
			{
				moodLevel = 1;
			}
			else if (moodLevel == 1)
			{
				moodLevel = 2;
			}
			else if (moodLevel == 2)
			{
				moodLevel = 3;
			}
		}
		else
		{
			// Tapping outside cooking drops the mood straight to 0 and normal speed.
			moodLevel = 0;
		}
		UpdateAnimatorSpeed();
	}
	void UpdateAnimatorSpeed()
	{
		switch (moodLevel)
		{
			case 0:
				mAnimator.speed = 1;
				break;
			case 1:
				mAnimator.speed = 1.4f;
				break;
			case 2:
				mAnimator.speed = 1.9f;
				break;
			case 3:
				mAnimator.speed = 2.5f;
				break;
			default:
				mAnimator.speed = 1;
				break;
		}
	}
}
