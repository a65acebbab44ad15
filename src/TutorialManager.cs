/*
 * Runs a first-launch tutorial as a chain of LinkedStep objects, and shows one-off tutorial
 * pop-ups tied to travel counts, trash counts, book completion and first creation. Awake
 * subscribes to PotManager and LANDADORActivator events, then either starts step 0 or, when the
 * TUTORIAL pref exists, fades the tutorial background out. When a step ends, OnEndStep advances
 * the index, unhooks the old game callback, hooks the next one and triggers that step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using VoxelBusters.NativePlugins;

[System.Serializable]


public class LinkedStep
{
    /// <summary>
    /// Set to OnEndStep before the step is triggered, so ending the step advances the chain.
    /// </summary>
    public System.Action StepEnded;
    public System.Action triggerAction;
    public GameObject tutorialObject;
    public void Trigger() {
        tutorialObject.SetActive(true);
    }

    /// <summary>
    /// Ends the step: hides its object, then calls StepEnded if one is set.
    /// </summary>
    public void TriggerNext()
    {
        triggerAction -= TriggerNext;
        tutorialObject.SetActive(false);
        if(StepEnded != null)
        {
            StepEnded();
        }
    }
}

public class TutorialManager : MonoBehaviour {
    private const string TutorialKey = "TUTORIAL";
    public GameObject MenuUI, CurrencyUI, hourGlass;
    public GameObject MiniGameTutorial, NewCharacterTutorial, BellTutorial, FirstTrashTutorial, SecondTrashTutorial, ThirdTrashTutorial, CreationTutorial,BookComplete;
    public List<LinkedStep> tutorialSteps = new List<LinkedStep>();
    public PotManager potManager;
    public SpriteRenderer BGTutorialRenderer;
    /// <summary>
    /// Sorting orders for the tutorial background: it starts over the pot and moves below it when
    /// step 1 begins.
    /// </summary>
    public int BelowPot, OverPot;
    int step;
    /// <summary>
    /// True from tutorial start until the last step ends; false when the tutorial was already
    /// completed.
    /// </summary>
    public static bool onTutorial;
    IEnumerator FadeToTarget(SpriteRenderer iRenderer, Color TargetColor, bool DisableAtEnd = false)
    {
        float t = 0;
        // Each pass lerps from the current colour, so the change speeds up as t grows; the loop
        // stops once t passes 1, after about twenty fixed updates.
        while (t <= 1)
        {
            iRenderer.color = Color.Lerp(iRenderer.color, TargetColor, t);
            t += 0.05f;
            yield return new WaitForFixedUpdate();
        }
        if (DisableAtEnd)
        {
            iRenderer.gameObject.SetActive(false);
        }

    }

    void FadeIn()
    {
        StartCoroutine(FadeToTarget(BGTutorialRenderer, new Color(1, 1, 1, 1),false));
    }

    void FadeOut()
    {
        StartCoroutine(FadeToTarget(BGTutorialRenderer, new Color(1, 1, 1, 0), true));
    }

    private void Awake()
    {
        PotManager.StartTravel += StartTravelCall;
        PotManager.EndTravel += EndTravelCall;
        PotManager.endBook += EnableBookCompletePopUp;

        LANDADORActivator.firstCreation += EnableCreationTutorial;
        // The TUTORIAL pref is only written when the last step ends, so its absence means the
        // tutorial was not completed.
        if (PlayerPrefs.HasKey(TutorialKey))
        {
            onTutorial = false;
            FadeOut();
        }
        else
        {
            // Wipes every saved pref, so a run that starts the tutorial begins from empty saved
            // data.
            PlayerPrefs.DeleteAll();
            onTutorial = true;
            BGTutorialRenderer.sortingOrder = OverPot;
            StartTutorial();
        }
        // GetInt yields 0 for a missing key, so the cloud save view shows whenever IsFreshInstall
        // is missing or 0, including right after the wipe above.
        if (PlayerPrefs.GetInt("IsFreshInstall", 0) == 0)
        {
            ShowCloudSaveView();
        }
    }

    void ShowCloudSaveView()
    {
        var canvasManager = GameObject.Find("Canvas").GetComponent<CanvasManager>();
        canvasManager.ShowFirstCloudView();
    }

    private void OnDestroy()
    {
        PotManager.StartTravel -= StartTravelCall;
        PotManager.EndTravel -= EndTravelCall;
        PotManager.endBook -= EnableBookCompletePopUp;
        LANDADORActivator.firstCreation -= EnableCreationTutorial;
        // Leaving mid-tutorial resets the travel count and drops the saved pot state.
        if (!PlayerPrefs.HasKey(TutorialKey))
        {
            PlayerPrefs.SetInt("TravelTimes", 0);
            PlayerPrefs.DeleteKey("POT_COOKING_VALUE");
            PlayerPrefs.DeleteKey("POT_STATE");
        }
    }

    /// <summary>
    /// When true, the end of a travel counts toward the three trash tutorials in EndTravelCall.
    /// </summary>
    public static bool wasTrash = false;
    void StartTutorial()
    {
        CanvasManager.instance.DisableMenuInterections();
        MenuUI.gameObject.SetActive(false);
        CurrencyUI.gameObject.SetActive(false);
        hourGlass.gameObject.SetActive(false);
        tutorialSteps[step].StepEnded = OnEndStep;
        tutorialSteps[step].Trigger();
    }

    void OnEndStep()
    {
        // Reported with the index of the step that just ended, before it is advanced.
        CallAnalytics("TUTORIAL_STEP_" + step.ToString());
        Debug.Log(step);
        step++;
        // Clearing runs after the increment, so it receives the new step index and clears the event
        // of the step that just ended.
        ClearTutorialStepEvent();
        if (step < tutorialSteps.Count)
        {
            // Hooking follows clearing because for step 5 both touch the same callback; the
            // reverse order would remove the new hook.
            FixTutorialStepToEvent();
            tutorialSteps[step].StepEnded = OnEndStep;
            tutorialSteps[step].Trigger();
        }
        else
        {
            onTutorial = false;
            Debug.Log("TutorialsFinished!");
            CanvasManager.instance.EnableMenuInteractions();
            FadeOut();
            // Makes later launches skip the chain in Awake.
            PlayerPrefs.SetInt(TutorialKey, 1);
            MenuUI.gameObject.SetActive(true);
            CurrencyUI.gameObject.SetActive(true);
            CloudSaveManagerOG.instance.Start();
        }

    }

    void EnableBookCompletePopUp(Books ibook)
    {
        if(ibook == Books.Abundance)
        {
            CallAnalytics("TUTORIAL_BOOKCOMPLETE_" + (int)ibook);
            BookComplete.SetActive(true);
        }
    }

    /// <summary>
    /// Play the corresponding Tutorial on a start Travel
    /// </summary>
    void StartTravelCall()
    {
        // Travels 3, 4 and 5 each open one tutorial; other counts do nothing.
        switch (TimeManager.TravelCount)
        {
            case 3:
                MiniGameTutorial.SetActive(true);
                CallAnalytics("TUTORIAL_MINIGAME");
                break;
            case 4:
                // The 30 gems are granted only when the tutorial object is assigned.
                if (NewCharacterTutorial!=null) Inventory.AddGem(30);
                CallAnalytics("TUTORIAL_ALCHEMIST");
                NewCharacterTutorial.SetActive(true);
                break;
            case 5:
                potManager.hourGlass.SetActive(true);
                CallAnalytics("TUTORIAL_HOURGLASS");
                BellTutorial.SetActive(true);
                break;
        }
    }

    void EnableCreationTutorial()
    {
        CallAnalytics("TUTORIAL_CREATION");
        if (CreationTutorial != null)
        {
            CreationTutorial.SetActive(true);
        }
    }


    /// <summary>
    /// Shows the Menu on the 6th travel, otherwise plays the Trash tutorial
    /// </summary>
    void EndTravelCall()
    {
        MiniGameTutorial.SetActive(false);
        var travelTimes = TimeManager.TravelCount;
        // On the sixth travel the menu returns and the trash check is skipped.
        if (travelTimes == 6)
        {
            MenuUI.SetActive(true);
            return;
        }
        if (wasTrash)
        {
            // TrashCount 0, 1 or 2 picks one of three tutorials and is raised each time this
            // branch runs, so from the fourth time on nothing shows; only the first two block menu
            // interactions.
            if (PlayerPrefs.GetInt("TrashCount") == 0)
            {
                CanvasManager.instance.DisableMenuInterections();
                FirstTrashTutorial.SetActive(true);
                CallAnalytics("TUTORIAL_TRASH_ONE");
            }
            else if (PlayerPrefs.GetInt("TrashCount") == 1)
            {
                CanvasManager.instance.DisableMenuInterections();
                SecondTrashTutorial.SetActive(true);
                CallAnalytics("TUTORIAL_TRASH_TWO");
            }
            else if (PlayerPrefs.GetInt("TrashCount") == 2)
            {
                ThirdTrashTutorial.SetActive(true);
                CallAnalytics("TUTORIAL_TRASH_THREE");
            }

            PlayerPrefs.SetInt("TrashCount",PlayerPrefs.GetInt("TrashCount")+1);
        }
    }


    /// <summary>
    /// Points the game callback that ends the current step at that step's TriggerNext; step 6 hooks
    /// nothing, only showing the currency UI, so it ends through another TriggerNext call such as
    /// ForceEndStep.
    /// </summary>
    void FixTutorialStepToEvent()
    {
        switch (step)
        {
            case 1:
                BGTutorialRenderer.sortingOrder = BelowPot;
                PotManager.potReadyToCook = tutorialSteps[step].TriggerNext;
                break;

            case 2:
                PotManager.tutorialFirstTravel = tutorialSteps[step].TriggerNext;
                break;
            case 3:
                PotManager.tutorialFirstCooked = tutorialSteps[step].TriggerNext;
                // Step 3 also registers the alert, badge and sound notification types.
                NPBinding.NotificationService.RegisterNotificationTypes(NotificationType.Alert|NotificationType.Badge|NotificationType.Sound);
                break;
			case 4:
                
                LANDADORActivator.firstItemLANDADOREnded = tutorialSteps[step].TriggerNext;
				break;
			case 5:
                LANDADORActivator.firstItemLANDADOREnded = tutorialSteps[step].TriggerNext;
                break;
            case 6:
                CurrencyUI.SetActive(true);
                
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Runs with the already advanced index, so each case clears the callback hooked for the
    /// previous step: case 2 clears step 1's.
    /// </summary>
    void ClearTutorialStepEvent()
    {
        switch (step)
        {

            case 2:
                PotManager.potReadyToCook = null;
                break;

            case 3:
                PotManager.tutorialFirstTravel = null;
                break;
            case 4:
                PotManager.tutorialFirstCooked = null;
                break;
            case 5:
            case 6:
                LANDADORActivator.firstItemLANDADOREnded = null;
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Ends the current step at once, as if its game event had fired.
    /// </summary>
    public void ForceEndStep()
    {
        tutorialSteps[step].TriggerNext();
    }


    public static void CallAnalytics(string Name)
    {
        UnityEngine.Analytics.Analytics.CustomEvent(Name, new Dictionary<string, object>());

    }
}
