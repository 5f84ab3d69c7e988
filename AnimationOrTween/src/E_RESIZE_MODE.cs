/// <summary>
/// Three modes numbered 0 to 2 in order, so TOPLEFT is the default value.
/// </summary>
public enum E_RESIZE_MODE {
    TOPLEFT,
    CENTER,
    BOTTOMRIGHT,
}
