/// <summary>
/// Holds layout options passed as the PARAM of labels created through GVWndTextArea.CreateFunc: a
/// width count, an offset rate, an inner pivot, a decoration type and two flags. Constructors fix
/// the width count, offset and decoration, while the pivot can be changed later through SetPivot
/// and the flags through their setters.
/// </summary>
public class GVWPTextArea
{
  public const int DEFAULT_OFFSET = -20;

  public int WIDTH_COUNT
  {
    get { return m_nWidthCount; }
  }
  private int m_nWidthCount;
  public int OFFSET_RATE
  {
    get { return m_nOffsetRate; }
  }
  /// <summary>
  /// Every constructor assigns the offset rate, so when the optional argument is omitted the value
  /// is DEFAULT_OFFSET (-20).
  /// </summary>
  private int m_nOffsetRate = 25;

  public MgrWnd.E_INNER_PIVOT PIVOT
  {
    get { return m_ePivot; }
  }
  /// <summary>
  /// Stays TOPLEFT unless a constructor taking a pivot, or SetPivot, replaces it.
  /// </summary>
  private MgrWnd.E_INNER_PIVOT m_ePivot = MgrWnd.E_INNER_PIVOT.TOPLEFT;

  public enum E_DECO_TYPE
  {
    INVALID,  // なし
    DECO,     // デコレーションあり
    PLAIN     // プレーンテキスト
  }
  public E_DECO_TYPE DECO_TYPE
  {
    get { return m_eDecoType; }
  }

  private bool m_bCenter;
  public bool WRITE_IN_CENTER
  {
    get { return m_bCenter; }
    set { m_bCenter = value; }
  }
  private E_DECO_TYPE m_eDecoType;

  /// <summary>
  /// Defaults to true, while WRITE_IN_CENTER defaults to false.
  /// </summary>
  private bool m_bDelReturnCode = true;
  public bool DEL_RETURN
  {
    get { return m_bDelReturnCode; }
    set { m_bDelReturnCode = value; }
  }

  public GVWPTextArea( int nWidthCount, int nOffsetRate=DEFAULT_OFFSET )
  {
    m_nWidthCount   = nWidthCount;
    m_nOffsetRate   = nOffsetRate;
    m_eDecoType     = E_DECO_TYPE.DECO;
  }

  public GVWPTextArea( int nWidthCount, MgrWnd.E_INNER_PIVOT ePivot )
  {
    m_nWidthCount = nWidthCount;
    m_nOffsetRate = DEFAULT_OFFSET;
    m_ePivot      = ePivot;
    m_eDecoType   = E_DECO_TYPE.DECO;
  }

  public GVWPTextArea( int nWidthCount, int nOffsetRate, MgrWnd.E_INNER_PIVOT ePivot )
  {
    m_nWidthCount   = nWidthCount;
    m_nOffsetRate   = nOffsetRate;
    m_ePivot        = ePivot;
    m_eDecoType     = E_DECO_TYPE.DECO;
  }

  /// <summary>
  /// Only this overload sets a chosen decoration type; the others always use DECO. It also leaves
  /// the pivot at TOPLEFT.
  /// </summary>
  public GVWPTextArea( int nWidthCount, E_DECO_TYPE eDecoType, int nOffsetRate=DEFAULT_OFFSET )
  {
    m_nWidthCount   = nWidthCount;
    m_eDecoType     = eDecoType;
    m_nOffsetRate   = nOffsetRate;
  }

  public void SetPivot( MgrWnd.E_INNER_PIVOT ePivot )
  {
    m_ePivot = ePivot;
  }
}
