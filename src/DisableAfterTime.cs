/*
 * On each enable, fades the Image's alpha up by 0.05 per fixed update, holds for delay seconds,
 * fades it down by 0.1 per step, then deactivates the object and leaves alpha at 0.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Class to disable an image using an alpha fade
/// </summary>
public class DisableAfterTime : MonoBehaviour {
    public float delay = .8F;
    private Image _Image;
    private Image mImage
    {
        get
        {
            if (_Image == null)
            {
                _Image = GetComponent<Image>();
            }
            return _Image;
        }
    }

    IEnumerator DisableNum;
    private void OnEnable()
    {
        // Stops a run still in progress, so a quick re-enable restarts the fade instead of running
        // two at once.
        if (DisableNum != null)
        {
            StopCoroutine(DisableNum);
        }
        DisableNum = DisableRoutine();
        StartCoroutine(DisableNum);
    }

    IEnumerator DisableRoutine()
    {
        while (mImage.color.a < 1)
        {
            mImage.color = new Color(mImage.color.r, mImage.color.g, mImage.color.b, mImage.color.a + .05f);
            yield return new WaitForFixedUpdate();
        }
        yield return new WaitForSeconds(delay);
        while (mImage.color.a > 0)
        {
            mImage.color = new Color(mImage.color.r, mImage.color.g, mImage.color.b, mImage.color.a - .1f);
            yield return new WaitForFixedUpdate();
        }
        gameObject.SetActive(false);
        // Zero alpha lets the next enable start its fade-in from fully transparent.
        mImage.color = new Color(mImage.color.r, mImage.color.g, mImage.color.b, 0);
    }
}
