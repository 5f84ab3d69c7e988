/// <summary>
/// Kinds of still event: INVALID is 0, then INVESTIGATE through SEA_SEARCH take 1 to 7.
/// </summary>
public enum E_SYS_STILL_EVENT
{
    INVALID,
    INVESTIGATE,
    DIG,
    MORAL,
    OP,
    OP2,
    TRAP,
    SEA_SEARCH,
}
