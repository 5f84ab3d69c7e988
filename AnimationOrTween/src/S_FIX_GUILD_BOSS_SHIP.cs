/*
 * One guild boss ship row parsed from a comma-separated line with fixed columns. They give the ID,
 * ship kind, symbol, sail and body colors, a parts ID, maximum durability, crew, attack and
 * defense, all exposed through read-only properties.
 */
using UnityEngine;

// ==================================================================================================================
//! 
// ==================================================================================================================
public class S_FIX_GUILD_BOSS_SHIP : S_FIX_BASE
{
	protected int		m_nShipKind;			// 船の種類
	protected int		m_nSymbolColor;			// マストの紋章色
	protected int		m_nSailColor;			// セールの色
	protected int		m_nBodyColor;			// 船体色
	protected ushort	m_nPartsID;				// パーツID
	protected int		m_nMaxDurbility;		// 最大耐久力
	protected ushort	m_nMaxCrew;				// 最大乗員数
	protected ushort	m_nAttack;				// 攻撃力
	protected ushort	m_nDefense;				// 防御力

	/// <summary>
	/// Nothing is parsed when the raw line is null, which leaves every field at its default of
	/// zero. The localized line is not read.
	/// </summary>
	public S_FIX_GUILD_BOSS_SHIP(string _line, string _line_local)
	{
		if(_line != null)
		{
			// 行データ分解配列
			string[] str = _line.Split(new char[]{','});

			// Column positions are fixed, so inserting a column in the data shifts every later
			// field.
			this.m_nID				= this.ParseINT(str, 0);		// ID
			this.m_nShipKind		= this.ParseINT(str, 1);		// 船の種類
			this.m_nSymbolColor		= this.ParseINT(str, 2);		// マストの紋章色
			this.m_nSailColor		= this.ParseINT(str, 3);		// セールの色
			this.m_nBodyColor		= this.ParseINT(str, 4);		// 船体色
			// Parts ID, crew, attack and defense are read with ParseUSHORT into ushort fields,
			// while durability and the colors use int. The column types must follow that split.
			this.m_nPartsID			= this.ParseUSHORT(str, 5);		// パーツID
			this.m_nMaxDurbility	= this.ParseINT(str, 6);		// 最大耐久力
			this.m_nMaxCrew			= this.ParseUSHORT(str, 7);		// 最大乗員
			this.m_nAttack			= this.ParseUSHORT(str, 8);		// 攻撃力
			this.m_nDefense			= this.ParseUSHORT(str, 9);		// 防御力
		}
	}

	// 船の種類
	public int SHIP_KIND		{ get { return this.m_nShipKind; } }
	public int SYMBOL_COLOR		{ get { return this.m_nSymbolColor; } }
	public int SAIL_COLOR		{ get { return this.m_nSailColor; } }
	public int BODY_COLOR		{ get { return this.m_nBodyColor; } }
	public ushort PARTS_ID		{ get { return this.m_nPartsID; } }
	public int MAX_DURABILITY	{ get { return this.m_nMaxDurbility; } }
	public ushort MAX_CREW		{ get { return this.m_nMaxCrew; } }
	public ushort ATTACK		{ get { return this.m_nAttack; } }
	public ushort DEFENSE		{ get { return this.m_nDefense; } }
}
