using UnityEngine;

/// <summary>
/// One item of a book: its ID (the row of the book table), its level and its sprite, loaded from
/// Resources/Ingredients/{book}/{ID} on demand (the sprite is named by the ID).
/// </summary>
[System.Serializable]
public class IngredientPair
{
    public int ID;
    public eIngredientType type;
    public Books book;
    public Sprite ingredientSprite;

    public IngredientPair()
    {
    }

    public IngredientPair(int iID, eIngredientType iType, Books iBook)
    {
        ID = iID;
        type = iType;
        book = iBook;
    }

    public void LoadSprite()
    {
        ingredientSprite = Resources.Load<Sprite>("Ingredients/" + book + "/" + ID);
    }
}
