/*
 * Shows the current book's ingredient log as a row of blocks, one per slot, each with two
 * ingredient sprites, a result sprite and an alert marker. It redraws when enabled and whenever
 * PotManager.EndTravel fires, subscribing in Start and unsubscribing in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LogBlock
{
    public GameObject Root;
    public Image ingredientOne;
    public Image ingredientTwo;
    public Image resultImage;
    public GameObject alert;
}



public class LogUI : MonoBehaviour {

    [SerializeField]
    LogBlock[] logs;

    // Use this for initialization
	void Start () {
        PotManager.EndTravel += DrawLog;

    }

    void OnDestroy()
    {
        PotManager.EndTravel -= DrawLog;
    }

    void OnEnable()
    {
        DrawLog();
    }

    void DrawLog()
    {
        // Block i shows log slot i, so more than five blocks would index past the log's key array.
        for (int i = 0; i < logs.Length; i++)
        {
            if (IngredientLog.hasLogData(i, RecipesManager.currentBook))
            {
                IngredientLog.LogData logData = IngredientLog.GetLogData(i, RecipesManager.currentBook);

                // The alert shows only for entries recorded as a new discovery.
                logs[i].alert.SetActive(logData.type == eDiscoverType.newDiscover);
                logs[i].Root.SetActive(true);
                logs[i].ingredientOne.sprite = RoomIngredientsManager.instance.GetIngredientSprite(logData.recipeIDOne);
                logs[i].ingredientTwo.sprite = RoomIngredientsManager.instance.GetIngredientSprite(logData.recipeIDTwo);
                logs[i].resultImage.sprite = RoomIngredientsManager.instance.GetIngredientSprite(logData.result);
            }
            else
            {
                logs[i].Root.SetActive(false);
            }
        }
    }
}
