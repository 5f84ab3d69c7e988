/// <summary>
/// 技の発動のパラメータ.
/// </summary>
public class GVPPSkillEmit
{
    //! 技の発動のタイプ.
    public enum E_TYPE
    {
        SELF,			//!< 自分の技.
        RENTAL			//!< レンタルの技.
    }

    /// <summary>
    /// All four fields are set only in the constructor and never change afterwards.
    /// </summary>
    private E_TYPE m_eType;					//!< タイプ.
    private S_INFO_UID m_rUID = null;		//!< ユニークID.
    private int m_nSkillID;				//!< スキルID.
    private E_OFFICER_POW_KIND m_nKind;		//!< APかBPか.


    /// <summary>
    /// A null unique ID, or one whose ID is 0, makes this a RENTAL emit. The UID then stays null,
    /// and KIND is read from the master skill record, falling back to AP with a logged error when
    /// that record is missing. Otherwise the emit is SELF and the UID is kept. KIND is not assigned
    /// in that case, so it holds the enum's zero value.
    /// </summary>
    public GVPPSkillEmit( S_INFO_UID _nUID, int _nSkillID )
    {
        if ( _nUID == null || _nUID.ID == 0 )
        {
            // ユニーク無しの場合、マスターデータを調べる.
            m_eType = E_TYPE.RENTAL;



            S_FIX_SKILL tblFixSkill = MgrGVFix.FindDataSkill( _nSkillID );
            if ( tblFixSkill == null )
            {
                UnityEngine.Debug.LogError( "Fix Skill Data is Null" );

                // 断定はできないが 仮に表示する値をここで規定しておく.
                m_nKind = E_OFFICER_POW_KIND.AP;
            }
            else
            {
                m_nKind = ( E_OFFICER_POW_KIND )tblFixSkill.KIND;
            }

            m_nSkillID = _nSkillID;
        }
        else
        {
            // ユニーク有りの場合、ユニークIDを入れておく.
            m_eType = E_TYPE.SELF;
            m_rUID = _nUID;
            m_nSkillID = _nSkillID;
        }
    }


    /// <summary> タイプ. </summary>
    public E_TYPE TYPE { get { return m_eType; } }

    /// <summary> ユニークID. </summary>
    public S_INFO_UID UID { get { return m_rUID; } }

    /// <summary> 技ID. </summary>
    public int SKILL_ID { get { return m_nSkillID; } }

    /// <summary> AP or BP. </summary>
    public E_OFFICER_POW_KIND KIND { get { return m_nKind; } }
}
