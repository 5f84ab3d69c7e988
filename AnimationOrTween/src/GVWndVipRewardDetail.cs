/*
 * Builds a fixed-size popup listing VIP login rewards, choosing one of two static layouts from the
 * integer passed in as the window's init PARAM. OnCreate does all the work once. It reads E_KIND
 * and places a title and a two-column table of labels: captions use the RIGHT pivot at x 260,
 * reward texts start at x 380, and rows are 30 pixels apart from y 114. It resolves reward names
 * through MgrGVFix.FindDataItem, then adds a close button and registers its command before handing
 * off to base.OnCreate. The close command closes the modal through MgrWnd.CloseModal.
 */
using UnityEngine;

public class GVWndVipRewardDetail : WndBase {
  //==========================================
  // 変数（const）
  //==========================================
  // ログインボーナスID：3日目
  private const int REWARD_ID_LOGIN_30 = 24;
  // ログインボーナスID：6日目
  private const int REWARD_ID_LOGIN_60 = 27;
  // 7日ログイン：通常分1
  private const int REWARD_ID_LOGIN_7_1 = 28;
  // 7日ログイン：通常分2
  private const int REWARD_ID_LOGIN_7_2 = 24;
  // アイテム名：NP
  private const string REWARD_NAME_NP = "NP";

  // タイトル表示Y軸
  private const int TITLE_Y = 54;
  // タイトル表示X軸
  private const int TITLE_X = 350;
  // 左側表示X軸
  private const int EXP_X1 = 260;
  // 右側表示X軸
  private const int EXP_X2 = 380;
  // 表示Y軸
  private const int EXP_Y1 = 114;
  /// <summary>
  /// Row positions for the table, 30 apart: 114, 144, 174, 204, 234, 264, 294, giving a header row
  /// and six data rows. The 7-day layout uses all seven rows. The 30/60 layout uses rows 1 to 3 for
  /// its table and rows 5 and 6 for its notes.
  /// </summary>
  private const int EXP_Y2 = 144;
  private const int EXP_Y3 = 174;
  private const int EXP_Y4 = 204;
  private const int EXP_Y5 = 234;
  private const int EXP_Y6 = 264;
  private const int EXP_Y7 = 294;
  // 備考表示X軸
  private const int TIP_X = 130;
  // 備考表示Y軸
  private const int TIP_Y = EXP_Y5;

  //==========================================
  // 変数（readonly）
  //==========================================
  // 個別ID
  private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

  // 表示するリワード
  private E_KIND m_eKind;

  /// <summary>
  /// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash; only INVALID and CLOSE exist.
  /// </summary>
  public enum E_COM {
    // 何もしない
    INVALID = 22,

    // 閉じる
    CLOSE,
  }

  /// <summary>
  /// Selects the layout. The value arrives as an int in m_infoInit.PARAM, so with default enum
  /// numbering 0 means LOGIN and 1 means LOGIN_7_DAYS.
  /// </summary>
  public enum E_KIND {
    // ログインボーナス
    LOGIN,
    // 7日ログインボーナス
    LOGIN_7_DAYS,
  }

  public GVWndVipRewardDetail() {}

  /// <summary>
  /// Start and Update only forward to WndBase.
  /// </summary>
  public void Start() { base.Start(); }

  public void Update() { base.Update(); }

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
    // 表示するリワード
    m_eKind = (E_KIND)m_infoInit.PARAM;
    // Only LOGIN_7_DAYS takes this branch. LOGIN, and any other integer cast from PARAM, falls
    // through to the 30/60-day layout in the else branch.
    if (m_eKind == E_KIND.LOGIN_7_DAYS) {
      // ---------------------
      // 7日連続でログインして報酬をゲットしよう！
      // ---------------------
      string strMes;
      strMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_INTRO_6);
      // The title uses the CENTER_LR_LBL pivot at x 350 and the larger FS_W18 font; every other
      // label here uses FS_W16.
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, TITLE_X, TITLE_Y, MgrSystem.FS_W18, this,
          MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL));

      // ---------------------
      // 報酬は対象日数にログインしている事で獲得出来ます。
      // ---------------------
      var wnd = MgrWnd.CreateLbl(new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_INTRO_7), DefsCol.UI, TIP_X,
                       84, MgrSystem.FS_W16, this));

      // ---------------------
      // ■連続ログイン：
      // ---------------------
      strMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_INTRO_8);
      // Left column: captions use the RIGHT pivot at EXP_X1, so their right edges line up at x
      // 260, leaving a gap before the reward column at x 380. The header is on row 1, then
      // LOGIN_KIND1 through LOGIN_KIND6 fill rows 2 to 7.
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, EXP_X1, EXP_Y1, MgrSystem.FS_W16, this,
          MgrWnd.E_INNER_PIVOT.RIGHT));
      // ■1日目：
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_LOGIN_KIND1);
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, EXP_X1, EXP_Y2, MgrSystem.FS_W16, this,
          MgrWnd.E_INNER_PIVOT.RIGHT));
      // ■2日目：
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_LOGIN_KIND2);
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, EXP_X1, EXP_Y3, MgrSystem.FS_W16, this,
          MgrWnd.E_INNER_PIVOT.RIGHT));
      // ■3日目：
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_LOGIN_KIND3);
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, EXP_X1, EXP_Y4, MgrSystem.FS_W16, this,
          MgrWnd.E_INNER_PIVOT.RIGHT));
      // ■4日目：
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_LOGIN_KIND4);
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, EXP_X1, EXP_Y5, MgrSystem.FS_W16, this,
          MgrWnd.E_INNER_PIVOT.RIGHT));
      // ■5日目：
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_LOGIN_KIND5);
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, EXP_X1, EXP_Y6, MgrSystem.FS_W16, this,
          MgrWnd.E_INNER_PIVOT.RIGHT));
      // ■6日目：
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_LOGIN_KIND6);
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, EXP_X1, EXP_Y7, MgrSystem.FS_W16, this,
          MgrWnd.E_INNER_PIVOT.RIGHT));

      // ----------------------------------------------------------------------
      // 獲得報酬
      strMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_INTRO_3);
      // Right column, default pivot at x 380. The header comes first, then one reward text per
      // row, each matching the left caption on the same Y.
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, EXP_X2, EXP_Y1, MgrSystem.FS_W16, this));
      // 7日目：
      string strListName1 = MgrGVFix.FindDataItem(REWARD_ID_LOGIN_7_1).NAME;
      // Item rewards are formatted with ITEM_NUM_KIND1 around a name looked up by ID:
      // REWARD_ID_LOGIN_7_1 here, REWARD_ID_LOGIN_30 on the next row. .NAME is read directly off
      // FindDataItem's result, so both IDs are expected to resolve to items.
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEM_NUM_KIND1, strListName1);
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, EXP_X2, EXP_Y2, MgrSystem.FS_W16, this));
      // 3日目：
      string strLoginName30 = MgrGVFix.FindDataItem(REWARD_ID_LOGIN_30).NAME;
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEM_NUM_KIND1, strLoginName30);
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, EXP_X2, EXP_Y3, MgrSystem.FS_W16, this));
      // 4日目：
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEM_NUM_KIND5,
          REWARD_NAME_NP);
      // Rows 4 to 7 all pass the fixed name NP, with ITEM_NUM_KIND5, KIND4, KIND3 and KIND2 in
      // that order. Only the message ID differs between these rows.
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, EXP_X2, EXP_Y4, MgrSystem.FS_W16, this));
      // 5日目：
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEM_NUM_KIND4,
          REWARD_NAME_NP);
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, EXP_X2, EXP_Y5, MgrSystem.FS_W16, this));
      // 6日目：
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEM_NUM_KIND3,
          REWARD_NAME_NP);
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, EXP_X2, EXP_Y6, MgrSystem.FS_W16, this));
      // 7日目：
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEM_NUM_KIND2,
          REWARD_NAME_NP);
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, EXP_X2, EXP_Y7, MgrSystem.FS_W16, this));

      // ---------------------
      // 「7日連」ボーナスには1日目の報酬の「特殊鉱石」も含まれています。
      // ---------------------
      strMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_INTRO_4);
      // The closing note sits at y 324, one 30-pixel step below the last table row (294). The
      // other layout places its notes inside the table area, at TIP_Y.
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, TIP_X, 324, MgrSystem.FS_W16, this));
    } else {
      // ---------------------
      // 3日もしくは6日ログインボーナス
      // ---------------------
      string strMes;
      strMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_INTRO_1);
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, TITLE_X, TITLE_Y, MgrSystem.FS_W18, this,
          MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL));

      // ---------------------
      // 対象ログイン日数：
      // 報酬
      // 「XX」日目にログインする事で獲得出来ます。
      // ---------------------
      strMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_INTRO_2);
      MgrWnd.CreateLbl(new InfoWndLbl(
          strMes, DefsCol.UI, EXP_X1, EXP_Y1, MgrSystem.FS_W16, this,
          MgrWnd.E_INNER_PIVOT.RIGHT));
      // The day counts are literal strings rather than messages, so they show the same whatever
      // the message table holds. They sit on rows 2 and 3, beside the two reward names.
      string day30 = "30";
      MgrWnd.CreateLbl(new InfoWndLbl(
          day30, DefsCol.UI, EXP_X1, EXP_Y2, MgrSystem.FS_W16, this,
          MgrWnd.E_INNER_PIVOT.RIGHT));
      string day60 = "60";
      MgrWnd.CreateLbl(new InfoWndLbl(
          day60, DefsCol.UI, EXP_X1, EXP_Y3, MgrSystem.FS_W16, this,
          MgrWnd.E_INNER_PIVOT.RIGHT));

      strMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_INTRO_3);
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, EXP_X2, EXP_Y1, MgrSystem.FS_W16, this));
      // Both names are kept in locals because INTRO_5 below reuses them as its two format
      // arguments.
      string strLoginName30 = MgrGVFix.FindDataItem(REWARD_ID_LOGIN_30).NAME;
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEM_NUM_KIND1, strLoginName30);
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, EXP_X2, EXP_Y2, MgrSystem.FS_W16, this));

      string strLoginName60 = MgrGVFix.FindDataItem(REWARD_ID_LOGIN_60).NAME;
      strMes = MgrGVFix.GetMes(
          E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_ITEM_NUM_KIND1, strLoginName60);
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, EXP_X2, EXP_Y3, MgrSystem.FS_W16, this));

      // Notes start at TIP_X 130, left of both columns, on row 5 (TIP_Y = EXP_Y5 = 234) and row 6
      // (264).
      strMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_INTRO_4);
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, TIP_X, TIP_Y, MgrSystem.FS_W16, this));
      strMes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_INTRO_5, strLoginName30,
                               strLoginName60);
      MgrWnd.CreateLbl(
          new InfoWndLbl(strMes, DefsCol.UI, TIP_X, EXP_Y6, MgrSystem.FS_W16, this));
    }

    // 閉じるボタン
    var closeInitData =
        new IWBtnBtnR(ID_BTN_CLOSE, (int)E_SYS_BTN.CLOSE, 0, 0, this);
    // The close button is built after the branch, so both layouts get it. RegCommand then routes
    // presses on ID_BTN_CLOSE to FUNC_BTN_CLOSE.
    MgrWnd.CreateBtn(closeInitData);
    RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

    // base.OnCreate runs last, after every label and the button exist and the command is
    // registered.
    base.OnCreate();
  }

  //==========================================
  // 関数（public/static）
  //==========================================
  //==============================
  /*! 更新
   @brief
   @param
   @retval
  */
  //==============================
  public override void Rebuild() { base.Rebuild(); }

  //==============================
  /*! サイズ取得
   @brief
   @param
   @retval
  */
  //==============================
  public static int CalcWidth() { return 826; }
  /// <summary>
  /// Fixed 826 by 370 window size; both methods are static, so the size is available without an
  /// instance.
  /// </summary>
  public static int CalcHeight() { return 370; }

  //------------------------------------------
  // コマンド
  //------------------------------------------

  // 閉じるボタン
  protected bool FUNC_BTN_CLOSE(int _type, object _param) /*ANALYSIS[NOT_WARN]*/ {
    // Only COMMAND events are handled: they close the modal with MgrWnd.CloseModal(true) and
    // return true. Any other event type returns false.
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      MgrWnd.CloseModal(true);
      return true;
    }
    return false;
  }

  //------------------------------------------
  // ヘルパ
  //------------------------------------------

  protected void FUNC_IDLE(object _param) {}
}
