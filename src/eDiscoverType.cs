/// <summary>
/// Three values, newDiscover, repeated and trash, numbered 0 to 2 in order.
/// </summary>
public enum eDiscoverType
{
    newDiscover,
    repeated,
    trash
}
