/*
 * A speech bubble that picks a random line when enabled and shows while the pot is cooking. It
 * fades out once the pot is clear. EnableBubble resets the colours and activates the bubble.
 * FadeBubble starts a single fade coroutine, guarded by isFading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class CharacterDialogues : MonoBehaviour
{
    public TextMeshPro label;

    public SpriteRenderer sRenderer;

    public bool isFading = false;

    void Awake() { }

    void OnEnable()
    {
        label.text = LanguageWizard.GetRandomSpeechBubble();
    }

    public void FadeBubble()
    {
        if (gameObject.activeInHierarchy && !isFading)
        {
            isFading = true;
            StopAllCoroutines();
            StartCoroutine(FadeOut());
        }
    }
    void FixedUpdate()
    {
        if (PotManager.state == ePotState.clear)
        {
            FadeBubble();
        }
    }

    public void EnableBubble()
    {
        if (PotManager.state == ePotState.cooking)
        {
            StopAllCoroutines();
            isFading = false;
            sRenderer.color = Color.white;
            label.color = Color.white;
            gameObject.SetActive(true);
        }
    }

    IEnumerator FadeOut()
    {
        // Alpha drops by 0.01 each frame, so a fade from full alpha takes about 100 frames. The
        // label copies the sprite colour at each step.
        while (sRenderer.color.a > 0)
        {
            sRenderer.color = new Color(sRenderer.color.r, sRenderer.color.g, sRenderer.color.b, sRenderer.color.a - 0.01f);
            label.color = sRenderer.color;
            yield return null;
        }
        // Sets alpha to exactly 0, because the loop can stop slightly below it.
        sRenderer.color = new Color(sRenderer.color.r, sRenderer.color.g, sRenderer.color.b, 0);
        label.color = sRenderer.color;
        gameObject.SetActive(false);
        isFading = false;
    }
}
