/// <summary>
/// Holds one captain talk request for a battle: a ship, the talk situation taken from E_TALK, and a
/// skill. All three are fixed in the constructor and read back only through getters.
/// </summary>
public class GVWPBtlCaptain {

  public enum E_TALK {
    CANNON,
    RAIDBOSS_ATK_FULLSCALE, //レイドボスへの全力攻撃時
    RAIDBOSS_ATK_SKILL,     //レイドボスへのスキル攻撃時
    RAIDBOSS_BOSS,          //レイドボス登場墜沈撃破時
  };

  private 	E_TALK 		m_eTalk;
	private S_BTL_SHIP 	m_rShip;
  /// <summary>
  /// Stores the S_INFO_SKILL object handed in as nSkillID, which the SKILL getter returns
  /// unchanged.
  /// </summary>
  private S_INFO_SKILL m_rSkillID;

  //==================================================================
  //	外部関数
  //============================================================================
  public GVWPBtlCaptain( S_BTL_SHIP rShip, E_TALK eTalk, S_INFO_SKILL nSkillID ){
		m_rShip = rShip;
		m_eTalk = eTalk;
    m_rSkillID = nSkillID;
  }

  //=============================================================================
  //  プロパティ
  //=============================================================================
  public S_BTL_SHIP SHIP { get{ return m_rShip; } }
	public E_TALK TALK { get{ return m_eTalk; } }
  public S_INFO_SKILL SKILL { get{ return m_rSkillID; } }

}
