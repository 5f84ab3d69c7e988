/*
 * Runs a modal sound-settings panel for BGM and SE volumes on a 0 to 10 scale. OnCreate reads and
 * clamps both current volumes, keeps copies in m_nPrimaryBGMVol/m_nPrimarySEVol, and builds per
 * channel a number label, a mute toggle, ten pin toggles and plus/minus buttons. It then registers
 * all handlers. Every handler edits m_nBGMVol or m_nSEVol and refreshes labels, pins and mute
 * toggles from those fields; UpdateVolumeLabels also calls SetVolume(..., false), so changes apply
 * at once. The decision button sends the working values with true, the close button restores the
 * saved copies with false, and both then post CLOSE.
 */
using UnityEngine;

public class GVWndVolumeControl : WndBase {
  //==========================================
  // 変数（const）
  //==========================================

  //==========================================
  // 変数（readonly）
  //==========================================
  // 個別ID
  private int ID_BTN_BGM = MgrWnd.GetNewWindowID();
  /// <summary>
  /// Each ID is drawn from MgrWnd.GetNewWindowID when the instance is constructed. They therefore
  /// exist before OnCreate creates the widgets and registers commands against them.
  /// </summary>
  private int ID_BTN_SE = MgrWnd.GetNewWindowID();
  private int ID_BTN_BGM_VOLUME_ADD = MgrWnd.GetNewWindowID();
  private int ID_BTN_BGM_VOLUME_DEC = MgrWnd.GetNewWindowID();
  private int ID_BTN_SE_VOLUME_ADD = MgrWnd.GetNewWindowID();
  private int ID_BTN_SE_VOLUME_DEC = MgrWnd.GetNewWindowID();
  private int ID_BTN_UPDATE = MgrWnd.GetNewWindowID();
  private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

  //==========================================
  // 変数（private）
  //==========================================
  private int m_nBGMVol;
  /// <summary>
  /// Working volumes, together with m_nBGMVol: every control edits them and every Update* method
  /// reads them, within 0 to 10.
  /// </summary>
  private int m_nSEVol;
  /// <summary>
  /// Volumes as found when the window opened, after clamping. Only FUNC_BTN_CLOSE reads them, to
  /// undo the live preview.
  /// </summary>
  private int m_nPrimaryBGMVol;
  private int m_nPrimarySEVol;
  /// <summary>
  /// Ten window IDs per channel for the pin toggles. They are allocated in OnCreate rather than at
  /// construction, so they are null until then; MakeVolumePin indexes them 0 to 9.
  /// </summary>
  private int[] ID_TGL_BGM_PINS;
  private int[] ID_TGL_SE_PINS;
  /// <summary>
  /// Number labels kept from OnCreate so UpdateVolumeLabels can rewrite them. It calls SetText on
  /// them directly, so it relies on WndLbl.CreateFunc having returned a WndLbl.
  /// </summary>
  private WndLbl m_wndBGMVol;
  private WndLbl m_wndSEVol;

  //==========================================
  // 変数（getter/setter）
  //==========================================
  /// <summary>
  /// ウィンドウコマンド
  /// </summary>
  public enum E_COM {
    // 何もしない
    INVALID = 22,

    // 閉じる
    CLOSE,
  }

  //------------------------------------------
  // enum
  //------------------------------------------

  /// <summary>
  /// サウンドの種類
  /// </summary>
  public enum E_SOUND_TYPE {
    /// <summary>
    /// BGM = 0, SE = 1. MakeVolumePin uses this to pick the pin ID array, the current volume and
    /// the row's Y origin.
    /// </summary>
    BGM,
    SE,
  }

  public GVWndVolumeControl() {}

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
    // 必要な初期化を行う
    // BGM
    m_nBGMVol = MgrGVBGM.GetVolume();
    // Clamp to 0..10, the range the ten pins and the +/- limits assume. For example, a stored 12
    // becomes 10 and -3 becomes 0.
    if (m_nBGMVol < 0) m_nBGMVol = 0;
    if (m_nBGMVol > 10) m_nBGMVol = 10;
    // Saved after clamping, so cancelling restores the clamped value, not the raw one read from
    // MgrGVBGM.
    m_nPrimaryBGMVol = m_nBGMVol;

    // SE
    m_nSEVol = MgrGVSE.GetVolume();
    if (m_nSEVol < 0) m_nSEVol = 0;
    if (m_nSEVol > 10) m_nSEVol = 10;
    m_nPrimarySEVol = m_nSEVol;

    // 個別ID
    ID_TGL_BGM_PINS = new int[10];
    // Both pin ID arrays must be filled before the MakeVolumePin calls below read them. On each
    // pass an ID is drawn for BGM first, then for SE.
    ID_TGL_SE_PINS = new int[10];
    for (int i = 0; i < 10; ++i) {
      ID_TGL_BGM_PINS[i] = MgrWnd.GetNewWindowID();
      ID_TGL_SE_PINS[i] = MgrWnd.GetNewWindowID();
    }

    // ------------------------------
    // タイトル
    // ------------------------------
    var titleData =
        new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SOUND_VOLUME_SET),
                       DefsCol.UI, 238, 11, MgrSystem.FS_W22, this);
    WndLbl.CreateFunc(titleData);

    // ------------------------------
    // Hライン
    // ------------------------------
    var infoData = new InfoWnd(19, 172, 540, 10, this);
    // Horizontal divider at y 172, between the BGM title row at y 61 and the SE title row at y
    // 189.
    GVWndHLine.CreateFunc(infoData);

    // BGM
    int nPosXTitleBGM = 22;
    int nPosYTitleBGM = 61;
    int nPosXValueBGM = 165;
    int nPosYValueBGM = 61;
    // Despite the names, in the IWBtnBtn argument order MakeVolumePin uses (id, a value, x, y,
    // width, height), 105 fills the x slot and 51 the y slot. That puts the 48 by 48 BGM mute
    // toggle at (105, 51); the SE one gets (105, 181).
    int nPosYTogleBGM = 105;
    int nSizeTogleBGM = 51;
    int W20 = MgrSystem.FS_W20;
    var titleLblBGM = new InfoWndLbl(
        MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SOUND_BGM_TITLE), DefsCol.UI,
        nPosXTitleBGM, nPosYTitleBGM, W20, this);
    WndLbl.CreateFunc(titleLblBGM);

    var valueLblBGM = new InfoWndLbl(m_nBGMVol.ToString(), DefsCol.UI, nPosXValueBGM,
                                     nPosYValueBGM, W20, this);
    m_wndBGMVol = WndLbl.CreateFunc(valueLblBGM) as WndLbl;

    var tglData =
        new IWBtnBtn(ID_BTN_BGM, 91, nPosYTogleBGM, nSizeTogleBGM, 48, 48, this);
    WndTgl tglBGM = MgrWnd.CreateTgl(tglData);
    // State DOWN is the muted look and is used only when the volume is 0, matching UpdateToggleBtns.
    tglBGM.SetState(m_nBGMVol == 0 ? WndTgl.E_STATE.DOWN : WndTgl.E_STATE.UP);

    // Builds the ten BGM pins. This needs m_nBGMVol set and ID_TGL_BGM_PINS filled, both done
    // above.
    MakeVolumePin(E_SOUND_TYPE.BGM);

    // SE
    int nPosXTitleSE = 22;
    int nPosYTitleSE = 189;
    int nPosXValueSE = 165;
    int nPosYValueSE = 189;
    int nPosYTogleSE = 105;
    int nSizeTogleSE = 181;
    var titleLblSE =
        new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SOUND_SE__TITLE),
                       DefsCol.UI, nPosXTitleSE, nPosYTitleSE, W20, this);
    WndLbl.CreateFunc(titleLblSE);

    var valueLblSE = new InfoWndLbl(m_nSEVol.ToString(), DefsCol.UI, nPosXValueSE,
                                    nPosYValueSE, W20, this);
    m_wndSEVol = WndLbl.CreateFunc(valueLblSE) as WndLbl;

    tglData =
        new IWBtnBtn(ID_BTN_SE, 91, nPosYTogleSE, nSizeTogleSE, 48, 48, this);
    // The tglBGM local is reused for the SE mute toggle. Only its initial state is set here; later
    // code finds it again through ID_BTN_SE.
    tglBGM = MgrWnd.CreateTgl(tglData);
    tglBGM.SetState(m_nSEVol == 0 ? WndTgl.E_STATE.DOWN : WndTgl.E_STATE.UP);

    MakeVolumePin(E_SOUND_TYPE.SE);

    // ------------------------------
    // ボリューム変更ボタン
    // ------------------------------
    // 定数配置
    int nPosXOffset = 484;
    int nPosYOffset = 109;
    int nPosYOffsetSE = 244;
    int nPosXOffsetM = 50;
    int nWidthBtn = 48;
    int nHeightBtn = 48;

    // 文字列取得
    string strPlus = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PLUS);
    string strMinus = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_HYPHEN);

    // BGM
    var iconlabelBtnData =
        new IWBtnBtn(ID_BTN_BGM_VOLUME_ADD, (int)E_SYS_BTN.GENERIC_BLOCK, nPosXOffset,
                     nPosYOffset, nWidthBtn, nHeightBtn, this) { PARAM = 0,
                                                                 TITLE = strPlus };
    GVWndIconLblBtn.CreateFunc(iconlabelBtnData);
    iconlabelBtnData =
        new IWBtnBtn(ID_BTN_BGM_VOLUME_DEC, (int)E_SYS_BTN.GENERIC_BLOCK, nPosXOffsetM,
                     nPosYOffset, nWidthBtn, nHeightBtn, this) { PARAM = 0,
                                                                 TITLE = strMinus };
    GVWndIconLblBtn.CreateFunc(iconlabelBtnData);

    // SE
    iconlabelBtnData =
        new IWBtnBtn(ID_BTN_SE_VOLUME_ADD, (int)E_SYS_BTN.GENERIC_BLOCK, nPosXOffset,
                     nPosYOffsetSE, nWidthBtn, nHeightBtn, this) { PARAM = 0,
                                                                   TITLE = strPlus };
    GVWndIconLblBtn.CreateFunc(iconlabelBtnData);
    iconlabelBtnData =
        new IWBtnBtn(ID_BTN_SE_VOLUME_DEC, (int)E_SYS_BTN.GENERIC_BLOCK, nPosXOffsetM,
                     nPosYOffsetSE, nWidthBtn, nHeightBtn, this) { PARAM = 0,
                                                                   TITLE = strMinus };
    GVWndIconLblBtn.CreateFunc(iconlabelBtnData);

    // ------------------------------
    // OKボタン
    // ------------------------------
    int nPosX = 216;
    int nPosY = 312;
    string strOk = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION);
    var pcomBtnData =
        new InfoWnd(ID_BTN_UPDATE, nPosX, nPosY, 0, 0, this) {
          PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strOk)
        };
    // OK button at (216, 312), captioned with the decision message. Its press goes to
    // FUNC_BTN_UPDATE.
    GVWndComBtn.CreateFunc(pcomBtnData);

    // 閉じるボタン
    var closeInitData =
        new IWBtnBtnR(ID_BTN_CLOSE, (int)E_SYS_BTN.CLOSE, 0, 0, this);
    MgrWnd.CreateBtn(closeInitData);

    // コマンド登録
    RegCommand(ID_BTN_BGM, FUNC_TOGGLE_BGM);
    RegCommand(ID_BTN_SE, FUNC_TOGGLE_SE);
    RegCommand(ID_BTN_BGM_VOLUME_ADD, FUNC_BTN_BGM_ADD);
    RegCommand(ID_BTN_BGM_VOLUME_DEC, FUNC_BTN_BGM_DEC);
    RegCommand(ID_BTN_SE_VOLUME_ADD, FUNC_BTN_SE_ADD);
    RegCommand(ID_BTN_SE_VOLUME_DEC, FUNC_BTN_SE_DEC);
    RegCommand(ID_BTN_UPDATE, FUNC_BTN_UPDATE);
    RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

    // base.OnCreate runs last, once all children and commands are in place.
    base.OnCreate();
  }

  //==========================================
  // 関数（public/static）
  //==========================================
  //==============================
  /*！
   @brief サイズ取得
   @param
   @retval
  */
  //==============================
  public static int CalcWidth() { return 600; }
  /// <summary>
  /// Fixed 600 by 372 window size, available without an instance.
  /// </summary>
  public static int CalcHeight() { return 372; }

  //==========================================
  // 関数（protected）
  //==========================================
  //==============================
  /*！
   @brief ボリュームピン作成
   @param
   @retval
  */
  //==============================
  protected void MakeVolumePin(E_SOUND_TYPE eType) {
    // 図中の定数を定義
    int originX = 124, originY = 139;
    // The SE row reuses the same shape 133 pixels lower (origin 272 instead of 139).
    if (eType == E_SOUND_TYPE.SE) originY = 272;
    // Pin i (0 to 9) gets x = 124 + 35i, y = originY - 5i, height = 16 + 5i and width 26. So y +
    // height is the same for every pin and each pin is 5 taller than the previous one. For
    // example, BGM pin 9 gets x 439, y 94, height 61, and 94 + 61 = 155, the same as pin 0 (139 +
    // 16).
    int bottom = 26;
    int top = 16;
    int width = 35;
    int heightModify = 5;

    // ピンを作成
    for (int i = 0; i < 10; ++i) {
      // 作成に常時必要な変数を作る
      int id = ID_TGL_BGM_PINS[i];
      // BGM is the default; the SE branch overwrites both the ID and the volume.
      int nowVolume = m_nBGMVol;
      if (eType == E_SOUND_TYPE.SE) {
        id = ID_TGL_SE_PINS[i];
        nowVolume = m_nSEVol;
      }

      // 位置を決定
      //  図中の式に当てはめて計算
      int x = originX + width * i;
      int y = originY - heightModify * i;
      int height = top + heightModify * i;

      // ピンを作る
      var infoData = new IWBtnBtn(id, 35, x, y, bottom, height, this);
      // The state follows the rule shared with UpdateVolumePins: pin i is DOWN when volume <= i,
      // so exactly as many pins as the volume are UP. A volume of 3 leaves pins 0 to 2 UP and pins
      // 3 to 9 DOWN.
      WndTgl tgl = MgrWnd.CreateTgl(infoData);

      // 現在ボリュームが、for文のi以下＝OFF
      tgl.SetState(nowVolume <= i ? WndTgl.E_STATE.DOWN : WndTgl.E_STATE.UP);

      // パラメータをセット
      tgl.SetParam(Util.IDXtoID(i));

      // コマンドを登録
      if (eType == E_SOUND_TYPE.BGM) {
        // The continue skips the SE registration, so each pin gets exactly one handler, for its
        // own channel.
        RegCommand(id, FUNC_TGL_VOLUME_PINS_BGM);
        continue;
      }
      RegCommand(id, FUNC_TGL_VOLUME_PINS_SE);
    }
  }

  //==============================
  /*！
   @brief ボリュームピン更新
   @param
   @retval
  */
  //==============================
  protected void UpdateVolumePins() {
    // BGMのピンを更新
    for (int i = 0; i < 10; ++i) {
      // Both rows are refreshed on every call, whichever channel changed. A pin that MgrWnd.Find
      // does not return as a WndTgl is skipped.
      WndTgl tgl = MgrWnd.Find(ID_TGL_BGM_PINS[i]) as WndTgl;
      if (tgl == null) continue;
      tgl.SetState(m_nBGMVol <= i ? WndTgl.E_STATE.DOWN : WndTgl.E_STATE.UP);
    }

    // SEのピンを更新
    for (int i = 0; i < 10; ++i) {
      WndTgl tgl = MgrWnd.Find(ID_TGL_SE_PINS[i]) as WndTgl;
      if (tgl == null) continue;
      tgl.SetState(m_nSEVol <= i ? WndTgl.E_STATE.DOWN : WndTgl.E_STATE.UP);
    }
  }

  //==============================
  /*！
   @brief ボリュームラベル更新
   @param
   @retval
  */
  //==============================
  protected void UpdateVolumeLabels() {
    // Besides rewriting the text, this is the step that applies the working volumes with
    // SetVolume(..., false), so every caller previews its change immediately.
    m_wndBGMVol.SetText(m_nBGMVol.ToString());
    m_wndSEVol.SetText(m_nSEVol.ToString());

    // ボリュームも変更する
    MgrGVBGM.SetVolume(m_nBGMVol, false);
    MgrGVSE.SetVolume(m_nSEVol, false);
  }

  //==============================
  /*！
   @brief トグルボタン更新
   @param
   @retval
  */
  //==============================
  protected void UpdateToggleBtns() {
    WndTgl tglBGM = MgrWnd.Find(ID_BTN_BGM) as WndTgl;
    WndTgl tglSE = MgrWnd.Find(ID_BTN_SE) as WndTgl;
    // If either mute toggle is missing, neither one is updated.
    if (tglBGM == null || tglSE == null) return;

    // 0ならDOWN、違うならUP
    tglBGM.SetState(m_nBGMVol > 0 ? WndTgl.E_STATE.UP : WndTgl.E_STATE.DOWN);
    tglSE.SetState(m_nSEVol > 0 ? WndTgl.E_STATE.UP : WndTgl.E_STATE.DOWN);
  }

  //------------------------------------------
  // コマンド
  //------------------------------------------

  // BGM増加ボタン
  protected bool FUNC_BTN_BGM_ADD(int _type, object _param) /*ANALYSIS[NOT_WARN]*/ {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // At 10 the press changes nothing but still returns true. The refresh order is labels (which
      // also applies the volume), then mute toggles, then pins.
      if (m_nBGMVol < 10) {
        ++m_nBGMVol;

        // ラベルも更新
        UpdateVolumeLabels();
        UpdateToggleBtns();
        UpdateVolumePins();
      }
      return true;
    }

    return false;
  }

  // BGM減少ボタン
  protected bool FUNC_BTN_BGM_DEC(int _type, object _param) /*ANALYSIS[NOT_WARN]*/ {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // Same as the add handler, with a floor at 0. Reaching 0 turns the BGM mute toggle DOWN
      // through UpdateToggleBtns.
      if (m_nBGMVol > 0) {
        --m_nBGMVol;

        // ラベルも更新
        UpdateVolumeLabels();
        UpdateToggleBtns();
        UpdateVolumePins();
      }
      return true;
    }

    return false;
  }

  // SE増加ボタン
  protected bool FUNC_BTN_SE_ADD(int _type, object _param) /*ANALYSIS[NOT_WARN]*/ {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // SE version of FUNC_BTN_BGM_ADD, capped at 10.
      if (m_nSEVol < 10) {
        ++m_nSEVol;

        // ラベルも更新
        UpdateVolumeLabels();
        UpdateToggleBtns();
        UpdateVolumePins();
      }
      return true;
    }

    return false;
  }

  // SE減少ボタン
  protected bool FUNC_BTN_SE_DEC(int _type, object _param) /*ANALYSIS[NOT_WARN]*/ {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // SE version of FUNC_BTN_BGM_DEC, floored at 0.
      if (m_nSEVol > 0) {
        --m_nSEVol;

        // ラベルも更新
        UpdateVolumeLabels();
        UpdateToggleBtns();
        UpdateVolumePins();
      }
      return true;
    }

    return false;
  }

  // 更新ボタン
  protected bool FUNC_BTN_UPDATE(int _type, object _param) {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // Commits the working values with the true flag and leaves the saved originals as they are.
      // The window is then asked to close by posting E_COM.CLOSE (23) to ID.
      MgrGVBGM.SetVolume(m_nBGMVol, true);
      MgrGVSE.SetVolume(m_nSEVol, true);
      PostCommand(ID, (int)E_COM.CLOSE, _param);
      return true;
    }
    return false;
  }

  // 閉じるボタン
  protected bool FUNC_BTN_CLOSE(int _type, object _param) {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // Cancel path: the previewed volumes are replaced by the values saved in OnCreate, passing
      // the same false flag as the preview calls. E_COM.CLOSE is then posted.
      MgrGVBGM.SetVolume(m_nPrimaryBGMVol, false);
      MgrGVSE.SetVolume(m_nPrimarySEVol, false);
      PostCommand(ID, (int)E_COM.CLOSE, _param);
      return true;
    }
    return false;
  }

  // ボタン
  protected bool FUNC_TOGGLE_BGM(int _type, object _param) /*ANALYSIS[NOT_WARN]*/ {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // 押された後の状態を知る
      WndTgl tgl = MgrWnd.Find(ID_BTN_BGM) as WndTgl;
      if (tgl == null) return true;
      // The toggle has already flipped when this runs, so any state other than UP means it was
      // just switched to mute.
      bool bIsOff = (tgl.STATE != WndTgl.E_STATE.UP);

      // 状態によるボリューム変更
      if (bIsOff) {
        // Muting sets 0, and unmuting always sets 1 rather than the volume before muting: 7, tap,
        // 0, tap, 1. UpdateToggleBtns is not called, because the toggle already shows the new
        // state.
        m_nBGMVol = 0;
      }
      else {
        m_nBGMVol = 1;
      }

      // ラベルも更新
      UpdateVolumeLabels();
      UpdateVolumePins();

      return true;
    }

    return false;
  }

  // ボタン
  protected bool FUNC_TOGGLE_SE(int _type, object _param) /*ANALYSIS[NOT_WARN]*/ {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // 押された後の状態を知る
      WndTgl tgl = MgrWnd.Find(ID_BTN_SE) as WndTgl;
      if (tgl == null) return true;
      // Same reading as FUNC_TOGGLE_BGM: any state other than UP means muted.
      bool bIsOff = (tgl.STATE != WndTgl.E_STATE.UP);

      // 状態によるボリューム変更
      if (bIsOff) {
        m_nSEVol = 0;
      }
      else {
        m_nSEVol = 1;
      }

      // ラベルも更新
      UpdateVolumeLabels();
      UpdateVolumePins();

      return true;
    }

    return false;
  }

  // ボタン
  protected bool FUNC_TGL_VOLUME_PINS_BGM(int _type, object _param)
      /*ANALYSIS[NOT_WARN]*/ {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // 押された後の状態を知る
      WndTgl tgl = MgrWnd.Find(ID_BTN_BGM) as WndTgl;
      // Reads the BGM mute toggle, not the tapped pin. _param is unboxed as int, so it must arrive
      // as a boxed int.
      if (tgl == null) return true;

      // ボリュームを決定
      if (m_nBGMVol == (int)_param) {
        // Tapping the pin whose value equals the current volume steps by one: down if the mute
        // toggle is UP, up otherwise. Any other pin jumps straight to _param. For example, volume
        // 5 with _param 5 gives 4, and with _param 3 gives 3.
        m_nBGMVol =
            (tgl.STATE == WndTgl.E_STATE.UP) ? m_nBGMVol - 1 : m_nBGMVol + 1;
      }
      else {
        m_nBGMVol = (int)_param;
      }

      // ラベルも更新
      UpdateVolumeLabels();
      UpdateVolumePins();
      // The mute toggle is refreshed last, after the volume is settled, so a result of 0 shows it
      // DOWN.
      UpdateToggleBtns();

      return true;
    }

    return false;
  }

  // ボタン
  protected bool FUNC_TGL_VOLUME_PINS_SE(int _type, object _param)
      /*ANALYSIS[NOT_WARN]*/ {
    if (_type == (int)E_COMMAND_TYPE.COMMAND) {
      // 押された後の状態を知る
      WndTgl tgl = MgrWnd.Find(ID_BTN_SE) as WndTgl;
      if (tgl == null) return true;

      // ボリュームを決定
      if (m_nSEVol == (int)_param) {
        // Same stepping rule as the BGM pins, using the SE mute toggle's state.
        m_nSEVol =
            (tgl.STATE == WndTgl.E_STATE.UP) ? m_nSEVol - 1 : m_nSEVol + 1;
      }
      else {
        m_nSEVol = (int)_param;
      }

      // ラベルも更新
      UpdateVolumeLabels();
      UpdateVolumePins();
      UpdateToggleBtns();

      return true;
    }

    return false;
  }
}
