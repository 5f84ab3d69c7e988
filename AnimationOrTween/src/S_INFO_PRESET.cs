/*
 * Holds one saved fleet preset: an index byte, a display name, and four UID lists for ships and
 * for the captains in the AP, CP and BP roles. The Add methods append in call order, so a UID's
 * position in its list is the slot number that GetCaptainUID, IsCaptainEmpty and the ship-order
 * lookups read back. GetTotalPower sums one role's captain power by resolving each UID through the
 * player's card list, scaling it by any active event ratio, and adding the rental power. Clear
 * resets every field, and Init only runs Clear.
 */
using System.Collections.Generic;

public class S_INFO_PRESET
{
	private		byte			m_nIndex;
	private		string			m_strName;
	private		List<S_INFO_UID>	m_arShipUID	= new List<S_INFO_UID>();
	private		List<S_INFO_UID>	m_arApCapUID	= new List<S_INFO_UID>();
	private		List<S_INFO_UID>	m_arCpCapUID	= new List<S_INFO_UID>();
	private		List<S_INFO_UID>	m_arBpCapUID	= new List<S_INFO_UID>();

										public byte		INDEX		{ get { return m_nIndex; } }
										public string	NAME		{ get { return m_strName; } }
	public List<S_INFO_UID>			SHIP_ARRAY	{ get { return m_arShipUID; } }
	public List<S_INFO_UID>			AP_CAP_ARRAY{ get { return m_arApCapUID; } }
	public List<S_INFO_UID>			CP_CAP_ARRAY{ get { return m_arCpCapUID; } }
	public List<S_INFO_UID>			BP_CAP_ARRAY{ get { return m_arBpCapUID; } }

	//-----------------------------------------------
	// 初期化
	//-----------------------------------------------
	public void Init()
	{
		Clear();
	}
	public void Clear()
	{
		m_nIndex		= 0;
		m_strName		=System.String.Empty;
		m_arShipUID		.Clear();
		m_arApCapUID	.Clear();
		m_arCpCapUID	.Clear();
		m_arBpCapUID	.Clear();
	}
	
	//-----------------------------------------------
	// 設定
	//-----------------------------------------------
	public void SetIndex( byte _nIndex )	{ m_nIndex = _nIndex; }
	public void SetName ( string _strName )	{ m_strName = _strName; }
	public void AddShipUID( ulong _UID )	{ m_arShipUID.Add( new S_INFO_UID( _UID ) ); }
	public void AddApCapUID( ulong _UID )	{ m_arApCapUID.Add( new S_INFO_UID( _UID ) ); }
	public void AddCpCapUID( ulong _UID )	{ m_arCpCapUID.Add( new S_INFO_UID( _UID ) ); }
	public void AddBpCapUID( ulong _UID )	{ m_arBpCapUID.Add( new S_INFO_UID( _UID ) ); }

	//-----------------------------------------------
	// UIDの取得
	//-----------------------------------------------
	public S_INFO_UID	GetCaptainUID( E_OFFICER_POW_KIND eKind, int nIndex )
	{
		// A slot past the end of the chosen list, or a kind other than AP, CP or BP, yields a UID
		// of 0, which callers here treat as no captain assigned.
		switch( eKind )
		{
		case E_OFFICER_POW_KIND.AP:
			if( nIndex >= m_arApCapUID.Count )	return new S_INFO_UID( 0 );
			return m_arApCapUID[ nIndex ];
		case E_OFFICER_POW_KIND.CP:
			if( nIndex >= m_arCpCapUID.Count )	return new S_INFO_UID( 0 );
			return m_arCpCapUID[ nIndex ];
		case E_OFFICER_POW_KIND.BP:
			if( nIndex >= m_arBpCapUID.Count )	return new S_INFO_UID( 0 );
			return m_arBpCapUID[ nIndex ];
		}
		return new S_INFO_UID( 0 );
	}

	// 戦力集計
	public int		GetTotalPower( E_OFFICER_POW_KIND eKind )
	{
		int		nPow	= 0;
		// Four slots are read whatever the list lengths are; slots beyond a list come back as UID
		// 0 and are skipped, as are UIDs that match no card.
		for( int i = 0; i < 4; ++i )
		{
			S_INFO_UID	rUID	= GetCaptainUID( eKind, i );
			if( rUID == 0 )			continue;	// 指定なし
			S_INFO_CARD	rCard	= MgrGVPlayer.CARD_LIST.Find( rUID );
			if( rCard == null )		continue;	// ない
			int		nAdd	= rCard.GetPower( eKind );
			if( eKind == E_OFFICER_POW_KIND.BP )
			{
				// バトルの時用
				if( MgrGVPlayer.EVENT_LIST.IsBattleEventEffect() )
				{
					S_FIX_EVENT_KILLERCARD rData = MgrGVFix.FindDataEventKillerCard( MgrGVPlayer.EVENT_LIST.CURRENT_ID );
					int nRatio	= rData.GetKillerCardRatio( ( ushort )MgrGVPlayer.EVENT_LIST.CURRENT_ID, rCard.ID );
					// The ratio is a percentage applied with integer division, so 250 power at 120
					// becomes 300, and 255 at 90 becomes 229 after truncation; a ratio of exactly
					// 100 leaves the value untouched.
					if( nRatio != 100 )
					{
						nAdd = nAdd * nRatio / 100;
					}
				}
			}
			else if( eKind == E_OFFICER_POW_KIND.AP )
			{
				// カテゴリーイベントの対象かどうか
				if( MgrGVPlayer.EVENT_LIST.IsCateEventEffect() )
				{
					S_FIX_ARRAY_EVENT_KILLERCARD	rData	= MgrGVFix.GetArrayEventKillerCard();
					
					S_FIX_EVENT_KILLERCARD rEvent	= rData.FindByEventID( MgrGVPlayer.EVENT_LIST.CURRENT_ID );
					
					int nRatio	= rEvent.GetKillerCardRatio( (ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID, rCard.ID );
					if( nRatio != 100 )
					{
						nAdd = nAdd * nRatio / 100;
					}
				}
			}
			nPow += nAdd;
		}
		// Rental power for the same kind is added once, after the loop, on top of the captain
		// total.
		nPow	+= MgrGVPlayer.RENTAL.GetPower( eKind );
		return nPow;
	}

	// プリセット名を取得
	public string GetPresetName()
	{
		string	StrTemp	= string.Empty;
		// An empty name means the preset has no custom name, so a default is built from the
		// player's name followed by the fleet system message.
		if( NAME != string.Empty )
		{
			// 名前付き
			StrTemp		= NAME;
		}
		else
		{
			// 初期プリセット名
			StrTemp		= MgrGVPlayer.STATUS.NAME;
			StrTemp		+= MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FLEET );
		}
		return StrTemp;
	}

	// プリセット名を取得
	public string GetPresetName( int nIndex )
	{
		string	StrTemp	= string.Empty;
		if( NAME != string.Empty )
		{
			// 名前付き
			StrTemp		= NAME;
		}
		else
		{
			// 初期プリセット名
			StrTemp		= MgrGVPlayer.STATUS.NAME;
			StrTemp		+= MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FLEET );
		}
		return StrTemp;
	}

	public S_INFO_UID	GetShipUIDbyOrder( int nOrder )
	{
		for( int i = 0; i < m_arShipUID.Count; ++i )
		{
			// nOrder is 1-based: order 1 returns a new UID built from element 0's ID, while 0,
			// negative values or values past the count return UID 0.
			if( i == nOrder-1 )
			{
				return new S_INFO_UID( m_arShipUID[ i ].ID );
			}
		}
		return new S_INFO_UID( 0 );
	}

	public int 	GetShipOrderByUID( S_INFO_UID rUID )
	{
		for( int i = 0; i < m_arShipUID.Count; ++i )
		{
			if( rUID.ID == m_arShipUID[ i ].ID )
			{
				// The order returned is 1-based to match GetShipUIDbyOrder, and 0 means the UID is
				// not in the ship list.
				return i + 1;
			}
		}
		return 0;
	}

	//-------------------------------------------
	// 船が空であるか
	public bool	IsCaptainEmpty( int nIndex )
	{
		// Only the AP list length is checked; an index past it is logged as an error and reported
		// as empty.
		if( nIndex >= m_arApCapUID.Count )
		{
			UnityEngine.Debug.LogError( "Index over. index:" + nIndex );
			return true;
		}

		// A slot counts as empty only when all three captain roles hold ID 0; any one nonzero ID
		// makes it occupied.
		if( m_arApCapUID[ nIndex ].ID == 0
		&&	m_arBpCapUID[ nIndex ].ID == 0
		&&	m_arCpCapUID[ nIndex ].ID == 0	)
		{
			return true;	
		}
		return false;
	}
}
