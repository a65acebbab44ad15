/// <summary>
/// Three time units, seconds to hours, numbered 0 to 2 in declaration order.
/// </summary>
public enum eDelayType
{
    seconds,
    minutes,
    hours
}
