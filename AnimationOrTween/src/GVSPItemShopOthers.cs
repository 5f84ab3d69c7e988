/// <summary>
/// Selection item that holds a common ID and a display mode for the other-shop list. The
/// constructor calls SetEnable(false) before it returns, and both values are read-only.
/// </summary>
public class GVSPItemShopOthers : SelParamItemBase
{
    private int m_nCommonID = 0;
    private GVSelItemShopOthers.E_MODE m_eMode;

    public GVSPItemShopOthers(int nIndex, int nCommonID, GVSelItemShopOthers.E_MODE eMode) : base(nIndex)
    {
        m_nCommonID = nCommonID;
        m_eMode = eMode;

        SetEnable(false);
    }

    public int COMMON_ID 
    {
        get { return m_nCommonID; }
    }
    
    public GVSelItemShopOthers.E_MODE MODE
    {
        get { return m_eMode; }
    }
}
