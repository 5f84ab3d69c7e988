/// <summary>
/// Village system elements: INVALID is 0, BASE01 is 1 and CURSOR01 is 2.
/// </summary>
public enum E_SYS_VILLAGE
{
    INVALID,
    BASE01,
    CURSOR01      
}
