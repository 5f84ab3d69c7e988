/*
 * Holds the enemy data an event battle reads: deck ID, clear step, durability and crew for five
 * slots, boss appearance probability, and the opponent's league and rank. Init fills the deck,
 * step and slot arrays from an S_UT_EVENT_ENEMY. SetBossProb and SetMatchEventInfo set their
 * values separately, and IsAlive checks one slot against the stored arrays.
 */
using UnityEngine;

/// <summary>
/// eventで参照する敵情報
/// </summary>
/// <remarks>
/// GameStateU3D/C_BATTLE_INFO を クリアしてから使う事
/// </remarks>
public class S_INFO_EVENT_ENEMY
{
	//=========================================
	// メンバー変数
	//=========================================
	private int _nEnemyDeckID;
	private int _nClearStep;
	private int _nBossProb;		// ボスの出現確率

	/// <summary>
	/// Exactly five slots, allocated once and reused by every Init.
	/// </summary>
	private ushort[] _arDurability = new ushort[5];
	private ushort[] _arCrew       = new ushort[5];

	private int _nLeague;
	private int _nRank;

	//=========================================
	// プロパティ
	//=========================================
	public int DECKID
	{
		get	{ return _nEnemyDeckID; }
	}
	public int CLEAR_STEP
	{
		get	{ return _nClearStep; }
	}
	public int BOSS_PROB
	{
		get { return _nBossProb; }
	}

	/// <summary>
	/// HP.
	/// </summary>
	public ushort[] DURABILITY
	{
		get { return _arDurability; }
	}
	public ushort[] CREW
	{
		get { return _arCrew; }
	}

	public int LEAGUE
	{
		get	{ return _nLeague; }
	}
	public int RANK
	{
		get	{ return _nRank; }
	}

	//=============================================================
	/**
	* Controlからサーバー再接続などで使用
	*/
	//=============================================================
	public void Init( S_UT_EVENT_ENEMY rUtEventEnemy )
	{
		_nEnemyDeckID = rUtEventEnemy.DECKID;
		_nClearStep   = rUtEventEnemy.CLEAR_STEP;

		// The copy length comes from DURABILITY. More than five entries throws, CREW must be at
		// least as long, and slots past nLen keep their earlier values.
		int nLen = rUtEventEnemy.DURABILITY.Length;
		for( int i = 0; i < nLen; i++ )
		{
			_arDurability[i] = rUtEventEnemy.DURABILITY[i];
			_arCrew[i] = rUtEventEnemy.CREW[i];
		}
	}

	//=============================================================
	/**
	* 生存しているか
	*/
	//=============================================================
	public bool IsAlive( int _nIndex )
	{
		// A slot is alive only when both durability and crew are above 0. The index must be 0 to 4
		// or the array access throws.
		if( _arDurability[_nIndex] > 0 &&
			_arCrew[_nIndex] > 0 )
		{
			return true;
		}

		return false;
	}

	/**
	 * 各マッチング系イベント時の、対戦相手戦力情報をセットする.
	 * 通信中やネットワーク接続していない時は、敵の戦力情報をセットしない.
	 */
	public void SetMatchEventInfo( int _league, int _rank )
	{
		// Init never touches these, so they hold whatever was last set here, or 0.
		_nLeague = _league;
		_nRank   = _rank;
	}

	//=============================================================
	/**
	* ボスの出現確率をセットする
	*/
	//=============================================================
	public void SetBossProb( int _prob )
	{
		// Kept separate from Init, so reloading through Init does not reset it.
		_nBossProb = _prob;
	}
}
//-------------------------------------------------------------------
/// <summary> eventで参照するenhanceグループ情報 </summary>
//-------------------------------------------------------------------
public class S_INFO_EVENT_ENHANCE
{
    //================================================================
    // 公開
    //================================================================
    public int GROUP_ID     { get { return m_nGroupID; } }
    public int STEP         { get { return m_nStep; } }

    //================================================================
    // 非公開
    //================================================================
    private int m_nGroupID  = 0;
    private int m_nStep     = 0;

    public void Init( S_UT_EVENT_ENHANCE rUTEnhance, int nIndex )
    {
        m_nGroupID  = rUTEnhance.GROUP_ID[nIndex];
        m_nStep     = rUTEnhance.STEP[nIndex];
    }
}
