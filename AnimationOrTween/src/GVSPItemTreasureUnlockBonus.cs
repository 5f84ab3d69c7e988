/// <summary>
/// Selection item for an album-typed unlock bonus. The bonus ID, the received flag and the album
/// type are fixed at construction. The separate enable flag is not stored here; it is handed to the
/// base through SetEnable.
/// </summary>
public class GVSPItemTreasureUnlockBonus : SelParamItemBase 
{
    protected int m_nBonusID;
    protected bool m_bRecved = false;
    protected E_ALBUM_TYPE m_eAlbumType;
    
    public GVSPItemTreasureUnlockBonus( int _nIndex, int _nBonusID, bool _bRecv, bool _bEnable, E_ALBUM_TYPE eType ) : base(_nIndex)
    {
        m_nBonusID = _nBonusID;
        m_bRecved = _bRecv;
        m_eAlbumType = eType;
        SetEnable(_bEnable);
    }    

    //------------------------------------------------    
    public int BONUS_ID
    { 
        get {return m_nBonusID;} 
    }

    public bool IS_RECVED
    {
        get {return m_bRecved;}
    }
    
    public E_ALBUM_TYPE TYPE
    {
        get {return m_eAlbumType;}
    }
}
