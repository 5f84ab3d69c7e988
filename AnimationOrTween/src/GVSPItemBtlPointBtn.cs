/*
	戦力ボタン判定
*/
public class GVSPItemBtlPointBtn : SelParamItemBase
{
	// ボタンステート
	public enum E_BTN_STATE
	{
		SELECT = 0,
		NORMAL,
		DISABLE,
	}

	/// <summary>
	/// A new button starts NORMAL, with value 0 and ECONOMY false, until SetParam fills it.
	/// </summary>
	private E_BTN_STATE m_eState = E_BTN_STATE.NORMAL;
	private int m_nValue;
	private bool m_bEconomy = false;			// メリット、デメリットのボタンがどうか
	private E_EVENT_TYPE m_eEventType;			// イベントタイプ

	// コンストラクタ
	public GVSPItemBtlPointBtn( int nID )
	:base( nID )
	{
	}

	public int			VALUE			{ get{ return m_nValue; } }				// 加算する値
	public bool			ECONOMY			{ get{ return m_bEconomy; } }				// メリット、デメリットのボタンかどうか
	public E_BTN_STATE	STATE			{ get{ return m_eState;} set { m_eState = value; } }	// ボタンのステート
	/// <summary>
	/// The event type is not set by SetParam; it keeps its default until EV_TYPE is assigned.
	/// </summary>
	public E_EVENT_TYPE EV_TYPE			{ get{ return m_eEventType;} set { m_eEventType = value; }}				// イベントタイプ

	// Paramの登録
	public void SetParam( int _nValue, E_BTN_STATE _nState, bool _bEconomy )
	{
		// SetParam overwrites the state as well; STATE can also be changed later on its own.
		m_nValue = _nValue;
		m_eState = _nState;
		m_bEconomy = _bEconomy;
	}
}
