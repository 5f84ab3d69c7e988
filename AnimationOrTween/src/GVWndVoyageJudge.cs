/*
 * Shows a modal two-choice prompt and passes the pick back to the caller. Create opens the window
 * through MgrWnd.CreateModal with a GVWPVoyageJudge holding an index, a message, a port flag and
 * two callbacks. OnCreate reads that parameter back with GetParam to lay out the text, two icons
 * and two buttons. Pressing a button calls the matching callback with the stored index; the
 * handlers do not close the window themselves.
 */
using UnityEngine;

public class GVWndVoyageJudge : WndBase {
  //==========================================
  // 変数（const）
  //==========================================

  //==========================================
  // 変数（readonly）
  //==========================================
  // 個別ID
  private int ID_BTN_YES = MgrWnd.GetNewWindowID();
  private int ID_BTN_NO = MgrWnd.GetNewWindowID();

  //==========================================
  // 変数（getter/setter）
  //==========================================

  public GVWndVoyageJudge() {}

  //------------------------------------------
  // コールバック関数
  //------------------------------------------
  //==============================
  /*！
   @brief Startコールバック
   @param
   @retval
  */
  //==============================
  private void Start() {}

  //==============================
  /*！
   @brief Updateコールバック
   @param
   @retval
  */
  //==============================
  private void Update() { base.Update(); }

  //==========================================
  // 関数（public）
  //==========================================

  //------------------------------------------
  // イベント
  //------------------------------------------
  //==============================
  /*！
   @brief 作成
   @param
   @retval
  */
  //==============================
  public override void OnCreate() {
    // パラメーター
    var param = GetParam<GVWPVoyageJudge>();
    // テキスト
    var wpTextArea = new GVWPTextArea(20, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
    // The label is anchored at CalcWidth() / 2 = 477 / 2 = 238 (integer division) with the
    // CENTER_LR_LBL pivot.
    var lbl = new InfoWndLbl(param.m_strMsg, DefsCol.UI, CalcWidth() / 2, 32,
                             MgrSystem.FS_W16, this) { PARAM = wpTextArea };
    GVWndTextArea.CreateFunc(lbl);

    // ギルドアイコン
    var infoData = new IWIconSpr(115, 93, 87, 100, 100, this);
    // Both icons are 100 by 100 at y 87, so they end at y 187, where both buttons start. The
    // second icon sits 189 to the right of the first, and the second button 188 to the right of
    // the first.
    MgrWnd.CreateSpr(infoData);

    // 港町アイコン
    infoData = new IWIconSpr(116, 282, 87, 100, 100, this);
    MgrWnd.CreateSpr(infoData);

    // 上陸
    string strLand = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_DISCOVER_LAND);
    // The port flag only changes the first button's caption, from the land message to the city
    // message. The command ID and the callback stay the same.
    if (param.m_bPort) {
      strLand = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_DISCOVER_CITY);
    }
    var pcomBtnData =
        new InfoWnd(ID_BTN_YES, 64, 187, 0, 0, this) {
          PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strLand)
        };
    GVWndComBtn.CreateFunc(pcomBtnData);

    // 航海を続ける
    string strSail = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_DISCOVER_SAIL);
    pcomBtnData =
        new InfoWnd(ID_BTN_NO, 252, 187, 0, 0, this) {
          PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strSail)
        };
    GVWndComBtn.CreateFunc(pcomBtnData);

    // コマンド登録
    RegCommand(ID_BTN_YES, FUNC_BTN_YES);
    RegCommand(ID_BTN_NO, FUNC_BTN_NO);

    base.OnCreate();
  }

  //==========================================
  // 関数（public/static）
  //==========================================
  //==============================
  /*！
   @brief 作成
   @param
   @retval
  */
  //==============================
  public static GVWndVoyageJudge Create(int nWndID, WndBase wndParent, int index,
                                        string str, bool bPort,
                                        GVWPVoyageJudge.OnBtnFunc _yes,
                                        GVWPVoyageJudge.OnBtnFunc _no) {
    // The window and the sub-UI rect both take the full CalcWidth by CalcHeight size. The
    // arguments are packed into GVWPVoyageJudge so that OnCreate and both handlers can read them
    // through GetParam.
    var pWnd = MgrWnd.CreateModal<GVWndVoyageJudge>(
        new InfoWnd(nWndID, 0, 0, CalcWidth(), CalcHeight(), wndParent) {
          PARAM_SUBUI = new WndParamSubUIC(0, 0, CalcWidth(), CalcHeight()),
          PARAM = new GVWPVoyageJudge(index, str, bPort, _yes, _no)
        },
        null, true
    );
    return pWnd;
  }

  //==============================
  /*！
   @brief サイズ取得
   @param
   @retval
  */
  //==============================
  public static int CalcWidth() { return 477; }
  public static int CalcHeight() { return 268; }

  //------------------------------------------
  // コマンド
  //------------------------------------------

  // はい
  protected bool FUNC_BTN_YES(int _type, object _param) /*ANALYSIS[NOT_WARN]*/ {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // The parameter is read again on each press, and m_funcYes is called with the index given to
      // Create. This expects the callback to be set.
      var param = GetParam<GVWPVoyageJudge>();
      param.m_funcYes(param.m_nIndex);
      return true;
    }
    return false;
  }
  // いいえ
  protected bool FUNC_BTN_NO(int _type, object _param) /*ANALYSIS[NOT_WARN]*/ {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // The No path mirrors Yes, calling m_funcNo with the same index.
      var param = GetParam<GVWPVoyageJudge>();
      param.m_funcNo(param.m_nIndex);
      return true;
    }
    return false;
  }
}
