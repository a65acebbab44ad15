/// <summary>
/// Four values, empty through clear, numbered 0 to 3 in declaration order.
/// </summary>
public enum ePotState
{
    empty,
    cooking,
    gather,
    clear
}
