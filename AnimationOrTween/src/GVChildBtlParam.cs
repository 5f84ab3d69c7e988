/*
 * Builds three battle child windows from the window manager's labels, sprites, bars and sizers.
 * GVChildBtlParam shows a ship's attack and armor values and flashes a colour tween whenever
 * NotifyUpdateParam raises or lowers one. GVChildBtlPoint draws up to six battle-point icons, a
 * recovery button, a countdown label and a fever sprite. Its Update polls the match state each
 * frame, and Unity's InvokeRepeating refreshes the countdown once a second. GVChildBtlResultShip
 * lays out a result card from a GVCPBtlResultShip parameter: ship sprite with side frame, order
 * badge, durability and crew readouts, and a wreck overlay when the ship is lost.
 */
using UnityEngine;

/// 戦艦ウィンドウ
public class GVChildBtlParam : ChildBase
{
    /// <summary>
    /// Created in OnCreate before MakeParts runs, because MakeAlly and MakeEnemy read the base
    /// attack and defence from it.
    /// </summary>
    BtlDmgFunc m_rDmgFunc = null;
    /// <summary>
    /// Fixed IDs are taken once per instance so the value labels built in MakeAlly or MakeEnemy can
    /// be found again by NotifyUpdateParam. The caption labels get no ID and cannot be looked up.
    /// </summary>
    int ID_LBL_ATK = MgrWnd.GetNewWindowID();
    int ID_LBL_DEF = MgrWnd.GetNewWindowID();

    //=========================================================================
    // MonoBehavior

    public GVChildBtlParam(){}

    //Use this for initialization
    public void Start ()
    {
        base.Start();
    }
    
    // Update is called once per frame
    public void Update ()
    {
        base.Update();
    }

    /// <summary>
    /// The order matters: the damage helper must exist before MakeParts builds the labels, and
    /// base.OnCreate runs last, after every part exists.
    /// </summary>
    public override void OnCreate()
    {
        m_rDmgFunc = new BtlDmgFunc();

        MakeParts();

        base.OnCreate();
    }

    //---------------------------------------------------------------------
    // 自分以外から操作される関数群

    /// 横幅計算
    public static int CalcWidth()
    {
        return 128;
    }
    /// 高さ計算
    public static int CalcHeight()
    {
        return 52;
    }

    /// イベント生成
    public static WndBase CreateFunc(InfoWnd _info)
    {
        // Factory for the window manager: it creates this child from the given InfoWnd, and
        // OnCreate then builds the contents.
        return MgrWnd.CreateWindow<GVChildBtlParam>(_info);
    }

    /// <summary>
    /// Writes new values into the two value labels and animates each one that changed. The old
    /// value comes from parsing the label's current text, so that text must be a plain integer such
    /// as "120"; anything else makes int.Parse throw. Example: text "120", new attack 95: the label
    /// becomes "95" and tweens from the system colour toward the down colour. An equal value only
    /// updates the text, with no tween.
    /// </summary>
    public void NotifyUpdateParam(int _nAtk, int _nDef)
    {
        // 攻撃数値
        WndLbl wndAtk = MgrWnd.Find(ID_LBL_ATK) as WndLbl;
        // Missing labels are skipped quietly, so a call made before MakeParts or for a side that
        // built nothing does nothing.
        if (wndAtk != null)
        {
            int nPrev = int.Parse(wndAtk.GetText());
            wndAtk.SetText(_nAtk.ToString());
            // Every tween ends in AfterTweenColor, which clears the tween and puts the system
            // colour back, so the highlight is only temporary.
            if (nPrev > _nAtk)
            {
                // 悪くなっているなら赤
                Color colStart = DefsCol.SYS;
                Color colEnd = DefsCol.Get(E_COL.RATIO_DOWN);
                wndAtk.SetTweenColor(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, colStart, colEnd, 2.0f, AfterTweenColor);
            }
            else if (nPrev < _nAtk)
            {
                // 良くなっているなら青
                Color colStart = DefsCol.SYS;
                Color colEnd = DefsCol.Get(E_COL.RATIO_UP);
                wndAtk.SetTweenColor(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, colStart, colEnd, 2.0f, AfterTweenColor);
            }
        }

        // 防御数値
        WndLbl wndDef = MgrWnd.Find(ID_LBL_DEF) as WndLbl;
        // Same handling as attack, driven by the defence label and _nDef.
        if (wndDef != null)
        {
            int nPrev = int.Parse(wndDef.GetText());
            wndDef.SetText(_nDef.ToString());
            if (nPrev > _nDef)
            {
                // 悪くなっているなら赤
                Color colStart = DefsCol.SYS;
                Color colEnd = DefsCol.Get(E_COL.RATIO_DOWN);
                wndDef.SetTweenColor(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, colStart, colEnd, 2.0f, AfterTweenColor);
            }
            else if (nPrev < _nDef)
            {
                // 良くなっているなら青
                Color colStart = DefsCol.SYS;
                Color colEnd = DefsCol.Get(E_COL.RATIO_UP);
                wndDef.SetTweenColor(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, colStart, colEnd, 2.0f, AfterTweenColor);
            }
        }
    }

    //---------------------------------------------------------------------

    public static void SecondFunc(WndBase wndTarget, float fParam)
    {
    }

    //---------------------------------------------------------------------
    // 作成まわり

    protected void MakeParts()
    {
        // Only ALLY and ENEMY build parts. Any other side value leaves the window empty, and
        // NotifyUpdateParam then finds no labels.
        S_BTL_SHIP dat = GetParam<S_BTL_SHIP>();

        switch( dat.SIDE )
        {
        case E_BATTLE_SIDE.ALLY:
            MakeAlly();
            break;

        case E_BATTLE_SIDE.ENEMY:
            MakeEnemy();
            break;
        }

    }

    // 自軍タイプ作成

    protected void MakeAlly()
    {
        // Builds a shadow panel the size of CalcWidth and CalcHeight (128 by 52), then a sizer
        // with two rows: caption, value; caption, value.
        S_BTL_SHIP dat = GetParam<S_BTL_SHIP>();

        //------------影生成------------

        // 基礎データ
        InfoWnd infoShadow = new InfoWnd(
            MgrWnd.GetNewWindowID()
            , MgrWnd.Inst.ATLAS
            , MgrWnd.PATH_BTLSAHDOW
            , 0
            , 0
            , CalcWidth()
            , CalcHeight()
            , this);

        // ウィンドウ作成
        WndBase wndShadow = MgrWnd.CreateWindow<WndBase>(infoShadow);

        // 黒に置き換え
        wndShadow.SetColor(
            new Color(0.0f, 0x11 / 255.0f, 0xE / 255.0f)
            , true);

        // ------------ パラメータ作成 -------------

        int nAtk = m_rDmgFunc.GetAtkBase(dat);
        // Defence is read with E_BATTLE_ATTR.INVALID as the attribute.
        int nDef = m_rDmgFunc.GetDefBase(dat, E_BATTLE_ATTR.INVALID);

        // ビルド必要データ
        int nFS = MgrSystem.FS_W12;

        // ラベル作成
        InfoWndLbl imgDm0 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK), DefsCol.SYS, nFS, this);
        // Only the value labels carry the fixed IDs and right pivots, so the numbers line up at
        // their right edge and can be rewritten later.
        InfoWndLbl imgDm1 = new InfoWndLbl(ID_LBL_ATK, nAtk.ToString(), DefsCol.SYS, nFS, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        InfoWndLbl imgDm2 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ARMOR), DefsCol.SYS, nFS, this);
        InfoWndLbl imgDm3 = new InfoWndLbl(ID_LBL_DEF, nDef.ToString(), DefsCol.SYS, nFS, this, MgrWnd.E_INNER_PIVOT.RIGHT);

        // ------------ 作成開始 -------------

        // サイザー作成
        m_Sizer = new WndSizer();
        // Vertical layout: an 8-unit top blank, then two horizontal rows. Each row is a 20-unit
        // indent, the caption, a 60-unit gap and the value label.
        m_Sizer.BeginVertical();

        // 上ブランク
        m_Sizer.InsertVBlank(8);

        // ダメージテキスト
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(20);
        m_Sizer.Insert(MgrWnd.CreateLbl, imgDm0);
        m_Sizer.InsertHBlank(60);
        m_Sizer.Insert(MgrWnd.CreateLbl, imgDm1);
        m_Sizer.EndHorizontal();
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(20);
        m_Sizer.Insert(MgrWnd.CreateLbl, imgDm2);
        m_Sizer.InsertHBlank(60);
        m_Sizer.Insert(MgrWnd.CreateLbl, imgDm3);
        m_Sizer.EndHorizontal();

        m_Sizer.EndVertical();

        // Create places every inserted element, so all Begin calls must be closed by their
        // matching End calls before it.
        m_Sizer.Create(0, 0);
    }

    protected void MakeEnemy()
    {
        // The enemy layout differs from MakeAlly only in its shadow info, which is an InfoWndR;
        // the labels and sizer steps are the same, so changes to one usually belong in both.
        S_BTL_SHIP dat = GetParam<S_BTL_SHIP>();

        //------------影生成------------

        // 基礎データ
        InfoWnd infoShadow = new InfoWndR( //敵の場合は少しだけ要素の並びが入れ替わり
            MgrWnd.GetNewWindowID()
            , MgrWnd.Inst.ATLAS
            , MgrWnd.PATH_BTLSAHDOW
            , 0
            , 0
            , CalcWidth()
            , CalcHeight()
            , this);

        // ウィンドウ作成
        WndBase wndShadow = MgrWnd.CreateWindow<WndBase>(infoShadow);

        // 黒に置き換え
        wndShadow.SetColor(
            new Color(0.0f, 0x11 / 255.0f, 0xE / 255.0f)
            , true);

        // ------------ パラメータ作成 -------------

        int nAtk = m_rDmgFunc.GetAtkBase(dat);
        int nDef = m_rDmgFunc.GetDefBase(dat, E_BATTLE_ATTR.INVALID);

        // ビルド必要データ
        int nFS = MgrSystem.FS_W12;

        // ラベル作成
        InfoWndLbl imgDm0 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK), DefsCol.SYS, nFS, this);
        InfoWndLbl imgDm1 = new InfoWndLbl(ID_LBL_ATK, nAtk.ToString(), DefsCol.SYS, nFS, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        InfoWndLbl imgDm2 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ARMOR), DefsCol.SYS, nFS, this);
        InfoWndLbl imgDm3 = new InfoWndLbl(ID_LBL_DEF, nDef.ToString(), DefsCol.SYS, nFS, this, MgrWnd.E_INNER_PIVOT.RIGHT);

        // ------------ 作成開始 -------------

        // サイザー作成
        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();

        // 上ブランク
        m_Sizer.InsertVBlank(8);

        // ダメージテキスト
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(20);
        m_Sizer.Insert(MgrWnd.CreateLbl, imgDm0);
        m_Sizer.InsertHBlank(60);
        m_Sizer.Insert(MgrWnd.CreateLbl, imgDm1);
        m_Sizer.EndHorizontal();
        m_Sizer.BeginHorizontal();
        m_Sizer.InsertHBlank(20);
        m_Sizer.Insert(MgrWnd.CreateLbl, imgDm2);
        m_Sizer.InsertHBlank(60);
        m_Sizer.Insert(MgrWnd.CreateLbl, imgDm3);
        m_Sizer.EndHorizontal();

        m_Sizer.EndVertical();

        m_Sizer.Create(0, 0);
    }

    //=========================================================================
    // アクション

    // 文字拡大縮小
    public static void AfterTweenExpand(WndBase wndTarget, float fParam)
    {
        // Resets the scale after a tween. 0.8 and the 1.25 in AfterTweenContract are reciprocals
        // (0.8 × 1.25 = 1), so running one after the other returns to the starting scale.
        wndTarget.ClearTweenScale();
        wndTarget.SetScale(0.8f);
    }
    public static void AfterTweenContract(WndBase wndTarget, float fParam)
    {
        wndTarget.ClearTweenScale();
        wndTarget.SetScale(1.25f);
    }

    /// <summary>
    /// Completion callback for the colour tweens in NotifyUpdateParam: it drops the tween and sets
    /// the label back to the system colour.
    /// </summary>
    public static void AfterTweenColor(WndBase wndTarget, float fParam)
    {
        wndTarget.ClearTweenColor();
        wndTarget.SetColor(DefsCol.SYS, true);
    }
};
/// バトルポイント表示
public class GVChildBtlPoint : ChildBase
{
    /// <summary>
    /// Bit flags combined into the int creation parameter. Example: WINDOW | TITLE | TIMER = 0x0B
    /// (11) draws the panel, the title with the recover button, and the countdown, with no fever
    /// sprite.
    /// </summary>
    public enum E_DISP_MENU
    {
        WINDOW      = 0x0001,   //!< ウィンドウ盤
        TITLE       = 0x0002,   //!< タイトルと回復ボタンを表示
        TITLE_L     = 0x0004,   //!< ドライブゲージと並列したタイトルを表示
        TIMER       = 0x0008,   //!< タイマーを表示
        FEVER       = 0x0010,   //!< フィーバー来た時に表示する
    };

    /// <summary>
    /// Flag set read from INIT_INFO.PARAM in OnCreate. It stays 0, which shows only the point
    /// icons, when no parameter is given.
    /// </summary>
    int m_nDispMenu = 0;
    int m_nPointY = 0;

    int ID_WND_BASE = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Holds the sprite ID of each point icon. The IDs are taken in OnCreate's loop and used by
    /// UpdatePointParts to swap icons.
    /// </summary>
    int[] ID_POINT_ARRAY = new int[MAX_POINT];
    int ID_TIMER = MgrWnd.GetNewWindowID();
    int ID_SPR_FEVER = MgrWnd.GetNewWindowID();
    int ID_BTN_RECOVER = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Last battle point count seen. UpdateValue compares it to the live value each frame and
    /// redraws only when the count changes.
    /// </summary>
    int m_nBtlPointPrev = 0;

    bool m_bBtlFeverPrev = false;

    /// <summary>
    /// Set whenever the points or the fever state change. Nothing here clears it; the public UPDATE
    /// setter lets other code read it and reset it.
    /// </summary>
    bool m_bUpdate = false;

    /// 横位置
    int POS_TITLE_X = 15;
    /// 縦位置（タイトル）
    int POS_TITLE_LY = 8;
    /// 横位置（タイマー）
    int POS_TIMER_X = 30;
    /// 横位置（ポイント）
    int POS_DP_X = 27;
    /// 横間隔
    int POS_DP_Span = 32;
    /// 横位置（ドライブポイントタイトル）
    int POS_DP_TSpan = 125;

    /// 横位置（タイマー誤差）
    int POS_TIMER_X2 = 0;
    /// 回復ボタン横幅
    int POS_RECOVER_W = 100;
    /// 回復ボタン高さ
    int POS_RECOVER_H = 32;

    /// 使用数
    int m_nUsePoint = 0;

    /// フィーバー描画用
    int m_nFeverX = 0;
    /// フィーバー描画用
    int m_nFeverY = 0;

    //=========================================================================
    // プロパティ

    /// ポイント表示最大個数
    static int MAX_POINT { get { return 6; } }

    //---------------------------------------------------------------------

    /// フラグ状態
    public bool UPDATE
    {
        get { return m_bUpdate; }
        set { m_bUpdate = value; }
    }

    public bool FEVER_PREV { get { return m_bBtlFeverPrev; } }

    //=========================================================================
    // MonoBehavior

    //Use this for initialization
    void Start ()
    {
        base.Start();
    }
    
    // Update is called once per frame
    void Update ()
    {
        base.Update();

        // Polls every frame after the base update. The countdown text also refreshes once a second
        // through the InvokeRepeating set up in OnCreate.
        UpdateValue();
    }

    public override void OnCreate()
    {
        // Stores the count, refreshes the match points, and raises m_bUpdate if the refresh
        // changed the count, so the owner learns of a change found at creation.
        m_nBtlPointPrev = MgrGVPlayer.MATCH.BTL_POINT;
        MgrGVPlayer.MATCH.UpdateBtlPoint();
        if( m_nBtlPointPrev != MgrGVPlayer.MATCH.BTL_POINT )
        {
            m_bUpdate = true;
        }

        m_nBtlPointPrev = MgrGVPlayer.MATCH.BTL_POINT;

        m_bBtlFeverPrev = MgrGVPlayer.STATUS.IsVictoryChance();
        if( m_bBtlFeverPrev != MgrGVPlayer.STATUS.IsVictoryChance() )
        {
            m_bUpdate = true;
        }

        m_bBtlFeverPrev = MgrGVPlayer.STATUS.IsVictoryChance();

        // Unity calls UpdateTimer by name every second, starting after one second. Renaming the
        // method silently stops the countdown.
        InvokeRepeating("UpdateTimer", 1.0f, 1.0f);

        //------------------------------------------------------

        if (INIT_INFO.PARAM != null)
        {
            // The parameter is unboxed straight to int, so it must hold an int of E_DISP_MENU
            // flags.
            m_nDispMenu = (int)INIT_INFO.PARAM;
        }

        //------------------------------------------------------

        // 基礎情報
        int nPosY = 6;
        // Without the WINDOW flag, elements are parented to this child, the top offset is 0, and
        // the x positions are shifted left by POS_DP_X. Example: the title goes from 15 to -12 and
        // the timer from 30 to 3, while the first point starts at 0 instead of 27.
        WndBase wndParent = null;

        // ウィンドウ生成
        if ((m_nDispMenu & (int)E_DISP_MENU.WINDOW) != 0)
        {
            InfoWnd info = new InfoWnd(
                ID_WND_BASE
                , 0
                , 0
                , CalcWidth()
                , CalcHeight()
                , this);

            wndParent = MgrWnd.CreateWindow<WndBase>(info);
        }
        else
        {
            wndParent = this;
            nPosY = 0;
            POS_TITLE_X -= POS_DP_X;
            POS_TIMER_X -= POS_DP_X;
            POS_DP_X = 0;
        }

        // タイトル生成
        if ((m_nDispMenu & (int)E_DISP_MENU.TITLE) != 0)
        {
            // 各テキストに設定情報作成＆生成
            string strTitle = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSPOWER);

            // The title sits at POS_TITLE_X on the current row. The row then grows by 25, so the
            // points start at y 31 with the window and at 25 without it.
            InfoWndLbl infoTitle = new InfoWndLbl(MgrWnd.GetNewWindowID(), strTitle, DefsCol.UI, POS_TITLE_X, nPosY, MgrSystem.FS_W20, wndParent);
            MgrWnd.CreateLbl(infoTitle);

            // The recover button is placed from POS_DP_TSpan plus WndBase.MHX and raised 2 units
            // above the title. Its command handler is registered just below under the same ID.
            InfoWnd infoRecovery = 
                new IWBtnBtn(
                    ID_BTN_RECOVER
                    , 1
                    , POS_DP_TSpan + WndBase.MHX
                    , nPosY - 2
                    , POS_RECOVER_W
                    , POS_RECOVER_H
                    , wndParent){ 
                    PARAM = (object)47
                    ,TITLE = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER)
            };

            MgrWnd.CreateWindow<GVWndIconLblBtn>((IWBtnBtn)infoRecovery);

            // Clicks on the recover button go to FUNC_BTN_RECOVER, which only acts on COMMAND
            // events.
            RegCommand(ID_BTN_RECOVER, FUNC_BTN_RECOVER);

            // 移動量追加
            nPosY += 25;
        }

        // タイトルL生成
        if ((m_nDispMenu & (int)E_DISP_MENU.TITLE_L) != 0)
        {
            // 各テキストに設定情報作成＆生成
            string strTitle = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSPOWER);

            // The side title is moved down by POS_TITLE_LY, and the points shift right by
            // POS_DP_TSpan. With the window, the first point moves from 27 to 152, so the points
            // line up to the right of this title.
            InfoWndLbl infoTitle = new InfoWndLbl(MgrWnd.GetNewWindowID(), strTitle, DefsCol.UI, POS_DP_X, nPosY + POS_TITLE_LY, MgrSystem.FS_W20, wndParent);
            MgrWnd.CreateLbl(infoTitle);

            // 横移動量を追加
            POS_TIMER_X += POS_TIMER_X2;
            POS_DP_X += POS_DP_TSpan;
        }

        // 基点座標を保存
        m_nPointY = nPosY;

        // ポイント生成
        for (int i = 0; i < MAX_POINT; ++i)
        {
            // Each icon gets a new ID and starts ON when its index is below the current battle
            // points. Example: 4 points with the window on give ON icons at x 27, 59, 91 and 123,
            // and OFF icons at 155 and 187.
            ID_POINT_ARRAY[i] = MgrWnd.GetNewWindowID();

            // ポイント部材変更用
            int nPointSprID = (int)E_SYS_ICON.ACTION_POINT_OFF;

            // 所持ポイントの場合は色を変更
            if (i < MgrGVPlayer.MATCH.BTL_POINT)
            {
                nPointSprID = (int)E_SYS_ICON.ACTION_POINT_ON;
            }

            // インフォ配置
            InfoWnd imgPoint = new IWIconSpr(ID_POINT_ARRAY[i], nPointSprID, POS_DP_X, m_nPointY, 36, 36, wndParent);

            // 直接スプライト生成
            MgrWnd.CreateSpr((IWIconSpr)imgPoint);

            // 連続で配置するので座標調整
            POS_DP_X += POS_DP_Span;
        }

        // フィーバー
        if ((m_nDispMenu & (int)E_DISP_MENU.FEVER) != 0)
        {
            // After the loop, POS_DP_X is already past the last icon: 27 + 6 × 32 = 219 in the
            // window layout. The fever sprite therefore lands to the right of the points, 4 units
            // above the point row.
            m_nFeverX = POS_DP_X + WndBase.MHX;
            m_nFeverY = nPosY - 4;

            UpdateFeverDisp();
        }

        // 次行に移動
        nPosY += 48;

        // タイマー生成
        if ((m_nDispMenu & (int)E_DISP_MENU.TIMER) != 0)
        {
            // 文字列情報確認
            string strTimer = "";

            // The countdown label is created even when it is not needed, with empty text, so
            // UpdateTimer can fill it in later.
            if (IsNeedLeftTime())
            {
                strTimer = GetLeftTime();
            }

            InfoWndLbl imgTimerLbl = new InfoWndLbl(ID_TIMER, strTimer, DefsCol.UI, POS_TIMER_X, nPosY, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(imgTimerLbl);
        }

        base.OnCreate();
    }

    /// 横幅
    public static int CalcWidth()
    {
        return 253;
    }
    /// 高さ
    public static int CalcHeight()
    {
        return 111;
    }

    /// 使用数設定
    public void SetUsePoint(int _nUsePoint)
    {
        // Negative counts are clamped to 0. A count larger than the held points is not clamped;
        // UpdatePointParts then marks every held point as pending.
        m_nUsePoint = _nUsePoint;
        if ( m_nUsePoint < 0) m_nUsePoint = 0;

        UpdatePointParts();
    }

    //=========================================================================
    protected void UpdatePointParts()
    {
        // 何個小さく表示するか
        int nSmall = MgrGVPlayer.MATCH.BTL_POINT - m_nUsePoint;

        // Held points below nSmall show ON, held points from nSmall upward show APPO, and the rest
        // show OFF. Example: 4 held and 2 used gives nSmall 2, so icons 0 and 1 are ON, 2 and 3
        // are APPO, and 4 and 5 are OFF.
        for (int i = 0; i < MAX_POINT; ++i)
        {
            // ポイント部材変更用
            int nPointSprID = (int)E_SYS_ICON.ACTION_POINT_OFF;

            // 所持ポイントの場合は色を変更
            if (i < MgrGVPlayer.MATCH.BTL_POINT)
            {
                nPointSprID = (int)E_SYS_ICON.ACTION_POINT_ON;

                // 使用数より小さい場合は小さく表示する
                if (i >= nSmall)
                {
                    nPointSprID = (int)E_SYS_ICON.ACTION_POINT_APPO;
                }
            }

            // Icons are swapped in place by ID rather than rebuilt, so their positions from
            // OnCreate stay as they were.
            WndSprite wndTarget = MgrWnd.Find(ID_POINT_ARRAY[i]) as WndSprite;

            if (wndTarget != null)
            {
                wndTarget.ChangeSprite( MgrGVAtlas.AtlasIcon(nPointSprID), MgrGVAtlas.PathIcon(nPointSprID));
            }

            // 連続で配置するので座標調整
            POS_DP_X += POS_DP_Span;
        }
    }

    protected void UpdateFeverDisp()
    {
        // Removing any old sprite first lets this method be called repeatedly without stacking
        // duplicates.
        MgrWnd.FindDestroy(ID_SPR_FEVER);

        // With no victory chance, the old sprite stays removed and nothing new is drawn.
        if (!MgrGVPlayer.STATUS.IsVictoryChance())
            return;

        E_SYS_TEXTCG spriteID = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;

        // Picks the small text sprite for the current fever kind. A kind not listed returns early,
        // so there is no sprite, and the first value assigned to spriteID is never drawn.
        switch( MgrGVPlayer.STATUS.EVENT_MATCH_FERVER )
        {
        case E_EVENT_MATCH_FEVER.ECONOMY_CHANCE:
            spriteID = E_SYS_TEXTCG.EVENT_ECONOMY_CHANCE_S;
            break;
        case E_EVENT_MATCH_FEVER.SKILL_CHANCE:
            spriteID = E_SYS_TEXTCG.EVENT_SKILL_CHANCE_S;
            break;
        case E_EVENT_MATCH_FEVER.ASTRAL_CHANCE:
            spriteID = E_SYS_TEXTCG.EVENT_ASTRAL_CHANCE_S;
            break;
        case E_EVENT_MATCH_FEVER.DOUBLE_CHANCE:
            spriteID = E_SYS_TEXTCG.EVENT_W_CHANCE_S;
            break;
        case E_EVENT_MATCH_FEVER.GUILD_CHANCE:
            spriteID = E_SYS_TEXTCG.EVENT_GUILD_CHANCE_S;
            break;
        default:
            return;
        }

        // The sprite uses the coordinates saved in OnCreate, so this only places it correctly
        // after the FEVER branch there has run.
        IWTextCGSpr infoSpr = new IWTextCGSpr(ID_SPR_FEVER, (int)spriteID, m_nFeverX, m_nFeverY, this);
        MgrWnd.CreateSpr(infoSpr);
    }

    protected bool IsNeedLeftTime()
    { 
        // The countdown is shown only while the points are below the six-icon maximum. At 6 or
        // more it is blank.
        return MgrGVPlayer.MATCH.BTL_POINT < MAX_POINT;
    }

    protected string GetLeftTime()
    {
        // Reduces the remaining seconds modulo 1800 and formats them as minutes and seconds with
        // two digits each. Example: 1925 gives 125, which is 2 minutes 5 seconds, shown as "2:05"
        // after the message text.
        int nTime = MgrGVPlayer.MATCH.BTL_POINT_TO_RECOVER % 1800;

        int nMinute = nTime / 60;
        int nSecond = nTime % 60;

        return string.Format("{0} {1:D2}:{2:D2}", MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT_RECOVER_TIME), nMinute, nSecond);
    }

    //=========================================================================

    protected void UpdateValue()
    {
        // On a change it records the new count, swaps the icons, refreshes the countdown at once
        // instead of waiting for the next second, and raises the update flag.
        MgrGVPlayer.MATCH.UpdateBtlPoint();
        if( m_nBtlPointPrev != MgrGVPlayer.MATCH.BTL_POINT )
        {
            m_nBtlPointPrev = MgrGVPlayer.MATCH.BTL_POINT;
            UpdatePointParts();
            UpdateTimer();

            m_bUpdate = true;
        }

        // Only the change from fever on to fever off is handled here: the sprite is removed and
        // the flag is raised. The change from off to on is not redrawn by this method.
        if (m_bBtlFeverPrev && !MgrGVPlayer.STATUS.IsVictoryChance())
        {
            m_bBtlFeverPrev = false;
            MgrWnd.FindDestroy(ID_SPR_FEVER);

            m_bUpdate = true;
        }
    }

    protected void UpdateTimer()
    {
        // The label exists only when TIMER was requested, so without it every call from
        // InvokeRepeating returns here.
        WndLbl wndLbl = MgrWnd.Find(ID_TIMER) as WndLbl;

        if (wndLbl == null)
        {
            return;
        }

        if (IsNeedLeftTime())
        {
            wndLbl.SetText(GetLeftTime());
        }
        else
        {
            wndLbl.SetText("");
        }
    }

    //=========================================================================
    // 自分のコマンド一覧

    protected bool FUNC_BTN_RECOVER(int _type, object _param)
    {
        // Returning true marks the command as handled; types other than COMMAND fall through to
        // false.
        switch (_type)
        {
        case (int)E_COMMAND_TYPE.COMMAND:

            // バトルイベント開催中かどうか＆全員終了しているかどうかの確認
            if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() )
            {
                // During a match event, if the event term has not ended or the event is in
                // cooldown, the player gets a confirmation dialog first. Its callback sends the
                // end-event request instead of opening the charge dialog.
                if( !MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsEventTerm()
                    || MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime())
                {
                    string strText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_KICKOUT);

                    if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime())
                    {
                        strText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_COOLDOWNALERT_OTHER);
                    }

                    // The cooldown message replaces the default one when both conditions hold.
                    WndParamYesNo wndParam = new WndParamYesNo(
                       WndParamYesNo.E_TYPE.CONFIRM_MES
                       , strText
                       , DefsCol.UI);

                    GVWndYesNo.Create(wndParam, CB_CONFIRM_EVENT_GAME_END, null, true, true);

                    return true;
                }
            }

            // 通常充電
            GVChargeBP.Create(CallbackCharge, null, this, GVChargeBP.E_MODE.MATCH_EVENT);
            // Otherwise the plain battle-point charge dialog opens in match-event mode.
            return true;
        }

        return false;
    }

    protected void CB_CONFIRM_EVENT_GAME_END(object _param)
    {
        // バトルイベント開催中なら終了通信を送る
        int nEventID = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
        // An event ID of 0 cannot be sent, so the error is logged and the modal is closed instead.
        if (nEventID == 0)
        {
            Debug.LogError("critical_error.");
            MgrWnd.CloseModal(true);
            return;
        }

        // 送信開始
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ACTION, CB_EVENT_ACTION_S);

        S_SEND_EVENT_ACTION_DATA dat = new S_SEND_EVENT_ACTION_DATA();
        dat.ACTION = 3; // パラメータ（イベント終了）
        // The event ID is cast to ushort, so only its low 16 bits are sent.
        dat.EVENT_ID = (ushort)nEventID;

        // The reply handler was registered just above, before this send, so CB_EVENT_ACTION_S is
        // in place when the EVENT_ACTION reply arrives.
        MgrGVProtcol.Send(E_PROTO.EVENT_ACTION, dat);
    }

    protected bool CB_EVENT_ACTION_S(E_PROTO eProto, object rParam)
    {
        // Rebuilds the player's event list, the excursion special data, the current event (reset
        // to 0), the fleet and the drive points from the reply. A reply whose action ID matches
        // the end action sent above also schedules a reload into the port scene.
        S_RECV_EVENT_ACTION_DATA sRecv = rParam as S_RECV_EVENT_ACTION_DATA;

        // イベント一覧を再初期化
        MgrGVPlayer.EVENT_LIST.Init(sRecv.GET_EVENT_LIST(), true);
        MgrGVPlayer.EXCURSION_SPECIAL.Init(sRecv.GET_EXCURSION_SPECIAL());

        // 現在のイベントを初期化
        MgrGVPlayer.EVENT_LIST.InitCurrent(0);

        // 艦隊を再初期化
        MgrGVPlayer.FLEET.Init(sRecv.GET_FLEET());
        
        MgrGVPlayer.STATUS.SetDrivePoint(sRecv.GET_SYNC_DP());

        if (sRecv.ACTION_ID == 3)
        {
            MgrScene.SetNextReload((int)E_SYS_SCENE.PORT);
        }

        return true;
    }

        //---------------------------------------------------------------------

    protected void CallbackCharge()
    {
    }
};
/// <summary>
/// The card is 100 by 120 units. The ship sprite is 70 by 70 at the origin, with readouts below it
/// at y 90 and y 115.
/// </summary>
public class GVChildBtlResultShip : WndBase
{
    public GVChildBtlResultShip()
    {

    }

    //Use this for initialization
    public void Start ()
    {
        base.Start();
    }
    
    // Update is called once per frame
    public void Update ()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        GVCPBtlResultShip dat = GetParam<GVCPBtlResultShip>();

        int nScale = 70;

        // 戦艦生成
        IWShipSpr sprShip = new IWShipSpr(
                MgrWnd.GetNewWindowID()
                , (int)dat.FIX_SHIP.IMAGE_ID
                , 0
                , 0
                , nScale
                , nScale
                , this);

        // 陣営ごとのフレーム
        if (dat.SIDE == E_BATTLE_SIDE.ALLY)
        {
            // The side only chooses the frame style. Every side except ALLY gets the enemy frame.
            sprShip.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0);
        }
        else
        {
            sprShip.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ENEMY, true, 0);
        }

        // The framed ship window is the parent of the order badge and the wreck overlay, so they
        // move with the ship.
        WndBase wndShip = GVWndFStill.CreateFunc(sprShip);

        int nOrder = dat.ORDER;

        // The badge is drawn only for a nonzero order of at most 5. Its icon number is 30 + order
        // − 1, so order 1 uses 30 and order 5 uses 34, shown at half the 35-unit badge size.
        if (nOrder != 0 && nOrder <= 5)
        {
            // ボタン生成
            int nAllyX = 85;
            int nAllyY = 58;
            int nCPX = -5;
            int nCPW = 35;
            int nCPH = 35;
            IWBtnSpr infoOrder = new IWBtnSpr(nAllyX, nAllyY, nCPX, nCPW, nCPH, wndShip);
            infoOrder.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            WndBase wndOrder = MgrWnd.CreateSpr(infoOrder);

            IWIconSprC infoAllyNumber = new IWIconSprC(
                MgrWnd.GetNewWindowID()
                , 30 + nOrder-1
                , -1
                , -1
                , nCPW/2
                , nCPH/2
                , wndOrder);
            MgrWnd.CreateSpr(infoAllyNumber);
        }

        //------------スペック表示-----------

        int nSizeNumber = 90;
        // OTHER and GUILD_BOSS show a raw HP number. Other sides show durability computed from
        // their condition.
        if (dat.SIDE == E_BATTLE_SIDE.OTHER || dat.SIDE == E_BATTLE_SIDE.GUILD_BOSS)
        {
            InfoWndLbl infoSpecText = new InfoWndLbl(dat.RAIDBOSS_HP.ToString(), DefsCol.UI, 0, nSizeNumber, MgrSystem.FS_W12, this);
            MgrWnd.CreateLbl(infoSpecText);
        }
        else
        {
            // Multiplying before dividing keeps precision under integer division. Example: maximum
            // 350 at condition 40 gives 350 × 40 / 100 = 140; a fractional result is truncated.
            int nDurabilityReal = dat.DURABILITY_MAX * dat.CONDITION/100;

            string strSpecText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SHIP_DURABILITY, nDurabilityReal.ToString(), dat.CONDITION.ToString());
            InfoWndLbl infoSpecText = new InfoWndLbl(strSpecText, DefsCol.UI, 0, nSizeNumber, MgrSystem.FS_W12, this);
            MgrWnd.CreateLbl(infoSpecText);
        }

        int nSizeHpX = 105;
        int nSizeHpY = 75;
        int nBarW = 5;

        // Only OTHER takes its bar from the boss HP against the raid boss maximum. GUILD_BOSS
        // falls into the else branch and uses condition out of 100.
        if (dat.SIDE == E_BATTLE_SIDE.OTHER)
        {
            InfoWndBar infoBar = new InfoWndBar(MgrWnd.GetNewWindowID(), 0, nSizeHpX, nSizeHpY, nBarW, 0, dat.RAIDBOSS_HP, MgrGVPlayer.EVENT_RAIDBOSS.BOSS_HP_MAX, this);
            GVWndBarSmall.CreateFunc(infoBar, DefsCol.SHIP_HP);
        }
        else
        {
            InfoWndBar infoBar = new InfoWndBar(MgrWnd.GetNewWindowID(), 0, nSizeHpX, nSizeHpY, nBarW, 0, dat.CONDITION, 100, this);
            GVWndBarSmall.CreateFunc(infoBar, DefsCol.SHIP_HP);
        }

        int nSizeMostP = 115;
        int nSizeMostPBar = 130;

        // Crew text and the crew bar appear only for sides that are neither OTHER nor GUILD_BOSS,
        // matching the durability branch above.
        if( dat.SIDE != E_BATTLE_SIDE.OTHER && dat.SIDE != E_BATTLE_SIDE.GUILD_BOSS)
        {
            string strCount = string.Format("{0}", dat.CREW);
            InfoWndLbl infoMostP = new InfoWndLbl(strCount, DefsCol.UI, 0, nSizeMostP, MgrSystem.FS_W12, this);
            MgrWnd.CreateLbl(infoMostP);;
            InfoWndBar infoBarMostP = new InfoWndBar(MgrWnd.GetNewWindowID(), 0, nSizeMostPBar, nSizeHpY, nBarW, 0, dat.CREW, dat.CREW_MAX, this);
            GVWndBarSmall.CreateFunc(infoBarMostP, DefsCol.SHIP_SAILOR);
        }

        bool bDistord = false;

        // ENEMY ships count as lost when condition or crew reaches 0. Every other side counts as
        // lost only when DEFEAT_FLAG is nonzero.
        if (dat.SIDE == E_BATTLE_SIDE.ENEMY)
        {
            // 敵艦は耐久か乗員が尽きたら撃沈
            if (dat.CONDITION == 0 || dat.CREW == 0)
            {
                bDistord = true;
            }
        }
        else
        {
            // その他のパターンは敗北チェック
            bDistord = dat.DEFEAT_FLAG == 0 ? false : true;
        }

        if( bDistord)
        {
            // 座礁表示
            IWTextCGSprC infoSpr = new IWTextCGSprC(27, 0, 0, wndShip);
            // The overlay is given the ship's 90 by 60 display rect and marked as a slave child of
            // the ship window, so it covers the ship sprite.
            infoSpr.SetRect(0, 0, 90, 60);   // 戦艦表示と同じ
            infoSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            MgrWnd.CreateSpr(infoSpr);
        }

        base.OnCreate();
    }

    /// 横幅
    public static int CalcWidth()
    {
        return 100;
    }
    /// 高さ
    public static int CalcHeight()
    {
        return 120;
    }

};
