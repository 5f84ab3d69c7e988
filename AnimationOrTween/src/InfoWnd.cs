/*
 * Holds the settings for one child window: its ID, position, unscaled size, scale, camera
 * rectangle, layer, pivot, sprites and atlases, parent, anchor, and enums for how it is filled,
 * tied to its parent and opened. Every constructor sets the ID first, taking either the caller's
 * ID or a fresh one from MgrWnd.GetNewWindowID, then calls SetRect and then SetParent. SetParent
 * copies the anchor and layer from the parent's INIT_INFO, so a layer or anchor set before that
 * point is replaced. The sprite constructor then sets both sprite pairs. Some values (scale,
 * camera rectangle, MIN/NOW/MAX, second sprite) are only readable from outside and change through
 * protected fields and setters or SetSprite2.
 */
using UnityEngine;

//=========================================================
// 子ウインドウ定義のベース
//=========================================================
public class InfoWnd
{

  //-------------------------------------------------------
  public enum E_SCALE_TYPE
  {
    /// <summary>
    /// SCALE_TYPE has no setter, so only code that can reach the protected m_eScale field can
    /// switch a window to ROOT.
    /// </summary>
    ROOT,
    CHILD,
  };

  //-------------------------------------------------------
  public enum E_CHILD_TYPE
  {
    NORMAL,					// 普通の子ウインドウ
    SLAVE,					// 親のUpdateが呼ばれない
    MANUAL,					// 親のUpdateが呼ばれない && 子のUpdateが呼ばれない
    OVER,           // 親の枠外につくる
  };
  public enum E_FILL_TYPE
  {
    NORMAL,					// 普通のスプライト
    TILED,					// タイル状に並ぶスプライト
  };
  public enum E_LAYER_TYPE
  {
    BACK,           // 背景
    MIDDLEBACK,     // 中背景
    NORMAL,         // 画面通常
    FRONT,          // 画面前面
    OVER,           // タイトルやマップキャプチャ等で使用
  };
  public enum E_CAMERA_TYPE
  {
    MAIN,						// メインカメラに属する
    SUB,						// サブカメラに属する
  };
  public enum E_OPEN_ANIME
  {
    STATIC,						// 開くだけ
    EXPAND,						// ふわっと開く
    SLIDE_R_ALPHA,		// 右に開く＋フェードイン
    SLIDE_L_ALPHA,		// 左に開く＋フェードイン
    DELAY,						// 指定時間待つ
  };

  //-------------------------------------------------------
  protected bool m_bKeepBetweenScene;     // シーンをまたいでデータを保持する
  /// <summary>
  /// CHILD is the default; only InfoWndAnimeList switches to ROOT.
  /// </summary>
  protected E_SCALE_TYPE m_eScale = E_SCALE_TYPE.CHILD;
  /// <summary>
  /// These fields have no initializer, so a new window starts with each enum's first value: child
  /// NORMAL, fill NORMAL, camera MAIN, open animation STATIC.
  /// </summary>
  protected E_CHILD_TYPE m_eChild;
  protected E_FILL_TYPE m_eFill;
  /// <summary>
  /// NORMAL is kept only when no parent is given; SetParent overwrites it with the parent's layer.
  /// </summary>
  protected E_LAYER_TYPE m_eLayer = E_LAYER_TYPE.NORMAL;
  protected E_CAMERA_TYPE m_eCamera;
  protected MgrWnd.E_INNER_PIVOT m_ePivot;
  protected E_OPEN_ANIME m_eAnime;
  /// <summary>
  /// Assigned in every constructor. ID has no setter, so in this class only SetNewTempID changes it
  /// afterwards.
  /// </summary>
  protected int m_nID;
  protected int m_nAttribute;
  protected int m_nX;                // 座標
  protected int m_nY;
  protected int m_nZ;
  /// <summary>
  /// Starts at 1 rather than 0 and changes only through SetScale, because SX and SY are read-only.
  /// </summary>
  protected int m_nScaleX = 1;       // スケール
  protected int m_nScaleY = 1;
  /// <summary>
  /// Defaults to 100x100 until SetRect runs; every constructor shown calls it.
  /// </summary>
  protected int m_nWidth = 100;      // スケールしていないサイズ
  protected int m_nHeight = 100;
  /// <summary>
  /// These stay 0 until SetCameraRect runs, and nothing here keeps them in step with m_nX, m_nY or
  /// the size.
  /// </summary>
  protected int m_nCameraX;          // カメラ内座標
  protected int m_nCameraY;
  protected int m_nCameraWidth;      // カメラ内サイズ
  protected int m_nCameraHeight;

  /// <summary>
  /// No setter exists in this class, so these stay 0 unless a subclass writes the protected fields;
  /// MIN, NOW and MAX only read them.
  /// </summary>
  protected int m_nMin;
  protected int m_nNow;
  protected int m_nMax;

  protected string m_strTitle;                        // 子ウインドウのタイトル
  protected Color m_Color = Color.white;              // 色
  protected string m_strSprite;                       // スプライトのファイル名
  protected string m_strSprite2;                      // 第2スプライトのファイル名
  /// <summary>
  /// The open and close animation stays on unless ENABLE_ANIME is set to false.
  /// </summary>
  protected bool m_bAnime = true;                     // 開閉アニメの有無
  protected UIAtlas m_atlas;                          // スプライトのアトラス
  protected UIAtlas m_atlas2;                         // 第2スプライトのアトラス
  protected WndBase m_scpParent;                      // 親のスクリプト
  protected GameObject m_objAnchor;                   // 親のGameObject
  protected object m_Param;                           // 汎用パラメータ
  protected WndParamSubUI m_ParamSubUI;               // サブUIのパラメータ

  protected string m_strMsg;                          // メッセージ

  protected int m_nTitleMoveX;                        // タイトルのシフト位置X
  protected int m_nTitleMoveY;                        // タイトルのシフト位置Y



  //=======================================================
  // プロパティ
  //=======================================================
  public bool isKEEP_BETWEEN_SCENE
  {
    get { return m_bKeepBetweenScene; }
    // The setter ignores the assigned value and always sets true, so the flag can never be cleared
    // through this property.
    set { m_bKeepBetweenScene = true; }
  }

  /// <summary>
  /// Read-only; the value comes from the m_eScale initializer unless a subclass changes the field.
  /// </summary>
  public E_SCALE_TYPE SCALE_TYPE
  {
    get { return m_eScale; }
  }

  public E_CHILD_TYPE CHILD_TYPE
  {
    get { return m_eChild; }
    set { m_eChild = value; }
  }

  public E_FILL_TYPE FILL_TYPE
  {
    get { return m_eFill; }
    set { m_eFill = value; }
  }

  public E_LAYER_TYPE LAYER_TYPE
  {
    get { return m_eLayer; }
    set { m_eLayer = value; }
  }

  public E_CAMERA_TYPE CAMERA_TYPE
  {
    get { return m_eCamera; }
    set { m_eCamera = value; }
  }

  public MgrWnd.E_INNER_PIVOT PIVOT
  {
    get { return m_ePivot; }
    set { m_ePivot = value; }
  }

  public E_OPEN_ANIME ANIME_TYPE
  {
    get { return m_eAnime; }
    set { m_eAnime = value; }
  }

  public bool ENABLE_ANIME
  {
    get { return m_bAnime; }
    set { m_bAnime = value; }
  }

  /// <summary>
  /// Read-only; the value comes from the constructor or from SetNewTempID.
  /// </summary>
  public int ID
  {
    get { return m_nID; }
  }

  public int ATTR
  {
    get { return m_nAttribute; }
    set { m_nAttribute = value; }
  }

  public int X
  {
    get { return m_nX; }
    set { m_nX = value; }
  }

  public int Y
  {
    get { return m_nY; }
    set { m_nY = value; }
  }

  public int Z
  {
    get { return m_nZ; }
    set { m_nZ = value; }
  }

  public int SX
  {
    get { return m_nScaleX; }
  }

  public int SY
  {
    get { return m_nScaleY; }
  }

  public int WIDTH
  {
    get { return m_nWidth; }
    set { m_nWidth = value; }
  }

  public int HEIGHT
  {
    get { return m_nHeight; }
    set { m_nHeight = value; }
  }

  /// <summary>
  /// Builds a new Vector2 from the unscaled size on each read, so a 320x200 window gives (320, 200)
  /// whatever SX and SY hold.
  /// </summary>
  public Vector2 SIZE
  {
    get { return new Vector2(m_nWidth, m_nHeight); }
  }

  public int CAMERA_X
  {
    get { return m_nCameraX; }
  }

  public int CAMERA_Y
  {
    get { return m_nCameraY; }
  }

  public int CAMERA_WIDTH
  {
    get { return m_nCameraWidth; }
  }

  public int CAMERA_HEIGHT
  {
    get { return m_nCameraHeight; }
  }

  /// <summary>
  /// Reads (0, 0) until SetCameraRect has been called.
  /// </summary>
  public Vector2 CAMERA_SIZE
  {
    get { return new Vector2(m_nCameraWidth, m_nCameraHeight); }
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
  public string TITLE
  {
    get { return m_strTitle; }
    set { m_strTitle = value; }
  }

  public string SPRITE
  {
    get { return m_strSprite; }
    set { m_strSprite = value; }
  }

  /// <summary>
  /// No setter here; the public SetSprite2 sets this name and ATLAS2 together, and either may be
  /// null.
  /// </summary>
  public string SPRITE2
  {
    get { return m_strSprite2; }
  }

  public Color COLOR
  {
    get { return m_Color; }
    set { m_Color = value; }
  }

  public UIAtlas ATLAS
  {
    get { return m_atlas; }
    set { m_atlas = value; }
  }

  public UIAtlas ATLAS2
  {
    get { return m_atlas2; }
  }


  /// <summary>
  /// Read-only; it changes only through SetParent, which the constructors call.
  /// </summary>
  public WndBase PARENT
  {
    get { return m_scpParent; }
  }

  /// <summary>
  /// Constructors call SetParent, so a value set here after construction stays until SetParent runs
  /// again with a non-null parent.
  /// </summary>
  public GameObject ANCHOR
  {
    get { return m_objAnchor; }
    set { m_objAnchor = value; }
  }

  public object PARAM
  {
    get { return m_Param; }
    set { m_Param = value; }
  }

  public WndParamSubUI PARAM_SUBUI
  {
    get { return m_ParamSubUI; }
    set { m_ParamSubUI = value; }
  }

  public string MSG
  {
    get { return m_strMsg; }
    set { m_strMsg = value; }
  }

  public int TITLE_MOVE_X
  {
    get { return m_nTitleMoveX; }
    set { m_nTitleMoveX = value; }
  }
  public int TITLE_MOVE_Y
  {
    get { return m_nTitleMoveY; }
    set { m_nTitleMoveY = value; }
  }

  //=======================================================
  // 初期化 / 解放
  //=======================================================

  //-------------------------------------------------------
  // コンストラクタ
  //-------------------------------------------------------
  public InfoWnd(int _x, int _y, int _width, int _height, WndBase _parent)
  {
    // Takes a new ID from MgrWnd; the other overloads use the caller's ID as given.
    m_nID = MgrWnd.GetNewWindowID();

    SetRect(new Rect(_x, _y, _width, _height));
    // The parent is set after the rect, and it can replace the anchor and layer.
    SetParent(_parent);
  }

  //-------------------------------------------------------
  public InfoWnd(int _id, int _x, int _y, int _width, int _height, WndBase _parent = null)
  {
    // _parent defaults to null, and then the anchor stays null and the layer keeps NORMAL.
    m_nID = _id;

    SetRect(new Rect(_x, _y, _width, _height));
    SetParent(_parent);
  }

  //-------------------------------------------------------
  public InfoWnd(int _id, UIAtlas _atlas, string _sp_name, int _x, int _y, int _width, int _height, WndBase _parent, UIAtlas _atlas2 = null, string _sp_name2 = null)
  {
    m_nID = _id;

    SetRect(new Rect(_x, _y, _width, _height));
    SetParent(_parent);
    // With the optional arguments left out, the second sprite and its atlas stay null.
    SetSprite(_atlas, _sp_name);
    SetSprite2(_atlas2, _sp_name2);
  }

  //-------------------------------------------------------
  public InfoWnd(int _id, int _width, int _height, WndBase _parent)
  {
    m_nID = _id;

    // The window is placed at (0, 0); a caller or subclass can move it later through X and Y or
    // SetRect.
    SetRect(0, 0, _width, _height);
    SetParent(_parent);
  }
  public InfoWnd(int _width, int _height, WndBase _parent)
  {
    // Same as the overload above, except that the ID is taken fresh from MgrWnd rather than given
    // by the caller.
    m_nID = MgrWnd.GetNewWindowID();

    SetRect(0, 0, _width, _height);
    SetParent(_parent);
  }



  //=======================================================
  // メンバ
  //=======================================================

  //-------------------------------------------------------
  public void SetRect(Rect _rc)
  {
    // Fractional rect values are cut off toward zero by the int cast.
    m_nX = (int)_rc.x;
    m_nY = (int)_rc.y;
    m_nWidth = (int)_rc.width;
    m_nHeight = (int)_rc.height;
  }

  //-------------------------------------------------------
  public void SetRect(int _x, int _y, int _w, int _h)
  {
    // Values are stored unchanged, including negative or zero sizes.
    m_nX = _x;
    m_nY = _y;
    m_nWidth = _w;
    m_nHeight = _h;
  }

  //-------------------------------------------------------
  public void SetRect(int _w, int _h)
  {
    // Unlike setting WIDTH and HEIGHT, this overload also moves the window back to (0, 0).
    m_nX = 0;
    m_nY = 0;
    m_nWidth = _w;
    m_nHeight = _h;
  }

  //-------------------------------------------------------
  public void SetSprite2(UIAtlas _atlas, string _name)
  {
    // This is public, while SetSprite for the first sprite is protected; outside code sets the
    // first sprite through SPRITE and ATLAS one value at a time.
    m_atlas2 = _atlas;
    m_strSprite2 = _name;
  }

  //-------------------------------------------------------
  [System.Diagnostics.Conditional("DEBUG_NAVIGATION")]
  public void SetSysBtn(int nBtnID)
  {
  }

  //=======================================================
  // アクセサ
  //=======================================================

  //-------------------------------------------------------
  protected void SetNewTempID()
  {
    // The current ID is replaced by a fresh one from MgrWnd.GetNewWindowID.
    m_nID = MgrWnd.GetNewWindowID();
  }

  //-------------------------------------------------------
  protected void SetScale(int _x, int _y)
  {
    // Ints only, so scales are whole numbers, for example 2 and 1 for double width.
    m_nScaleX = _x;
    m_nScaleY = _y;
  }

  //-------------------------------------------------------
  protected void SetCameraRect(int _x, int _y, int _w, int _h)
  {
    // Kept apart from the window rect; CAMERA_X, CAMERA_Y, CAMERA_WIDTH and CAMERA_HEIGHT read
    // these values back.
    m_nCameraX = _x;
    m_nCameraY = _y;
    m_nCameraWidth = _w;
    m_nCameraHeight = _h;
  }
  //-------------------------------------------------------
  protected void SetLabel( string _str, Color _col )
  {
    // Sets the same m_Color that COLOR exposes, so setting a label also changes the window's
    // colour.
    m_strTitle = _str;
    m_Color = _col;
  }
  //-------------------------------------------------------
  protected void SetSprite(UIAtlas _atlas, string _name)
  {
    // Sets the atlas and sprite name as a pair; either may be null.
    m_atlas = _atlas;
    m_strSprite = _name;
  }

  //-------------------------------------------------------
  protected void SetParent( WndBase _parent )
  {
    // Storing null clears any earlier parent, while the anchor and layer copied from that parent
    // remain.
    m_scpParent = _parent;

    // With no parent, the anchor stays as it was and the layer keeps its NORMAL default.
    if( m_scpParent != null )
    {
      // The child takes on the parent's anchor and layer, so whatever the layer was before is
      // overwritten.
      m_objAnchor = m_scpParent.INIT_INFO.ANCHOR;
      // Calls through INIT_INFO, so a non-null parent must already have INIT_INFO set when this
      // runs.
      m_eLayer = m_scpParent.INIT_INFO.LAYER_TYPE;
    }
  }

  //-------------------------------------------------------
  // 共通ウインドウ種別 (GVChildGuildBossBattleResultMain が生成時に設定する)
  public enum E_COMMON_WND_TYPE
  {
    /// <summary>
    /// NONE is the first value, so m_eCommon starts as NONE until COMMON_TYPE is set.
    /// </summary>
    NONE,
    COMMON_WINDOW,          // 共通ウインドウ
  };
  protected E_COMMON_WND_TYPE m_eCommon;
  public E_COMMON_WND_TYPE COMMON_TYPE
  {
    get { return m_eCommon; }
    set { m_eCommon = value; }
  }
}
