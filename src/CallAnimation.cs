/*
 * Lets other objects switch one animator's playback on and off.
 */
using UnityEngine;

public class CallAnimation : MonoBehaviour {

    public Animator mAnimator;

    public void RunAnimation()
    {
        mAnimator.enabled = true;
    }

    public void DisableAnimation()
    {
        mAnimator.enabled = false;
    }
}
