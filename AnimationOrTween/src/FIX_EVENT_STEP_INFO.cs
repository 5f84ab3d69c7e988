/*
 * Holds four exploration steps per row. The main line gives numeric data for each step, and the
 * local line gives a label, name and description for each step. The array class stores rows by ID
 * and offers lookup by ID only.
 */
using UnityEngine;
using System;

//-------------------------------------
//	編成限定クエスト　探索場所情報
//-------------------------------------
public class S_FIX_EVENT_STEP_INFO : S_FIX_BASE
{
	public const int	NUM_STEP	= 4;

	/// <summary>
	/// All six arrays are sized NUM_STEP at declaration. The string arrays keep null entries until
	/// a local line is parsed.
	/// </summary>
	protected	byte[]	m_nDifficulty = new byte[NUM_STEP];		//	[1]	 	クエスト難易度
	protected	byte[]	m_nTreasureRank = new byte[NUM_STEP];	//	[1]	 	お宝レアリティ
	protected	ushort[] m_nBossCardID = new ushort[NUM_STEP];	//	[1]	 	BossCard ID

	protected	string[] m_strLabel = new string[NUM_STEP];	//	[1]	 	パネル上部AREA番ラベル名
	protected	string[] m_strName = new string[NUM_STEP];	//	[1]	 	探索名
	protected	string[] m_strExp = new string[NUM_STEP];	//	[1]	 	探索説明文

	public S_FIX_EVENT_STEP_INFO( string _line, string _line_local )
	{
		if ( _line != null )
		{
			string[]	split = _line.Split( "," [ 0 ] );

			// Value
			m_nID			= ParseINT(split, 0);
			// Main columns are grouped by field, not by step: difficulties are in 1 to 4, treasure
			// ranks in 5 to 8 and boss card IDs in 9 to 12. So step s uses columns 1+s, 5+s and
			// 9+s.
			m_nDifficulty[0]	= ParseBYTE(split, (1+0));
			m_nTreasureRank[0]	= ParseBYTE(split, (5+0));
			m_nBossCardID[0]	= ParseUSHORT(split, (9+0));
			m_nDifficulty[1]	= ParseBYTE(split, (1+1));
			m_nTreasureRank[1]	= ParseBYTE(split, (5+1));
			m_nBossCardID[1]	= ParseUSHORT(split, (9+1));
			m_nDifficulty[2]	= ParseBYTE(split, (1+2));
			m_nTreasureRank[2]	= ParseBYTE(split, (5+2));
			m_nBossCardID[2]	= ParseUSHORT(split, (9+2));
			m_nDifficulty[3]	= ParseBYTE(split, (1+3));
			m_nTreasureRank[3]	= ParseBYTE(split, (5+3));
			m_nBossCardID[3]	= ParseUSHORT(split, (9+3));
		}
		
		if (_line_local != null
			&& _line_local != string.Empty)
		{
			// Local columns are grouped by step. After the key in column 0, step s reads its
			// label, name and description from 1+3s, 2+3s and 3+3s, so step 3 uses columns 10, 11
			// and 12. The key check needs m_nID from the main line first.
			string[] split = _line_local.Split("," [0]);
			// key check
			CheckLocalizeIndex(m_nID, (int.Parse(split[0])));
			
			m_strLabel[0]			= split[1];
			m_strName[0]			= split[2];
			m_strExp[0]				= split[3];

			m_strLabel[1]			= split[4];
			m_strName[1]			= split[5];
			m_strExp[1]				= split[6];

			m_strLabel[2]			= split[7];
			m_strName[2]			= split[8];
			m_strExp[2]				= split[9];

			m_strLabel[3]			= split[10];
			m_strName[3]			= split[11];
			m_strExp[3]				= split[12];
		}
	}

    // CSV順にアクセスする
	public byte[]	DIFFICULTY				{ get { return m_nDifficulty; } }		//	[1]	 	クエスト難易度
	public byte[]	TREASURE_RANK				{ get { return m_nTreasureRank; } }		//	[1]	 	お宝レアリティ
	public ushort[] BOSS_CARD_ID			{ get { return m_nBossCardID; } }		//	[1]	 	BossCard ID

	public string[] LABEL					{ get { return m_strLabel; } }		//	[1]	 	パネル上部AREA番ラベル名
	public string[]	NAME					{ get { return m_strName; } }		//	[1]	 	探索名
	public string[]	EXP						{ get { return m_strExp; } }		//	[1]	 	探索説明文
	
};	

public class S_FIX_ARRAY_EVENT_STEP_INFO : S_FIX_ARRAY_BASE
{
	// コンストラクタ
	public S_FIX_ARRAY_EVENT_STEP_INFO()
	{
	}

	// IDで検索をかける
	public S_FIX_EVENT_STEP_INFO FindByID( int _id )
	{
		if ( m_htData.ContainsKey( _id ) ) return m_htData[_id] as S_FIX_EVENT_STEP_INFO;
		return null;
	}
	
	// 仮想関数化されている。データを解析し、各構造体に保存
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		S_FIX_EVENT_STEP_INFO model = new S_FIX_EVENT_STEP_INFO( _line, _line_local );

		return model;
	}

}
