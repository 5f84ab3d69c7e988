/*
	発掘報酬アイテム
*/
public class GVSPItemDig : SelParamItemBase
{
	private E_REWARD_TYPE m_eType;				// タイプ
	private ushort m_nNum;						// 数				
	private bool m_bGoldRash = false; 			// ゴールドラッシュ
	
	
	/// <summary>
	/// Defaults to 1, but the constructor always overwrites it with the given skill effect.
	/// </summary>
	private int m_nSkillEffect = 1;				// スキルエフェクト.
	
	// コンストラクタ
	public GVSPItemDig( E_REWARD_TYPE _eType, ushort _nID, ushort _nNum, bool _gold_rash, int _nSkillEffect )
	:base( (int)_nID )
	{
		m_eType				= _eType;
		m_nNum				= _nNum;
		m_bGoldRash			= _gold_rash;
		m_nSkillEffect		= _nSkillEffect;
		// Sets the base class's m_bCheck to false for every new reward entry.
		m_bCheck = false;
	}

	public E_REWARD_TYPE TYPE { get{ return m_eType;} }
	public ushort NUM { get{ return m_nNum;} }
	public bool GOLD_RASH { get{ return m_bGoldRash; } }
	public int SKILL_EFFECT { get{ return m_nSkillEffect;} }
}
