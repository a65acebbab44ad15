/*
 * Runs a two-slot cauldron: ingredients dragged onto the pot fill slot 0 then slot 1, and each
 * change redraws the pearl bubbles and tints the water. TryCombineIngredients records the pair as
 * tried, stores the result (or -1) in PlayerPrefs and starts a timed cook. The pot state (empty,
 * cooking, gather) is a static field saved to PlayerPrefs. SaveAndSetState drives the animator,
 * the hourglass and the static callbacks. Update handles drops while empty, and FixedUpdate checks
 * the cook timer while cooking. Focus changes schedule or cancel local notifications built from
 * the cook end time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google2u;
using UnityEngine;
using VoxelBusters.NativePlugins;

public class PotManager : MonoBehaviour
{
    /// <summary>
    /// When false, SchedulePotNotifications returns at once; ForceReturnTime clears it and
    /// TryCombineIngredients sets it again.
    /// </summary>
    public bool canSchedule = true;

    /// <summary>
    /// PlayerPrefs keys: the saved pot state, the date entry holding the cook end time, and the ID
    /// of the cooked result, which is -1 for a failed combination.
    /// </summary>
    public static string potstatekey = "POT_STATE";
    public static string dateeventkey = "POT_COOKING_VALUE";
    public static string ingredienttounlockkey = "POT_INGREDIENT";

    /// <summary>
    /// Passed to gatherDropTrigger when both slots hold an ingredient; 0 is passed otherwise.
    /// </summary>
    private const int maxBubbleCount = 2;

    public GameObject PotParticle;

    public LayerMask potMask;

    public Sprite EmptySprite;

    public Animation animationController;

    public Animator CharacterAnimator;

    public SpriteRenderer[] WaterSprites;

    public IngredientPair[] OnPotIngredientsData;

    public SpriteRenderer[] OnPotPreviews;

    /// <summary>
    /// Slot the next AddIngredient writes to. It advances after each add, wraps to 0 past the end,
    /// and DisableIngredientBubble points it back at a freed slot.
    /// </summary>
    private int index;

    public ScaleTweenV2 tween;

    /// <summary>
    /// Static and persisted, so any component reads the same pot state; only Update and FixedUpdate
    /// branch on it here.
    /// </summary>
    public static ePotState state;

    public static Action emptyStateTrigger;

    public static Action cookingStateTrigger;

    public static Action<int> gatherStateTrigger;

    public static Action<int> gatherDropTrigger;

    public static Action<Books> endBook;

    public static Action potReadyToCook;

    public static Action tutorialFirstTravel;

    public static Action tutorialFirstCooked;

    /// <summary>
    /// Remaining-recipe counts for the two slots, with -1 meaning the slot is empty. Slot 0 writes
    /// RightRecipeSize and slot 1 writes LeftRecipeSize.
    /// </summary>
    private int LeftRecipeSize = -1;

    private int RightRecipeSize = -1;

    /// <summary>
    /// Read by SaveAndSetState when entering cooking; AddTimeToTravel clears it for repeated or
    /// failed combinations.
    /// </summary>
    [HideInInspector]
    public bool showHourglass = true;

    public Animator characterAnimator;

    public GameObject hourGlass;

    public SpriteRenderer[] redPotPearls;

    public GameObject LANDADOR;

    public static PotManager instance;

    /// <summary>
    /// While true, a drop that misses the pot leaves the drag renderer visible.
    /// </summary>
    public static bool onTap;

    public Color NormalWaterColor;

    public Color CoalWaterColor;

    public Color RepeatedWaterColor;

    /// <summary>
    /// Handle to the running pearl coroutine, so a redraw can stop it before starting a new one.
    /// </summary>
    private IEnumerator PearlsNumerator;

    public Game.rowIds[] firstNotifRows = new Game.rowIds[3]
    {
        Game.rowIds.notification_1,
        Game.rowIds.notification_2,
        Game.rowIds.notification_3
    };

    public ScaleTweenV2[] screenIngredientsTween;

    public GameObject cloudSaveGO;

    /// <summary>
    /// Set by AddIngredient when the full pair already has a TRY key; AddTimeToTravel later reads
    /// it to shorten the cook.
    /// </summary>
    private bool repeated;

    /// <summary>
    /// Restores the saved pot state, or starts empty, so the animator and triggers match the last
    /// session. The ingredient slots always start as two nulls.
    /// </summary>
    private void Start()
    {
        instance = this;
        OnPotIngredientsData = new IngredientPair[2];
        if (PlayerPrefs.HasKey(potstatekey))
        {
            SaveAndSetState((ePotState)PlayerPrefs.GetInt(potstatekey));
        }
        else
        {
            SaveAndSetState(ePotState.empty);
        }

        if (PlayerPrefs.HasKey("TUTORIAL"))
        {
            NPBinding.NotificationService.RegisterNotificationTypes(NotificationType.Alert | NotificationType.Badge | NotificationType.Sound);
        }
    }

    public void RunScreenIngredientsTween()
    {
        for (int i = 0; i < screenIngredientsTween.Length; i++)
        {
            screenIngredientsTween[i].RunTween();
        }
    }

    /// <summary>
    /// Writes the ingredient into a slot, refreshes the preview and bubble counts, and, once both
    /// slots are filled, tints the water by whether this pair was tried before. Outside the
    /// tutorial, an ingredient whose ID already sits in a visible slot replaces that slot instead
    /// of taking the next one.
    /// </summary>
    public void AddIngredient(ScreenIngredient ingredient)
    {
        // Toggling off then on re-enables the particle object even when it is already active.
        PotParticle.SetActive(false);
        PotParticle.SetActive(true);
        if (TutorialManager.onTutorial)
        {
            ingredient.gameObject.SetActive(false);
        }
        else
        {
            for (int i = 0; i < OnPotIngredientsData.Length; i++)
            {
                if (OnPotIngredientsData[i] != null && OnPotIngredientsData[i].ID == ingredient.ID && OnPotPreviews[i].gameObject.activeInHierarchy)
                {
                    index = i;
                    break;
                }
            }
        }

        // Wraps after the second add, so a third ingredient overwrites slot 0.
        if (index >= OnPotIngredientsData.Length)
        {
            index = 0;
        }

        // The sprite name is parsed as an index into LevelIngredients, so a sprite whose name is
        // not an integer makes int.Parse throw.
        OnPotIngredientsData[index] = RoomIngredientsManager.instance.LevelIngredients[int.Parse(ingredient.renderer.sprite.name)];
        if (OnPotIngredientsData[index].ingredientSprite == null)
        {
            OnPotIngredientsData[index].LoadSprite();
        }

        OnPotPreviews[index].sprite = ingredient.renderer.sprite;
        OnPotPreviews[index].transform.parent.gameObject.SetActive(false);
        OnPotPreviews[index].transform.parent.gameObject.SetActive(true);

        if (index == 0)
        {
            SoundManager.instance.PlaySound("SFX_Item Cauldron1");
            RightRecipeSize = RecipesManager.GetRecipesLeft(ingredient.ID);
        }
        else
        {
            SoundManager.instance.PlaySound("SFX_Item Cauldron2");
            LeftRecipeSize = RecipesManager.GetRecipesLeft(ingredient.ID);
        }

        index++;

        int recipeCount = 0;

        // Both counts differ from -1 only when both slots have been filled since the last reset.
        if (LeftRecipeSize != -1 && RightRecipeSize != -1)
        {
            recipeCount = maxBubbleCount;
        }
        else
        {
            recipeCount = 0;
        }

        gatherDropTrigger?.Invoke(recipeCount);

        // Builds an underscore-led ID list such as "_4_7". With the "TRY_<book>_" prefix, this
        // gives the same key format that TryCombineIngredients writes.
        string _finalString = string.Empty;
        for (int i = 0; i < OnPotIngredientsData.Length; i++)
        {
            if (OnPotIngredientsData[i] != null)
            {
                _finalString += "_" + OnPotIngredientsData[i].ID;
            }
        }

        if (recipeCount >= maxBubbleCount)
        {
            if (PlayerPrefs.HasKey("TRY_" + RecipesManager.currentBook + "_" + _finalString))
            {
                Debug.Log("Repeated");
                repeated = true;
                SoundManager.instance.PlayRandomGiggle();

                // A known recipe flashes the repeated colour; a pair with no recipe flashes the
                // coal colour.
                if (GetCurrentIngredientsID() >= 0)
                {
                    StartCoroutine(FlashTipRoutine(RepeatedWaterColor));
                }
                else
                {
                    StartCoroutine(FlashTipRoutine(CoalWaterColor));
                }
            }
            else
            {
                Debug.Log("Not repeated");
                repeated = false;
                PaintWater(NormalWaterColor);
            }
            potReadyToCook?.Invoke();
        }

        DrawRecipeBubbles();
    }

    /// <summary>
    /// Fades the water to the given colour and back. Each half takes about twenty fixed-update
    /// steps of 0.05.
    /// </summary>
    private IEnumerator FlashTipRoutine(Color iColor)
    {
        float t = 0;
        while (t <= 1.0f)
        {
            PaintWater(Color.Lerp(NormalWaterColor, iColor, t));
            t += 0.05f; // Goes from 0 to 1, incrementing by step each time
            yield return new WaitForFixedUpdate();
        }

        t = 0;
        while (t <= 1.0f)
        {
            PaintWater(Color.Lerp(iColor, NormalWaterColor, t));
            t += 0.05f; // Goes from 0 to 1, incrementing by step each time
            yield return new WaitForFixedUpdate();
        }
    }

    public void PaintWater(Color iColor)
    {
        for (int i = 0; i < WaterSprites.Length; i++)
        {
            WaterSprites[i].color = iColor;
        }
    }

    /// <summary>
    /// Only one pearl coroutine runs at a time; starting another without stopping the first would
    /// let both toggle the same pearls.
    /// </summary>
    private void DrawRecipeBubbles()
    {
        if (PearlsNumerator != null)
        {
            StopCoroutine(PearlsNumerator);
        }

        PearlsNumerator = DrawBubblesRoutine();
        StartCoroutine(PearlsNumerator);
    }

    /// <summary>
    /// Shows the first Count pearls, where Count is the sum of the non-negative slot counts, and
    /// hides the rest, one pearl per fixed step. For example, Right 3 and Left 2 give Count 5:
    /// pearls from the last index down to 5 are hidden, then 0 to 4 are shown. With both slots
    /// empty, Count is 0 and every pearl is hidden.
    /// </summary>
    private IEnumerator DrawBubblesRoutine()
    {
        int Count = 0;

        if (RightRecipeSize > 0)
        {
            Count += RightRecipeSize;
        }

        if (LeftRecipeSize > 0)
        {
            Count += LeftRecipeSize;
        }

        for (int i = redPotPearls.Length - 1; i >= Count; i--)
        {
            if (redPotPearls[i].gameObject.activeInHierarchy)
            {
                redPotPearls[i].gameObject.SetActive(false);
                yield return new WaitForFixedUpdate();
            }
        }


        for (int j = 0; j < redPotPearls.Length; j++)
        {
            if (j < Count && !redPotPearls[j].gameObject.activeInHierarchy)
            {
                yield return new WaitForFixedUpdate();
                redPotPearls[j].gameObject.SetActive(true);
            }
        }

        PearlsNumerator = null;

        yield break;
    }


    /// <summary>
    /// Empties one slot when its bubble is dismissed. Because one count becomes -1,
    /// gatherDropTrigger always receives 0 here. Setting index to the freed slot makes the next
    /// AddIngredient fill it.
    /// </summary>
    public void DisableIngredientBubble(int ID)
    {
        int recipeCount = 0;

        if (TutorialManager.onTutorial)
        {
            return;
        }

        OnPotPreviews[ID].transform.parent.gameObject.SetActive(false);
        OnPotIngredientsData[ID] = new IngredientPair();
        index = ID;

        if (ID == 0)
        {
            RightRecipeSize = -1;
        }
        else
        {
            LeftRecipeSize = -1;
        }

        PaintWater(NormalWaterColor);

        if (LeftRecipeSize != -1 && RightRecipeSize != -1)
        {
            recipeCount = maxBubbleCount;
        }
        else
        {
            recipeCount = 0;
        }

        gatherDropTrigger?.Invoke(recipeCount);

        DrawRecipeBubbles();
    }

    /// <summary>
    /// Input for dropping ingredients is handled only while the pot is empty.
    /// </summary>
    private void Update()
    {
        switch (state)
        {
            case ePotState.empty:
                EmptyUpdate();
                return;
        }
    }

    /// <summary>
    /// The cook timer is checked only while cooking, once per physics step.
    /// </summary>
    private void FixedUpdate()
    {
        switch (state)
        {
            case ePotState.cooking:
                CookingUpdate();
                return;
        }
    }

    /// <summary>
    /// On mouse release during a drag, a drop within a radius of 1 world unit of a collider on
    /// potMask counts as a hit. A miss cancels the drag.
    /// </summary>
    private void EmptyUpdate()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (PlayerInputManager.instance != null && PlayerInputManager.instance.onDragIngredient != null)
            {
                Collider2D[] _collids = Physics2D.OverlapCircleAll(Camera.main.ScreenToWorldPoint(Input.mousePosition), 1f, potMask);
                if (_collids.Length > 0)
                {
                    PotDrop();
                }
                else
                {
                    PlayerInputManager.instance.DisableDrag();
                    if (!onTap)
                        PlayerInputManager.instance.dragRender.gameObject.SetActive(false);
                }
            }
        }
    }

    private void CookingUpdate()
    {
        // Compares against UnbiasedTime instead of the device clock. Once the stored end time has
        // passed, the pot moves to gather, which stops this check.
        if (GetPotEndTime() < UnbiasedTime.Instance.Now())
        {
            // The first-cook tutorial callback fires only when TravelCount is 1.
            if (tutorialFirstCooked != null && TimeManager.TravelCount == 1)
            {
                tutorialFirstCooked?.Invoke();
            }

            SaveAndSetState(ePotState.gather);
        }
    }

    /// <summary>
    /// Returns the pot to empty, mutes the background music and shows the LANDADOR object.
    /// </summary>
    public void CallNewIngredientLANDADOR()
    {
        SaveAndSetState(ePotState.empty);

        SoundManager.instance.DisableBGMusic();
        LANDADOR.SetActive(true);
    }

    /// <summary>
    /// Reads the result ID and book saved by TryCombineIngredients and unlocks that ingredient.
    /// When the current book's count equals LevelIngredients.Count, endBook fires only once per
    /// book, guarded by the "&lt;book&gt;_ALL" flag. The achievement call runs every time the
    /// condition holds. GotItem is always raised at the end.
    /// </summary>
    public static void UnlockCookedIngredient()
    {
        RoomIngredientsManager.instance.UnlockIngredient(PlayerPrefs.GetInt(ingredienttounlockkey), (Books)PlayerPrefs.GetInt(ingredienttounlockkey + "_BookType"));

        if (RoomIngredientsManager.instance.GetBookCount(RecipesManager.currentBook) == RoomIngredientsManager.instance.LevelIngredients.Count)
        {
            if (!PlayerPrefs.HasKey(RecipesManager.currentBook + "_ALL"))
            {
                PlayerPrefs.SetInt(RecipesManager.currentBook + "_ALL", 1);
                endBook?.Invoke((Books)PlayerPrefs.GetInt(ingredienttounlockkey + "_BookType"));
            }

            AlchademyGooglePlay.instance.UnlockBookAchievement(RecipesManager.currentBook);
        }

        Debug.Log("Got ITEM");

        CallGotItem();
    }

    /// <summary>
    /// onDragIngredient is still read after AddIngredient, so DisableDrag has to come last.
    /// </summary>
    private void PotDrop()
    {
        AddIngredient(PlayerInputManager.instance.onDragIngredient);
        tween.RunTween();
        Debug.Log(PlayerInputManager.instance.onDragIngredient.ID);
        PlayerInputManager.instance.DisableDrag();
        PlayerInputManager.instance.dragRender.gameObject.SetActive(false);
    }

    private void AddIngredientNotification(int ID, Books iBook, bool isIngredient)
    {
    }

    public static event PotEvent StartTravel;

    public static event PotEvent EndTravel;

    public static event PotEvent GotItem;

    /// <summary>
    /// Both raisers check for null because the events have no subscribers until other components
    /// attach.
    /// </summary>
    public static void CallEndTravel()
    {
        if (EndTravel != null)
        {
            EndTravel();
        }
    }

    public static void CallGotItem()
    {
        if (GotItem != null)
        {
            GotItem();
        }
    }

    /// <summary>
    /// Pays nothing during the tutorial or while GiveRepeatedReward is 1, which AddTimeToTravel
    /// sets for a repeated combination. Trash takes priority over the ingredient reward, which
    /// takes priority over the creation reward. Random.Range with ints excludes the upper bound, so
    /// the amounts are 8–11, 10–24 and 35–49.
    /// </summary>
    public void CallGoldReward(bool isIngredientReward, bool isCreationReward, bool isTrash)
    {
        if (!TutorialManager.onTutorial)
        {
            if (PlayerPrefs.GetInt("GiveRepeatedReward", 0) == 1)
            {
                Debug.Log("Repeated");
                return;
            }

            if (isTrash)
            {
                instance.StartCoroutine(instance.CallGoldGift(UnityEngine.Random.Range(8, 12)));
            }
            else if (isIngredientReward)
            {
                instance.StartCoroutine(instance.CallGoldGift(UnityEngine.Random.Range(10, 25)));
            }
            else if (isCreationReward)
            {
                instance.StartCoroutine(instance.CallGoldGift(UnityEngine.Random.Range(35, 50)));
            }
        }
    }

    /// <summary>
    /// Spawns up to 15 single coins 0.1 s apart. Any amount above 15 is paid in one extra spawn,
    /// e.g. 40 gives 15 singles plus 25; 9 gives 9 singles.
    /// </summary>
    private IEnumerator CallGoldGift(int Ammount = 10)
    {
        // Each coin in the loop carries a value of 1, and the remainder is paid as a single spawn
        // carrying fixedReward.
        int RewardCount = 1;
        float fixedReward = 0;
        bool ExtraGive = false;
        if (Ammount > 15)
        {
            ExtraGive = true;
            fixedReward = Ammount - 15;
        }

        for (int i = 0; i < 15 && i < Ammount; i++)
        {
            ParticleController.SpawnCoinAtPosition(WaterSprites[0].transform.position, RewardCount, tween);
            yield return new WaitForSeconds(0.1f);
        }

        if (ExtraGive)
        {
            ParticleController.SpawnCoinAtPosition(WaterSprites[0].transform.position, fixedReward, tween);
        }

        yield return null;
    }

    public void GiveCoins(int Ammount)
    {
        StartCoroutine(Givecoins(Ammount));
    }

    /// <summary>
    /// Same payout pattern as CallGoldGift but with no tween. For example, 20 gives 15 single coins
    /// 0.1 s apart and then one coin worth 5, while 0 spawns nothing.
    /// </summary>
    private IEnumerator Givecoins(int Ammount = 0)
    {
        int FixedAmmount = Ammount > 15 ? Ammount - 15 : 0;
        int Steps = Ammount > 15 ? 15 : Ammount;

        for (int i = 0; i < Steps; i++)
        {
            ParticleController.SpawnCoinAtPosition(WaterSprites[0].transform.position, 1, null);
            yield return new WaitForSeconds(0.1f);
        }

        if (FixedAmmount > 0)
        {
            ParticleController.SpawnCoinAtPosition(WaterSprites[0].transform.position, FixedAmmount, null);
        }

        yield return null;
    }

    /// <summary>
    /// Looks up the recipe for the two slots in their current order and returns its ID, or -1 if
    /// none matches. Every slot is dereferenced, so both must be non-null; AddIngredient calls this
    /// only after both are filled.
    /// </summary>
    public int GetCurrentIngredientsID()
    {
        List<int> IngredientsList = new List<int>();

        string _finalString = string.Empty;
        for (int i = 0; i < OnPotIngredientsData.Length; i++)
        {
            IngredientsList.Add(OnPotIngredientsData[i].ID);
            _finalString += "_" + OnPotIngredientsData[i].ID;
        }

        ChichenMergeData ResultRecipe = RecipesManager.instance.TryGetPairData(IngredientsList.ToArray());

        if (ResultRecipe != null)
        {
            return ResultRecipe.ID;
        }

        return -1;
    }

    private void SetNotification(string Message, DateTime dateTime, int notificationID = -1)
    {
        NotificationMngr.CreateNotification(dateTime, Message, notificationID, "SFX_Item Cauldron1");
    }

    /// <summary>
    /// Replaces all pending notifications with four, using IDs 1 to 4. ID 1 fires at the cook end
    /// time, with one of the three firstNotifRows texts (index 0–2). If the cook is already over,
    /// ID 1 instead sends the "forgot" text 3 minutes from now. IDs 2, 3 and 4 fire 6 hours, 2 days
    /// and 7 days after the device clock's current time.
    /// </summary>
    public void SchedulePotNotifications()
    {
        Debug.Log(this + "-SchedulePotNotifications");

        if (!NotificationsManager.notificationsEnabled || !canSchedule)
        {
            return;
        }

        NotificationMngr.CancelNotifications();
        DateTime targetDate;
        if (UnbiasedTime.Instance.Now() < GetPotEndTime())
        {
            TimeSpan span = GetPotEndTime() - UnbiasedTime.Instance.Now();
            Debug.Log("span.TotalSeconds: " + span.TotalSeconds);

            targetDate = GetPotEndTime();
            Debug.Log(this + "-date: " + targetDate);
            SetNotification(LanguageWizard.GetGameText(firstNotifRows[UnityEngine.Random.Range(0, firstNotifRows.Length)]),
                targetDate, 1);
        }
        else
        {
            DateTime renotifyTime = UnbiasedTime.Instance.Now().AddMinutes(3);
            SetNotification(LanguageWizard.GetGameText(Game.rowIds.str_forgot), renotifyTime, 1);
        }

        targetDate = System.DateTime.Now;
        targetDate = targetDate.AddHours(6);
        Debug.Log(this + "-date: " + targetDate);
        SetNotification(LanguageWizard.GetGameText(Game.rowIds.notification_6h), targetDate, 2);

        targetDate = System.DateTime.Now;
        targetDate = targetDate.AddDays(2);
        Debug.Log(this + "-date: " + targetDate);
        SetNotification(LanguageWizard.GetGameText(Game.rowIds.notification_48h), targetDate, 3);

        targetDate = System.DateTime.Now;
        targetDate = targetDate.AddDays(7);
        Debug.Log(this + "-date: " + targetDate);
        SetNotification(LanguageWizard.GetGameText(Game.rowIds.notification_76h), targetDate, 4);
    }

    /// <summary>
    /// Starts a cook from the two filled slots. Both slots are dereferenced without checks, so both
    /// must be set.
    /// </summary>
    public void TryCombineIngredients()
    {
        List<int> IngredientsList = new List<int>();

        if (StartTravel != null)
        {
            StartTravel();
        }

        if (TimeManager.TravelCount == 0 && tutorialFirstTravel != null)
        {
            tutorialFirstTravel();
        }

        string _finalString = string.Empty;
        // A locked ingredient is only logged; the combination still goes ahead.
        for (int i = 0; i < OnPotIngredientsData.Length; i++)
        {
            if (!RoomIngredientsManager.instance.isIngredientUnlocked(OnPotIngredientsData[i].ID))
            {
                Debug.Log("FAKE INGREDIENT CALL 【・ヘ・?】");
            }

            IngredientsList.Add(OnPotIngredientsData[i].ID);
            _finalString += "_" + OnPotIngredientsData[i].ID;
        }

        // The pair is marked as tried in both orders, so either drop order later counts as
        // repeated. For example, IDs 4 and 7 set "TRY_<book>__4_7" and "TRY_<book>__7_4".
        PlayerPrefs.SetInt("TRY_" + RecipesManager.currentBook + "_" + _finalString, 1);
        IngredientsList.Clear();
        _finalString = string.Empty;

        for (int i = OnPotIngredientsData.Length - 1; i >= 0; i--)
        {
            IngredientsList.Add(OnPotIngredientsData[i].ID);
            _finalString += "_" + OnPotIngredientsData[i].ID;
            PlayerPrefs.SetInt("LAST_PARENTINGREDIENT_" + i, OnPotIngredientsData[i].ID);
        }

        PlayerPrefs.SetInt("TRY_" + RecipesManager.currentBook + "_" + _finalString, 1);

        // The recipe lookup uses the reversed order built by the loop above.
        ChichenMergeData ResultRecipe = RecipesManager.instance.TryGetPairData(IngredientsList.ToArray());

        if (ResultRecipe != null)
        {
            // Each parent's use count goes up only when the combination yields an ingredient not
            // yet unlocked.
            if (!RoomIngredientsManager.instance.isIngredientUnlocked(ResultRecipe.ID))
            {
                for (int i = 0; i < OnPotIngredientsData.Length; i++)
                {
                    PlayerPrefs.SetInt("COUNT_INGREDIENT_" + RecipesManager.currentBook + "_" + OnPotIngredientsData[i].ID,
                        PlayerPrefs.GetInt("COUNT_INGREDIENT_" + RecipesManager.currentBook + "_" + OnPotIngredientsData[i].ID) + 1);
                }
            }

            if (RoomIngredientsManager.instance.TrophyIngredients.ContainsKey(ResultRecipe.ID))
            {
                PlayerPrefs.SetInt("LAST_INGREDIENT_TYPE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("LAST_INGREDIENT_TYPE", 0);
            }

            PlayerPrefs.SetInt(ingredienttounlockkey, ResultRecipe.ID);
            PlayerPrefs.SetString("LAST_INGREDIENT_NAME", LanguageWizard.GetItemName(ResultRecipe.ID, RecipesManager.currentBook));
            PlayerPrefs.SetInt(ingredienttounlockkey + "_BookType", (int)RecipesManager.currentBook);
            Debug.Log(_finalString + " : " + ResultRecipe.ID);
        }
        else
        {
            PlayerPrefs.SetString("LAST_INGREDIENT_NAME", LanguageWizard.GetGameText(Game.rowIds.str_failed));
            // -1 marks a failed combination; AddTimeToTravel and the gather trigger read this
            // value.
            PlayerPrefs.SetInt(ingredienttounlockkey, -1);
        }

        canSchedule = true;
        // Must run after the result ID is saved and before the slots are cleared: it reads both
        // the stored ID and the slot ingredient types.
        AddTimeToTravel();

        for (int i = 0; i < OnPotPreviews.Length; i++)
        {
            OnPotPreviews[i].sprite = EmptySprite;
            OnPotIngredientsData[i] = null;
            OnPotPreviews[i].transform.parent.gameObject.SetActive(false);
        }
        // With both counts reset, DrawRecipeBubbles computes Count 0 and hides every pearl.
        LeftRecipeSize = -1;
        RightRecipeSize = -1;
        DrawRecipeBubbles();
        // Entering cooking last lets SaveAndSetState see the showHourglass value set by
        // AddTimeToTravel.
        SaveAndSetState(ePotState.cooking);
    }

    /// <summary>
    /// Saves the cook end time from TimeManager's next delay. For minute delays, 10–14 extra
    /// minutes are added once if either slot holds an ingredient of the third type. Repeated or
    /// failed combinations then override the time to 4 seconds and hide the hourglass. The
    /// GiveRepeatedReward flag is set only for repeats and deleted otherwise.
    /// </summary>
    private void AddTimeToTravel()
    {
        TimePair timePair = TimeManager.GetNewTravelDelay();
        switch (timePair.type)
        {
            case eDelayType.seconds:
                {
                    DateEvents.UpdateDatePair(dateeventkey, UnbiasedTime.Instance.Now().AddSeconds(timePair.Count));
                    break;
                }
            case eDelayType.minutes:
                {
                    DateTime _now = UnbiasedTime.Instance.Now().AddMinutes(timePair.Count);
                    for (int i = 0; i < OnPotIngredientsData.Length; i++)
                    {
                        if (OnPotIngredientsData[i].type == eIngredientType.third)
                        {
                            _now = _now.AddMinutes(UnityEngine.Random.Range(10, 15));
                            break;
                        }
                    }

                    DateEvents.UpdateDatePair(dateeventkey, _now);
                    break;
                }
            case eDelayType.hours:
                {
                    DateEvents.UpdateDatePair(dateeventkey, UnbiasedTime.Instance.Now().AddHours(timePair.Count));
                    break;
                }
        }

        showHourglass = true;

        if (repeated)
        {
            PlayerPrefs.SetInt("GiveRepeatedReward", 1);
            DateEvents.UpdateDatePair(dateeventkey, UnbiasedTime.Instance.Now().AddSeconds(4));
            showHourglass = false;
        }
        else
        {
            if (PlayerPrefs.GetInt(ingredienttounlockkey) < 0)
            {
                DateEvents.UpdateDatePair(dateeventkey, UnbiasedTime.Instance.Now().AddSeconds(4));
                showHourglass = false;
            }
            PlayerPrefs.DeleteKey("GiveRepeatedReward");
        }

        TimeManager.AddTravel();
        // The CloudPopUpShowed flag is written once, the first time TravelCount exceeds 10.
        if (TimeManager.TravelCount > 10 && !PlayerPrefs.HasKey("CloudPopUpShowed"))
        {
            PlayerPrefs.SetInt("CloudPopUpShowed", 1);
        }
    }

    public void CancelTravel()
    {
    }

    public static DateTime GetPotEndTime()
    {
        return DateEvents.GetDate(dateeventkey);
    }

    /// <summary>
    /// Stores the state in the static field and PlayerPrefs, passes it to the animator, then
    /// applies that state's visuals and callback. The hourglass appears while cooking only after
    /// six travels, and only if showHourglass is true. Its scale and rotation are reset each time.
    /// The gather callback receives the stored result ID, which is -1 for a failure.
    /// </summary>
    private void SaveAndSetState(ePotState iState)
    {
        state = iState;
        PlayerPrefs.SetInt(potstatekey, (int)iState);
        characterAnimator.SetInteger("PotState", (int)state);
        characterAnimator.SetBool("isDataInitialized", true);

        switch (state)
        {
            case ePotState.empty:
                {
                    animationController.Stop();
                    hourGlass.SetActive(false);
                    emptyStateTrigger?.Invoke();
                    break;
                }
            case ePotState.cooking:
                {
                    animationController.Play();
                    if (TimeManager.TravelCount >= 6)
                    {
                        hourGlass.SetActive(showHourglass);
                        hourGlass.transform.localScale = Vector3.one;
                        hourGlass.transform.eulerAngles = Vector3.zero;
                    }

                    cookingStateTrigger?.Invoke();
                    break;
                }
            case ePotState.gather:
                {
                    animationController.Stop();
                    hourGlass.SetActive(false);
                    gatherStateTrigger?.Invoke(PlayerPrefs.GetInt(ingredienttounlockkey));
                    break;
                }
        }
    }

    /// <summary>
    /// Ends the cook at once. The state goes to gather, so gatherStateTrigger fires, and then
    /// straight to empty with LANDADOR shown. DateTime.MinValue puts the end time in the past.
    /// canSchedule is false until the next TryCombineIngredients, so losing focus schedules
    /// nothing.
    /// </summary>
    public void ForceReturnTime()
    {
        canSchedule = false;
        SaveAndSetState(ePotState.gather);
        CallNewIngredientLANDADOR();
        DateEvents.UpdateDatePair(dateeventkey, DateTime.MinValue);
    }

    /// <summary>
    /// Losing focus schedules reminders; gaining focus cancels them and runs the cloud compare.
    /// </summary>
    private void OnApplicationFocus(bool hasFocus)
    {
        if (!hasFocus)
        {
            SchedulePotNotifications();
        }
        else
        {
            Debug.Log("OnApplicationPause");
            NotificationMngr.CancelNotifications();
            CloudSaveManagerOG.instance.CompareStuff();
        }
    }

    private void OnDestroy()
    {
    }

    public delegate void PotEvent();
}
