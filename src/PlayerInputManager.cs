using System.Collections;
using UnityEngine;

/// <summary>
/// Mouse/touch input of the room. A press on a room ingredient picks it up (dragRender follows the
/// pointer); PotManager reads the release (a drop within reach of the pot adds it). A press and
/// release without moving is a tap: PotManager.onTap keeps dragRender shown and it flies into the
/// pot. A tap on the pot in gather state opens the discovery popup.
/// </summary>
public class PlayerInputManager : MonoBehaviour
{
    public static PlayerInputManager instance;

    public ScreenIngredient onDragIngredient;

    public SpriteRenderer dragRender;

    public LayerMask ingredientMask = ~0;

    /// <summary>
    /// How far the pointer may move (world units) before a press becomes a drag.
    /// </summary>
    public float tapDistance = 0.2f;

    public float tapFlyTime = 0.25f;

    /// <summary>
    /// Shown once both pot slots hold an ingredient (PotManager.gatherDropTrigger gives 2), hidden
    /// while cooking.
    /// </summary>
    public GameObject mixButton;

    private ScreenIngredient pressedIngredient;

    private Vector3 pressPosition;

    void Awake()
    {
        instance = this;
        PotManager.gatherDropTrigger += ShowMixButton;
        PotManager.cookingStateTrigger += HideMixButton;
    }

    void OnDestroy()
    {
        PotManager.gatherDropTrigger -= ShowMixButton;
        PotManager.cookingStateTrigger -= HideMixButton;
    }

    void ShowMixButton(int recipeCount)
    {
        mixButton.SetActive(recipeCount >= 2);
    }

    void HideMixButton()
    {
        mixButton.SetActive(false);
    }

    void Update()
    {
        // Nothing in the room reacts while the discovery popup is open.
        if (PotManager.instance == null || PotManager.instance.LANDADOR.activeSelf)
        {
            return;
        }

        Vector3 pointer = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pointer.z = 0;

        if (Input.GetMouseButtonDown(0) && !PotManager.onTap && PotManager.state == ePotState.empty)
        {
            ScreenIngredient ingredient = GetIngredientAt(pointer);
            if (ingredient != null)
            {
                onDragIngredient = ingredient;
                pressedIngredient = ingredient;
                pressPosition = pointer;
                PotManager.onTap = true;
                dragRender.sprite = ingredient.renderer.sprite;
                dragRender.transform.position = pointer;
                dragRender.gameObject.SetActive(true);
            }
        }
        else if (Input.GetMouseButton(0) && onDragIngredient != null)
        {
            dragRender.transform.position = pointer;
            if (PotManager.onTap && Vector3.Distance(pointer, pressPosition) > tapDistance)
            {
                PotManager.onTap = false;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (pressedIngredient != null)
            {
                if (Vector3.Distance(pointer, pressPosition) > tapDistance)
                {
                    PotManager.onTap = false;
                }

                // PotManager may have read this release first: a drop into the pot hides
                // dragRender, a tap elsewhere leaves it shown.
                if (PotManager.onTap && dragRender.gameObject.activeSelf)
                {
                    ScreenIngredient tapped = pressedIngredient;
                    DisableDrag();
                    StartCoroutine(TapToPotRoutine(tapped));
                }
                else
                {
                    PotManager.onTap = false;
                    if (onDragIngredient == null)
                    {
                        dragRender.gameObject.SetActive(false);
                    }
                }
                pressedIngredient = null;
            }
            else if (PotManager.state == ePotState.gather && Physics2D.OverlapCircleAll(pointer, 1f, PotManager.instance.potMask).Length > 0)
            {
                PotManager.instance.CallNewIngredientLANDADOR();
            }
        }
    }

    ScreenIngredient GetIngredientAt(Vector3 pointer)
    {
        Collider2D[] hits = Physics2D.OverlapCircleAll(pointer, 0.05f, ingredientMask);
        for (int i = 0; i < hits.Length; i++)
        {
            ScreenIngredient ingredient = hits[i].GetComponent<ScreenIngredient>();
            if (ingredient != null)
            {
                return ingredient;
            }
        }
        return null;
    }

    /// <summary>
    /// The tapped item flies from its place into the pot, then goes in as a drop would.
    /// </summary>
    IEnumerator TapToPotRoutine(ScreenIngredient ingredient)
    {
        Vector3 start = ingredient.transform.position;
        Vector3 target = PotManager.instance.WaterSprites[0].transform.position;
        float t = 0;
        while (t < 1f)
        {
            t += Time.deltaTime / tapFlyTime;
            dragRender.transform.position = Vector3.Lerp(start, target, t);
            yield return null;
        }

        if (PotManager.state == ePotState.empty)
        {
            PotManager.instance.AddIngredient(ingredient);
            PotManager.instance.tween.RunTween();
        }
        dragRender.gameObject.SetActive(false);
        PotManager.onTap = false;
    }

    public void DisableDrag()
    {
        onDragIngredient = null;
    }
}
