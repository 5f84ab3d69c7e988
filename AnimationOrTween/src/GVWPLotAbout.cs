/// <summary>
/// Holds a GVWndLotAbout.E_KIND plus an optional max rarity text and an optional lot ID; omitted
/// arguments keep the field defaults.
/// </summary>
public class GVWPLotAbout {

  public GVWPLotAbout( GVWndLotAbout.E_KIND eKind, string strRarity = null, int nLotID = 0 ){
    m_eKind        = eKind;
    // A null strRarity is skipped, so MAX_RARITY returns string.Empty instead of null. For
    // example, new GVWPLotAbout(kind) gives an empty MAX_RARITY and LOT_ID 0.
    if ( strRarity != null ) {
      m_strMaxRarity = strRarity;
    }
    if( nLotID != 0 ){
      m_nLotID     = nLotID;
    }
  }
	
  //=============================================================================
  //	プロパティ
  //=============================================================================
  public GVWndLotAbout.E_KIND KIND   {  get{ return m_eKind; } }
  public string MAX_RARITY           {  get{ return m_strMaxRarity; } }
  public int  LOT_ID                 {  get{ return m_nLotID;} }
  //=============================================================================
  //	ローカル変数群
  //=============================================================================
  private GVWndLotAbout.E_KIND m_eKind;
  private string m_strMaxRarity = string.Empty;
  private int m_nLotID;
}
