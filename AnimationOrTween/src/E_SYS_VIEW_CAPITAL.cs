/// <summary>
/// Capital views: INVALID is 0, LISBON is 1, and AMSTERDAM is the last at 5.
/// </summary>
public enum E_SYS_VIEW_CAPITAL
{
    INVALID,
    VIEW_CAPITAL_LISBON,
    VIEW_CAPITAL_TOLEDO,
    VIEW_CAPITAL_LONDON,
    VIEW_CAPITAL_PARIS,
    VIEW_CAPITAL_AMSTERDAM,
}
