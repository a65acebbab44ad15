/// <summary>
/// An item's Level column in the book tables: 0 the starting ingredients, up to 3.
/// </summary>
public enum eIngredientType
{
    first = 0,
    second = 1,
    third = 2,
    fourth = 3
}
