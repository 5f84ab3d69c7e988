/*
 * Builds an edit panel for discovery and ruin data. OnCreate lays out buttons and numeric edit
 * boxes in a WndSizer and places an on/off combo at fixed coordinates. It binds each control ID to
 * a handler with RegCommand and registers success and error callbacks for the EDIT_DISCOVERY
 * protocol. Each button handler fills an S_SEND_EDIT_DISCOVERY_DATA from the edit boxes and sends
 * it through MgrGVProtcol. The success callback rebuilds the player's ruin list from the reply and
 * shows a confirmation. The combo handler stores its choice in m_bGoldRushFilter, which the
 * ruin-update request reads at send time, so the combo is set before pressing update.
 */
using System;
using UnityEngine;

public class GVMDChildEditRuin : GVMDChildEditBase
{
  /// <summary>
  /// Set only by the combo handler and false until a nonzero index is chosen; the ruin update sends
  /// it as FEVER_ON 1 or 0.
  /// </summary>
  private bool m_bGoldRushFilter;

  /// <summary>
  /// IDs come from MgrWnd when each instance is constructed, so every panel instance links its own
  /// controls to its RegCommand handlers.
  /// </summary>
  int ID_BTN_DISCOVER_ALL = MgrWnd.GetNewWindowID();
  int ID_BTN_GET_FROM_ID  = MgrWnd.GetNewWindowID();
  int ID_BTN_RUIN_UPDATE  = MgrWnd.GetNewWindowID();
  int ID_EDIT_DISCOVER    = MgrWnd.GetNewWindowID();

  int ID_EDIT_RUIN_ID = MgrWnd.GetNewWindowID();
  int ID_EDIT_LEVEL   = MgrWnd.GetNewWindowID();
  int ID_EDIT_PROGRESS  = MgrWnd.GetNewWindowID();

  int ID_COMBO_FEVER = MgrWnd.GetNewWindowID();

  int ID_BTN_DEBUG_DIG = MgrWnd.GetNewWindowID();

  public GVMDChildEditRuin()
    : base()
  {

  }

  private void Start()
  {
    base.Start();
  }

  private void Update()
  {
    base.Update();
  }

  public override void OnCreate()
  {
    //==============================================
    //発掘物コントロール
    InfoWndLblBtn stDiscoverAll = new InfoWndLblBtn(ID_BTN_DISCOVER_ALL, "全発見物オープン", DefsCol.UI, 200, WndBase.MY * 2, this);
    InfoWndLbl    stText2 = new InfoWndLbl("発見物新規取得（ID入力）", DefsCol.UI, MgrSystem.FS_W16, this);
    InfoWnd       stTextBox2 = new InfoWnd(ID_EDIT_DISCOVER, 120, 30, this);
    // Every edit box starts at "0". The discovery and ruin-ID handlers reject values of 0 or
    // below, so pressing a button without input sends nothing.
    stTextBox2.PARAM = new ChildParamEdit(MgrSystem.FS_W12, 0.ToString(), 6, -2);
    InfoWndLblBtn stGetFromID = new InfoWndLblBtn(ID_BTN_GET_FROM_ID, "取得", DefsCol.UI, 100, 50, this);

    InfoWndLblBtn stDebugDig = new InfoWndLblBtn(ID_BTN_DEBUG_DIG, "デバッグ発掘", DefsCol.UI, 160, 50, this);

    InfoWndLbl    stText3 = new InfoWndLbl("遺跡ID：", DefsCol.UI, MgrSystem.FS_W16, this);
    InfoWndLbl    stText4 = new InfoWndLbl("階層：", DefsCol.UI, MgrSystem.FS_W16, this);

    InfoWndLbl    stText5 = new InfoWndLbl("進捗度：", DefsCol.UI, MgrSystem.FS_W16, this);

    InfoWnd       stTextBox3 = new InfoWnd(ID_EDIT_RUIN_ID, 60, 24, this);
    stTextBox3.PARAM = new ChildParamEdit(MgrSystem.FS_W12, 0.ToString(), 6, -2);

    InfoWnd       stTextBox4 = new InfoWnd(ID_EDIT_LEVEL, 60, 24, this);
    stTextBox4.PARAM = new ChildParamEdit(MgrSystem.FS_W12, 0.ToString(), 6, -2);

    InfoWnd       stTextBox7 = new InfoWnd(ID_EDIT_PROGRESS, 60, 24, this);
    stTextBox7.PARAM = new ChildParamEdit(MgrSystem.FS_W12, 0.ToString(), 6, -2);

    InfoWndLblBtn stRUIN_UPDATE = new InfoWndLblBtn(ID_BTN_RUIN_UPDATE, "更新", DefsCol.UI, 100, 50, this);


    //==================================================
    this.m_Sizer = new WndSizer();
    this.m_Sizer.BeginVertical();

    this.m_Sizer.BeginHorizontal();
    this.m_Sizer.Insert(WndLblBtn.CreateFunc, stDiscoverAll);
    this.m_Sizer.EndHorizontal();

    this.m_Sizer.InsertVBlank(30);
    this.m_Sizer.BeginHorizontal();
    this.m_Sizer.Insert(WndLbl.CreateFunc, stText2);
    this.m_Sizer.Insert(ChildEdit.CreateFunc, stTextBox2);
    this.m_Sizer.Insert(WndLblBtn.CreateFunc, stGetFromID);
    this.m_Sizer.EndHorizontal();

    this.m_Sizer.BeginHorizontal();
    this.m_Sizer.Insert(WndLblBtn.CreateFunc, stDebugDig);
    this.m_Sizer.EndHorizontal();

    this.m_Sizer.InsertVBlank(30);
    this.m_Sizer.BeginHorizontal();
    this.m_Sizer.Insert(WndLbl.CreateFunc, stText3);
    this.m_Sizer.Insert(ChildEdit.CreateFunc, stTextBox3);

    this.m_Sizer.Insert(WndLbl.CreateFunc, stText4);
    this.m_Sizer.Insert(ChildEdit.CreateFunc, stTextBox4);

    this.m_Sizer.Insert(WndLbl.CreateFunc, stText5);
    this.m_Sizer.Insert(ChildEdit.CreateFunc, stTextBox7);
    this.m_Sizer.InsertHBlank(30);

    this.m_Sizer.Insert(WndLblBtn.CreateFunc, stRUIN_UPDATE);

    this.m_Sizer.EndHorizontal();
    this.m_Sizer.EndVertical();
    // The sizer layout starts at the fixed offset (10, 30), and the combo created next is placed
    // separately at (590, 238).
    this.m_Sizer.Create(10, 30);

    // フィーバー（0:OFF 1:ON）
    GVWndUtilCombo.CreateUseNum(ID_COMBO_FEVER, 2, 590, 238, this, new int[] { 0, 1 }, 0, 100, 50);

    //==============================================
    MgrGVProtcol.RegCallBack(
          E_PROTO.EDIT_DISCOVERY,
          this.CB_EDIT_DISCOVER_S,
          this.CB_EDIT_DISCOVER_E);

    // Handlers take an event type and a parameter and return true only for the event they act on;
    // button presses arrive as type 0.
    this.RegCommand(ID_BTN_DISCOVER_ALL, this.FUNC_BTN_DISCOVER_ALL);
    this.RegCommand(ID_BTN_GET_FROM_ID, this.FUNC_BTN_GET_FROM_ID);
    this.RegCommand(ID_BTN_DEBUG_DIG, this.FUNC_BTN_DEBUG_DIG);
    this.RegCommand(ID_BTN_RUIN_UPDATE, this.FUNC_BTN_RUIN_UPDATE);
    this.RegCommand(ID_COMBO_FEVER, this.FUNC_COMBO_GOLDRUSH_FILTER);

    base.OnCreate();
    return;
  }

  public static int CalcWidth()
  {
    int iWidth = 0;
    iWidth = 920;
    return iWidth;
  }

  public static int CalcHeight()
  {
    int iHeight = 0;
    iHeight = 400;
    return iHeight;
  }

  protected bool FUNC_BTN_DISCOVER_ALL(int _type, object _param)
  {
    if(_type == 0){
      S_SEND_EDIT_DISCOVERY_DATA sSend = new S_SEND_EDIT_DISCOVERY_DATA();
      // A single entry with DISCOVERY_ID ushort.MaxValue (65535) and STATUS 1 is sent, unlike the
      // ID-specific request below, which sends the typed ID.
      sSend.DISCOVERY_ID  = new ushort[1];
      sSend.STATUS        = new byte[1];
      sSend.DISCOVERY_ID[0] = ushort.MaxValue;
      sSend.STATUS[0]       = 0x01;
      MgrGVProtcol.Send(E_PROTO.EDIT_DISCOVERY, sSend);
      return true;
    }
    return false;
  }

  protected bool FUNC_BTN_GET_FROM_ID(int _type, object _param)
  {
    if (_type == 0){
      // The box is first read as an int, and values of 0 or below return false without sending. A
      // positive value is then read again as a ushort; for example, 42 is sent as DISCOVERY_ID 42
      // with STATUS 1.
      if (this.GetEditValueInt(ID_EDIT_DISCOVER) <= 0) return false;
      S_SEND_EDIT_DISCOVERY_DATA sSend = new S_SEND_EDIT_DISCOVERY_DATA();
      sSend.DISCOVERY_ID        = new ushort[1];
      sSend.STATUS              = new byte[1];
      sSend.DISCOVERY_ID[0]     = this.GetEditValueUshort(ID_EDIT_DISCOVER);
      sSend.STATUS[0]           = 0x01;
      MgrGVProtcol.Send(E_PROTO.EDIT_DISCOVERY, sSend);
      return true;
    }
    return false;
  }

  protected bool FUNC_BTN_RUIN_UPDATE(int _type, object _param)
  {
    if (_type == 0)
    {
      if (this.GetEditValueInt(ID_EDIT_RUIN_ID) <= 0) return false;

      S_SEND_EDIT_DISCOVERY_DATA sSend = new S_SEND_EDIT_DISCOVERY_DATA();

      // Empty discovery arrays keep this request to ruins only. The three ruin arrays each hold
      // one entry: the ruin ID, the level box as RUIN_STATE and the progress box as RUIN_PROGRESS,
      // with the last two read as bytes.
      sSend.DISCOVERY_ID = new ushort[0];
      sSend.STATUS = new byte[0];

      sSend.RUIN_ID = new ushort[1];
      sSend.RUIN_STATE = new byte[1];
      sSend.RUIN_PROGRESS = new byte[1];

      sSend.RUIN_ID[0] = this.GetEditValueUshort(ID_EDIT_RUIN_ID);
      sSend.RUIN_STATE[0] = this.GetEditValueByte(ID_EDIT_LEVEL);
      sSend.RUIN_PROGRESS[0] = this.GetEditValueByte(ID_EDIT_PROGRESS);
      // For example, combo index 1 makes m_bGoldRushFilter true, so FEVER_ON is 1; index 0 sends
      // 0.
      sSend.FEVER_ON = (byte)(m_bGoldRushFilter ? 1 : 0);
      Debug.Log(sSend.FEVER_ON);
      MgrGVProtcol.Send(E_PROTO.EDIT_DISCOVERY, sSend);
      return true;
    }
    return false;
  }

  protected bool FUNC_BTN_DEBUG_DIG(int _type, object _param)
  {
    if (_type == 0)
    {
      return true;
    }
    return false;
  }

  protected void FUNC_CONFIRM(object _param)
  {
    return;
  }

  protected bool CB_EDIT_DISCOVER_S(E_PROTO _proto, System.Object _param)
  {
    Debug.Log("データを更新しました.");
    S_RECV_EDIT_DISCOVERY_DATA sRecv = _param as S_RECV_EDIT_DISCOVERY_DATA;
    // All three send handlers share this callback. The reply is cast with as, and its GET_RUIN
    // result re-initialises MgrGVPlayer.RUIN_LIST; a confirm-only dialog then reports the update,
    // with FUNC_CONFIRM as its callback.
    MgrGVPlayer.RUIN_LIST.Init(sRecv.GET_RUIN());
    GVWndYesNo.Create(
        new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, "データを更新しました.", DefsCol.UI),
        this.FUNC_CONFIRM, null, false, true);
    return true;
  }

  protected bool CB_EDIT_DISCOVER_E(E_PROTO _proto, System.Object _param)
  {
    return true;
  }


  protected bool FUNC_COMBO_GOLDRUSH_FILTER(int _type, object _param)
  {
    // Only event type 15 is handled here. _param's text is parsed as the chosen index, and any
    // index above 0 turns the filter on; for example, "1" gives true.
    if (_type == 15)
    {
      int iIndex = int.Parse(_param.ToString());
      m_bGoldRushFilter = iIndex > 0;

      this.m_bInvalidate = true;
      return true;
    }
    return false;
  }

}
