/*
 * Parses one comma-separated keymap subject line into typed fields by reading its columns in a
 * fixed order, and exposes them through read-only properties. IsStartPurpose then combines a row
 * with the quest table and the full subject table from MgrGVFix to decide whether no required
 * quest of the row leads to a purpose already present on the same keymap.
 */
using UnityEngine;
using System;

public class S_FIX_KEYMAP_SUBJECT : S_FIX_BASE
{
	protected byte m_nKeyMapID;
	protected int m_nQuestID;
	protected int m_nClearPoint;
	protected int m_nNeedPoint;
	protected byte m_nNation;
	protected byte m_nPeerage;
	protected byte m_nRewardType;
	protected int m_nRewardID;
	protected int m_nRewardNum;
	protected ushort m_nUseVital;
	protected ushort m_nBenefit1;
	protected ushort m_nBenefit2;
	protected byte m_nRetryFlag;
	protected ushort m_nPurposeID;
	/// <summary>
	/// Each three-slot array matches three consecutive columns, so these sizes fix how many columns
	/// the constructor reads for them.
	/// </summary>
	protected int[] m_nRequiredQuest = new int[3];
	protected int[] m_nValue1 = new int[3];
	protected int[] m_nValue2 = new int[3];
	protected Int32 m_nOfficerGID = 0;

	public S_FIX_KEYMAP_SUBJECT( string _line, string _line_local )
	{
		if( null != _line )
		{
			// i walks the columns: 0 ID, 1 keymap, 2 quest, 3 clear point, 4 to 6 required quests,
			// 7 need point, 8 nation, 9 peerage, 10 to 12 reward type, ID and count, 13 vital, 14
			// benefit 1, 15 to 17 its values, 18 benefit 2, 19 to 21 its values, 22 retry flag, 23
			// purpose, 24 officer GID. The local line is not read, and with a null line every
			// field keeps its default of 0.
			int i = 0;
			string[] split = _line.Split( ',' );

			m_nID = ParseINT( split, i++ );
			m_nKeyMapID = ParseBYTE( split, i++ );
			m_nQuestID = ParseINT( split, i++ );
			m_nClearPoint = ParseINT( split, i++ );

			for (int j = 0; j < m_nRequiredQuest.Length; j++)
			{
				m_nRequiredQuest[j] = ParseINT( split, i++ );
			}

			m_nNeedPoint = ParseINT( split, i++ );
			m_nNation = ParseBYTE( split, i++ );
			m_nPeerage = ParseBYTE( split, i++ );
			m_nRewardType = ParseBYTE( split, i++ );
			m_nRewardID = ParseINT( split, i++ );
			m_nRewardNum = ParseINT( split, i++ );
			m_nUseVital = ParseUSHORT( split, i++ );
			m_nBenefit1 = ParseUSHORT( split, i++ );

			for (int j = 0; j < m_nValue1.Length; j++)
			{
				m_nValue1[j] = ParseINT( split, i++ );
			}

			m_nBenefit2 = ParseUSHORT( split, i++ );

			for (int j = 0; j < m_nValue2.Length; j++)
			{
				m_nValue2[j] = ParseINT( split, i++ );
			}

			m_nRetryFlag = ParseBYTE( split, i++ );
			m_nPurposeID = ParseUSHORT( split, i++ );
			m_nOfficerGID = ParseINT( split, i++ );
		}
	}

	//==============================================================

	public byte KEYMAP_ID
	{
		get { return m_nKeyMapID; }
	}

	public int QUEST_ID
	{
		get { return m_nQuestID; }
	}

	public int CLEAR_POINT
	{
		get { return m_nClearPoint; }
	}

	/// <summary>
	/// The getter hands out the array itself, so writing into it changes this row; the same holds
	/// for VALUE1 and VALUE2.
	/// </summary>
	public int[] NEED_QUEST
	{
		get { return m_nRequiredQuest; }
	}

	public int NEED_POINT
	{
		get { return m_nNeedPoint; }
	}

	public byte NATION
	{
		get { return m_nNation; }
	}

	public byte PEERAGE
	{
		get { return m_nPeerage; }
	}

	public byte REWARD_TYPE
	{
		get { return m_nRewardType; }
	}

	public int REWARD_ID
	{
		get { return m_nRewardID; }
	}

	public int REWARD_NUM
	{
		get { return m_nRewardNum; }
	}

	public ushort USE_VITAL
	{
		get { return m_nUseVital; }
	}

	public ushort BENEFIT1
	{
		get { return m_nBenefit1; }
	}

	public int[] VALUE1
	{
		get { return m_nValue1; }
	}

	public ushort BENEFIT2
	{
		get { return m_nBenefit2; }
	}

	public int[] VALUE2
	{
		get { return m_nValue2; }
	}

	public byte RETRY_FLAG
	{
		get { return m_nRetryFlag; }
	}

	public ushort PURPOSE_ID
	{
		get { return m_nPurposeID; }
	}

	public Int32 OFFICER_GID
	{
		get { return m_nOfficerGID; }
	}
	//==============================================================

	public bool IsStartPurpose()
	{
		// A purpose ID of 0 never counts as a start purpose; the field is unsigned, so this test
		// only catches 0.
		if (m_nPurposeID <= 0) return false;
		foreach (int per_quest in this.m_nRequiredQuest)
		{
			// Zero slots are skipped as empty. Example: if quest 101 in a slot has middle title 4
			// and any subject on the same keymap has purpose 4, the result is false, including
			// when that subject is this row itself.
			if (per_quest != 0)
			{
				S_FIX_QUEST per_QUEST = MgrGVFix.FindDataQuest(per_quest);
				int nPurposeID = per_QUEST.MIDDLE_TITLE_ID;
				S_FIX_ARRAY_KEYMAP_SUBJECT datas = MgrGVFix.GetArrayKeyMapSubject();
				foreach (S_FIX_KEYMAP_SUBJECT data in datas)
				{
					if (data.KEYMAP_ID == m_nKeyMapID && data.PURPOSE_ID == nPurposeID)
					{
						return false;
					}
				}
			}
		}
		return true;
	}
}
