/*
 * Defines read-only master-data records for nations, NPCs, NPC fleets, NPC officers, NPC ships,
 * officers, officer break steps and officer collections, plus a collection class for each. Each
 * record constructor splits a comma-separated line into fields by fixed column position, and
 * several also read a localized line whose first field is checked against the record ID. Each
 * collection class supplies CreateData to build its record type and offers queries that look up or
 * scan m_htData, an int-keyed dictionary of records. Some records read other tables through
 * MgrGVFix, and the fleet power methods read event state from MgrGVPlayer, so their results depend
 * on that data being present when they are called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//サーバから飛んでくるデータ

public class S_FIX_ARRAY_NATION : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_NATION()
	{
	}

	/**
	* @name FindByID
	* @param id
	* @return S_FIX_NATION
	*/
	public S_FIX_NATION FindByID(int _id )
	{
		// ContainsKey followed by the indexer means two lookups, and a missing ID returns null
		// rather than throwing. The as-cast also yields null if the stored entry is some other
		// record type.
		if( m_htData.ContainsKey( _id ) )
			return m_htData[ _id ] as S_FIX_NATION;

		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_NATION( _line, _line_local );
	}

	/// <summary>
	/// Linear scan that returns the first nation whose PORT_ID equals the argument, or null if none
	/// does. If several nations share a port, the one returned depends on dictionary enumeration
	/// order.
	/// </summary>
	public S_FIX_NATION FindByPointBaseID(int _nPointBaseID)
	{
		foreach (KeyValuePair<int, S_FIX_BASE> _stData in m_htData)
		{
			S_FIX_NATION stFix_Nation = _stData.Value as S_FIX_NATION;
			if (stFix_Nation.PORT_ID == _nPointBaseID)
			{
				return stFix_Nation;
			}
		}
		return null;
	}
}

public class S_FIX_NPC : S_FIX_BASE
{
	protected ushort m_nImageID = 0;
	protected ushort m_nOfficerID = 0;
	protected string m_strName = string.Empty;
	//@Master ローカライズ：コメント短縮版
	protected string m_strComments = string.Empty;

	/// <summary>
	/// Columns in the master line are 0 ID, 1 image ID and 2 officer ID. The localized line must
	/// have at least two fields: a numeric ID passed with m_nID to CheckLocalizeIndex, then the
	/// name. int.Parse throws FormatException if the first field isn't numeric.
	/// </summary>
	public S_FIX_NPC( string _line, string _line_local )
	{
		if( _line != null )
		{
			// Splitting on the single character ',' does no quoting, so no field can contain a
			// comma.
			string[] strValues = _line.Split( ","[ 0 ] );
			m_nID = ParseINT( strValues, 0 );
			m_nImageID = ParseUSHORT( strValues, 1 );
			m_nOfficerID = ParseUSHORT( strValues, 2 );
		}

		// A null or empty localized line leaves the name as string.Empty, which is the value
		// GetShortName falls back to.
		if( _line_local != null && _line_local != string.Empty )
		{
			string[] localValues = _line_local.Split( ","[ 0 ] );
			CheckLocalizeIndex( m_nID, int.Parse( localValues[ 0 ] ) );
			m_strName = localValues[ 1 ];
		}
	}

	public ushort IMAGE_ID
	{
		get { return m_nImageID; }
	}

	public string NAME
	{
		get { return m_strName; }
	}

	public ushort OFFICER_ID
	{
		get { return m_nOfficerID; }
	}

	/// <summary>
	/// Prefers the linked officer's name. If OFFICER_ID is 0, or no officer record exists for it,
	/// the NPC's own localized name is returned instead. For example, officer ID 12 with a matching
	/// record gives that officer's NAME.
	/// </summary>
	public string GetShortName()
	{
		string strName = m_strName;
		if ( m_nOfficerID != 0 )
		{
			S_FIX_OFFICER v_officer = MgrGVFix.FindDataOfficer( m_nOfficerID );
			if ( v_officer != null )
				strName = v_officer.NAME;
		}

		return strName;
	}
}
public class S_FIX_ARRAY_NPC : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_NPC()
	{
	}

	/// <summary>
	/// ID検索
	/// </summary>
	public S_FIX_NPC FindByID(int _id)
	{
		if( m_htData.ContainsKey( _id ) )
			return m_htData[ _id ] as S_FIX_NPC;

		return null;
	}

	/// <summary>
	/// GetIdleNum
	/// </summary>
	/// <returns></returns>
	public int GetIdleNum()
	{
		int nNum = 0;
		foreach( KeyValuePair<int, S_FIX_BASE> data in m_htData )
		{
			S_FIX_NPC stFix = data.Value as S_FIX_NPC;
			if( stFix.ID > 1000 && stFix.ID < 2000 )
				nNum++;
		}

		return nNum;
	}

	/// <summary>
	/// GetNPCNum
	/// </summary>
	/// <returns></returns>
	public int GetNPCNum()
	{
		int nNum = 0;
		foreach( KeyValuePair<int, S_FIX_BASE> data in m_htData )
		{
			S_FIX_NPC stFix = data.Value as S_FIX_NPC;
			if( stFix.ID > 2000 )
				nNum++;
		}

		return nNum;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_NPC( _line, _line_local );
	}
}

public class S_FIX_NPC_DECK : S_FIX_BASE
{
	/// <summary>
	/// Fleet slot count. It sizes both per-slot arrays and bounds every slot loop; the literal 5 in
	/// GetBattlePower matches it.
	/// </summary>
	const int SHIP_NUM = 5;
	protected byte m_nGroup = 0;
	protected byte m_nType = 0;
	protected byte m_nRank = 0;
	protected byte m_nWeather = 0;
	protected byte m_nNationalityID = 0;
	protected int m_nBarriorJP = 0;
	protected int m_nBarriorTW = 0;
	protected int m_nBarriorCH = 0;
	protected int m_nBarriorCHSP = 0;

	protected string m_strFleetName = string.Empty;
	protected short[] m_nShip = new short[ SHIP_NUM ];
	protected int[] m_nOfficer = new int[ SHIP_NUM ];


	/// <summary>
	/// Columns: 0 ID, 1 group, 2 type, 3 rank, 4 weather, 5 nationality. Columns 6 to 15 hold
	/// interleaved ship/officer pairs, and columns 16 to 19 hold four barrier values. The localized
	/// line supplies the fleet name.
	/// </summary>
	public S_FIX_NPC_DECK( string _line, string _line_local )
	{
		if( _line != null )
		{
			string[] strValues = _line.Split( ","[ 0 ] );
			m_nID = ParseINT( strValues, 0 );
			m_nGroup = ParseBYTE( strValues, 1 );
			m_nType = ParseBYTE( strValues, 2 );
			m_nRank = ParseBYTE( strValues, 3 );
			m_nWeather = ParseBYTE( strValues, 4 );

			m_nNationalityID = ParseBYTE( strValues, 5 );

			// Slot i reads its ship from column 6 + 2i and its officer from column 7 + 2i. For
			// example, slot 0 uses columns 6 and 7, and slot 4 uses columns 14 and 15.
			for( int i = 0 ; i < SHIP_NUM ; i++ )
			{
				m_nShip[ i ] = ParseSHORT( strValues, 6 + ( i * 2 ) );
				m_nOfficer[ i ] = ParseINT( strValues, 7 + ( i * 2 ) );
			}

			m_nBarriorJP = ParseINT( strValues, 16 );
			m_nBarriorTW = ParseINT( strValues, 17 );
			m_nBarriorCH = ParseINT( strValues, 18 );
			m_nBarriorCHSP = ParseINT( strValues, 19 );
		}

		if( _line_local != null && _line_local != string.Empty )
		{
			string[] localValues = _line_local.Split( ","[ 0 ] );
			CheckLocalizeIndex( m_nID, int.Parse( localValues[ 0 ] ) );
			m_strFleetName = localValues[ 1 ];
		}
	}

	public byte GROUP
	{
		get { return m_nGroup; }
	}

	public byte TYPE
	{
		get { return m_nType; }
	}

	public byte RANK
	{
		get { return m_nRank; }
	}

	public byte WEATHER
	{
		get { return m_nWeather; }
	}

	public byte NATIONALITY_ID
	{
		get { return m_nNationalityID; }
	}

	public int BARRIOR_JP
	{
		get { return m_nBarriorJP; }
	}

	public int BARRIOR_TW
	{
		get { return m_nBarriorTW; }
	}

	public int BARRIOR_CH
	{
		get { return m_nBarriorCH; }
	}

	public int BARRIOR_CHSP
	{
		get { return m_nBarriorCHSP; }
	}


	public string FLEET_NAME
	{
		get { return m_strFleetName; }
	}

	/// <summary>
	/// GetShip
	/// </summary>
	/// <param name="_index"></param>
	/// <returns></returns>
	public short GetShip( int _index )
	{
		if( m_nShip.Length <= _index || 0 > _index )
		{
			Debug.LogError( "Out of Range: " + _index );
			return 0;
		}

		return m_nShip[ _index ];
	}


	/// <summary>
	/// GetOfficer
	/// </summary>
	/// <param name="_index"></param>
	/// <returns></returns>
	public int GetOfficer( int _index )
	{
		if( m_nOfficer.Length <= _index || 0 > _index )
		{
			Debug.LogError( "Out of Range: " + _index );
			return 0;
		}

		return m_nOfficer[ _index ];
	}

	/// <summary>
	/// GetEnemyNum
	/// </summary>
	/// <returns></returns>
	public int GetEnemyNum()
	{
		int nCharge = 0;
		for( int i = 0 ; i < SHIP_NUM ; i++ )
		{
			int nOfficer = GetOfficer( i );

			S_FIX_NPC_OFFICER stNPCOfficerMaster = MgrGVFix.FindDataNPCOfficer( nOfficer );
			if( null == stNPCOfficerMaster )
				continue;

			nCharge++;
		}

		return nCharge;
	}

	/// <summary>
	/// 攻撃力トータル算出
	/// </summary>
	/// <returns></returns>
	public int GetTotalPower(E_OFFICER_POW_KIND eKind)
	{
		int nPower= 0;
		for (int i = 0; i < SHIP_NUM; i++)
		{
			int nOfficer = GetOfficer(i);
			S_FIX_NPC_OFFICER stNPCOfficerMaster = MgrGVFix.FindDataNPCOfficer(nOfficer);
			if (null == stNPCOfficerMaster)
				continue;

			nPower += stNPCOfficerMaster.GetParam(eKind);
		}
		return nPower;
	}

	/// <summary>
	/// 個艦戦闘力の合計
	/// </summary>
	/// <returns></returns>
	public int GetTotalBattlePower(bool bBalance)
	{
		int nStep = 0;
		bool bEvent = false;
		// Event scaling applies only when a battle or match event is active and this fleet's TYPE
		// is 5 or 6. In that case InitEnemyPlayer receives the event flag and the event enemy's
		// CLEAR_STEP; otherwise it receives step 0 and false.
		if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			if ((TYPE == 6) || (TYPE == 5))
			{
				//イベント海域（討伐）戦ならターン数を
				bEvent = true;
				nStep = MgrGVPlayer.EVENT_ENEMY.CLEAR_STEP;
			}
		}

		int nBattlePower = 0;
		for (int i = 0; i < SHIP_NUM; i++)
		{
			int nOfficerID = GetOfficer(i);
			int nShipID = GetShip(i);

			if (0 == nShipID)
				continue;

			S_BTL_SHIP stBTLShip = new S_BTL_SHIP();
			// The slot position is passed 1-based, so array slot 0 becomes position 1.
			stBTLShip.InitEnemyPlayer(nShipID, nOfficerID, i + 1, nStep, bBalance, bEvent);

			nBattlePower += stBTLShip.GetAttack(0) + stBTLShip.GetDefense(0);
		}

		return nBattlePower;
	}

	/// <summary>
	/// １個艦の戦闘力 Ship
	/// </summary>
	public int GetBattlePower(int nTargetShipIndex, bool bBalance)
	{
		int nStep = 0;
		bool bEvent = false;
		if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			if ((TYPE == 6) || (TYPE == 5))
			{
				//イベント海域（討伐）戦ならターン数を
				bEvent = true;
				nStep = MgrGVPlayer.EVENT_ENEMY.CLEAR_STEP;
			}
		}

		int nBattlePower = 0;
		// Only the upper bound is checked here. A negative index reaches GetOfficer and GetShip,
		// which log and return 0, so the ship ID is 0 and the result stays 0.
		if (nTargetShipIndex < 5)
		{
			int nOfficerID = GetOfficer(nTargetShipIndex);
			int nShipID = GetShip(nTargetShipIndex);

			if (0 != nShipID)
			{
				S_BTL_SHIP stBTLShip = new S_BTL_SHIP();
				stBTLShip.InitEnemyPlayer(nShipID, nOfficerID, nTargetShipIndex+1, nStep, bBalance, bEvent);

				nBattlePower = stBTLShip.GetAttack(0) + stBTLShip.GetDefense(0);
			}
		}
		return nBattlePower;
	}

	/// <summary>
	/// １個艦の戦闘力
	/// </summary>
	public int GetBattlePower(int nTargetShipIndex, bool bAttack, bool bBalance)
	{
		int nStep = 0;
		bool bEvent = false;
		if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			if ((TYPE == 6) || (TYPE == 5))
			{
				//イベント海域（討伐）戦ならターン数を
				bEvent = true;
				nStep = MgrGVPlayer.EVENT_ENEMY.CLEAR_STEP;
			}
		}

		if (nTargetShipIndex < 5)
		{
			int nOfficerID = GetOfficer(nTargetShipIndex);
			int nShipID = GetShip(nTargetShipIndex);

			if (0 != nShipID)
			{
				S_BTL_SHIP stBTLShip = new S_BTL_SHIP();
				stBTLShip.InitEnemyPlayer(nShipID, nOfficerID, nTargetShipIndex+1, nStep, bBalance, bEvent);
				if (bAttack)
					return stBTLShip.GetAttack(0);
				return stBTLShip.GetAttack(0) + stBTLShip.GetDefense(0) - stBTLShip.GetAttack(0);
			}
		}
		return 0;
	}
	/// <summary>
	/// イベント海域（討伐）戦 flagship boss 判定
	/// </summary>
	/// <returns></returns>
	public bool IsEventBoss()
	{
		if ((TYPE == 6) || (TYPE == 5))
		{
			return true;
		}
		return false;
	}
}

public class S_FIX_ARRAY_NPC_DECK : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_NPC_DECK()
	{
	}

	/// <summary>
	/// ID検索
	/// </summary>
	public S_FIX_NPC_DECK FindByID(int _id)
	{
		if( m_htData.ContainsKey( _id ) )
			return m_htData[ _id ] as S_FIX_NPC_DECK;

		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_NPC_DECK( _line, _line_local );
	}
}

public class S_FIX_NPC_OFFICER : S_FIX_BASE
{
	protected int m_nCardID = 0;
	protected long m_nImageID = 0;
	protected short m_nSkillID = 0;
	protected short m_nSkillLv = 0;
	protected byte m_nCharacter = 0;
	protected byte m_nRank = 0;
	protected short[] m_nParam = new short[ 3 ];

	/// <summary>
	/// Columns: 0 ID, 1 card ID, 2 image ID as a long, 3 to 5 the three parameters read by
	/// GetParam, 6 skill ID, 7 skill level, 8 character, 9 rank. The localized line is accepted but
	/// not read.
	/// </summary>
	public S_FIX_NPC_OFFICER(string _line, string _line_local)
	{
		if( _line != null )
		{
			string[] strValues = _line.Split( ","[ 0 ] );
			m_nID = ParseINT( strValues, 0 );
			m_nCardID = ParseINT( strValues, 1 );
			m_nImageID = ParseLONG( strValues, 2 );
			m_nParam[ 0 ] = ParseSHORT( strValues, 3 );
			m_nParam[ 1 ] = ParseSHORT( strValues, 4 );
			m_nParam[ 2 ] = ParseSHORT( strValues, 5 );
			m_nSkillID = ParseSHORT( strValues, 6 );
			m_nSkillLv = ParseSHORT( strValues, 7 );
			m_nCharacter = ParseBYTE( strValues, 8 );
			m_nRank = ParseBYTE( strValues, 9 );
		}
	}

	public int CARD_ID
	{
		get { return m_nCardID; }
	}

	public long IMAGE_ID
	{
		get { return m_nImageID; }
	}

	public short SKILL_ID
	{
		get { return m_nSkillID; }
	}

	public short SKILL_LV
	{
		get { return m_nSkillLv; }
	}

	public byte CHARACTER
	{
		get { return m_nCharacter; }
	}

	public byte RANK
	{
		get { return m_nRank; }
	}

	/// <summary>
	/// GetParam
	/// </summary>
	/// <param name="_eKind"></param>
	/// <returns></returns>
	public short GetParam( E_OFFICER_POW_KIND _eKind )
	{
		int index = Util.IDtoIDX( ( int )_eKind );

		if( m_nParam.Length <= index || 0 > index )
		{
			Debug.LogError( "Out of Range: " + index );
			return 0;
		}

		return m_nParam[ index ];
	}
}

public class S_FIX_ARRAY_NPC_OFFICER : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_NPC_OFFICER()
	{
	}

	/// <summary>
	/// ID検索
	/// </summary>
	public S_FIX_NPC_OFFICER FindByID(int _id)
	{
		if( m_htData.ContainsKey( _id ) )
			return m_htData[ _id ] as S_FIX_NPC_OFFICER;

		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_NPC_OFFICER( _line, _line_local );
	}
}

public class S_FIX_NPC_SHIP : S_FIX_BASE
{
	protected int m_nShipKind = 0;
	protected int m_nSymbolColor = 0;
	protected int m_nSailColor = 0;
	protected int m_nBodyColor = 0;
	protected ushort m_nPartsID = 0;
	protected int m_nMaxDurbility = 0;
	protected ushort m_nMaxCrew = 0;
	protected ushort m_nAttack = 0;
	protected ushort m_nDefense = 0;

	/// <summary>
	/// Columns 0 to 9 map in order to ID, ship kind, symbol, sail and body colors, parts ID, max
	/// durability, max crew, attack and defense. The localized line is ignored.
	/// </summary>
	public S_FIX_NPC_SHIP( string _line, string _line_local )
	{
		if( _line != null )
		{
			string[] strValues = _line.Split( ","[ 0 ] );
			m_nID = ParseINT( strValues, 0 );
			m_nShipKind = ParseINT( strValues, 1 );
			m_nSymbolColor = ParseINT( strValues, 2 );
			m_nSailColor = ParseINT( strValues, 3 );
			m_nBodyColor = ParseINT( strValues, 4 );
			m_nPartsID = ParseUSHORT( strValues, 5 );
			m_nMaxDurbility = ParseINT( strValues, 6 );
			m_nMaxCrew = ParseUSHORT( strValues, 7 );
			m_nAttack = ParseUSHORT( strValues, 8 );
			m_nDefense = ParseUSHORT( strValues, 9 );
		}
	}

	public int SHIP_KIND
	{
		get { return m_nShipKind; }
	}

	public int SYMBOL_COLOR
	{
		get { return m_nSymbolColor; }
	}

	public int SAIL_COLOR
	{
		get { return m_nSailColor; }
	}

	public int BODY_COLOR
	{
		get { return m_nBodyColor; }
	}

	public ushort PARTS_ID
	{
		get { return m_nPartsID; }
	}

	public int MAX_DURABILITY
	{
		get { return m_nMaxDurbility; }
	}

	public ushort MAX_CREW
	{
		get { return m_nMaxCrew; }
	}

	public ushort ATTACK
	{
		get { return m_nAttack; }
	}

	public ushort DEFENSE
	{
		get { return m_nDefense; }
	}
}

public class S_FIX_ARRAY_NPC_SHIP : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_NPC_SHIP()
	{
	}

	/// <summary>
	/// ID検索
	/// </summary>
	public S_FIX_NPC_SHIP FindByID(int _id)
	{
		if( m_htData.ContainsKey( _id ) )
			return m_htData[ _id ] as S_FIX_NPC_SHIP;

		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_NPC_SHIP( _line, _line_local );
	}
}

public class S_FIX_OFFICER : S_FIX_BASE
{
	public static int NUM_CHARACTER = 8;
	protected byte m_nSex = 0;
	protected byte m_nJobID = 0;
	protected byte m_nNation = 0;
	protected byte m_nCharacter = 0;
	protected string m_strNameFull = string.Empty;
	protected string m_strNameFamily = string.Empty;
	protected string m_strName = string.Empty;
	protected string m_strBiography1 = string.Empty;
	protected string m_strBiography2 = string.Empty;
	protected string m_strBiography3 = string.Empty;

	/// <summary>
	/// Columns: 0 ID, 1 sex, 2 job, 3 nation, 4 character. The localized line needs at least seven
	/// fields: the ID check, full name, family name, name and three biography texts. Fewer fields
	/// make the indexing throw IndexOutOfRangeException.
	/// </summary>
	public S_FIX_OFFICER( string _line, string _line_local )
	{
		if( _line != null )
		{
			string[] strValues = _line.Split( ","[ 0 ] );
			m_nID = ParseINT( strValues, 0 );
			m_nSex = ParseBYTE( strValues, 1 );
			m_nJobID = ParseBYTE( strValues, 2 );
			m_nNation = ParseBYTE( strValues, 3 );
			m_nCharacter = ParseBYTE( strValues, 4 );
		}

		if( _line_local != null && _line_local != string.Empty )
		{
			string[] localValues = _line_local.Split( ","[ 0 ] );
			CheckLocalizeIndex( m_nID, int.Parse( localValues[ 0 ] ) );
			m_strNameFull = localValues[ 1 ];
			m_strNameFamily = localValues[ 2 ];
			m_strName = localValues[ 3 ];
			m_strBiography1 = localValues[ 4 ];
			m_strBiography2 = localValues[ 5 ];
			m_strBiography3 = localValues[ 6 ];
		}
	}

	/// <summary>
	/// SEX
	/// </summary>
	/// <returns></returns>
	public byte SEX
	{
		get { return m_nSex; }
	}

	/// <summary>
	/// CHARACTER
	/// </summary>
	public byte CHARACTER
	{
		get { return m_nCharacter; }
	}

	/// <summary>
	/// NAME_FULL
	/// </summary>
	public string NAME_FULL
	{
		get { return m_strNameFull; }
	}

	/// <summary>
	/// NAME_FAMILY
	/// </summary>
	public string NAME_FAMILY
	{
		get { return m_strNameFamily; }
	}

	/// <summary>
	/// NAME
	/// </summary>
	public string NAME
	{
		get { return m_strName; }
	}

	/// <summary>
	/// BIOGRAPHY1
	/// </summary>
	public string BIOGRAPHY1
	{
		get { return m_strBiography1; }
	}

	/// <summary>
	/// BIOGRAPHY2
	/// </summary>
	public string BIOGRAPHY2
	{
		get { return m_strBiography2; }
	}

	/// <summary>
	/// BIOGRAPHY3
	/// </summary>
	public string BIOGRAPHY3
	{
		get { return m_strBiography3; }
	}

	/// <summary>
	/// NATION
	/// </summary>
	public byte NATION
	{
		get { return m_nNation; }
	}

	/// <summary>
	/// JOB
	/// </summary>
	public byte JOB
	{
		get { return m_nJobID; }
	}

	/// <summary>
	/// Adds the nation ID to a fixed base minus one. For example, nation 1 gives 119 and nation 3
	/// gives 121; nation 0 gives 118.
	/// </summary>
	public int GetFlagID()
	{
		int nFlagID = 0;
		nFlagID = ((119)) + m_nNation - 1;
		return nFlagID;
	}

	/// <summary>
	/// Returns the nation table's NAME for this officer's nation, or string.Empty if the nation ID
	/// has no record.
	/// </summary>
	public string GetNationName()
	{
		string Country = string.Empty;
		S_FIX_NATION v_nation = MgrGVFix.FindDataNation(m_nNation);
		if (v_nation != null)
		{
			return v_nation.NAME;
		}
		return Country;
	}
}

public class S_FIX_ARRAY_OFFICER : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_OFFICER()
	{
	}

	/// <summary>
	/// ID検索
	/// </summary>
	public S_FIX_OFFICER FindByID(int _id)
	{
		if( m_htData.ContainsKey( _id ) )
			return m_htData[ _id ] as S_FIX_OFFICER;

		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_OFFICER( _line, _line_local );
	}
}

/// <summary>
/// Each row describes one break step for one rarity range. Columns 0 to 13 run in declaration
/// order: ID, rare range, break count, level-up increase, enable flag, three item ID/amount pairs,
/// gold, charges and a point cost.
/// </summary>
public class S_FIX_OFFICER_BREAK : S_FIX_BASE
{
	protected int m_nRareRange;
	protected int m_nBreakCount;
	protected int m_nMaxLevelUpCount;
	protected int m_nEnableFlag;
	protected int m_nItem1ID;
	protected int m_nItem1Num;
	protected int m_nItem2ID;
	protected int m_nItem2Num;
	protected int m_nItem3ID;
	protected int m_nItem3Num;
	protected int m_nNeedGold;
	protected int m_nNeedCharges;
	protected int m_nURCoopPoint;

	public S_FIX_OFFICER_BREAK(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] strValues = _line.Split(","[0]);
			m_nID = ParseINT(strValues, 0);
			m_nRareRange = ParseINT(strValues, 1);
			m_nBreakCount = ParseINT(strValues, 2);
			m_nMaxLevelUpCount = ParseINT(strValues, 3);
			m_nEnableFlag = ParseINT(strValues, 4);
			m_nItem1ID = ParseINT(strValues, 5);
			m_nItem1Num = ParseINT(strValues, 6);
			m_nItem2ID = ParseINT(strValues, 7);
			m_nItem2Num = ParseINT(strValues, 8);
			m_nItem3ID = ParseINT(strValues, 9);
			m_nItem3Num = ParseINT(strValues, 10);
			m_nNeedGold = ParseINT(strValues, 11);
			m_nNeedCharges = ParseINT(strValues, 12);
			m_nURCoopPoint = ParseINT(strValues, 13);
		}
	}

	public int RARE_RANGE
	{
		get { return m_nRareRange; }
	}

	public int BREAK_COUNT
	{
		get { return m_nBreakCount; }
	}

	public int MAX_LEVEL_UP_COUNT
	{
		get { return m_nMaxLevelUpCount; }
	}

	public int ENABLE_FLAG
	{
		get { return m_nEnableFlag; }
	}

	public int ITEM1_ID
	{
		get { return m_nItem1ID; }
	}

	public int ITEM1_NUM
	{
		get { return m_nItem1Num; }
	}

	public int ITEM2_ID
	{
		get { return m_nItem2ID; }
	}

	public int ITEM2_NUM
	{
		get { return m_nItem2Num; }
	}

	public int ITEM3_ID
	{
		get { return m_nItem3ID; }
	}

	public int ITEM3_NUM
	{
		get { return m_nItem3Num; }
	}

	public int NEED_GOLD
	{
		get { return m_nNeedGold; }
	}

	public int NEED_CHARGES
	{
		get { return m_nNeedCharges; }
	}

	public int UR_COOP_POINT
	{
		get { return m_nURCoopPoint; }
	}
}

public class S_FIX_ARRAY_OFFICER_BREAK : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_OFFICER_BREAK()
	{
	}

	/// <summary>
	/// ID検索
	/// </summary>
	/// <param name="_id"></param>
	/// <returns></returns>
	public S_FIX_OFFICER_BREAK FindByID(int _id)
	{
		if( m_htData.ContainsKey( _id ) ) {
			return m_htData[_id] as S_FIX_OFFICER_BREAK;
		}

		return null;
	}

	/// <summary>
	/// 破壊レアランクと現在の破壊回数から破壊情報を取得
	/// </summary>
	/// <param name="_rank"></param>
	/// <param name="_breakCount"></param>
	/// <returns></returns>
	public S_FIX_OFFICER_BREAK GetBreakInfoByRankAndBreakCount(E_OFFICER_RANK _rank, int _breakCount)
	{
		int rareRange = GetRareRangeByRank(_rank);
		foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData) {
			S_FIX_OFFICER_BREAK stData = data.Value as S_FIX_OFFICER_BREAK;
			if (stData.RARE_RANGE == rareRange && stData.BREAK_COUNT == _breakCount) {
				return stData;
			}
		}
		return null;
	}

	/// <summary>
	/// 破壊レアランクと現在の破壊回数から最大レベルを取得
	/// </summary>
	/// <param name="_rank"></param>
	/// <param name="_breakCount"></param>
	/// <returns></returns>
	public int GetMaxLevelUpCount(E_OFFICER_RANK _rank, int _breakCount)
	{
		int rareRange = GetRareRangeByRank(_rank);
		int resultMaxLevelUpCount = 0;
		foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData) {
			S_FIX_OFFICER_BREAK stData = data.Value as S_FIX_OFFICER_BREAK;
			if (stData.ENABLE_FLAG == 0) {
				continue;
			}
			if (stData.RARE_RANGE == rareRange && stData.BREAK_COUNT <= _breakCount) {
				resultMaxLevelUpCount += stData.MAX_LEVEL_UP_COUNT;
			}
		}
		return resultMaxLevelUpCount;
	}
	/// <summary>
	/// 破壊レアランクから最大破壊回数を取得
	/// </summary>
	/// <param name="_rank"></param>
	/// <returns></returns>
	public int GetMaxBreakCount(E_OFFICER_RANK _rank)
	{
		int rareRange = GetRareRangeByRank(_rank);
		int resultMaxBreakCount = 0;
		foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData) {
			S_FIX_OFFICER_BREAK stData = data.Value as S_FIX_OFFICER_BREAK;
			if (stData.ENABLE_FLAG == 0) {
				continue;
			}
			if (stData.RARE_RANGE == rareRange) {
				resultMaxBreakCount++;
			}
		}
		return resultMaxBreakCount;
	}

	/// <summary>
	/// 次の破壊に必要なアイテムIDを取得
	/// </summary>
	/// <param name="_rank"></param>
	/// <param name="_breakCount"></param>
	/// <returns></returns>
	public int GetBreakItemID(E_OFFICER_RANK _rank, int _breakCount)
	{
		int rareRange = GetRareRangeByRank(_rank);
		foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData) {
			S_FIX_OFFICER_BREAK stData = data.Value as S_FIX_OFFICER_BREAK;
			if (stData.ENABLE_FLAG == 0) {
				continue;
			}
			if (stData.RARE_RANGE == rareRange && stData.BREAK_COUNT == _breakCount) {
				return stData.ITEM1_ID;
			}
		}
		return 0;
	}

	/// <summary>
	/// 次の破壊に必要なアイテム数を取得
	/// </summary>
	/// <param name="_rank"></param>
	/// <param name="_breakCount"></param>
	/// <returns></returns>
	public int GetBreakItemNum(E_OFFICER_RANK _rank, int _breakCount)
	{
		int rareRange = GetRareRangeByRank(_rank);
		foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData) {
			S_FIX_OFFICER_BREAK stData = data.Value as S_FIX_OFFICER_BREAK;
			if (stData.ENABLE_FLAG == 0) {
				continue;
			}
			if (stData.RARE_RANGE == rareRange && stData.BREAK_COUNT == _breakCount) {
				return stData.ITEM1_NUM;
			}
		}
		return 0;
	}

	/// <summary>
	/// アイテムIDリストとアイテム数リストを取得
	/// </summary>
	/// <param name="_rank"></param>
	/// <param name="_breakCount"></param>
	/// <returns></returns>
	public List<KeyValuePair<int, int>> GetBreakItemIDAndNumList(E_OFFICER_RANK _rank, int _breakCount)
	{
		int rareRange = GetRareRangeByRank(_rank);
		List<KeyValuePair<int, int>> resultBreakItemIDAndNumList = new List<KeyValuePair<int, int>>();

		foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData) {
			S_FIX_OFFICER_BREAK stData = data.Value as S_FIX_OFFICER_BREAK;
			if (stData.ENABLE_FLAG == 0) {
				continue;
			}
			if (stData.RARE_RANGE == rareRange && stData.BREAK_COUNT == _breakCount) {
				// 0 is none.
				if (stData.ITEM1_ID != 0) {
					resultBreakItemIDAndNumList.Add(new KeyValuePair<int, int>(stData.ITEM1_ID, stData.ITEM1_NUM));
				}
				if (stData.ITEM2_ID != 0) {
					resultBreakItemIDAndNumList.Add(new KeyValuePair<int, int>(stData.ITEM2_ID, stData.ITEM2_NUM));
				}
				if (stData.ITEM3_ID != 0) {
					resultBreakItemIDAndNumList.Add(new KeyValuePair<int, int>(stData.ITEM3_ID, stData.ITEM3_NUM));
				}
				break;
			}
		}

		return resultBreakItemIDAndNumList;
	}

	/// <summary>
	/// 破壊に必要なURメダルポイントを取得
	/// </summary>
	/// <param name="_rank"></param>
	/// <param name="_breakCount"></param>
	/// <returns></returns>
	public int GetBreakOfferURPoint(E_OFFICER_RANK _rank, int _breakCount)
	{
		int rareRange = GetRareRangeByRank(_rank);

		foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData) {
			S_FIX_OFFICER_BREAK stData = data.Value as S_FIX_OFFICER_BREAK;
			if (stData.ENABLE_FLAG == 0) {
				continue;
			}
			if (stData.RARE_RANGE == rareRange && stData.BREAK_COUNT == _breakCount) {
				return stData.UR_COOP_POINT;
			}
		}

		return 0;
	}

	/// <summary>
	/// Groups the twelve listed ranks three per tier into ranges 1 to 4. For example, RARE_PLUS
	/// maps to 2 and S_ULTRARARE to 4. Any other rank maps to 0, which matches only rows stored
	/// with range 0.
	/// </summary>
	private int GetRareRangeByRank(E_OFFICER_RANK _rank)
	{
		switch (_rank) {
		case E_OFFICER_RANK.NORMAL:
		case E_OFFICER_RANK.NORMAL_PLUS:
		case E_OFFICER_RANK.HIGHNORMAL:
			return 1;
		case E_OFFICER_RANK.RARE:
		case E_OFFICER_RANK.RARE_PLUS:
		case E_OFFICER_RANK.HIGHRARE:
			return 2;
		case E_OFFICER_RANK.SUPERRARE:
		case E_OFFICER_RANK.SUPERRARE_PLUS:
		case E_OFFICER_RANK.S_SUPERRARE:
			return 3;
		case E_OFFICER_RANK.ULTRARARE:
		case E_OFFICER_RANK.ULTRARARE_PLUS:
		case E_OFFICER_RANK.S_ULTRARARE:
			return 4;
		default:
			return 0;
		}
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_OFFICER_BREAK(_line, _line_local);
	}
}

public class S_FIX_OFFICER_COLLECTION : S_FIX_BASE
{
	/// <summary>
	/// The number of GID columns. It is a mutable static, and changing it before construction
	/// changes both the array size and every later column position.
	/// </summary>
	public static int GID_MAX = 5;
	protected int[] m_arrGID = new int[ GID_MAX ];
	protected int m_nEffectID;
	protected int m_nEffectValue;
	protected int m_nEffectRate;
	protected string m_strName = string.Empty;
	protected byte m_nFlagSC_WEB;
	protected byte m_nFlagSC_ANDROID;
	protected byte m_nFlagSC_IOS;
	protected byte m_nFlagTC_WEB;
	protected byte m_nFlagTC_ANDROID;
	protected byte m_nFlagTC_IOS;
	protected byte m_nFlagKR_WEB;
	protected byte m_nFlagKR_ANDROID;
	protected byte m_nFlagKR_IOS;

	/// <summary>
	/// A running column index is used. Column 0 is the ID, 1 to 5 are GIDs, 6 to 8 are effect ID,
	/// value and rate, and 9 to 17 are nine per-region/platform flags. The localized line supplies
	/// the name.
	/// </summary>
	public S_FIX_OFFICER_COLLECTION( string _line, string _line_local )
	{
		if( _line != null )
		{
			string[] strValues = _line.Split( ","[ 0 ] );
			int i = 0;
			m_nID = ParseINT( strValues, i++ );
			for( int j = 0 ; j < GID_MAX ; j++ )
			{
				m_arrGID[ j ] = ParseINT( strValues, i++ );
			}
			m_nEffectID = ParseINT( strValues, i++ );
			m_nEffectValue = ParseINT( strValues, i++ );
			m_nEffectRate = ParseINT( strValues, i++ );
			m_nFlagSC_WEB = ParseBYTE( strValues, i++ );
			m_nFlagSC_ANDROID = ParseBYTE( strValues, i++ );
			m_nFlagSC_IOS = ParseBYTE( strValues, i++ );
			m_nFlagTC_WEB = ParseBYTE( strValues, i++ );
			m_nFlagTC_ANDROID = ParseBYTE( strValues, i++ );
			m_nFlagTC_IOS = ParseBYTE( strValues, i++ );
			m_nFlagKR_WEB = ParseBYTE( strValues, i++ );
			m_nFlagKR_ANDROID = ParseBYTE( strValues, i++ );
			m_nFlagKR_IOS = ParseBYTE( strValues, i++ );
		}

		if( _line_local != null && _line_local != string.Empty )
		{
			string[] localValues = _line_local.Split( ","[ 0 ] );
			CheckLocalizeIndex( m_nID, int.Parse( localValues[ 0 ] ) );
			m_strName = localValues[ 1 ];
		}
	}

	/// <summary>
	/// Returns the internal array itself, so writes by callers change this record.
	/// </summary>
	public int[] GID
	{
		get { return m_arrGID; }
	}

	public int EFFECT_ID
	{
		get { return m_nEffectID; }
	}

	public int EFFECT_VALUE
	{
		get { return m_nEffectValue; }
	}

	public int EFFECT_RATE
	{
		get { return m_nEffectRate; }
	}

	public byte FLAG_SC_WEB
	{
		get { return m_nFlagSC_WEB; }
	}

	public byte FLAG_SC_ANDROID
	{
		get { return m_nFlagSC_ANDROID; }
	}

	public byte FLAG_SC_IOS
	{
		get { return m_nFlagSC_IOS; }
	}

	public byte FLAG_TC_WEB
	{
		get { return m_nFlagTC_WEB; }
	}

	public byte FLAG_TC_ANDROID
	{
		get { return m_nFlagTC_ANDROID; }
	}

	public byte FLAG_TC_IOS
	{
		get { return m_nFlagTC_IOS; }
	}

	public byte FLAG_KR_WEB
	{
		get { return m_nFlagKR_WEB; }
	}

	public byte FLAG_KR_ANDROID
	{
		get { return m_nFlagKR_ANDROID; }
	}

	public byte FLAG_KR_IOS
	{
		get { return m_nFlagKR_IOS; }
	}

	public string NAME
	{
		get { return m_strName; }
	}

	/// <summary>
	/// 詳細文章
	/// </summary>
	/// <returns></returns>
	public string getCollectionExplain(){
		string str_explain = string.Empty;

		S_FIX_OFFICER_COLLECTION_EFFECT eff = MgrGVFix.FindDataOfficerCollectionEffect( m_nEffectID );
		if( eff == null )
		{
			return str_explain;
		}

		string str_rate = string.Empty;
		// Rate bands: up to 20, 21 to 40, 41 to 60, 61 to 80, and above 80 pick messages 01
		// through 05. For example, a rate of 35 selects message 02, and a negative rate falls into
		// the first band.
		if (m_nEffectRate <= 20) {
			str_rate = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_COLLECTION_EFFECT_PROBABILITY_01);
		} else if (m_nEffectRate <= 40) {
			str_rate = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_COLLECTION_EFFECT_PROBABILITY_02);
		} else if (m_nEffectRate <= 60) {
			str_rate = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_COLLECTION_EFFECT_PROBABILITY_03);
		} else if (m_nEffectRate <= 80) {
			str_rate = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_COLLECTION_EFFECT_PROBABILITY_04);
		} else {
			str_rate = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_COLLECTION_EFFECT_PROBABILITY_05);
		}

		// Effect 1 formats with {0} as the rate text and {1} as the value. Effects 2, 3, 5, 6 and
		// 7 use only the value as {0}, and effect 4 uses only the rate text as {0}.
		if (m_nEffectID == 1) {
			str_explain = string.Format(eff.EXPLAIN, str_rate, m_nEffectValue);
		} else if (m_nEffectID == 2 || m_nEffectID == 3 || m_nEffectID == 5 || m_nEffectID == 6|| m_nEffectID == 7) {
			str_explain = string.Format(eff.EXPLAIN, m_nEffectValue);
		} else if (m_nEffectID == 4) {
			str_explain = string.Format(eff.EXPLAIN, str_rate);
		}
		return str_explain;
	}
}
