/// <summary>
/// Village move direction: INVALID is 0, IN is 1 and OUT is 2.
/// </summary>
public enum E_VILLAGE_MOVE
{
    INVALID,
    IN,
    OUT
}
