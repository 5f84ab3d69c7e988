/*
 * Holds a lottery result: result type, lottery kind, lot ID, card IDs with part kinds and flags,
 * plus retry, event point and charge point values. The constructor creates four lists once, and
 * SetParam clears and refills them. The list getters hand out those same instances, so a list read
 * earlier shows the contents of the latest SetParam. The retry count, delay, retry price and the
 * confirm and charge-scout flags are set by their own methods and properties, and SetParam leaves
 * them as they were.
 */
using System.Collections.Generic;

public class GVWPLotteryResult {

  public enum E_TYPE {
    OFFICER_SINGLE,
    OFFICER_MULTI,
    PARTS_SINGLE,
    PARTS_MULTI,
  }

  //=============================================================================
  //  ローカル変数群(数値)
  //=============================================================================
  private E_TYPE          m_eType;

  private E_LOTTERY_KIND  m_eKind;

  private int             m_nLotID;

  private int             m_nRetryLeft;

  private int             m_nEventLotPoint;

  private int             m_nGainChargePoint;

  private int             m_nChargePoint;

  private bool            m_bEvent;

  private bool            m_bChargePointConfirm;

  private int             m_nPrivilegeRetryPrice;

  /// <summary>
  /// This flag and the next both start true, so IS_DELAY and ENABLE_CHARGE_SCOUT read true until a
  /// setter changes them.
  /// </summary>
  private bool            m_bDelay           = true;

  private bool            m_bDoChargeEnable  = true;

  private List<int> m_arCardID;

  private List<int> m_arPartKind;

  private List<int> m_arFlag;

  private List<int> m_arURFlag;

  //=============================================================================
  //  外部関数群
  //=============================================================================
  public GVWPLotteryResult() {
    m_arCardID = new List<int> ();
    m_arPartKind = new List<int> ();
    m_arFlag = new List<int> ();
    m_arURFlag = new List<int> ();
  }

  /// <summary>
  /// Every array must be non-null, since each loop reads its Length; an empty array simply leaves
  /// the matching list empty. The optional event and charge point arguments default to false and 0
  /// and overwrite any earlier values.
  /// </summary>
  public void SetParam(
    E_TYPE _type
  , E_LOTTERY_KIND _kind
  , int _lotID
  , int[] arCardID
  , byte[] arPartKind
  , byte[] arFlag
  , byte[] arURFlag
  , bool _bEvent = false
  , int _eventNP = 0
	, int _nGainChargePoint = 0
  , int _nChargePoint = 0
  ){
    m_eType   = _type;
    m_eKind   = _kind;
    m_nLotID  = _lotID;
    m_bEvent  = _bEvent;
    m_nEventLotPoint = _eventNP;
		m_nGainChargePoint = _nGainChargePoint;
		m_nChargePoint = _nChargePoint;

    m_arCardID.Clear ();
    m_arPartKind.Clear ();
    m_arFlag.Clear ();
    m_arURFlag.Clear ();

    for ( int i = 0; i < arCardID.Length; ++i	){
      m_arCardID.Add ( arCardID [ i ] );
    }
    // Byte values are widened to int as they are copied; for example, a part kind byte 3 becomes
    // int 3 in KIND_LIST.
    for ( int i = 0; i < arPartKind.Length; ++i	) {
      m_arPartKind.Add ( arPartKind [ i ] );
    }
    for ( int i = 0; i < arFlag.Length; ++i	) {
      m_arFlag.Add ( arFlag [ i ] );
    }
    for ( int i = 0; i < arURFlag.Length; ++i	) {
      m_arURFlag.Add ( arURFlag [ i ] );
    }
  }

  public void SetRetryLeft( int nRetryLeft ) {
    m_nRetryLeft = nRetryLeft;
  }

  public void SetDelay( bool bDelay ) {
    m_bDelay = bDelay;
  }

  /// <summary>
  /// Any nonzero count enables a retry: 0 gives false, while 2, or even -1, gives true.
  /// </summary>
  public bool IsEnableRetry() {
    return ( m_nRetryLeft != 0 ) ? true : false;
  }

  public void SetPrivilegeRetryPrice( int nPrivilegeRetryPrice) {
    m_nPrivilegeRetryPrice = nPrivilegeRetryPrice;
  }

  //=============================================================================
  //  プロパティ群
  //=============================================================================
  public E_TYPE TYPE                { get { return m_eType; } }

  public E_LOTTERY_KIND KIND        { get { return m_eKind; } }

  public int LOT_ID                 { get { return m_nLotID; } }

  public int RETRY_LEFT             { get { return m_nRetryLeft; } }

  public int EVENT_LOT_POINT        { get { return m_nEventLotPoint; } }

  /// <summary>
  /// The two charge point values can be set both through SetParam and directly through these
  /// setters; the last write wins.
  /// </summary>
  public int GAIN_CHARGE_POINT      {
    set { m_nGainChargePoint = value;}
    get { return m_nGainChargePoint;}
  }

  public int CHARGE_POINT      {
    set { m_nChargePoint = value;}
    get { return m_nChargePoint;}
  }

  public bool IS_EVENT              { get { return m_bEvent; } }

  public bool IS_DELAY              { get { return m_bDelay; } }

  public bool ENABLE_CHARGE_SCOUT   {
    set { m_bDoChargeEnable = value;}
    get { return m_bDoChargeEnable; }
  }
  public bool IS_CHARGE_POINT_CONFIRM{
    set { m_bChargePointConfirm = value;}
    get { return m_bChargePointConfirm; }
  }

  public int PRIVILEGE_RETRY_PRICE{
    get { return m_nPrivilegeRetryPrice; }
  }

  public List<int> CARD_LIST       { get { return m_arCardID; } }

  public List<int> KIND_LIST       { get { return m_arPartKind; } }

  public List<int> FLAG_LIST       { get { return m_arFlag; } }

  public List<int> URFLAG_LIST     { get { return m_arURFlag; } }
}
