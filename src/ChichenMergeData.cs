/// <summary>
/// A recipe of a book: the two ingredient IDs of its pair and the ID of the item they make.
/// </summary>
[System.Serializable]
public class ChichenMergeData
{
    public int ID;
    public int[] pair;

    public ChichenMergeData(int resultID, int first, int second)
    {
        ID = resultID;
        pair = new int[] { first, second };
    }

    /// <summary>
    /// True when the two IDs are this recipe's pair, in either order.
    /// </summary>
    public bool IsPair(int first, int second)
    {
        return (pair[0] == first && pair[1] == second) || (pair[0] == second && pair[1] == first);
    }

    public bool Uses(int ingredientID)
    {
        return pair[0] == ingredientID || pair[1] == ingredientID;
    }
}
