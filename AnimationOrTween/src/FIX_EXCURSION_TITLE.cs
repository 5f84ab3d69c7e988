/*
 * Describes titles. The main line carries a URL, two still-image settings, five platform flags, a
 * begin and end date, a special ID, a description page count and three description stills. The
 * local line carries the title name and up to three description texts. The array class stores rows
 * by ID for lookup.
 */
using UnityEngine;
using System;

//-------------------------------------
// 称号情報
//-------------------------------------
public class S_FIX_EXCURSION_TITLE : S_FIX_BASE
{
	/// <summary>
	/// Sizes both the description-still array and the description-text array. The constructor reads
	/// exactly three columns into each.
	/// </summary>
	public const int	EXP_MAX = 3;

	protected	string	m_strTitleName	= string.Empty;//	[1]		称号名
	protected	string	m_strURL		= string.Empty;//	[1]		URL

	protected	int 	m_nStill_1;			//	[1]	組み込み型設定でパック画像を静止画として生成か(普通サイズ)
	protected	int 	m_nStill_2;			//	[1]	組み込み型設定でパック画像を静止画として生成か(小サイズ)

	protected	byte	m_nFlagGC;			//	[1]	探索所に表示されているか
	protected	byte	m_nFlagNICO;		//	[1]	組み込み型設定
	protected	byte	m_nFlagMOBA;		//	[1]	組み込み型設定
	protected	byte	m_nFlagANDROID;		//	[1]	組み込み型設定
	protected	byte	m_nFlagIOS;			//	[1]	組み込み型設定

	protected	System.DateTime	m_dtBegin = System.DateTime.MinValue;	//	[1]					開始日時
	protected	System.DateTime	m_dtEnd = System.DateTime.MaxValue;		//	[1]					終了日時
	
	protected	int		m_nSpecialID;		//	[1]	 	特別枠の時に必要な特別ID
	protected	int		m_nExpType;			//	[1]	 	称号説明のページ数

	/// <summary>
	/// Both arrays are allocated at declaration, so they hold zeros or nulls when the matching line
	/// is absent.
	/// </summary>
	protected	int[]	m_arExpStill = new int[EXP_MAX];	//	[1～3]

	protected	string[]m_arExp = new string[EXP_MAX];		//	[1～3]

	public S_FIX_EXCURSION_TITLE( string _line, string _line_local )
	{
		if ( _line != null )
		{
			string[]	split = _line.Split( "," [ 0 ] );

			// Value
			m_nID				= ParseINT(split, 0);
			// Column 1 is kept as raw text with no parsing. Because the row is split on commas, a
			// comma inside the URL would shift every later column.
			m_strURL			= split[1];
			m_nStill_1			= ParseINT(split, 2);
			m_nStill_2			= ParseINT(split, 3);

			// Columns 4 to 8 are single-byte flags, in the order GC, NICO, MOBA, ANDROID, IOS.
			m_nFlagGC			= ParseBYTE(split, 4);
			m_nFlagNICO			= ParseBYTE(split, 5);
			m_nFlagMOBA			= ParseBYTE(split, 6);
			m_nFlagANDROID		= ParseBYTE(split, 7);
			m_nFlagIOS			= ParseBYTE(split, 8);

			// Columns 9 and 10 replace the MinValue and MaxValue defaults.
			m_dtBegin			= ParseDATE(split, 9);
			m_dtEnd				= ParseDATE(split, 10);

			m_nSpecialID		= ParseINT(split, 11);
			m_nExpType			= ParseINT(split, 12);

			// Columns 13 to 15 fill EXP_STILL in order.
			m_arExpStill[0]		= ParseINT(split, 13);
			m_arExpStill[1]		= ParseINT(split, 14);
			m_arExpStill[2]		= ParseINT(split, 15);
		}
		
		if (_line_local != null
			&& _line_local != string.Empty)
		{
			string[] split = _line_local.Split("," [0]);
			
			// key check
			CheckLocalizeIndex(m_nID, (int.Parse(split[0])));
			
			// Column 1 is the title name, and columns 2 to 4 fill EXP in order. These entries stay
			// null without a local line.
			m_strTitleName		= split[1];
			m_arExp[0]			= split[2];
			m_arExp[1]			= split[3];
			m_arExp[2]			= split[4];
		}
	}

    // CSV順にアクセスする
    public string TITLE_NAME		{ get { return m_strTitleName; } }	//	[1]		称号名
	public string URL				{ get { return m_strURL; } }		//	[1]		URL
	public int STILL_NORMAL				{ get { return m_nStill_1; } }		//	[1]	組み込み型設定でパック画像を静止画として生成か(普通サイズ)
	public int STILL_SMALL				{ get { return m_nStill_2; } }		//	[1]	組み込み型設定でパック画像を静止画として生成か(小サイズ)

	public byte FLAG_GC				{ get { return m_nFlagGC; } }		//	[1]	探索所に表示されているか
	public byte FLAG_NICO			{ get { return m_nFlagNICO; } }		//	[1]	組み込み型設定
	public byte FLAG_MOBA			{ get { return m_nFlagMOBA; } }		//	[1]	組み込み型設定
	public byte FLAG_ANDROID		{ get { return m_nFlagANDROID; } }	//	[1]	組み込み型設定
	public byte FLAG_IOS			{ get { return m_nFlagIOS; } }		//	[1]	組み込み型設定

	public	System.DateTime		BEGIN		{ get { return m_dtBegin; } }		//	[1]					開始日時
	public	System.DateTime		END			{ get { return m_dtEnd; } }			//	[1]					終了日時
	
	public	int SPECIAL_ID			{ get { return m_nSpecialID; } }			//	[1]	 	特別枠の時に必要な特別ID
	public	int EXP_TYPE			{ get { return m_nExpType; } }				//	[1]	 	称号説明のページ数

	public int[] EXP_STILL { get { return m_arExpStill; } }								//	[1～3]
	public string[] EXP		{ get { return m_arExp; } }							//	[1～3]

};

public class S_FIX_ARRAY_EXCURSION_TITLE : S_FIX_ARRAY_BASE
{
	// コンストラクタ
	public S_FIX_ARRAY_EXCURSION_TITLE()
	{
	}

	// IDで検索をかける
	public S_FIX_EXCURSION_TITLE FindByID( int _id )
	{
		if ( m_htData.ContainsKey( _id ) ) return m_htData[_id] as S_FIX_EXCURSION_TITLE;

		return null;
	}


	// 仮想関数化されている。データを解析し、各構造体に保存
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		S_FIX_EXCURSION_TITLE model = new S_FIX_EXCURSION_TITLE( _line, _line_local );

		return model;
	}

}
