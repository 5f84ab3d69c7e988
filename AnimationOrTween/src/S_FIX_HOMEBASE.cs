/*
 * One home base row parsed from a comma-separated line, read in order through a running index. The
 * line gives the ID, level, cost, build time, four build item triples, a relocate time, four
 * relocate item triples and five effect values. The localized line's first column is only passed,
 * together with the ID, to CheckLocalizeIndex, and no text is taken from it.
 */
using UnityEngine;

// ==================================================================================================================
//! ホームベースマスター
// ==================================================================================================================
public class S_FIX_HOMEBASE : S_FIX_BASE
{
	const int MAX_PARAM_NUM  = 4;
	const int MAX_EFFECT_NUM = 5;

	//----------------------------------------

	byte	m_nLv = 0;						// レベル

	ushort  m_nCost = 0;					// GUCOST
	ushort	m_nRequireTime = 0;				// 建設時間(分)

	byte[]	m_arNeedItemCategory = new byte[MAX_PARAM_NUM];	// 建築に必要なアイテムカテゴリー
	int[]	m_arNeedItemID  = new int[MAX_PARAM_NUM];		// 建築に必要なアイテムID
	int[]	m_arNeedItemNum = new int[MAX_PARAM_NUM];		// 建築に必要なアイテム数

	ushort  m_nRelocateTime = 0;						// 再配置時間(分)

	byte[]	m_arRelocateItemCategory = new byte[MAX_PARAM_NUM];	// 再配置に必要なアイテムカテゴリー
	int[]	m_arRelocateItemID  = new int[MAX_PARAM_NUM];		// 再配置に必要なアイテムID
	int[]	m_arRelocateItemNum = new int[MAX_PARAM_NUM];		// 再配置に必要なアイテム数

	int[]	m_arEffectValue = new int[MAX_EFFECT_NUM];			// 効果数値

	//----------------------------------------

	//! コンストラクタ
	public S_FIX_HOMEBASE(string _line, string _line_local)
	{
		if (_line != null)
		{
			// A running index walks the columns, so the order of the reads below is the column
			// layout. Moving one read shifts every later field.
			int nIndex = 0;

			// 行データ分解配列
			string[] str = _line.Split(new char[] { ',' });

			m_nID = ParseINT(str, nIndex++);
			m_nLv = ParseBYTE(str, nIndex++);

			m_nCost = ParseUSHORT(str, nIndex++);
			m_nRequireTime = ParseUSHORT(str, nIndex++);

			// Build requirements take columns 4 to 15 as category, ID and count triples.
			for (int i = 0; i < MAX_PARAM_NUM; ++i)
			{
				m_arNeedItemCategory[i] = ParseBYTE(str, nIndex++);
				m_arNeedItemID[i] = ParseINT(str, nIndex++);
				m_arNeedItemNum[i] = ParseINT(str, nIndex++);
			}

			// The relocate time lands on column 16, and its four triples on columns 17 to 28.
			m_nRelocateTime = ParseUSHORT(str, nIndex++);

			for (int i = 0; i < MAX_PARAM_NUM; ++i)
			{
				m_arRelocateItemCategory[i] = ParseBYTE(str, nIndex++);
				m_arRelocateItemID[i] = ParseINT(str, nIndex++);
				m_arRelocateItemNum[i] = ParseINT(str, nIndex++);
			}

			// The five effect values fill columns 29 to 33, so a full row has 34 columns.
			for (int i = 0; i < MAX_EFFECT_NUM; ++i)
			{
				m_arEffectValue[i] = ParseINT(str, nIndex++);
			}
		}
		// An empty localized line is skipped. Otherwise its first column must parse as an int,
		// since int.Parse throws on anything else.
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] str = _line_local.Split(new char[] { ',' });

			CheckLocalizeIndex(m_nID, int.Parse(str[0]));
		}
	}

	//! ゲッター

	//! レベル
	public byte LV { get { return this.m_nLv; } }

	//! 建設
	public ushort COST			{ get { return this.m_nCost; } }
	public ushort REQUIRE_TIME	{ get { return this.m_nRequireTime; } }

	public byte[] NEED_ITEM_CATEGORY	{ get { return this.m_arNeedItemCategory; } }
	public int[]  NEED_ITEM_ID			{ get { return this.m_arNeedItemID; } }
	public int[]  NEED_ITEM_NUM			{ get { return this.m_arNeedItemNum; } }

	//! 再配置
	public ushort RELOCATE_TIME		{ get { return this.m_nRelocateTime; } }
	
	public byte[] RELOCATE_ITEM_CATEGORY	{ get { return this.m_arRelocateItemCategory; } }
	public int[]  RELOCATE_ITEM_ID			{ get { return this.m_arRelocateItemID; } }
	public int[]  RELOCATE_ITEM_NUM			{ get { return this.m_arRelocateItemNum; } }

	//! 効果値
	public int[]  EFFECT_VALUE		{ get { return this.m_arEffectValue; } }
}
