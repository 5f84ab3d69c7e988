/// <summary>
/// Skill algorithm kinds numbered 0 to 6, with INVALID at 0 as the default.
/// </summary>
public enum E_SKILL_ALGO {
    INVALID,
    CANNON,
    CLOSE_COMBAT,
    STEERING,
    RECOVERY,
    BATTLE_OUTCOME,
    RECOVERY_STATUS,
}
//--------------------------------------------------------------------
// E::対象を判定する方法
//--------------------------------------------------------------------
public enum E_SKILL_ADD_JUDGE {
    /// <summary>
    /// INVALID is 0, and the four judge values run from 1 to 4.
    /// </summary>
    INVALID,
    MY_SHIP_LIFE,
    MY_SHIP_CREW,
    ALLY_SHIP_LIFE,
    ALLY_SHIP_CREW,
}
