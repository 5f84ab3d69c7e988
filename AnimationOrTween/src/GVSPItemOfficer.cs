/*
 * Holds one card or officer cell for many screens, with the screen kind given by the flag passed
 * to the constructor. The constructor passes 0 to the base, and the data arrives through one of
 * several setters. Each setter fills only its own subset of fields, so anything it skips keeps its
 * earlier or default value. Several setters also write the value UID returns: from an S_INFO_UID,
 * or, for reserve and album rows, from a cast card or group ID.
 */
using UnityEngine;

/// <summary>
/// 提督情報アイテム
/// </summary>
public class GVSPItemOfficer : SelParamItemBase {
	//変数
	private int m_nFlag = 0;	//PARAM_OFFICER_FLAG
	private int m_nCharaID = 0;	//図鑑ID
	private int m_nLevel = 0;	//レベル
	private int m_nNum = 0;			//個数
	private int m_nBreakCount = 0;	//艦カード解体種類数
	private int m_nGroupID = 0;		//コレクション：グループID
	private int m_nAwake = 0;		//コレクション：覚醒Lv
	private int m_nQuestID = 0;		//コレクション：入手イベントID
	private int m_nSkillID = 0;		//スキルが設定されたときのスキルID
	private int m_nSoutID = 0;

	private bool m_bIsGetFlag = false;	//コレクション情報確認フラグ
	private bool m_bNew = false;
	private bool m_bIsSkillCard = false;	//スキルカードかどうか
	private bool m_bIsNPCard = false;	//新スキルカードかどうか

	private float m_fScoutProb = 0f;
	private byte m_nSkillPoint = 0;

	/// <summary>
	/// A public field, so callers can switch it directly; it starts as true.
	/// </summary>
	public bool ENABLE_CHECK = true;

	//関数
	public GVSPItemOfficer( int _flag )
	: base( 0 ){
		m_nFlag = _flag;
		//初期化
		m_bCheck = false;
	}

	public int FLAG{
		get{ return m_nFlag; }
	}

	/// <summary>
	/// Returns whatever the last UID-writing setter stored. SetScoutData, SetRewardData and
	/// SetSkillData leave it untouched.
	/// </summary>
	public ulong UID{
		get{ return nz; }
	}

	public int LV{
		get{ return m_nLevel; }
	}

	public int CHARA_ID{
		get{ return m_nCharaID; }
	}

	public int NUM{
		get{ return m_nNum; }
	}

	public int BREAK_COUNT{
		get{ return m_nBreakCount; }
	}

	public int GROUP_ID{
		get{ return m_nGroupID; }
	}

	public int AWAKE{
		get{ return m_nAwake; }
	}

	public int QUEST_ID{
		get{ return m_nQuestID; }
	}

	public int SKILL_ID{
		get{ return m_nSkillID; }
	}

	public bool NEW{
		get{ return m_bNew; }
	}

	public bool IS_SKILL_CARD{
		get{ return m_bIsSkillCard; }
	}

	public bool IS_NP_CARD{
		get{ return m_bIsNPCard; }
	}

	public bool IS_GET_FLAG{
		get{ return m_bIsGetFlag; }
	}

	public float SCOUT_PROB{
		get{ return m_fScoutProb; }
	}

	public byte SKILL_POINT{
		get{ return m_nSkillPoint; }
	}

	public int SCOUT_ID{
		get{ return m_nSoutID; }
	}

	/// <summary>
	/// カードデータセット
	/// </summary>
	public void SetCardData( S_INFO_CARD rCard ){
		// Sets UID, level, card ID, count and both skill-card flags; the NP flag comes from
		// calling IsNPCard on the card.
		nz = rCard.UID.ID;
		m_nLevel = rCard.LV;
		m_nCharaID = rCard.ID;
		m_nNum = rCard.NUM;
		m_bIsSkillCard = rCard.IS_SKILL_CARD;
		m_bIsNPCard = rCard.IsNPCard();
	}

	/// <summary>
	/// スキルがセットされたときのデータセット
	/// </summary>
	public void SetSkillData( int nSkillID ){
		m_nSkillID = nSkillID;
	}
	
	/// <summary>
	/// UIDデータセット
	/// </summary>
	public void SetCommissionData( S_INFO_UID rUID, int nLevel, int nCharaID, int nBreakCount = 0 ){
		// The count is forced to 0, and the break count falls back to 0 when the caller omits it.
		nz = rUID.ID;
		m_nCharaID = nCharaID;
		m_nLevel = nLevel;
		m_nNum = 0;
		m_nBreakCount = nBreakCount;
	}

	/// <summary>
	/// 個数データセット
	/// </summary>
	public void SetReserveData( int nCharaID, int nNum){
		// UID takes the card ID widened to ulong, so card ID 120 gives UID 120. Reserve rows are
		// therefore keyed by card ID rather than by a unique ID.
		nz = (ulong)nCharaID;
		m_nCharaID = nCharaID;
		m_nLevel = 0;
		m_nNum = nNum;
	}


	/// <summary>
	/// グループIDデータセット
	/// </summary>
	public void SetAlbumData( int nGroupID, int nAwake, int nQuestID, bool bIsGetFlag = true ){
		// UID takes the group ID in the same way; the level, card ID and count are not touched.
		nz = (ulong)nGroupID;
		m_nGroupID = nGroupID;
		m_nAwake = nAwake;
		m_nQuestID = nQuestID;
		m_bIsGetFlag = bIsGetFlag;
	}

	/// <summary>
	/// スカウトのデータセット
	/// </summary>
	public void SetScoutData( int nCardID, int nLv, bool bNew, float fProb = 0f, byte nSkillPt = 0, int nScoutID = 0 ){
		// Does not change UID, the count or the break count, so those keep their earlier values.
		m_nCharaID = nCardID;
		m_nLevel = nLv;
		m_bNew = bNew;
		m_fScoutProb = fProb;
		m_nSkillPoint = nSkillPt;
		m_nSoutID = nScoutID;
	}

	/// <summary>
	/// 報酬アイテム情報のセット
	/// </summary>
	public void SetRewardData( int nCardID, int nLv ){
		m_nCharaID = nCardID;
		m_nLevel = nLv;
	}

	/// <summary>
	/// 備蓄
	/// </summary>
	public void SetStockData( S_INFO_UID rUID, int nLevel, int nCharaID ){
		// Unlike SetCommissionData and SetHomeBaseData, this leaves the break count as it was.
		nz = rUID.ID;
		m_nCharaID = nCharaID;
		m_nLevel = nLevel;
		m_nNum = 0;
	}

	/// <summary>
	/// 略奪
	/// </summary>
	public void SetConquestData( S_INFO_UID rUID, int nLevel, int nCharaID ){
		// Writes the same fields as SetStockData, and likewise keeps the earlier break count.
		nz = rUID.ID;
		m_nCharaID = nCharaID;
		m_nLevel = nLevel;
		m_nNum = 0;
	}

	/// <summary>
	/// ホム拠点略奪
	/// </summary>
	public void SetHomeBaseData( S_INFO_UID rUID, int nLevel, int nCharaID, int nBreakCount = 0 ){
		// Matches SetCommissionData field for field, including resetting the count and setting the
		// break count.
		nz = rUID.ID;
		m_nCharaID = nCharaID;
		m_nLevel = nLevel;
		m_nNum = 0;
		m_nBreakCount = nBreakCount;
	}
}
