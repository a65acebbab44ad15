using System.Collections.Generic;
using Google2u;
using UnityEngine;

/// <summary>
/// The recipes of the current book, read from its Google2u table. The current book is saved in
/// PlayerPrefs and follows BookShop.BookLoad.
/// </summary>
public class RecipesManager : MonoBehaviour
{
    public const string CurrentBookKey = "CURRENT_BOOK";

    public static RecipesManager instance;

    public static Books currentBook
    {
        get { return (Books)PlayerPrefs.GetInt(CurrentBookKey, (int)Books.Book_1); }
        set { PlayerPrefs.SetInt(CurrentBookKey, (int)value); }
    }

    public List<ChichenMergeData> recipes = new List<ChichenMergeData>();

    void Awake()
    {
        instance = this;
        LoadRecipes(currentBook);
        BookShop.BookLoad += OnBookLoad;
    }

    void OnDestroy()
    {
        BookShop.BookLoad -= OnBookLoad;
    }

    void OnBookLoad(Books iBook)
    {
        currentBook = iBook;
        LoadRecipes(iBook);
    }

    void LoadRecipes(Books iBook)
    {
        recipes.Clear();
        ReadBook(iBook, null, recipes);
    }

    /// <summary>
    /// The recipe made by the two IDs in either order, or null when they make nothing.
    /// </summary>
    public ChichenMergeData TryGetPairData(int[] pair)
    {
        for (int i = 0; i < recipes.Count; i++)
        {
            if (recipes[i].IsPair(pair[0], pair[1]))
            {
                return recipes[i];
            }
        }
        return null;
    }

    /// <summary>
    /// How many recipes of the current book use the ingredient and make an item not owned yet.
    /// </summary>
    public static int GetRecipesLeft(int id)
    {
        int count = 0;
        for (int i = 0; i < instance.recipes.Count; i++)
        {
            if (instance.recipes[i].Uses(id) && !RoomIngredientsManager.instance.isIngredientUnlocked(instance.recipes[i].ID))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Reads a book's table: every row into items, every row made from a pair into bookRecipes
    /// (either list may be null). Level-0 rows have the pair -1,-1.
    /// </summary>
    public static void ReadBook(Books iBook, List<IngredientPair> items, List<ChichenMergeData> bookRecipes)
    {
        switch (iBook)
        {
            case Books.Book_1:
                foreach (Book_1Row row in Book_1.Instance.Rows)
                    AddRow(iBook, row._Level, row._ID, row._Recipe, items, bookRecipes);
                break;
            case Books.Book_2:
                foreach (Book_2Row row in Book_2.Instance.Rows)
                    AddRow(iBook, row._Level, row._ID, row._Recipe, items, bookRecipes);
                break;
            case Books.Book_3:
                foreach (Book_3Row row in Book_3.Instance.Rows)
                    AddRow(iBook, row._Level, row._ID, row._Recipe, items, bookRecipes);
                break;
            case Books.Book_4:
                foreach (Book_4Row row in Book_4.Instance.Rows)
                    AddRow(iBook, row._Level, row._ID, row._Recipe, items, bookRecipes);
                break;
            case Books.Book_5:
                foreach (Book_5Row row in Book_5.Instance.Rows)
                    AddRow(iBook, row._Level, row._ID, row._Recipe, items, bookRecipes);
                break;
            case Books.Book_6:
                foreach (Book_6Row row in Book_6.Instance.Rows)
                    AddRow(iBook, row._Level, row._ID, row._Recipe, items, bookRecipes);
                break;
        }
    }

    static void AddRow(Books iBook, int level, int id, List<int> recipe, List<IngredientPair> items, List<ChichenMergeData> bookRecipes)
    {
        if (items != null)
        {
            items.Add(new IngredientPair(id, (eIngredientType)level, iBook));
        }
        if (bookRecipes != null && recipe.Count == 2 && recipe[0] >= 0)
        {
            bookRecipes.Add(new ChichenMergeData(id, recipe[0], recipe[1]));
        }
    }
}
