/*
 * One guild level-up row parsed from a comma-separated line. Column 0 is the ID, and columns 1 to
 * 5 give the lapis needed, the member cap and three bonus values, all stored as ints behind
 * read-only properties.
 */
using UnityEngine;

// ==================================================================================================================
//! 
// ==================================================================================================================
public class S_FIX_GUILD_LV_UP : S_FIX_BASE
{
	protected int m_nRequireLapis;
	protected int m_nMaxMember;
	protected int m_nBonusVital;
	protected int m_nBonusMaterial;
	protected int m_nBonusOther;

	public S_FIX_GUILD_LV_UP(string _line, string _line_local)
	{
		// A null raw line leaves every value at zero, and the localized line is never read, so
		// this row carries no text.
		if(_line != null)
		{
			// 行データ分解配列
			string[] str = _line.Split(new char[]{','});

			this.m_nID				= this.ParseINT(str, 0);		// ID
			this.m_nRequireLapis	= this.ParseINT(str, 1);		// 昇級に必要なラピス
			this.m_nMaxMember		= this.ParseINT(str, 2);		// 昇級後、最大ギルドメンバー
			this.m_nBonusVital		= this.ParseINT(str, 3);		// 体力上昇ボーナス
			this.m_nBonusMaterial	= this.ParseINT(str, 4);		// 素材上昇ボーナス
			this.m_nBonusOther		= this.ParseINT(str, 5);		// 他レア物上昇ボーナス
		}
	}

	public int REQUIRE_LAPIS	{ get { return this.m_nRequireLapis; } }
	public int MAX_MEMBER		{ get { return this.m_nMaxMember; } }
	public int BONUS_VITAL		{ get { return this.m_nBonusVital; } }
	public int BONUS_MATERIAL	{ get { return this.m_nBonusMaterial; } }
	public int BONUS_OTHER		{ get { return this.m_nBonusOther; } }
}
