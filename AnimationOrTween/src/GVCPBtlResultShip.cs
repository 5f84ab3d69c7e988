/// <summary>
/// Snapshot of one ship after battle: its fixed data, slot order, condition index, maximum
/// durability, surviving and maximum crew, and side. The constructor sets everything except the
/// raid boss HP, which stays 0 until SetRaidHP is called.
/// </summary>
public class GVCPBtlResultShip
{
	S_FIX_SHIP_BASE m_rShip;
	int				m_nOrder;		//配列0から
	
	byte			m_nCondtion;	//コンディションのインデックス
	int				m_nDurabilityMax;//最大耐久力
	
	ushort			m_nCrew;		//生存しているクルーの数
	ushort			m_nCrewMax;		//定数(ドック開始時に保持した値)
	
	E_BATTLE_SIDE 	m_eSide = E_BATTLE_SIDE.ALLY;
	
	byte			m_nDefeatFlag;	//自軍船のみ有効
	
	//レイドメッセージ
	int				m_nRaidBossHP;
	
	public GVCPBtlResultShip( int nOrder, S_FIX_SHIP_BASE rShip, byte nCondition, int nDurabilityMax, ushort nCrew, ushort nCrewMax, E_BATTLE_SIDE eSide, byte bDefeatFlag = 0 )
	{
		m_nOrder		= nOrder;
		m_rShip			= rShip;
		
		m_nCondtion		= nCondition;
		m_nDurabilityMax= nDurabilityMax;
		m_nCrew			= nCrew;
		m_nCrewMax		= nCrewMax;
		m_eSide			= eSide;
		// Enemy-side ships never keep a defeat flag; for them it stays 0 whatever value was
		// passed.
		if( eSide == E_BATTLE_SIDE.ALLY ) m_nDefeatFlag = bDefeatFlag;
	}
	
	public S_FIX_SHIP_BASE	FIX_SHIP			{ get{ return m_rShip; } }
	public int				ORDER				{ get{ return m_nOrder; } }
	public byte				CONDITION			{ get{ return m_nCondtion; } }
	public int				DURABILITY_MAX		{ get{ return m_nDurabilityMax; } }
	public ushort			CREW				{ get{ return m_nCrew; } }
	public ushort			CREW_MAX			{ get{ return m_nCrewMax; } }
	public E_BATTLE_SIDE	SIDE				{ get{ return m_eSide; } }
	public byte				DEFEAT_FLAG			{ get{ return m_nDefeatFlag; } }
	public int				RAIDBOSS_HP			{ get { return m_nRaidBossHP; } }
	public void				SetRaidHP(int nVal)	{ m_nRaidBossHP = nVal; }
}
