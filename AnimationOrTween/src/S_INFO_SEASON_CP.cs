/*
 * Holds a seasonal campaign's state. Init copies the begin and end times, first-charge flag, item
 * count, probability and three lists of end-time strings from the server record. UpdateStates,
 * UpdateProb and AddItem change the counters afterwards. The three Check methods compare the
 * server time with the first entry of their list.
 */
using System;
using System.Collections.Generic;

// 季節イベント
public class S_INFO_SEASON_CP {
	//------------------

	//----- フィールド ---------
	// 開始時間
	private DateTime	m_dtBegin = DateTime.MinValue;
	// 終了時間
	private DateTime	m_dtEnd = DateTime.MinValue;
	// ミッションをクリアした時のチェック
	private bool		m_bFirstCharge;
	// 季節精の個数
	private uint		m_nItemCnt;
	// 艤装時の確率
	private uint		m_nProbability;
	// 艤装保険
	private List< string >	m_arInsurance = new List<string>();
	// 艤装商人
	private List< string >	m_arMerchant = new List<string>();
	// 艤装妖精
	private List< string >	m_arRepair = new List<string>();

	//----- プロパティ -----------
	
	public DateTime	BEGIN {
		get{
			return m_dtBegin;
		}
	}

	public DateTime	END {
		get{
			return m_dtEnd;
		}
	}

	/// <summary>
	/// ミッションをクリアしたか
	/// </summary>
	public bool FIRST_CHARGE {
		get {
			return m_bFirstCharge;
		}
	}
	
	/// <summary>
	/// 季節精の個数を取得
	/// </summary>
	public uint ITEM_CNT {
		get {
			return m_nItemCnt;
		}
	}

	/// <summary>
	/// 季節確率を取得
	/// </summary>
	public uint PROB {
		get {
			return m_nProbability;
		}
	}

	/// <summary>
	/// 季節保険を有効にする時間
	/// </summary>
	public List< string > INSURANCE_TIME  {
		get {
			return m_arInsurance;
		}
	}

	/// <summary>
	/// 季節商人を有効にする時間
	/// </summary>
	public List< string > MERCHANT_TIME {
		get {
			return m_arMerchant;
		}
	}

	/// <summary>
	/// 季節妖精を有効にする時間
	/// </summary>
	public List< string > REPAIR_TIME {
		get {
			return m_arRepair;
		}
	}
	
	//----- メソッド -----------
	/// <summary>
	/// [public]設定する
	/// </summary>
	public void Init( S_UT_SEASON_CP rInfo ){
		// An empty string leaves the previous time in place, which is DateTime.MinValue on a fresh
		// object; DateTime.Parse throws on text it cannot read.
		if( rInfo.BEGIN_DATE != string.Empty){
			m_dtBegin = DateTime.MinValue;
			m_dtBegin = DateTime.Parse(rInfo.BEGIN_DATE);
		}
		if( rInfo.END_DATE != string.Empty){
			m_dtEnd = DateTime.MinValue;
			m_dtEnd = DateTime.Parse(rInfo.END_DATE);
		}

		m_bFirstCharge = rInfo.FIRST_CHARGE_FLAG > 0;
		m_nItemCnt = rInfo.ITEM_NUM;
		m_nProbability = rInfo.PROB;

		// The lists are replaced rather than cleared, so lists obtained earlier through the
		// properties keep their old contents; a null source array leaves its list empty.
		m_arInsurance = new List<string>();
		m_arMerchant = new List<string>();
		m_arRepair = new List<string>();

		if(rInfo.INSURANCE_END_TIME != null){
			foreach(string strTime in rInfo.INSURANCE_END_TIME){
				m_arInsurance.Add(strTime);
			}
		}
		if(rInfo.MERCHANT_END_TIME != null){
			foreach(string strTime in rInfo.MERCHANT_END_TIME){
				m_arMerchant.Add(strTime);
			}
		}
		if(rInfo.REPAIR_END_TIME != null){
			foreach(string strTime in rInfo.REPAIR_END_TIME){
				m_arRepair.Add(strTime);
			}
		}
	}

	/// <summary>
	/// S_INFO_SEASON_CP 状態の更新
	/// </summary>
	public void UpdateStates ( int nCount, int nFirstChargeFlag )
	{
		// The signed count is cast to uint, so callers pass a non-negative value; a negative one
		// would wrap to a large count.
		m_nItemCnt = (uint)nCount;
		if ( nFirstChargeFlag == 0 )
			m_bFirstCharge = false;
		else
			m_bFirstCharge = true;
	}
	
	/// <summary>
	/// S_INFO_SEASON_CP 更新の得率
	/// </summary>
	public void UpdateProb ( uint nProb )
	{
		m_nProbability = nProb;
	}

	/// <summary>
	/// 現在の時刻から得提督が有効であるかのチェック
	/// </summary>
	public bool CheckRepairValue(){
		// Returns true while the server time is earlier than the first listed end time; the list
		// needs at least one entry, or the index throws.
		if(MgrGVPlayer.SYSTEM.SERVER_TIME < DateTime.Parse(REPAIR_TIME[0])){
			return true;
		}
		return false;
	}

	/// <summary>
	/// 現在の時刻から得提督が有効であるかのチェック
	/// </summary>
	public bool CheckMerchantValue(){
		// Same test as CheckRepairValue, against the merchant list.
		if(MgrGVPlayer.SYSTEM.SERVER_TIME < DateTime.Parse(MERCHANT_TIME[0])){
			return true;
		}
		return false;
	}

	/// <summary>
	/// 現在の時刻から得提督が有効であるかのチェック
	/// </summary>
	public bool CheckInsuranceValue(){
		// Same test as CheckRepairValue, against the insurance list.
		if(MgrGVPlayer.SYSTEM.SERVER_TIME < DateTime.Parse(INSURANCE_TIME[0])){
			return true;
		}
		return false;
	}

	/// <summary>
	/// [public]季節精の追加加算
	/// </summary>
	public void AddItem ( uint nCnt )
	{
		m_nItemCnt += nCnt;
	}
}
