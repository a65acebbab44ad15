/*
 * Runs the reveal popup for a cooked result. CallShowItem fills the sprites and recipe from static
 * fields. Based on the static discovery type, it then picks the background, outline and share
 * state, and whether the result counts as trash. OnEnable sets the label from saved prefs, plays a
 * sound, and then either unlocks the item or counts down an interstitial counter. When the player
 * grabs the item, GatherIngredientRoutine fades the popup, flies the item to the ingredient or
 * coins target, and requests the gold reward. It then disables this object, logs the result and
 * ends the travel. OnDisable hides the background and sub-objects for the next reveal.
 */
using UnityEngine;
using System.Collections;
using TMPro;
using UnityEngine.UI;
using System;

public class LANDADORActivator : MonoBehaviour
{
    public Sprite IngredientLANDADORSprite;
    public Sprite CreationLANDADORSprite;

    public SpriteRenderer WhiteShade;
    public SpriteRenderer NewItemBG;
    public SpriteRenderer LANDADORBlackBG;

    public TextMeshPro landadorLabel;

    /// <summary>
    /// These statics are only read here, in CallShowItem, so they must be set before it runs.
    /// </summary>
    public static Sprite LANDADORIngredientSprite;
    public SpriteRenderer landadorIngredeintRenderer;
    private bool isGathering;

    public Animator mAnimator;

    public static Sprite RecipeOneSprite;
    public static Sprite RecipeTwoSprite;
    public static string RecipeLabelString;

    public static Action firstItemLANDADOREnded;
    public static Action firstCreation;

    public static string LANDADORIngredientName;
    public static eDiscoverType type = eDiscoverType.newDiscover;

    public RectTransform ingredientTargetTransform;
    public RectTransform coinsTargetTransform;
    public ScaleTweenV2 UIIngredientTween;
    public ScaleTweenV2 UICoinTween;

    public SpriteRenderer RecipeOne;
    public SpriteRenderer RecipeTwo;
    public TextMeshPro RecipeLabel;
    private bool wasCreation;

    public GameObject RecipeObject;
    public GameObject ShareObject;
    public GameObject NameObject;

    public GameObject shareChildObject;

    public ShareButton shareButton;
    public ScaleTweenV2 ingredientTween;

    void Start()
    {

    }

    void OnEnable()
    {
        Debug.Log("OnEnable");
        NotificationMngr.CancelNotifications();

        // A negative saved ingredient index shows the failed text instead of an item name.
        if (PlayerPrefs.GetInt("POT_INGREDIENT") >= 0)
        {
            landadorLabel.text =LanguageWizard.GetItemName(PlayerPrefs.GetInt("POT_INGREDIENT"),(Books)PlayerPrefs.GetInt("POT_INGREDIENT_BookType"));
        }
        else
        {
            landadorLabel.text = LanguageWizard.GetGameText(Google2u.Game.rowIds.str_failed);
        }
        // Falls back to the sprite for index -1 when no background sprite is assigned.
        if (NewItemBG.sprite == null)
        {
            NewItemBG.sprite = RoomIngredientsManager.instance.GetIngredientSprite(-1);
        }
        
        mAnimator.enabled = true;
        // Only new discoveries unlock the cooked item. Repeated and trash results instead count
        // down the interstitial counter, and only if that key already exists.
        if (type == eDiscoverType.newDiscover)
        {
            SoundManager.instance.PlaySound("SFX_New item");
            PotManager.UnlockCookedIngredient();
        }
        else
        {
            if (PlayerPrefs.HasKey("ItemsForInterstitial"))
            {
                Debug.Log("Interstitial minus 1: " + PlayerPrefs.GetInt("ItemsForInterstitial"));
                PlayerPrefs.SetInt("ItemsForInterstitial", PlayerPrefs.GetInt("ItemsForInterstitial") - 1);
            }
            else
            {
                Debug.Log("noKey");
            }

            SoundManager.instance.PlaySound("SFX_New trash");
        }

    }
    public void CheckPoopGolem()
    {
        if (PlayerPrefs.GetInt("GiveRepeatedReward", 0) == 1)
        {
            Debug.Log("Repeated");
        }
        else
        {
            PoopGolem.instance.ShowGolem();
        }
    }
    public void CallGatherIngrediendt()
    {
        // isGathering blocks a second grab while the routine runs. It clears only after the flight
        // ends.
        if (!isGathering)
        {
            isGathering = true;

            StartCoroutine(GatherIngredientRoutine());
        }
    }

    /// <summary>
    /// Set by CallShowItem for new discoveries only. It keeps its last value for repeated and trash
    /// results.
    /// </summary>
    public static bool wasIngredient;

    IEnumerator GatherIngredientRoutine()
    {
        float t = 0;

        // wasTrash comes from CallShowItem, so that method must run before the grab.
        if (TutorialManager.wasTrash)
        {
            CheckPoopGolem();
        }

        Vector3 endTargetScale = new Vector3(0.3f, 0.3f, 0.3f);

        Color TargetLANDADORBlackColor = new Color(LANDADORBlackBG.color.r, LANDADORBlackBG.color.g, LANDADORBlackBG.color.b, 0);
        Color TargetNewItemBGColor = new Color(NewItemBG.color.r, NewItemBG.color.g, NewItemBG.color.b, 0);


        Color TargetLabelColor = new Color(landadorLabel.color.r, landadorLabel.color.g, landadorLabel.color.b, 0);

        SoundManager.instance.PlaySound("SFX_Grab Item");
        mAnimator.enabled = false;

        ingredientTween.RunTween();

        ShareObject.SetActive(false);
        RecipeObject.SetActive(false);

        // Each step lerps from the current colour, with t rising by 0.05. The fade therefore eases
        // out over about 20 fixed steps and reaches the target at t = 1.
        while (t <= 1)
        {
            LANDADORBlackBG.color = Color.Lerp(LANDADORBlackBG.color, TargetLANDADORBlackColor, t);
            NewItemBG.color = Color.Lerp(NewItemBG.color, TargetNewItemBGColor, t);

            landadorLabel.color = Color.Lerp(landadorLabel.color, TargetLabelColor, t);
            t += 0.05f;
            yield return new WaitForFixedUpdate();
        }

        t = 0;

        RectTransform TargetTransform;
        if (TutorialManager.wasTrash)
        {
            TargetTransform = coinsTargetTransform;
        }
        else
        {
            TargetTransform = ingredientTargetTransform;
        }

        // The reward uses the flags chosen in CallShowItem. For repeated and trash results,
        // wasCreation keeps its value from the last new discovery.
        PotManager.instance.CallGoldReward(wasIngredient, wasCreation,TutorialManager.wasTrash);

        bool anticipatedBounce = false;
        // Normal items move in steps of 0.05 for about 20 steps. Trash moves in steps of 0.01,
        // starts the golem bounce once t passes 0.2, and breaks once t passes 0.3, after about 30
        // steps.
        while (t <= 1)
        {
            landadorIngredeintRenderer.transform.position = Vector3.Lerp(landadorIngredeintRenderer.transform.position, TargetTransform.transform.position, t);
            landadorIngredeintRenderer.transform.localScale = Vector3.Lerp(landadorIngredeintRenderer.transform.localScale, endTargetScale, t);

            if (!TutorialManager.wasTrash)
            {
                t += 0.05f;
            }
            else
            {
                if (!anticipatedBounce && t > 0.2f)
                {
                    anticipatedBounce = true;
                    PoopGolem.instance.tween.RunTween();
                }

                if (t> 0.3f)
                {
                    break;
                }

                t += 0.01f;
            }
            yield return new WaitForFixedUpdate();
        }

        SoundManager.instance.PlaySound("SFX_Grab Item");

        isGathering = false;

        landadorIngredeintRenderer.gameObject.SetActive(false);
        // Undoes the shrink toward 0.3, so the next reveal shows the item at this scale.
        landadorIngredeintRenderer.transform.localScale = new Vector3(0.7275769f, 0.7275769f, 0.7275769f);
        // Deactivating runs OnDisable at once, which hides the background and the recipe, share
        // and name objects.
        gameObject.SetActive(false);

        if (!TutorialManager.wasTrash)
        {
            UIIngredientTween.RunTween();
        }
        else
        {
            PoopGolem.instance.AddToGolem(10);
            PoopGolem.instance.tween.RunTween();
        }

        

        // Restores the colours faded above, so the next enable starts opaque. The black backdrop
        // returns to alpha 0.42.
        LANDADORBlackBG.color = new Color(0f, 0f, 0f, 0.42f);
        NewItemBG.color = Color.white;
        landadorLabel.color = new Color(landadorLabel.color.r, landadorLabel.color.g, landadorLabel.color.b, 1);

        // The first-item callback fires only when the travel count is 1.
        if (TimeManager.TravelCount == 1 && firstItemLANDADOREnded != null)
        {
            firstItemLANDADOREnded();
        }

        if (wasCreation)
        {
            // The FIRST_CREATION pref makes the first-creation callback fire once, for as long as
            // the key stays saved.
            if(!PlayerPrefs.HasKey("FIRST_CREATION"))
            {
                PlayerPrefs.SetInt("FIRST_CREATION", 1);

                if(firstCreation!= null)
                {
                    firstCreation();
                }
            }
        }
        PoopGolem.instance.CheckGolem();
        // Logs the result from saved prefs: the item, its two parent ingredients, the discovery
        // type, the current time and the book.
        IngredientLog.UpdateLog(PlayerPrefs.GetInt("POT_INGREDIENT"), PlayerPrefs.GetInt("LAST_PARENTINGREDIENT_0"), PlayerPrefs.GetInt("LAST_PARENTINGREDIENT_1"),type, UnbiasedTime.Instance.Now(), (Books)PlayerPrefs.GetInt("POT_INGREDIENT_BookType"));
        // Travel ends only after the reward, the golem check and the log entry are done.
        PotManager.CallEndTravel();

        // Compares with the cloud save without a wait: this object is inactive by now, so a yield
        // here would end the routine before the compare.
        CloudSaveManagerOG.instance.CompareStuff();
    }
    void OnDisable()
    {
        // Resets the popup so each reveal starts with the background disabled, the white shade
        // clear and the sub-objects hidden.
        NewItemBG.enabled = false;
        WhiteShade.color = new Color(1f, 1f, 1f, 0f);

        RecipeObject.gameObject.SetActive(false);
        ShareObject.gameObject.SetActive(false);
        NameObject.gameObject.SetActive(false);

    }
    public void CallShowItem()
    {
        mAnimator.enabled = true;
        landadorIngredeintRenderer.sprite = LANDADORIngredientSprite;

        RecipeOne.sprite = RecipeOneSprite;
        RecipeTwo.sprite = RecipeTwoSprite;
        RecipeLabel.text = RecipeLabelString;

        // Only newDiscover enables sharing and the background. Repeated and trash both set
        // wasTrash, which sends the grab to the coins target and the golem.
        switch (type)
        {
            case eDiscoverType.newDiscover:
                LanguageWizard.SetGenericOutline(landadorLabel);
                NewItemBG.enabled = true;
                TutorialManager.wasTrash = false;
                shareButton.EnableShareInteraction();
                // A LAST_INGREDIENT_TYPE of 0 marks a plain ingredient. Any other value is treated
                // as a creation.
                if (PlayerPrefs.GetInt("LAST_INGREDIENT_TYPE") == 0)
                {
                    NewItemBG.sprite = IngredientLANDADORSprite;
                    wasIngredient = true;
                    wasCreation = false;
                }
                else
                {
                    NewItemBG.sprite = CreationLANDADORSprite;
                    wasIngredient = false;
                    wasCreation = true;
                }
                break;

            case eDiscoverType.repeated:
                NewItemBG.enabled = false;
                LanguageWizard.SetGenericOutline(landadorLabel);
                shareButton.DisableShareInteraction();
                TutorialManager.wasTrash = true;
                break;

            case eDiscoverType.trash:
                NewItemBG.enabled = false;
                LanguageWizard.SetLocalizedOutline(landadorLabel);
                shareButton.DisableShareInteraction();
                TutorialManager.wasTrash = true;
                break;
        }


        // The tutorial overrides the share state chosen above.
        if (TutorialManager.onTutorial)
        {
            shareButton.DisableShareInteraction();
        }
    }
}
