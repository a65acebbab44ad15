/*
 * Chooses how long each travel takes from the number of travels made so far, which is kept in
 * PlayerPrefs. AddTravel advances the saved count, and GetNewTravelDelay uses it as an index into
 * a fixed table of delays. Once the table runs out, it falls back to a random delay in minutes.
 * SuperSonicManager also reads TravelCount to hold back interstitials until 20 travels.
 */
using UnityEngine;

/// <summary>
/// A delay given as a unit and an amount; Count is read in the unit set by type.
/// </summary>
public class TimePair
{
    public eDelayType type;
    public int Count;

    public TimePair(eDelayType delayType, int iCount)
    {
        type = delayType;
        Count = iCount;
    }
}

public static class TimeManager 
{
    /// <summary>
    /// Thirty entries indexed by travel count, rising from 8 seconds to 40 minutes.
    /// </summary>
    static TimePair[] pairs = new TimePair[] 
    {
        new TimePair(eDelayType.seconds, 8),
        new TimePair(eDelayType.seconds, 10), 
        new TimePair(eDelayType.seconds, 10), 
        new TimePair(eDelayType.seconds, 15), 
        new TimePair(eDelayType.seconds, 35),
        new TimePair(eDelayType.seconds, 45), 
        new TimePair(eDelayType.seconds, 45), 
        new TimePair(eDelayType.seconds, 60), 
        new TimePair(eDelayType.minutes, 1), 
        new TimePair(eDelayType.minutes, 2), 
        new TimePair(eDelayType.minutes, 2), 
        new TimePair(eDelayType.minutes, 3), 
        new TimePair(eDelayType.minutes, 6), 
        new TimePair(eDelayType.minutes, 6), 
        new TimePair(eDelayType.minutes, 6), 
        new TimePair(eDelayType.minutes, 6), 
        new TimePair(eDelayType.minutes, 10), 
        new TimePair(eDelayType.minutes, 10), 
        new TimePair(eDelayType.minutes, 10), 
        new TimePair(eDelayType.minutes, 15), 
        new TimePair(eDelayType.minutes, 15), 
        new TimePair(eDelayType.minutes, 15), 
        new TimePair(eDelayType.minutes, 22),
        new TimePair(eDelayType.minutes, 20), 
        new TimePair(eDelayType.minutes, 20),
         new TimePair(eDelayType.minutes, 23),
        new TimePair(eDelayType.minutes, 25),
        new TimePair(eDelayType.minutes, 30),
        new TimePair(eDelayType.minutes, 30),
        new TimePair(eDelayType.minutes, 40),
    };

	/// <summary>
	/// Reads 0 when no travel has been saved yet.
	/// </summary>
	public static int TravelCount {
		get {
			return PlayerPrefs.GetInt (TravelKey);
		}
	}

    public static TimePair GetNewTravelDelay()
    {
        // In the macOS editor, short times are always switched off.
        if (Application.platform == RuntimePlatform.OSXEditor)
        {
            forceShortTimes = false;
        }

        if (!forceShortTimes)
        {
            int TravelAt = PlayerPrefs.GetInt(TravelKey);
            // Example: a count of 0 gives 8 seconds and a count of 29 gives 40 minutes. A count of
            // 30 or more gives a random 40 to 59 minutes, since the int Range excludes MaxDelay.
            if (TravelAt < 0 || TravelAt < pairs.Length)
            {
                return pairs[TravelAt];
            }
            else
            {
                return new TimePair(eDelayType.minutes, UnityEngine.Random.Range(MinDelay, MaxDelay));
            }
        }
        else
        {
            // With short times on, every travel takes 5 seconds.
            return new TimePair(eDelayType.seconds, 5);
        }
    }

	/// <summary>
	/// Increments the saved count, moving the next delay one entry down the table.
	/// </summary>
	public static void AddTravel () {
		PlayerPrefs.SetInt (TravelKey, PlayerPrefs.GetInt (TravelKey) + 1);
	}

    static int MinDelay = 40;
    static int MaxDelay = 60;
    static string TravelKey = "TravelTimes";
    static bool forceShortTimes;
}
