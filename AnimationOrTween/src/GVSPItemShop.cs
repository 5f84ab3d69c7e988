/// <summary>
/// Selection item for a shop entry, built either from jewel shop info or from an item shop row,
/// with SHOP_KIND recording which. Only the jewel constructor fills the count and the bonus, so for
/// item-shop entries GetNum returns 0 and IsBonus returns false. GetNum adds the bonus to the base
/// count: NUM 100 with BONUS 20 gives 120.
/// </summary>
public class GVSPItemShop : SelParamItemBase
{
    public enum E_SHOPKIND
    {
        E_SHOP_JEWEL,
        E_SHOP_ITEM,
    }

    private int m_nNum = 0;
    private int m_nPrice = 0;
    private int m_nBonus = 0;
    protected E_SHOPKIND m_eShopKind;


    public GVSPItemShop(S_INFO_SHOP_JEWEL rInfo) : base(rInfo.ID)
    {
        m_nPrice = rInfo.PRICE;
        m_nNum = rInfo.NUM;
        m_nBonus = rInfo.BONUS;
        m_eShopKind = E_SHOPKIND.E_SHOP_JEWEL;
    }

    public GVSPItemShop(S_FIX_ITEM_SHOP_ITEM _rData) : base(_rData.ID)
    {
        m_nPrice = _rData.PRICE_GC;
        m_nPrice = _rData.PRICE_TW;
        m_eShopKind = E_SHOPKIND.E_SHOP_ITEM;
    }

    public int BONUS
    {
        get { return m_nBonus; }
    }

    public int PRICE
    {
        get { return m_nPrice; }
    }

    public E_SHOPKIND SHOP_KIND
    {
        get { return m_eShopKind; }
        set { m_eShopKind = value; }
    }

    public int GetNum()
    {
        return m_nNum + m_nBonus;
    }

    public bool IsBonus()
    {
        return ( m_nBonus != 0 );
    }    
}
