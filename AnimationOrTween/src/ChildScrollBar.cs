/*
 * Wraps an NGUI UIScrollBar as a child widget and turns its movement into posted commands.
 * OnCreate must run first: it reads a ChildParamScrollBar, sets direction, collider centres and
 * bar size, and hooks the press and change callbacks. After that, Update copies user-moved
 * positions into m_fValue, while presses post command 8 and changes post command 9. When
 * AUTO_SCROLL is on, user input is undone by snapping the bar back to m_fAutoValue, which only
 * SetAutoSliderValue sets, and every position change registers the transform in MgrWnd.CHANGED.
 */
using UnityEngine;

//=========================================================
// スクロールバー
//=========================================================
public class ChildScrollBar : ChildBase
{

  //-------------------------------------------------------
  UIScrollBar m_uiScrollBar;        // 操作対象のスクロールバー
  /// <summary>
  /// Target position for automatic control, kept in 0..1; written only by SetAutoSliderValue and
  /// reapplied by SetAutoScrollPos.
  /// </summary>
  float m_fAutoValue;               // 自動コントロールの値
  /// <summary>
  /// Last position this class recorded, in 0..1; stays 0 if the bar was not adjustable at creation.
  /// </summary>
  float m_fValue;                   // 値
  bool m_bAutoScroll;               // 自動コントロールのフラグ


	
  //=======================================================
  // プロパティ
  //=======================================================
  public bool IsADJUSTABLE
  {
    // A bar size of exactly 1.0 means there is nothing to scroll; Update and every setter check
    // this first, and as an exact float comparison, 0.999 still counts as adjustable.
    get { return m_uiScrollBar.barSize != 1.0f; }
  }

  public float VALUE
  {
    get { return m_fValue; }
  }

  public bool AUTO_SCROLL
  {
    get { return m_bAutoScroll; }
    set { m_bAutoScroll = value; }
  }



  //=======================================================
  // 初期化 / 解放
  //=======================================================

	//-------------------------------------------------------
	private void	Start ()
	{
	
	}

	//-------------------------------------------------------
	private void	Update ()
	{
	  base.Update();

    // 変化しているかチェック
    if( IsADJUSTABLE && !m_bAutoScroll )
    {
      // Comparing against m_fValue makes command 9 go out once per change rather than every frame,
      // with 0 as its third argument.
      float fValue = m_uiScrollBar.scrollValue;
      if( m_fValue != fValue )
      {
        // 変化している
        m_fValue = fValue;
        PostCommand(m_nID, 9, 0);
      }
    }
	}



  //-------------------------------------------------------
  public override void OnCreate()
  {
    // パラメータ取得
    ChildParamScrollBar param = GetParam<ChildParamScrollBar>();

    // 初期化
    m_uiScrollBar = this.gameObject.GetComponent<UIScrollBar>();

    switch( param.TYPE )
    {
    case ChildParamScrollBar.E_TYPE.HORIZONTAL:
      {
        m_uiScrollBar.direction = UIScrollBar.Direction.Horizontal;

        // Shifts the centre of every child BoxCollider half a unit along +x; the vertical case
        // below uses -y instead.
        BoxCollider[] aCol = this.gameObject.GetComponentsInChildren<BoxCollider>();
        foreach( BoxCollider col in aCol )
        {
          col.center = new Vector3(0.5f, 0, 0);
        }
      }
      break;
    case ChildParamScrollBar.E_TYPE.VERTICAL:
      {
        m_uiScrollBar.direction = UIScrollBar.Direction.Vertical;

        BoxCollider[] aCol = this.gameObject.GetComponentsInChildren<BoxCollider>();
        foreach( BoxCollider col in aCol )
        {
          col.center = new Vector3(0, -0.5f, 0);
        }
      }
      break;
    }

    // Bar size must be set before IsADJUSTABLE is read below, because that check reads barSize.
    m_uiScrollBar.barSize = param.RANGE;
    m_uiScrollBar.scrollValue = 0;

    NotifyNGUI();

    // リスナー登録
    UIEventListener ParentListener = GetComponentInChildren<UIEventListener>();

    // onPress is added to with +=, while onChange is assigned, replacing any delegate already on
    // the scroll bar.
    ParentListener.onPress += FuncOnPress;
    m_uiScrollBar.onChange = FuncOnChange;

    if( IsADJUSTABLE )
    {
      // Only an adjustable bar seeds m_fValue, here with the 0 set just above.
      m_fValue = m_uiScrollBar.scrollValue;
    }

    base.OnCreate();
  }



  //-------------------------------------------------------
  public void SetAutoSliderValue(float _val)
  {
    if( !IsADJUSTABLE )
      return;
    
    // Clamp01 keeps the target in range, e.g. 1.3 becomes 1 and -0.2 becomes 0; m_fValue is left
    // alone here and only catches up through SetAutoScrollPos.
    m_fAutoValue = Mathf.Clamp01(_val);
    m_uiScrollBar.scrollValue = m_fAutoValue;
    NotifyNGUI();
  }

  //-------------------------------------------------------
  public void SetSliderValue(float _val)
  {
    if( !IsADJUSTABLE )
      return;

    m_fValue = Mathf.Clamp01(_val);
    m_uiScrollBar.scrollValue = m_fValue;
    NotifyNGUI();
  }

  //-------------------------------------------------------
  public void AddSliderValue(float _val)
  {
    if( !IsADJUSTABLE )
      return;

    // Adds to the recorded value rather than the bar's own scrollValue, then clamps: 0.9 plus 0.2
    // gives 1.1, stored as 1.
    m_fValue += _val;
    m_fValue = Mathf.Clamp01(m_fValue);
    m_uiScrollBar.scrollValue = m_fValue;
    NotifyNGUI();
  }



  //=======================================================
  // イベント
  //=======================================================

  //-------------------------------------------------------
  // NGUI変化通知
  //-------------------------------------------------------
  protected void NotifyNGUI()
  {
    // Keyed by the transform's hash code, the check keeps repeated changes from adding the same
    // key twice.
    if( !MgrWnd.CHANGED.ContainsKey(transform.GetHashCode()) )
    {
      MgrWnd.CHANGED.Add(transform.GetHashCode(), transform);
    }
  }

  //-------------------------------------------------------
  // スクロールバー・押下時
  //-------------------------------------------------------
  protected void FuncOnPress(GameObject _obj, bool isPressed)
  {
    // 自動コントロールは操作不可
    if( m_bAutoScroll )
    {
      // While automatic control is on, a press snaps the bar back to the automatic position and
      // posts nothing; isPressed is not read, so press and release take the same path.
      SetAutoScrollPos();
      return;
    }


    NotifyNGUI();

    PostCommand(m_nID, 8, m_fValue);
  }

  //-------------------------------------------------------
  // スクロールバー・変化時
  //-------------------------------------------------------
  protected void FuncOnChange( UIScrollBar scr )
  {
    // 自動コントロールは操作不可
    if( m_bAutoScroll)
    {
      SetAutoScrollPos();
      return;
    }


    NotifyNGUI();

    // Posts m_fValue as it stands; this handler does not read the position from scr, so the value
    // is the one last recorded by Update or a setter.
    PostCommand(m_nID, 9, m_fValue);
  }

  //-------------------------------------------------------
  // スクロールバー位置補正
  //-------------------------------------------------------
  protected void SetAutoScrollPos()
  {
    m_fValue = m_fAutoValue;
    m_uiScrollBar.scrollValue = m_fAutoValue;
    NotifyNGUI();
  }


}
