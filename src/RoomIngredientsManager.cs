using System.Collections.Generic;
using Google2u;
using UnityEngine;

/// <summary>
/// The items of the current book and which are owned (saved per book; Level 0 is always owned).
/// Shows the owned items in the room (slot i holds the item with ID i), reloads on a book change
/// and prepares the discovery popup when the pot is ready to gather.
/// </summary>
public class RoomIngredientsManager : MonoBehaviour
{
    public static RoomIngredientsManager instance;

    public Dictionary<int, IngredientPair> LevelIngredients = new Dictionary<int, IngredientPair>();

    /// <summary>
    /// Creations: the items no recipe of the book uses.
    /// </summary>
    public Dictionary<int, IngredientPair> TrophyIngredients = new Dictionary<int, IngredientPair>();

    public ScreenIngredient[] roomIngredients;

    public Sprite failedMixSprite;

    private Books loadedBook;

    public static string UnlockKey(Books iBook, int id)
    {
        return "INGREDIENT_" + iBook + "_" + id;
    }

    void Awake()
    {
        instance = this;
        LoadBook(RecipesManager.currentBook);
        BookShop.BookLoad += OnBookLoad;
        // Subscribed before PotManager.Start, so a restart in gather state also prepares the popup.
        PotManager.gatherStateTrigger += PrepareLANDADOR;
    }

    void Start()
    {
        DrawRoom();
    }

    void OnDestroy()
    {
        BookShop.BookLoad -= OnBookLoad;
        PotManager.gatherStateTrigger -= PrepareLANDADOR;
    }

    void OnBookLoad(Books iBook)
    {
        LoadBook(iBook);
        DrawRoom();
    }

    void LoadBook(Books iBook)
    {
        loadedBook = iBook;
        List<IngredientPair> items = new List<IngredientPair>();
        List<ChichenMergeData> recipes = new List<ChichenMergeData>();
        RecipesManager.ReadBook(iBook, items, recipes);

        LevelIngredients.Clear();
        TrophyIngredients.Clear();
        foreach (IngredientPair item in items)
        {
            LevelIngredients[item.ID] = item;
            if (!recipes.Exists(recipe => recipe.Uses(item.ID)))
            {
                TrophyIngredients[item.ID] = item;
            }
        }
    }

    public void DrawRoom()
    {
        for (int i = 0; i < roomIngredients.Length; i++)
        {
            bool owned = LevelIngredients.ContainsKey(i) && isIngredientUnlocked(i);
            if (owned)
            {
                roomIngredients[i].SetIngredient(i, GetIngredientSprite(i));
            }
            roomIngredients[i].gameObject.SetActive(owned);
        }
    }

    public bool isIngredientUnlocked(int id)
    {
        return isOwned(LevelIngredients[id]);
    }

    static bool isOwned(IngredientPair item)
    {
        return item.type == eIngredientType.first || PlayerPrefs.HasKey(UnlockKey(item.book, item.ID));
    }

    public void UnlockIngredient(int id, Books iBook)
    {
        PlayerPrefs.SetInt(UnlockKey(iBook, id), 1);
        if (iBook == loadedBook)
        {
            DrawRoom();
        }
    }

    /// <summary>
    /// Owned items of a book, the Level-0 ones included.
    /// </summary>
    public int GetBookCount(Books iBook)
    {
        List<IngredientPair> items = new List<IngredientPair>();
        RecipesManager.ReadBook(iBook, items, null);
        int count = 0;
        foreach (IngredientPair item in items)
        {
            if (isOwned(item))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// The sprite of an item of the current book; -1 (a failed mix) gives failedMixSprite.
    /// </summary>
    public Sprite GetIngredientSprite(int id)
    {
        return GetIngredientSprite(id, loadedBook);
    }

    public Sprite GetIngredientSprite(int id, Books iBook)
    {
        if (id < 0)
        {
            return failedMixSprite;
        }

        IngredientPair pair;
        if (iBook != loadedBook || !LevelIngredients.TryGetValue(id, out pair))
        {
            pair = new IngredientPair(id, eIngredientType.first, iBook);
        }
        if (pair.ingredientSprite == null)
        {
            pair.LoadSprite();
        }
        return pair.ingredientSprite;
    }

    /// <summary>
    /// Sets what the discovery popup shows for the cooked result: a failed mix (-1) is trash, a
    /// result already owned is repeated, else a new discovery; the result, its parents and their
    /// names.
    /// </summary>
    void PrepareLANDADOR(int id)
    {
        Books book = id < 0 ? loadedBook : (Books)PlayerPrefs.GetInt(PotManager.ingredienttounlockkey + "_BookType");
        int parentOne = PlayerPrefs.GetInt("LAST_PARENTINGREDIENT_0");
        int parentTwo = PlayerPrefs.GetInt("LAST_PARENTINGREDIENT_1");

        if (id < 0)
        {
            LANDADORActivator.type = eDiscoverType.trash;
            LANDADORActivator.LANDADORIngredientName = LanguageWizard.GetGameText(Game.rowIds.str_failed);
        }
        else
        {
            // A result is never a Level-0 item, so its key alone tells whether it is owned.
            LANDADORActivator.type = PlayerPrefs.HasKey(UnlockKey(book, id)) ? eDiscoverType.repeated : eDiscoverType.newDiscover;
            LANDADORActivator.LANDADORIngredientName = LanguageWizard.GetItemName(id, book);
        }

        LANDADORActivator.LANDADORIngredientSprite = GetIngredientSprite(id, book);
        LANDADORActivator.RecipeOneSprite = GetIngredientSprite(parentOne, book);
        LANDADORActivator.RecipeTwoSprite = GetIngredientSprite(parentTwo, book);
        LANDADORActivator.RecipeLabelString = LanguageWizard.GetItemName(parentOne, book) + " + " + LanguageWizard.GetItemName(parentTwo, book);
    }
}
