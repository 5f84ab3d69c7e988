/*
 * Holds one map quest subject: its ID, target quest, step, first-appearance flag, accept state and
 * clear time, all set together by Init. CompareDefault in S_INFO_KEYMAP sorts subjects by the
 * accept state, the first flag and the ID read from here.
 */
using System;

//============================================================================
/// <summary>
/// キリ情報
/// </summary>
//============================================================================
public class S_INFO_KEYMAP_SUBJECT
{
	//================================================
	/// 変数
	//================================================
	private int m_nID;				// キリID
	private int m_nQuestID;			// クエストID
	private E_QUEST_STEP m_eStep;	// 状況
	/// <summary>
	/// Read by CompareDefault to put first-appearance subjects ahead of the others among
	/// not-acceptable subjects.
	/// </summary>
	private bool m_bFirstFlag;		// 初回フラグ
	private E_KEYMAP_SUBJECT_ACCEPT_STATE m_nAcceptableState;//クエスト受注状態。取得済み、今回はとれない、まだ取れる。
	/// <summary>
	/// MinValue is only the value before Init. After Init the date comes solely from
	/// Util.StrToDate.
	/// </summary>
	private DateTime m_dtClearTime = DateTime.MinValue;//クリア日時

	//================================================
	///   アクセッサ
	//================================================

	//--------------------------------------------------
	/// <summary>
	/// キリID
	/// </summary>
	//--------------------------------------------------
	public int ID { get { return m_nID; } }

	//--------------------------------------------------
	/// <summary>
	/// クエストID
	/// </summary>
	//--------------------------------------------------
	public int QUEST_ID { get { return m_nQuestID; } }

	//--------------------------------------------------
	/// <summary>
	/// 状況
	/// </summary>
	//--------------------------------------------------
	public E_QUEST_STEP STATE { get { return m_eStep; } }

	//--------------------------------------------------
	/// <summary>
	/// 初回フラグ
	/// </summary>
	//--------------------------------------------------
	public bool IS_FIRST { get { return m_bFirstFlag; } }

	//--------------------------------------------------
	/// <summary>
	/// 受注状態であるかを返す
	/// </summary>
	//--------------------------------------------------
	public E_KEYMAP_SUBJECT_ACCEPT_STATE SUBJECT_ACCEPT_STATE { get { return m_nAcceptableState; } }

	//--------------------------------------------------
	/// <summary>
	/// クリア日時
	/// </summary>
	//--------------------------------------------------
	public DateTime CLEAR_TIME { get { return m_dtClearTime; } }

	//================================================
	/// メソッド
	//================================================

	//--------------------------------------------------
	/// <summary>
	/// 基礎データセット
	/// </summary>
	/// <param name="nID">キリID</param>
	/// <param name="nQuestID">クエストID</param>
	/// <param name="eStep">状態</param>
	/// <param name="bFirst">初回フラグ</param>
	/// <param name="eAcceptable">クエストサブジェクトの取得状態</param>
	/// <param name="strTime">クエストサブジェクトのクリア日時。まだ未クリアの場合には空文字を渡す。</param>
	//--------------------------------------------------
	public void Init(int nID, int nQuestID, E_QUEST_STEP eStep, bool bFirst, E_KEYMAP_SUBJECT_ACCEPT_STATE eAcceptable, string strTime)
	{
		m_nID = nID;
		m_nQuestID = nQuestID;
		m_eStep = eStep;
		m_bFirstFlag = bFirst;
		m_nAcceptableState = eAcceptable;
		// The clear-time string is converted by Util.StrToDate, not parsed here, so the accepted
		// formats are decided there.
		m_dtClearTime = Util.StrToDate(strTime);
	}
}
