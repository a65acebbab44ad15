/*
 * Button handler that, on tap, asks the Google Play singleton to unlock the achievement for the
 * book chosen in the inspector.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class AchievTestButton : MonoBehaviour
{
	public Books bookToUnlock;

    IEnumerator Start()
    {
        return null;
    }

    public void OnTap()
    {
        AlchademyGooglePlay.instance.UnlockBookAchievement(bookToUnlock);
    }
}
