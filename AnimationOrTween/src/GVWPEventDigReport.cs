//=============================================================================
/// <summary>
/// GVWPEventDigReport
///   イベント発掘 効果汎用パラメータ
/// </summary>
//=============================================================================
public class GVWPEventDigReport {

  /// <summary>
  /// Creates an empty report in which every value stays 0 or default until the matching setter
  /// runs. The setters can be called in any order, since each one touches only its own fields.
  /// </summary>
  public GVWPEventDigReport() {
  }

  //=============================================================================
  //  プロパティ
  //=============================================================================
  public int TREASURE               { get{ return m_nTreasure; } }
  public int TREASURE_TOTAL         { get{ return m_nTreasureTotal; } }
  public int ASTRAL                 { get{ return m_nAstral; } }
  public int FEVER_BEFORE           { get{ return m_nFeverBefore; } }
  public int FEVER_AFTER            { get{ return m_nFeverAfter; } }
  public int FEVER                  { get{ return m_nFever; } }
  public S_INFO_UID SKILL_CARD_UID  { get{ return m_rSkillCardUID; } }
  public ushort SKILL_ID            { get{ return m_nSkillID; } }
  public byte SKILL_LV              { get{ return m_nSkillLv; } }
  //=============================================================================
  //	外部関数
  //=============================================================================
  public void SetPoint( int nTreasure, int nTotal, int nAstral )
  {
    // The treasure count, running total and astral reward are always replaced together as a group.
    m_nTreasure = nTreasure;
    m_nTreasureTotal = nTotal;
    m_nAstral = nAstral;
  }

  //--------------------------------------------
  //	フィーバー率更新
  //--------------------------------------------
  public void SetFeverPoint( int nBefore, int nAfter ) {
    // Records the fever rate before and after a gain as a pair. These are kept apart from the
    // single value that SetFever stores, so setting one does not change the other.
    m_nFeverBefore = nBefore;
    m_nFeverAfter = nAfter;
  }

  //--------------------------------------------
  //	フィーバー率更新
  //--------------------------------------------
  public void SetFever( int nFever ) {
    m_nFever = nFever;
  }

  //--------------------------------------------
  //	スキルカード情報 設定
  //--------------------------------------------
  public void SetSkill( ulong _nUID, ushort _nID, byte _nLv ) {
    // Builds a new S_INFO_UID from the raw ulong on every call and stores it with the skill ID and
    // level, replacing any earlier values.
    m_rSkillCardUID = new S_INFO_UID( _nUID );
    m_nSkillID = _nID;
    m_nSkillLv = _nLv;
  }
  //=============================================================================
  //  ローカル変数群
  //=============================================================================
  private int m_nTreasure; // お宝数
  private int m_nTreasureTotal; // 累計数
  private int m_nAstral; //報酬　星の欠片
  private int m_nFeverBefore; // 増える前のフィーバー率
  private int m_nFeverAfter; // 増えた後のフィーバー率

  private int m_nFever; // フィーバー率
  private S_INFO_UID m_rSkillCardUID; // スキルカードUID
  private ushort m_nSkillID; // スキルID
  private byte m_nSkillLv; // スキルレベル
}
