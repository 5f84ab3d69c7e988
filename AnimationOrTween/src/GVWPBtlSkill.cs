/*
 * Describes one skill to show in battle, built either from a card plus a skill or from an image ID
 * and name plus a skill, with an optional display mode. Each constructor fills only its own
 * inputs, so card-built objects report IMAGE_ID 0 and an empty NAME, while image-built ones leave
 * ALLY at its default.
 */
using UnityEngine;

public class GVWPBtlSkill {

  public enum E_MODE{
    COMMON,
    SMALL,
    SMALL_ONLY,
    COMMON_NO_TEXT
  }

  //=============================================================================
  //  ローカル変数群
  //=============================================================================
  private S_INFO_CARD       m_rCard;
  private S_INFO_SKILL      m_rSkill;
  private int               m_nImageID;
  /// <summary>
  /// Constructors without an eMode argument leave this at COMMON, the enum's first member.
  /// </summary>
  private E_MODE            m_eMode;
  /// <summary>
  /// Starts as string.Empty so the card-based constructors return an empty NAME rather than null;
  /// the image-based ones overwrite it with whatever strName they are given.
  /// </summary>
  private string            m_strName   = string.Empty;

  //=============================================================================
  //  外部関数群
  //=============================================================================
  public GVWPBtlSkill( S_INFO_CARD  rInfoCard, S_INFO_SKILL rSkill){
    m_rCard     = rInfoCard;
    m_rSkill    = rSkill;
  }

  public GVWPBtlSkill( S_INFO_CARD  rInfoCard, S_INFO_SKILL rSkill, E_MODE eMode ){
    m_rCard     = rInfoCard;
    m_rSkill    = rSkill;
    m_eMode     = eMode;
  }

  public GVWPBtlSkill( int nImageID, string strName, S_INFO_SKILL rSkill ){
    m_nImageID  = nImageID;
    m_strName   = strName;
    m_rSkill    = rSkill;
  }

  public GVWPBtlSkill( int nImageID, string strName, S_INFO_SKILL rSkill, E_MODE eMode ){
    m_nImageID  = nImageID;
    m_strName   = strName;
    m_rSkill    = rSkill;
    m_eMode     = eMode;
  }

  //=============================================================================
  //	プロパティ
  //=============================================================================
  public S_INFO_CARD ALLY     { get{ return m_rCard; } }
  public S_INFO_SKILL SKILL   { get{ return m_rSkill; } }
  public int IMAGE_ID         { get{ return m_nImageID; } }
  public string NAME          { get{ return m_strName; } }
  public E_MODE MODE          { get{ return m_eMode; } }
}
