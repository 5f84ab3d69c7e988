/*
 * Read-only entry for one skill in a guild boss battle: the side that used it, its skill ID and
 * its level. The empty form uses index 0 and leaves all three at 0.
 */
using UnityEngine;


/*
	ギルドボスバトルスキルアイテム
*/
public class GVSPItemGuildBossBattleSkillDetail : SelParamItemBase
{
	// 属性
	protected int	m_nSkillSide;										// スキル発動側
	protected int	m_nSkillID;											// スキルID
	protected int	m_nSkillLV;											// スキルLV

	// コンストラクタ
	public GVSPItemGuildBossBattleSkillDetail()									// 空データ 
	:base(0)
	{
	}

	public GVSPItemGuildBossBattleSkillDetail( int nID, int nSkillSide, int nSkillID, int nSkillLV )
	:base(nID)
	{
		m_nSkillSide = nSkillSide;
		m_nSkillID = nSkillID;
		m_nSkillLV = nSkillLV;
	}

	public int SKILL_SIDE { get{ return m_nSkillSide; } }
	public int SKILL_ID { get{ return m_nSkillID; } }
	public int SKILL_LV { get{ return m_nSkillLV; } }
}
