/*
 * Keeps one idle's ID, intimacy, jealousy and encounter values copied from an S_UT_IDLE record. It
 * also keeps the port idle ID tied to the player's current map point, and the officer and skill
 * used for jealousy avoidance. Init fills the record and points the port idle at the idle itself.
 * UpdateNowPortIdle later moves the port idle by looking up fixed point and idle data in MgrGVFix.
 * GetIntimacyLevel and GetTalk both read that port idle ID, so their results follow the last Init
 * or the last successful UpdateNowPortIdle.
 */
using UnityEngine;

//============================================================================
/// <summary>
/// アイドル情報基底クラス
/// </summary>
//============================================================================
public class S_INFO_IDLE
{
	// 親密度レベル算出用定数
	public enum E_INTIMACY_LV : int
	{
		/// <summary>
		/// The underlying values run from MAX = 0 to LOW = 3, so a smaller number means a higher
		/// intimacy level.
		/// </summary>
		MAX = 0,
		HIGH,
		NORMAL,
		LOW,
	}

	protected ushort m_nID = 0;						// アイドルID
	protected byte m_nIntimacy = 0;					// 親密度閾値
	protected byte m_nJealousy = 0;					// 参謀嫉妬指数閾値
	protected byte m_nEncounter = 0;				// 出会い指数
	/// <summary>
	/// Init never touches m_nAppear or the two avoidance fields below. Only their public setters
	/// change them, so their values survive a repeated Init.
	/// </summary>
	protected byte m_nAppear = 0;					// 出現フラグ

	// GVMap関連情報
	protected ushort m_nNowPortIdleID = 0;			// 現在のポートアイドルID

	// Other情報
	protected ulong m_nAvoidJealousyUID = 0;		// 嫉妬回避技能の所属武将UID
	protected ushort m_nAvoidJealousySkillID = 0;	// 嫉妬回避対象のスキルID

	//--------------------------------------------------
	/// <summary>
	/// IDを取得
	/// </summary>
	//--------------------------------------------------
	public ushort ID { get { return m_nID; } }

	//--------------------------------------------------
	/// <summary>
	/// 親密度指数を取得
	/// </summary>
	/// <returns>The intimacy.</returns>
	//--------------------------------------------------
	public byte INTIMACY { get { return m_nIntimacy; } }

	//--------------------------------------------------
	/// <summary>
	/// 参謀の嫉妬指数を取得
	/// </summary>
	/// <returns>The jealousy.</returns>
	//--------------------------------------------------
	public byte JEALOUSY { get { return m_nJealousy; } }

	//--------------------------------------------------
	/// <summary>
	/// 出会い指数を取得
	/// </summary>
	/// <returns>The encounter.</returns>
	//--------------------------------------------------
	public byte ENCOUNTER { get { return m_nEncounter; } }

	//--------------------------------------------------
	/// <summary>
	/// 出現フラグを取得
	/// </summary>
	//--------------------------------------------------
	public byte APPEAR
	{
		get { return m_nAppear; }
		set { m_nAppear = value; }
	}

	//--------------------------------------------------
	/// <summary>
	/// 嫉妬回避に使用する武将UIDを取得
	/// </summary>
	//--------------------------------------------------
	public ulong AVOID_SKILL_OFFICER_UID
	{
		get { return m_nAvoidJealousyUID; }
		set { m_nAvoidJealousyUID = value; }
	}

	//--------------------------------------------------
	/// <summary>
	/// 嫉妬回避に使用するスキルIDを取得
	/// </summary>
	//--------------------------------------------------
	public ushort AVOID_SKILL_ID
	{
		get { return m_nAvoidJealousySkillID; }
		set { m_nAvoidJealousySkillID = value; }
	}

	//--------------------------------------------------
	/// <summary>
	/// 現在のポートアイドルIDを取得
	/// </summary>
	//--------------------------------------------------
	public ushort NOW_IDLE { get { return m_nNowPortIdleID; } }

	//--------------------------------------------------
	/// <summary>
	/// インスタンス作成
	/// </summary>
	/// <param name="rIdle">アイドル情報</param>
	//--------------------------------------------------
	public virtual void Init(S_UT_IDLE rIdle)
	{
		m_nID = rIdle.ID;
		m_nIntimacy = rIdle.INTIMACY;
		m_nJealousy = rIdle.JEALOUSY;
		m_nEncounter = rIdle.ENCOUNTER;

		// Starting the port idle at the idle's own ID makes GetIntimacyLevel use the intimacy
		// thresholds until UpdateNowPortIdle points it elsewhere.
		m_nNowPortIdleID = m_nID;	// 現在のポートアイドルIDを同期
	}

	//--------------------------------------------------
	/// <summary>
	/// 出会い指数を0にする
	/// </summary>
	//--------------------------------------------------
	public void EncounterOff() { m_nEncounter = 0; }

	//--------------------------------------------------
	/// <summary>
	/// アイドルの親密度レベルを判定
	/// </summary>
	/// <returns>親密度レベル</returns>
	//--------------------------------------------------
	public E_INTIMACY_LV GetIntimacyLevel()
	{
		// While the player stands at another idle's port, the level is LOW whatever the intimacy
		// value is.
		if (m_nNowPortIdleID != m_nID)
			return E_INTIMACY_LV.LOW;

		// The thresholds on the byte value are 0–49 LOW, 50–149 NORMAL, 150–229 HIGH and 230–255
		// MAX. For example, 150 fails the first two tests and returns HIGH.
		if (m_nIntimacy < 50)
			return E_INTIMACY_LV.LOW;

		else if (m_nIntimacy < 150)
			return E_INTIMACY_LV.NORMAL;

		else if (m_nIntimacy < 230)
			return E_INTIMACY_LV.HIGH;

		else
			return E_INTIMACY_LV.MAX;
	}

	//--------------------------------------------------
	/// <summary>
	/// 現在の座標IDからポートアイドルIDを更新
	/// </summary>
	/// <param name="nPointID">座標ID</param>
	//--------------------------------------------------
	public bool UpdateNowPortIdle(int nPointID)
	{
		// Resolves the point, then the idle whose point base ID matches it. If either lookup
		// returns null, the method returns false and the port idle ID keeps its previous value.
		S_FIX_POINT stPoint = MgrGVFix.FindDataPoint(nPointID);
		if (stPoint == null)
			return false;

		S_FIX_IDLE stIdle = MgrGVFix.GetArrayIdle().FindByPointBaseID(stPoint.POINT_BASE_ID);
		if (stIdle == null)
			return false;

		m_nNowPortIdleID = (ushort)stIdle.ID;

		return true;
	}

	//--------------------------------------------------
	/// <summary>
	/// 現在のポートアイドルで使用可能なセリフを取得
	/// </summary>
	/// <param name="eKind">文章種別</param>
	/// <returns>The talk.</returns>
	//--------------------------------------------------
	public string GetTalk(E_QUEST_IDLE_TALK_KIND eKind, object rParam1 = null, object rParam2 = null, object rParam3 = null)
	{
		S_FIX_ARRAY_IDLE_TALK stList = MgrGVFix.GetArrayIdleTalk();

		if (stList == null)
			return string.Empty;

		// The text is chosen by the current port idle, not by m_nID, so the line returned depends
		// on where the player stands.
		string strText = stList.FindStrByIDAndKind(NOW_IDLE, (int)eKind);

		// Placeholders are swapped with plain string.Replace, not string.Format. Every occurrence
		// of the marker is replaced, other braces stay as written, and a null argument leaves its
		// marker in the text. For example, "{0} pts" with rParam1 = 30 becomes "30 pts".
		if (rParam1 != null)
		{
			if (strText.Contains("{0}"))
				strText = strText.Replace("{0}", rParam1.ToString());
		}

		if (rParam2 != null)
		{
			if (strText.Contains("{1}"))
				strText = strText.Replace("{1}", rParam2.ToString());
		}

		if (rParam3 != null)
		{
			if (strText.Contains("{2}"))
				strText = strText.Replace("{2}", rParam3.ToString());
		}

		return strText;
	}
	//--------------------------------------------------
	/// <summary>
	/// 参謀の嫉妬指数を嫉妬回避スキルの強さに合わせて更新
	/// </summary>
	/// <param name="nJealousy">嫉妬指数</param>
	//--------------------------------------------------
	public void SetJealousy(byte nJealousy)
	{
		// Overwrites the threshold outright, with no clamping and no combination with the earlier
		// value.
		m_nJealousy = nJealousy;
	}
}
