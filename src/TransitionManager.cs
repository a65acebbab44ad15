/*
 * Swaps between the scenes at build indices 1 and 2, both loaded additively, and covers the swap
 * with a splash image. LoadTransitionScene loads scene 2 and then unloads scene 1. The instance in
 * scene 2, marked transtionScene, raises the splash to opaque in Awake, waits one real second and
 * loads scene 1 additively. It then fades the splash out and unloads scene 2. Both loads hold
 * activation until Unity reports 0.9 progress, the point where a load waits for activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TransitionManager : MonoBehaviour 
{
    public Image GameSplashImage;
    public bool transtionScene;
    
    void Awake()
    {
        Debug.Log(this + "-Awake");
        // Only an instance flagged in the inspector starts the sequence by itself.
        if (transtionScene)
        {
            Debug.Log(this + "-Awake, transtionScene: true");
            StartCoroutine(TransitionFadeOut());
        }
    }

	/// <summary>
	/// Raises the splash alpha by 0.05 per fixed step, about 20 steps from clear to opaque, before
	/// loading.
	/// </summary>
	IEnumerator TransitionFadeOut() 
    {
        Debug.Log(this + "-TransitionFadeOut");

        while (GameSplashImage.color.a < 1f)
        {
            GameSplashImage.color = new Color(GameSplashImage.color.r, GameSplashImage.color.g, GameSplashImage.color.b, GameSplashImage.color.a + .05f);
            yield return new WaitForFixedUpdate();
        }

        yield return new WaitForFixedUpdate();

        LoadGameScene();
    }

    /// <summary>
    /// Lowers the alpha by 0.05 per fixed step until clear, then unloads scene 2, which holds this
    /// manager.
    /// </summary>
    IEnumerator TransitionFadeIn()
    {
        while (GameSplashImage.color.a > 0)
        {
            GameSplashImage.color = new Color(GameSplashImage.color.r, GameSplashImage.color.g, GameSplashImage.color.b, GameSplashImage.color.a - .05f);
            yield return new WaitForFixedUpdate();
        }

        yield return new WaitForFixedUpdate();

        // Unload Transitionscene
        SceneManager.UnloadSceneAsync(2);
    }

    void LoadGameScene()
    {
        StartCoroutine(LoadGameSceneRoutine());
    }

    void StartFadeIn()
    {
        StartCoroutine(TransitionFadeIn());
    }

    IEnumerator LoadGameSceneRoutine()
    {
        Debug.Log(this + "-LoadGameSceneRoutine");
        // A real-time wait, so a timeScale of zero does not stall it.
        yield return new WaitForSecondsRealtime(1);

        AsyncOperation op = SceneManager.LoadSceneAsync(1, LoadSceneMode.Additive);
        op.allowSceneActivation = false;

        // With activation held, a load stops at 0.9, so this loop ends once everything except
        // activation is done.
        while (op.progress < 0.9f)
        {
            Debug.Log(op.progress);
            yield return null;
        }
        op.allowSceneActivation = true;
        yield return new WaitForFixedUpdate();
        StartFadeIn();
    }

    public void LoadTransitionScene()
    {
        StartCoroutine(LoadTransitionSceneRoutine());
    }

    IEnumerator LoadTransitionSceneRoutine()
    {
        Debug.Log(this + "-LoadTransitionSceneRoutine");

        AsyncOperation op = SceneManager.LoadSceneAsync(2, LoadSceneMode.Additive);
        op.allowSceneActivation = false;

        while (op.progress < 0.9f)
        {
            Debug.Log(op.progress);
            yield return null;
        }
        op.allowSceneActivation = true;
        yield return new WaitForFixedUpdate();
        // Scene 1 is unloaded only after scene 2 is activated, so one of the two scenes stays
        // loaded throughout.
        SceneManager.UnloadSceneAsync(1);
    }
}
