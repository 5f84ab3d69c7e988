/// <summary>
/// Holds a match result mode plus an optional treasure ID and count, which SetTreasureInfo fills in
/// after construction.
/// </summary>
public class GVWPMatchResultMain {

  public enum E_MODE {
    MANUAL,       //手動
    AUTO,         //自動
    EVENT_MANUAL, //イベント手動
    EVENT_AUTO,   //イベント自動
    PLUNDER,     //略奪
  };
  
  //=============================================================================
  //  ローカル変数群
  //=============================================================================
  private E_MODE        m_eMode;

  private int	m_nTreasureID;
  private int	m_nTreasureNum;

	//=============================================================================
	//	外部関数群
	//=============================================================================
	public GVWPMatchResultMain( E_MODE eMode ){
    m_eMode = eMode;
  }

	//=============================================================================
	//	プロパティ
	//=============================================================================
	public E_MODE MODE			{ get{ return m_eMode; } }
	public int		TREASURE_ID	{ get{ return m_nTreasureID; } }
	public int		TREASURE_NUM{ get{ return m_nTreasureNum; } }

	//============================================================================
	//	外部関数群
	//============================================================================
	public void SetTreasureInfo( int nID, int nNum ){
		// Sets the ID and count together, replacing any earlier pair.
		m_nTreasureID	= nID;
		m_nTreasureNum	= nNum;
	}

	/// <summary>
	/// Treasure counts as active only when both the ID and the count are nonzero, and before
	/// SetTreasureInfo both are 0, so this returns false. For example, (12, 0) gives false and (12,
	/// 3) gives true; negative values such as (12, -1) also give true.
	/// </summary>
	public bool IsTreasureActive(){
		if(( 0 == m_nTreasureID )||( 0 == m_nTreasureNum )){
			return false;
		} else {
			return true;
		}
	}
}
