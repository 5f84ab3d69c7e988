using UnityEngine;

/// <summary>
/// 艦隊メニュー用艦隊一覧アイテムのパラメータ
/// </summary>
public class GVSPItemOrgShip : SelParamItemBase
{
	/// <summary> 順番 </summary>
	private int m_nOrder;
	/// <summary> 艦船情報 </summary>
	private S_INFO_UID m_rShip;
	/// <summary> AP情報 </summary>
	private S_INFO_UID m_rAP;
	/// <summary> CP情報 </summary>
	private S_INFO_UID m_rCP;
	/// <summary> BP情報 </summary>
	private S_INFO_UID m_rBP;
	/// <summary> Lv上限 </summary>
	private int m_nLimitLv;
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemOrgShip( int nID ) : base( nID )
	{
	}
	/// <summary>
	/// プロパティ( 順番 )
	/// </summary>
	public int ORDER
	{
		// The setter lets the list reorder a row without calling SetInfo again.
		set{ m_nOrder = value; }
		get{ return m_nOrder; }
	}
	/// <summary>
	/// プロパティ( 艦船情報 )
	/// </summary>
	public S_INFO_UID SHIP
	{
		set{ m_rShip = value; }
		get{ return m_rShip; }
	}
	/// <summary>
	/// プロパティ( ApartsID )
	/// </summary>
	public S_INFO_UID AP
	{
		set{ m_rAP = value; }
		get{ return m_rAP; }
	}
	/// <summary>
	/// プロパティ( CpartsID )
	/// </summary>
	public S_INFO_UID CP
	{
		set{ m_rCP = value; }
		get{ return m_rCP; }
	}
	/// <summary>
	/// プロパティ( BpartsID )
	/// </summary>
	public S_INFO_UID BP
	{
		set{ m_rBP = value; }
		get{ return m_rBP; }
	}
	/// <summary>
	/// プロパティ( Lv上限 )
	/// </summary>
	public int LIMIT_LV
	{
		// Read-only; the level limit can only be set through SetLimitLv, so callers that never
		// call it see 0.
		get{ return m_nLimitLv; }
	}
	/// <summary>
	/// 情報登録
	/// </summary>
	public void SetInfo( int nOrder, S_INFO_UID rShipUID, S_INFO_UID rAP, S_INFO_UID rCP, S_INFO_UID rBP )
	{
		// SetInfo replaces all five references together; LIMIT_LV is not touched here and keeps
		// whatever SetLimitLv last stored, or 0 if it was never called.
		m_nOrder = nOrder;
		m_rShip  = rShipUID;
		m_rAP    = rAP;
		m_rCP    = rCP;
		m_rBP    = rBP;
	}
	/// <summary>
	/// Lv上限設定
	/// </summary>
	public void SetLimitLv( int nLimit )
	{
		m_nLimitLv = nLimit;
	}
}
