using System.Collections;
using UnityEngine;

/// <summary>
/// A scale bounce on this transform: up to bounceScale times its resting scale and back over
/// duration seconds. A new run restarts the bounce from the resting scale.
/// </summary>
public class ScaleTweenV2 : MonoBehaviour
{
    public float bounceScale = 1.2f;
    public float duration = 0.2f;

    private Vector3 restingScale;
    private IEnumerator tweenRoutine;

    public void RunTween()
    {
        // A coroutine cannot run on an inactive object; a hidden object just keeps its scale.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        // The resting scale is the one before a bounce; a run started mid-bounce keeps it.
        if (tweenRoutine != null)
        {
            StopCoroutine(tweenRoutine);
        }
        else
        {
            restingScale = transform.localScale;
        }
        tweenRoutine = TweenRoutine();
        StartCoroutine(tweenRoutine);
    }

    IEnumerator TweenRoutine()
    {
        float t = 0;
        while (t < 1f)
        {
            t += Time.deltaTime / duration;
            // 0 -> 1 -> 0 over the run.
            float bounce = Mathf.Sin(Mathf.Clamp01(t) * Mathf.PI);
            transform.localScale = restingScale * (1f + (bounceScale - 1f) * bounce);
            yield return null;
        }
        transform.localScale = restingScale;
        tweenRoutine = null;
    }

    void OnDisable()
    {
        // A bounce cut off by deactivation leaves the resting scale, not a stretched one.
        if (tweenRoutine != null)
        {
            tweenRoutine = null;
            transform.localScale = restingScale;
        }
    }
}
