/// <summary>
/// Terrain model kinds: INVALID is 0, then COAST is 1 up to SAND at 6.
/// </summary>
public enum E_TR_MODEL
{
    INVALID,
    COAST,
    STRAIT,
    ISLAND,
    ROCK,
    PORT,
    SAND,
}
