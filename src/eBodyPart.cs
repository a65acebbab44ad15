/// <summary>
/// Four distinct values, face through emblem, numbered 0 to 3 in order.
/// </summary>
public enum eBodyPart
{
    face,
    body,
    hands,
    emblem
}
