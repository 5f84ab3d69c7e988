/*
 * One history detail row parsed from a comma-separated line at fixed column positions. It holds a
 * difficulty, three flag bytes, ten sea map and bit pairs, an awake skill ID and two rewards.
 */
using UnityEngine;

// ==================================================================================================================
//! 海馬情報詳細マスター
// ==================================================================================================================
public class S_FIX_HISTORY_DETAIL : S_FIX_BASE
{
	public const int MAX_SEAMAP = 10;
	public const int MAX_REWARD = 2;

	protected byte		m_nDifficulty;					// 難易度

	protected byte		m_nFlagAdv;						// フラグ管理
	protected byte		m_nFlagTrd;
	protected byte		m_nFlagBtl;

	protected ushort	m_nAwakeSkillID;				// 習得可能な冒険の書の覚醒技ID

	protected byte[]	m_nSeaMapID = new byte[MAX_SEAMAP];	// セーブ先の海種類
	protected byte[]	m_nBit = new byte[MAX_SEAMAP];		// 海種類の内のビットフラグ

	protected byte[]	m_nRewardType = new byte[MAX_REWARD];		// 報酬物の種類
	protected ushort[]	m_nRewardID = new ushort[MAX_REWARD];		// 報酬ID
	protected int[]		m_nRewardNum = new int[MAX_REWARD];			// 報酬個数

	//----------------------------------------

	//! コンストラクタ
	public S_FIX_HISTORY_DETAIL(string _line, string _line_local)
	{
		if (_line != null)
		{
			// 行データ分解配列
			string[] str = _line.Split(new char[] { ',' });

			m_nID = ParseINT(str, 0);
			m_nDifficulty = ParseBYTE(str, 1);

			m_nFlagAdv = ParseBYTE(str, 2);
			m_nFlagTrd = ParseBYTE(str, 3);
			m_nFlagBtl = ParseBYTE(str, 4);

			// Sea map and bit values alternate, so pair i uses columns 5+2i and 6+2i. The last
			// pair, i = 9, ends at column 24, just before the skill column.
			for (int i = 0; i < MAX_SEAMAP; ++i)
			{
				m_nSeaMapID[i] = ParseBYTE(str, 5 + i * 2);
				m_nBit[i] = ParseBYTE(str, 6 + i * 2);
			}

			// Column 25 is a fixed number, so a change to MAX_SEAMAP must move it too, or the loop
			// above overlaps it or leaves a gap.
			m_nAwakeSkillID = ParseUSHORT(str, 25);

			for (int i = 0; i < MAX_REWARD; ++i)
			{
				// Each reward takes three columns starting at 26+3i: the type as a byte, the ID as
				// a ushort and the count as an int. Reward 1 reads columns 29 to 31.
				m_nRewardType[i] = ParseBYTE(str, 26 + i * 3);
				m_nRewardID[i] = ParseUSHORT(str, 27 + i * 3);
				m_nRewardNum[i] = ParseINT(str, 28 + i * 3);
			}
		}
	}


	//! 攻略難易度
	public byte 		DIFFICULTY		{ get { return this.m_nDifficulty; } }

	//! フラグ管理
	public byte 		FLAG_ADV		{ get { return this.m_nFlagAdv; } }
	public byte 		FLAG_TRD		{ get { return this.m_nFlagTrd; } }
	public byte 		FLAG_BTL		{ get { return this.m_nFlagBtl; } }

	//! 海種類
	public byte[]		SEAMAP_ID		{ get { return this.m_nSeaMapID; } }
	public byte[]		BIT				{ get { return this.m_nBit; } }

	//! 習得可能な冒険の書の覚醒技ID
	public ushort		AWAKE_SKILL		{ get { return this.m_nAwakeSkillID; } }

	//! 報酬ID
	public byte[]		REWARD_TYPE		{ get { return this.m_nRewardType; } }
	public ushort[]	 	REWARD_ID		{ get { return this.m_nRewardID; } }
	public int[]		REWARD_NUM		{ get { return this.m_nRewardNum; } }
}
