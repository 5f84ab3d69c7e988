/*
 * Immutable parameter bundles for child widgets: each class copies its constructor arguments into
 * fields and exposes them only through getters, so a value cannot change after construction. A
 * caller builds one of these and the child widget reads it back; ChildScrollBar.OnCreate, for
 * instance, fetches a ChildParamScrollBar and applies its TYPE and RANGE. The scroll-bar
 * parameters form a small hierarchy in which the horizontal and vertical subclasses only fix the
 * E_TYPE passed to the shared base, so either one can be read back as the base type.
 */
using UnityEngine;

//=========================================================
// アニメーション付きラベル用のパラメータ
//=========================================================
public class ChildParamAnimeLabel
{

  //-------------------------------------------------------
  private int m_nLabelSize;
  private string m_strText;
  /// <summary>
  /// The white and ANIME_LABEL initializers here are always overwritten, since the only constructor
  /// assigns every field.
  /// </summary>
  private Color m_Color = Color.white;
  private WndLbl.E_TYPE m_eType = WndLbl.E_TYPE.ANIME_LABEL;
  private bool m_bNeedLayerBtn;
  
  //-------------------------------------------------------
	public ChildParamAnimeLabel(int _lb_size, string _str, Color _col, WndLbl.E_TYPE eType, bool _needLayerBtn )
	{
    m_nLabelSize = _lb_size;
    m_strText = _str;
    m_Color = _col;
    m_eType = eType;
    m_bNeedLayerBtn = _needLayerBtn;
	}


  //=======================================================
  // プロパティ
  //=======================================================
  public int LB_SIZE
  {
    get { return m_nLabelSize; }
  }
  public string TEXT
  {
    get { return m_strText; }
  }
  public Color COLOR
  {
    get { return m_Color; }
  }
  public WndLbl.E_TYPE LB_TYPE
  {
    get { return m_eType; }
  }
  public bool NEEDLAYER_BTN
  {
    get { return m_bNeedLayerBtn; }
  }
}

//=========================================================
// バー付きラベル用のパラメータ
//=========================================================
public class ChildParamBarLbl
{

  //-------------------------------------------------------
  protected int m_nHeight;
  /// <summary>
  /// Min, now and max are stored exactly as given; nothing here checks that min &lt;= now &lt;= max
  /// or that max exceeds min.
  /// </summary>
  protected int m_nMin;
  protected int m_nNow;
  protected int m_nMax;
  protected int m_nDigit;
  protected int m_nLabelSize;
  
  //-------------------------------------------------------
	public ChildParamBarLbl( int _h, int _min, int _now, int _max, int _digit, int _lb_size )
	{
    m_nHeight = _h;
    m_nMin = _min;
    m_nNow = _now;
    m_nMax = _max;
    m_nDigit = _digit;
    m_nLabelSize = _lb_size;
	}


  //=======================================================
  // プロパティ
  //=======================================================
  public int HEIGHT
  {
    get { return m_nHeight; }
  }
  public int MIN
  {
    get { return m_nMin; }
  }
  public int NOW
  {
    get { return m_nNow; }
  }
  public int MAX
  {
    get { return m_nMax; }
  }
  public int DIGIT
  {
    get { return m_nDigit; }
  }
  public int LB_SIZE
  {
    get { return m_nLabelSize; }
  }
}

//=========================================================
// チェック付きラベル用のパラメータ
//=========================================================
public class ChildParamChkLbl
{

  //-------------------------------------------------------
  public enum E_LAYOUT
  {
    CHECK_LABEL,                // チェックボタン ⇒ ラベル
    LABEL_CHECK,                // ラベル ⇒ チェックボタン
  };
  

  //-------------------------------------------------------
  protected int m_nCheckWidth;
  protected int m_nCheckHeight;
  protected int m_nLabelSize;
  protected string m_strLabel;
  /// <summary>
  /// The LABEL_CHECK default is always replaced by the constructor's _layout argument.
  /// </summary>
  protected E_LAYOUT m_eLayout = E_LAYOUT.LABEL_CHECK;
  
  //-------------------------------------------------------
	public ChildParamChkLbl( E_LAYOUT _layout, int _w, int _h, int _lb_size, string _str )
	{
    m_eLayout = _layout;
    m_nCheckWidth = _w;
    m_nCheckHeight = _h;
    m_nLabelSize = _lb_size;
    m_strLabel = _str;
	}


  //=======================================================
  // プロパティ
  //=======================================================
  public E_LAYOUT LAYOUT
  {
    get { return m_eLayout; }
  }
  public int CH_WIDTH
  {
    get { return m_nCheckWidth; }
  }
  public int CH_HEIGHT
  {
    get { return m_nCheckHeight; }
  }
  public int LB_SIZE
  {
    get { return m_nLabelSize; }
  }
  public string TEXT
  {
    get { return m_strLabel; }
  }
}

//=========================================================
// テキスト入力用のパラメータ
//=========================================================
public class ChildParamEdit
{

  //-------------------------------------------------------

  private const int DEFAULT_X = 6;
  /// <summary>
  /// These must be compile-time constants because they serve as the constructor's
  /// optional-parameter defaults; a caller passing only size and text gets X = 6 and Y = -2.
  /// </summary>
  private const int DEFAULT_Y = -2;

  protected int m_nLabelSize;
  protected string m_strDefault;
  protected int m_nX;
  protected int m_nY;
  

  public ChildParamEdit(int _lb_size, string _str, int nX = DEFAULT_X, int nY = DEFAULT_Y)
  {
    m_nLabelSize = _lb_size;
    m_strDefault = _str;
    m_nX = nX;
    m_nY = nY;
  }


  //=======================================================
  // プロパティ
  //=======================================================
  public int LB_SIZE
  {
    get { return m_nLabelSize; }
  }
  public string TEXT
  {
    get { return m_strDefault; }
  }

  public int X
  {
    get { return m_nX; }
  }

  public int Y
  {
    get { return m_nY; }
  }
}
//=========================================================
// スクロールバー用のパラメータ ベース
//=========================================================
public class ChildParamScrollBar
{

  //-------------------------------------------------------
  public enum E_TYPE
  {
    HORIZONTAL,
    VERTICAL
  };


  //-------------------------------------------------------
  protected E_TYPE m_eType;
  /// <summary>
  /// ChildScrollBar.OnCreate writes RANGE to UIScrollBar.barSize, so a range of exactly 1.0 makes
  /// that bar non-adjustable and turns all of its value setters into no-ops.
  /// </summary>
  protected float m_fRange;
  

  //-------------------------------------------------------
  public ChildParamScrollBar(E_TYPE _type, float _range)
  {
    m_eType = _type;
    m_fRange = _range;
  }


  //=======================================================
  // プロパティ
  //=======================================================
  public E_TYPE TYPE
  {
    get { return m_eType; }
  }
  public float RANGE
  {
    get { return m_fRange; }
  }
}

//=========================================================
// スクロールバー用のパラメータ 水平バー
//=========================================================
public class ChildParamScrollBarH : ChildParamScrollBar
{

  //-------------------------------------------------------
  public ChildParamScrollBarH(float _range)
       : base(E_TYPE.HORIZONTAL, _range)
	{
	}
}

//=========================================================
// スクロールバー用のパラメータ 垂直バー
//=========================================================
public class ChildParamScrollBarV : ChildParamScrollBar
{

  //-------------------------------------------------------
  public ChildParamScrollBarV(float _range)
       : base(E_TYPE.VERTICAL, _range)
	{
	}
}
