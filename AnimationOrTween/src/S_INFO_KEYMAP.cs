/*
 * Holds one map's ID, state and scout points, and the list of quest subjects attached to it. Init
 * sets the three base values, SetSubject appends one S_INFO_KEYMAP_SUBJECT per call, and
 * SortSubject reorders that list in place with CompareDefault. Init does not clear the subject
 * list, so filling the same object twice accumulates entries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//============================================================================
/// <summary>
/// 地図情報基底クラス
/// </summary>
//============================================================================
public class S_INFO_KEYMAP
{
	//================================================
	/// 変数
	//================================================
	private int m_nID = 0;									// 地図配列ID、地図ID
	private E_KEYMAP_STATE m_eState;						// 地図状況
	private int m_nPoint = 0;								// スカウトpt
	private List<S_INFO_KEYMAP_SUBJECT> m_arKeymapSubject = new List<S_INFO_KEYMAP_SUBJECT>();	// 地図のクエスト情報

	//================================================
	/// アクセッサ
	//================================================

	//--------------------------------------------------
	/// <summary>
	/// 地図配列ID。地図ID
	/// </summary>
	//--------------------------------------------------
	public int ID { get { return m_nID; } }

	//--------------------------------------------------
	/// <summary>
	/// 地図状況
	/// </summary>
	//--------------------------------------------------
	public E_KEYMAP_STATE STATE { get { return m_eState; } }

	//--------------------------------------------------
	/// <summary>
	/// スカウトpt
	/// </summary>
	//--------------------------------------------------
	public int POINT { get { return m_nPoint; } }

	//--------------------------------------------------
	/// <summary>
	/// 地図のクエスト情報
	/// </summary>
	//--------------------------------------------------
	public List<S_INFO_KEYMAP_SUBJECT> SUBJECTS
	{
		get { return m_arKeymapSubject; }
	}

	//================================================
	/// 公開関数
	//================================================
	//--------------------------------------------------
	/// <summary>
	/// 基礎データセット
	/// </summary>
	/// <param name="nID">地図ID 地図配列ID</param>
	/// <param name="nState">地図状態</param>
	/// <param name="nPoint">スカウトpt</param>
	//--------------------------------------------------
	public void Init(int nID, int nState, int nPoint)
	{
		m_nID = nID;
		// The int is cast to the enum without a range check, so any number is stored as given.
		m_eState = (E_KEYMAP_STATE)nState;
		m_nPoint = nPoint;
	}

	//--------------------------------------------------
	/// <summary>
	/// クエスト情報をセット
	/// </summary>
	/// <param name="nSbjID">クエストサブジェクトID</param>
	/// <param name="nSbjQuestID">ターゲットクエストID</param>
	/// <param name="eState">状態</param>
	/// <param name="bFirst">初回出現フラグ</param>
	/// <param name="eAcceptable">クエストサブジェクトの取得状態</param>
	/// <param name="strClearTime">クエストサブジェクトのクリア日時。まだ未クリアの場合には空文字を渡す。</param>
	//--------------------------------------------------
	public void SetSubject(int nSbjID, int nSbjQuestID, E_QUEST_STEP eState, bool bFirst, E_KEYMAP_SUBJECT_ACCEPT_STATE eAcceptable, string strClearTime)
	{
		// Each call creates a new entry, so duplicate subject IDs are kept side by side.
		var objSubject = new S_INFO_KEYMAP_SUBJECT();
		objSubject.Init(nSbjID, nSbjQuestID, eState, bFirst, eAcceptable, strClearTime);
		m_arKeymapSubject.Add(objSubject);
	}

	//--------------------------------------------------
	/// <summary>
	/// クエストを並び替える為に必要なクイックソートの比較関数。SortSubject関数内部で呼び出しているComparisonと同等。
	/// </summary>
	/// <param name="rA">ソート対象であるクエスト情報A</param>
	/// <param name="rB">ソート対象であるクエスト情報B</param>
	//--------------------------------------------------
	public static int CompareDefault(S_INFO_KEYMAP_SUBJECT rA, S_INFO_KEYMAP_SUBJECT rB)
	{
		//この定義のパラメーターが両方とも揃っていないのならソートしてはならない。
		if (rA == null || rB == null)
			return 0;

		// Subjects with a larger accept-state value sort first, because B minus A is positive when
		// B's value is higher. For example, A = 0 and B = 2 returns 2, which places A after B.
		if (rB.SUBJECT_ACCEPT_STATE != rA.SUBJECT_ACCEPT_STATE)
		{
			return (int)rB.SUBJECT_ACCEPT_STATE - (int)rA.SUBJECT_ACCEPT_STATE;
		}

		switch (rB.SUBJECT_ACCEPT_STATE)
		{
			case E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_ACCEPTABLE:
			{
				// Acceptable subjects compare first by RETRY_FLAG from the fixed subject data,
				// lower value first, then by ascending ID.
				S_FIX_KEYMAP_SUBJECT rA_fix = MgrGVFix.FindDataKeyMapSubject(rA.ID);
				S_FIX_KEYMAP_SUBJECT rB_fix = MgrGVFix.FindDataKeyMapSubject(rB.ID);

				if (rB_fix.RETRY_FLAG != rA_fix.RETRY_FLAG)
				{
					return rA_fix.RETRY_FLAG - rB_fix.RETRY_FLAG;
				}

				return rA.ID - rB.ID;
			}

			case E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE:
			{
				// Among not-acceptable subjects, those marked as first appearance come first, then
				// the rest follow by ascending ID.
				if(rA.IS_FIRST != rB.IS_FIRST)
				{
					return (rA.IS_FIRST ? -1 : 1);
				}

				return rA.ID - rB.ID;
			}
		}

		// Any other shared accept state compares as equal.
		return 0;
	}

	//--------------------------------------------------
	/// <summary>
	/// クエストを並び替える
	/// </summary>
	//--------------------------------------------------
	public void SortSubject()
	{
		var objSort = new Comparison<S_INFO_KEYMAP_SUBJECT>(CompareDefault);
		// List.Sort is not stable, so subjects that compare equal may end up in any relative
		// order.
		m_arKeymapSubject.Sort(objSort);
	}

}//============================================================================
