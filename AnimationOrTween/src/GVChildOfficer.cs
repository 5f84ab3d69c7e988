/*
 * Builds the child windows that draw an officer card as a two-sided object, choosing the front or
 * back layout from the current Y rotation. Update checks the face every frame and sets
 * m_bInvalidate when it changes, while OnCreate and Rebuild both go through MakeParts. MakeParts
 * first destroys every window recorded in ID_PARTS_LIST and the glitter window, then builds the
 * face selected by m_eMode, and each new part records its ID in the list so the next build can
 * remove it. Card data comes from GetFixCard for the static definition and from GetInfoCard for
 * the player's owned copy.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVChildOfficer : ChildBase {
    //========================================
    // ■定数
    //========================================
    private const int X_HISTORY = 25;                                   // 経歴表示ウィンドウの左上のX座標
    private const int Y_HISTORY = 32;                                   // 経歴表示ウィンドウの左上のY座標

    //========================================
    // ■メンバ変数
    //========================================
    private List<int> ID_PARTS_LIST;                                    // パーツのID(面ごとに内容が変わるので調整のために無名にしている)
    /// <summary>
    /// Taken once per instance when the field is initialized, so every glitter this card creates
    /// reuses the same ID and one FindDestroy call removes whichever glitter exists.
    /// </summary>
    private int ID_WND_GLITER = MgrWnd.GetNewWindowID();                // グリッターウィンドウのID
    
    private E_MODE m_eMode;                                             // 現在の面
    /// <summary>
    /// Set when a glitter is created during the current build and cleared by MakeParts, so only one
    /// of the two glitter conditions in MakeFrontCommission can create a glitter per build.
    /// </summary>
    private bool m_bGliter;

    //========================================
    // ■列挙型
    //========================================
    public enum E_MODE {
        FRONT,          // 前(表)
        BACK,           // 後(裏)
    }

    //========================================
    // ■MonoBehaviourメソッド
    //========================================
    // Use this for initialization
    void Start() {
        
    }
    
	// Update is called once per frame
	new void Update() {
        base.Update();
        
        //回転を見て面を調べて面が変わったら再構築をかけておく
        E_MODE eNewMode = GetMode();
        // m_eMode starts as FRONT, the enum default, so the first build in OnCreate is always the
        // front; if the card starts rotated to the back, the first Update sees the change and
        // flags it.
        if (m_eMode != eNewMode) {
            m_eMode = eNewMode;
            m_bInvalidate = true;
        }
	}

    //========================================
    // ■Newメソッド
    //========================================
    public override void OnCreate() {
        // Must exist before MakeParts runs, because MakeParts iterates and clears it.
        ID_PARTS_LIST = new List<int>();
        MakeParts();
        base.OnCreate();
    }

    public override void Rebuild(){
        // Parts are recreated before base.Rebuild runs.
        MakeParts();
        base.Rebuild();
    }

    // 自分が何面かを取得する
    public E_MODE GetMode() {
        float rot = GetRot().y;
        // The C# remainder keeps the sign of the dividend, so negative angles stay negative and
        // fall below 90: -200 gives FRONT, 200 gives BACK, 450 becomes 90, which is BACK; exactly
        // 90 and 270 also count as BACK.
        float rot2 = rot % 360f;
        if (rot2 < 90f || rot2 > 270f) {
            return E_MODE.FRONT;
        }
        return E_MODE.BACK;
    }

    public void DeleteGliter() {
        MgrWnd.FindDestroy(ID_WND_GLITER);
    }


    //========================================
    // ■staticメソッド
    //========================================
    // 指示書エントリの幅
    public static int CalcWidth() {
        return MgrGVAtlas.WIDTH_OFFICER;
    }

    // 指示書エントリの高さ
    public static int CalcHeight() {
        return MgrGVAtlas.HEIGHT_OFFICER;
    }



    //========================================
    // ■メソッド
    //========================================
    // パーツを作成するメソッド
    protected void MakeParts() {
        // 子ウィンドウを破棄
        foreach (int id in ID_PARTS_LIST) {
            MgrWnd.FindDestroy(id);
        }
        ID_PARTS_LIST.Clear();
        
        // ウィンドウを破棄
        MgrWnd.FindDestroy(ID_WND_GLITER);
        m_bGliter = false;

        // 現在の表裏を見て生成
        switch (m_eMode) {
        case E_MODE.FRONT:
            MakeFront();
            break;

        case E_MODE.BACK:
            MakeBack();
            break;
        }
    }

    // 表面のパーツを作る
    protected void MakeFront() {
        var param = GetParam<GVWPOfficer>();

        // Every type except IMAGE, including ALBUM, falls through to the commission layout.
        switch (param.TYPE) {
        case GVWPOfficer.E_TYPE.COMMISSION:
        case GVWPOfficer.E_TYPE.ORGANIZE:
        case GVWPOfficer.E_TYPE.SCOUT:
        default:
            MakeFrontCommission();
            break;

        case GVWPOfficer.E_TYPE.IMAGE:
            MakeFrontImage();
            break;
        }
    }

    protected void MakeFrontCommission() {
        var param = GetParam<GVWPOfficer>();
        var card = GetFixCard();
        if (card == null) {
            Debug.LogError("Invalid CARD ID:" + param.CARD_ID);
            return;
        }

        int WIDTH = m_infoInit.WIDTH;
        int HEIGHT = m_infoInit.HEIGHT;

        // The sizes of atlas icon 286 are the reference for the layout; offsets below are
        // multiplied by WIDTH/WIDTH_ICON or HEIGHT/HEIGHT_ICON to map icon pixels onto this
        // window.
        int WIDTH_ICON = MgrGVAtlas.WidthIcon(286);
        int HEIGHT_ICON = MgrGVAtlas.HeightIcon(286);

        // フレーム作成
        WndBase wndFrame = this;
        if (param.IsNeedFrame()) {    // 必要であればフレーム関係
            // カードフレームの表示
            int ID_ICON_CARD_FRAME = (int)E_SYS_ICON.CARD_BACK_N + card.GetCardRank();
            var paramSpr = new IWIconSpr(ID_ICON_CARD_FRAME, 0, 0, WIDTH, HEIGHT, this);
            wndFrame = MgrWnd.CreateSpr(paramSpr);
            ID_PARTS_LIST.Add(wndFrame.ID);
        }

        // レアエフェクト
        WndBase wndBase = wndFrame;
        if (param.IsNeedEffect() && param.IsNeedFrame() && card.GetRareRank() >= 10) {    // エフェクトが必要であれば
            // エフェクトの作成
            int xEffect = 0; // 画像に直接入れたので動的に入れない
            int yEffect = 0; // 画像に直接入れたので動的に入れない
            var paramEffect = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.UR_BACK);
            var infoEffect = new InfoWnd(xEffect, yEffect, 230, 205, wndFrame) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.NORMAL, PARAM = paramEffect };
            wndBase = MgrWnd.CreateWindow<GVWnd2DEffect>(infoEffect);
            ID_PARTS_LIST.Add(wndBase.ID);
        }

        // カード画像の表示
        int ID_CARD_IMAGE = card.IMAGE_ID;
        // The product is taken before the integer division so that precision is kept: with WIDTH
        // 200 and WIDTH_ICON 100, the inset is 5*200/100 = 10 pixels; without a frame the image
        // fills the window.
        int WIDTH_FRAME = param.IsNeedFrame() ? 5 * WIDTH / WIDTH_ICON : 0;
        int HEIGHT_FRAME = param.IsNeedFrame() ? 6 * HEIGHT / HEIGHT_ICON : 0;
        var paramImage = new IWOfficer(ID_CARD_IMAGE, 0, 0, WIDTH - WIDTH_FRAME, HEIGHT - HEIGHT_FRAME, wndBase);
        var pnlImage = MgrWnd.CreateSpr(paramImage);
        ID_PARTS_LIST.Add(pnlImage.ID);

        // レアの表示
        if (param.IsNeedFrame() && !param.NO_RARE) {    // フレームが必要でレアが必要なら
            // レアアイコンの表示
            int ID_ICON_RARE = (int)E_SYS_ICON.CARD_RANK_N + card.GetRareRank() - 1;
            int WIDTH_ICON_RARE = MgrGVAtlas.WidthIcon(ID_ICON_RARE);
            int HEIGHT_ICON_RARE = MgrGVAtlas.HeightIcon(ID_ICON_RARE);
            int xRare = 4 * WIDTH / WIDTH_ICON + 1;           // 画像にシャドウがあるために背景よりも少し内側にする必要がある
            int yRare = 7 * HEIGHT / HEIGHT_ICON + 1;         // 画像にシャドウがあるために背景よりも少し内側にする必要がある
            // The scaled size is truncated and then given one extra pixel: a 30-pixel icon with
            // WIDTH 200 and WIDTH_ICON 100 becomes 30*200/100 + 1 = 61.
            int wRare = WIDTH_ICON_RARE * WIDTH / WIDTH_ICON + 1;
            int hRare = HEIGHT_ICON_RARE * HEIGHT / HEIGHT_ICON + 1;
            var paramRare = new IWIconSpr(ID_ICON_RARE, xRare, yRare, wRare, hRare, this);
            // Rarity, awake and event icons are parented to this window as SLAVE children rather
            // than to the frame.
            paramRare.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            var wndRare = MgrWnd.CreateSpr(paramRare);
            ID_PARTS_LIST.Add(wndRare.ID);
        }

        // カードグリッターの表示
		if (param.IsNeedFrame() && param.NO_RARE && !m_bGliter) {
			CreateCardGlitter();
            m_bGliter = true;
		}
        // 突破している場合もグリッターを出す
        var info = GetInfoCard();
		// GetInfoCard returns null for ALBUM and for UIDs that the player list does not find, so
		// the break-through glitter is skipped in those cases.
		if (null != info) {
			if (param.IsNeedFrame() && 0 < info.BREAK_COUNT && !m_bGliter) {
				CreateCardGlitter();
                m_bGliter = true;
			}
		}

        // 覚醒ステータスの表示
        if (param.IsNeedFrame()) {    // フレームが必要であれば
            // 覚醒の表示
            int ID_ICON_AWAKE = (int)E_SYS_ICON.CARD_AWAKE_N1 + card.GetAwakeRank();
            int WIDTH_ICON_AWAKE = MgrGVAtlas.WidthIcon(ID_ICON_AWAKE);
            int HEIGHT_ICON_AWAKE = MgrGVAtlas.HeightIcon(ID_ICON_AWAKE);
            // The awake icon is placed with the image inset minus one pixel.
            int xAwake = WIDTH_FRAME - 1;
            int yAwake = HEIGHT_FRAME - 1;
            int wAwake = WIDTH_ICON_AWAKE * WIDTH / WIDTH_ICON;
            int hAwake = HEIGHT_ICON_AWAKE * HEIGHT / HEIGHT_ICON;
            var paramAwake = new IWIconSprRB(ID_ICON_AWAKE, xAwake, yAwake, wAwake, hAwake, this);
            paramAwake.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            var wndAwake = MgrWnd.CreateSpr(paramAwake);
            ID_PARTS_LIST.Add(wndAwake.ID);
        }

        // イベントスプライト参加アイコン
        if (param.IS_EVENT_SP) {
            int WIDTH_ICON_SP = 21;
            int HEIGHT_ICON_SP = 20;
            // The offsets equal the icon's own size, and no explicit size is passed, so the sprite
            // keeps its atlas size.
            int xSp = WIDTH_ICON_SP;
            int ySp = HEIGHT_ICON_SP;
            var paramSp = new IWIconSprR((int)E_SYS_ICON.OFFICER_EVSP, xSp, ySp, this);
            paramSp.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            var wndSp = MgrWnd.CreateSpr(paramSp);
            // The icon's scale is tweened in a repeating loop with a target of 1.5.
            wndSp.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.5f, 1.5f));
            ID_PARTS_LIST.Add(wndSp.ID);
        }
    }

    // 画像のみのモード
    protected void MakeFrontImage() {
        var param = GetParam<GVWPOfficer>();

        int WIDTH = m_infoInit.WIDTH;
        int HEIGHT = m_infoInit.HEIGHT;

        // Image-only mode uses param.IMAGE_ID directly, with no card lookup, frame or overlays.
        int ID_IMAGE = param.IMAGE_ID;
        var paramImage = new IWOfficer(ID_IMAGE, 0, 0, WIDTH, HEIGHT, this);
        var pnlImage = MgrWnd.CreateSpr(paramImage);
        ID_PARTS_LIST.Add(pnlImage.ID);
    }

    // 裏面パーツを作る
    protected void MakeBack() {
        var param = GetParam<GVWPOfficer>();
        var card = GetFixCard();
        if (card == null) {
            Debug.LogError("Invalid CARD ID:" + param.CARD_ID);
            return;
        }
        // The back face needs both the card and its officer record; if either is missing, an error
        // is logged and the back stays empty.
        var officer = MgrGVFix.FindDataOfficer(card.OFFICER_ID);
        if (officer == null) {
            Debug.LogError("Invalid OFFICER ID:" + card.OFFICER_ID);
            return;
        }

        int WIDTH = m_infoInit.WIDTH;
        int HEIGHT = m_infoInit.HEIGHT;

        int WIDTH_ICON = MgrGVAtlas.WidthIcon(286);
        int HEIGHT_ICON = MgrGVAtlas.HeightIcon(286);

        // 枠表示
        int ID_ICON_BACK = (int)E_SYS_ICON.CARD_REVERSE;
        var paramSpr = new IWIconSpr(ID_ICON_BACK, 0, 0, WIDTH, HEIGHT, this);
        var wndFrame = MgrWnd.CreateSpr(paramSpr);
        ID_PARTS_LIST.Add(wndFrame.ID);

        // 経歴
        int xHis = X_HISTORY * WIDTH / WIDTH_ICON + 1;      // 見た感じバランスが良いようにズラしている
        int yHis = Y_HISTORY * HEIGHT / HEIGHT_ICON + 1;    // 見た感じバランスが良いようにズラしている
        // The font size is scaled the same way as the offsets, plus one pixel, so the text grows
        // with the card.
        int sizeFont = MgrSystem.FS_W12 * WIDTH / WIDTH_ICON + 1;
        string strHistory = Util.ReplaceMsg(officer.BIOGRAPHY1);
        int LINES = 12;
        var paramWndMsg = new InfoWndLblR(strHistory, DefsCol.UI, xHis, yHis, sizeFont, wndFrame)
        { PARAM = new GVWPTextArea(LINES, -20), CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE };
        paramWndMsg.Z = wndFrame.GetZ() + 2;       // ちょっとだけ高くしないと描画優先度が負けてしまう
        var wndMsg = GVWndTextArea.CreateFunc(paramWndMsg);
        // そのままだと上下が逆なのでちょっとひっくり返す
        wndMsg.SetRotLocal(0f, -180f, 0f);
        ID_PARTS_LIST.Add(wndMsg.ID);
    }

    // カードIDから基本情報を取り出す
    protected S_FIX_CARD GetFixCard() {
        var param = GetParam<GVWPOfficer>();
        // SCOUT, COMMISSION and ORGANIZE read CARD_ID directly, while ALBUM resolves the card
        // through its group and the AWAKE level; other types, such as IMAGE, return null.
        switch (param.TYPE) {
        case GVWPOfficer.E_TYPE.SCOUT:
            return MgrGVFix.FindDataCard(param.CARD_ID);

        case GVWPOfficer.E_TYPE.COMMISSION:
        case GVWPOfficer.E_TYPE.ORGANIZE:
            return MgrGVFix.FindDataCard(param.CARD_ID);

        case GVWPOfficer.E_TYPE.ALBUM:
            var group = MgrGVFix.FindDataCardGroup(param.GROUP_ID);
            if (group == null) {
                return null;
            }
            int id = group.GetCardID(param.AWAKE);
            return MgrGVFix.FindDataCard(id);
        }

        return null;
    }

    // カードIDから管理情報を取り出す
    protected S_INFO_CARD GetInfoCard() {
        var param = GetParam<GVWPOfficer>();
        // The lookup runs first so that a missing UID returns null for every type; only SCOUT,
        // COMMISSION and ORGANIZE then return the player's card entry.
        var card = MgrGVPlayer.CARD_LIST.FindAll(param.UID);
        if (card == null) {
            return null;
        }

        switch (param.TYPE) {
        case GVWPOfficer.E_TYPE.SCOUT:
            return MgrGVPlayer.CARD_LIST.FindAll(param.UID);

        case GVWPOfficer.E_TYPE.COMMISSION:
        case GVWPOfficer.E_TYPE.ORGANIZE:
            return MgrGVPlayer.CARD_LIST.FindAll(param.UID);

        case GVWPOfficer.E_TYPE.ALBUM:
            break;
        }

        return null;
    }

    // カードのグリッターの生成
	protected void CreateCardGlitter() {
        // Destroying first means repeated calls leave at most one glitter under the shared ID; the
        // glitter covers the whole card area.
        MgrWnd.FindDestroy(ID_WND_GLITER);
        int WIDTH = m_infoInit.WIDTH;
        int HEIGHT = m_infoInit.HEIGHT;
	    MgrWnd.CreateSubUI<GVChildGliter>(new InfoWnd(ID_WND_GLITER, 0, 0, WIDTH, HEIGHT, this) {
            PARAM_SUBUI = new WndParamSubUI(0, 0, WIDTH, HEIGHT, this, false)
        }, 2);
	}
}
