/// <summary>
/// Tutorial CG identifiers in two ranges. INVALID is 0 and DEPT01 through EQUIP01SP count up
/// implicitly to 28, so adding a member there shifts later values. TITLE_START begins a separate
/// fixed block at 10000, running to IMAGE_DEL at 10007.
/// </summary>
public enum E_SYS_TUTORIAL_CG
{
    INVALID,
    DEPT01,
    DEPT02,
    ORG01,
    ORG02,
    TRADE01,
    TRADE02,
    BATTLE01,
    BRING01,
    REPAIR01,
    EQUIP01,
    DIG01,
    CHANGE01,
    REPORT01,
    GAME01,
    COMPASS,
    BATTLE02,
    BATTLE03,
    BATTLE04,
    CHART,
    TRADE2,
    IBERIA,
    MEDITERRANEAN,
    CENTRALEUROPE,
    DEPT01SP,
    DEPT02SP,
    TRADE01SP,
    TRADE02SP,
    EQUIP01SP,
    TITLE_START = 10000,
    TITLE_CLEAR = 10001,
    CHART_GET = 10002,
    CHART_CHANGE = 10003,
    FADE_EFFECT = 10004,
    IMAGE_OP1 = 10005,
    IMAGE_OP2 = 10006,
    IMAGE_DEL = 10007
}
