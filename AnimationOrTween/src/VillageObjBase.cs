/*
 * Represents one buildable plot in the village view, identified by a 1-based index into the
 * player's village data. Its screen position comes from that data's grid coordinates; Draw and
 * DrawCursor place sprites there and IsHitMouse tests a slanted tile at the same spot. OnClick
 * looks up the plot and, for BUILD_ID 1, sends a build-ready request whose reply refreshes player
 * data and opens the build window.
 */
using UnityEngine;

/// <summary>
/// 地区オブジェクト基底
/// </summary>
public class VillageObjBase {
    //建てられる場所のインデックス
    int m_nIndex;

    //アクティブ状態
    bool m_bActive;

    /// <summary>
    /// Window生成時使用定数
    /// </summary>
    int ID_SPR_CURSOR = MgrWnd.GetNewWindowID();

    /// <summary>
    /// プロパティ
    /// </summary>
    public int INDEX {
        get { return m_nIndex; }
    }

    public bool IsACTIVE {
        get { return m_bActive; }
    }

    /// <summary>
    /// 初期化
    /// 戻り値：成功：True　失敗：False
    /// </summary>
    public virtual bool Init(int nIndex) {
        // Indices below 1 are rejected, matching the 1-based grid mapping in S_INFO_VILLAGE_OBJ.
        if (1 > nIndex) {
            return false;
        }
        m_nIndex = nIndex;

        return true;
    }

    /// <summary>
    /// 毎フレーム
    /// </summary>
    public virtual void Update() {
        // The cursor sprite is destroyed and, when active, recreated on every call, so SetActive
        // shows on the next Update.
        DrawCursor();
    }

    public virtual bool Draw() {
        IWVillage iWnd = new IWVillage(E_SYS_VILLAGE.BASE01, GetCoordX(), GetCoordY(), MgrGVVillage.VIEW);

        MgrWnd.CreateSpr(iWnd);
        return true;
    }

    public virtual void DrawCursor() {
        MgrWnd.FindDestroy(ID_SPR_CURSOR);

        if (m_bActive) {
            IWVillage iWnd = new IWVillage(ID_SPR_CURSOR, E_SYS_VILLAGE.CURSOR01, GetCoordX(), GetCoordY(), MgrGVVillage.VIEW);

            MgrWnd.CreateSpr(iWnd);
        }

    }

    /// <summary>
    /// マウスヒットチェック
    /// </summary>
    /// <param name="vMouse"></param>
    /// <returns>True:ヒットした</returns>
    public virtual bool IsHitMouse(Vector3 vMouse) {
        Rect rRect = new Rect(GetCoordX(), GetCoordY(), 128.0f, 64.0f);

        //メインの四角にヒットしたかどうか
        if (rRect.Contains(vMouse) == false) {
            return false;
        }

        //左側の境界線に入ったかどうか
        float lefty = -2.0f * (vMouse.x - GetCoordX()) + GetCoordY() + 64.0f;
        if (vMouse.y < lefty) {
            return false;
        }

        //右岸の境界線に入ったかどうか
        float righty = -2.0f * (vMouse.x - (GetCoordX() + 96)) + GetCoordY() + 64.0f;
        if (vMouse.y > righty) {
            return false;
        }

        return true;
    }

    /// <summary>
    /// コールバック陣
    /// </summary>
    public virtual void SetActive(bool bActive) {
        m_bActive = bActive;
    }

    public virtual void OnClick() {
        //---------------------------
        //クリックされた場所の情報を検索
        //---------------------------
        S_INFO_VILLAGE_OBJ rInfo = MgrGVPlayer.VILLAGE.FindInfo(INDEX);
        if (rInfo == null) {
            Debug.LogError(INDEX + "'s Info is null.");
            return;
        }

        //---------------------------
        //稼働終了時間を経過していたら、クリック時点で経過判定を入れる
        //---------------------------
        if (rInfo.STATE == E_VILLAGE_OBJ_STATE.TIME_LIMIT) {
            // A TIME_LIMIT plot runs OnClickTimeLimit and then still goes on to the BUILD_ID
            // dispatch.
            OnClickTimeLimit();
        }

        // Only BUILD_ID 1 has a handler; other IDs do nothing here.
        switch (rInfo.BUILD_ID) {
            case 1:
                OnClickBlank(rInfo);
                break;
        }
    }

    /// <summary>
    /// X座標取得
    /// </summary>
    /// <returns></returns>
    int GetCoordX() {
        S_INFO_VILLAGE_OBJ rInfo = MgrGVPlayer.VILLAGE.FindInfo(m_nIndex);

        //区画データ
        int nCoordX = 300;

        //座標（x,y）に応じて移動させる
        nCoordX += rInfo.COORD_X * 100;
        // Example: index 6 is grid (1, 1), giving X 300 + 100 - 32 = 368 and, in GetCoordY, Y 200
        // + 64 = 264.
        nCoordX -= rInfo.COORD_Y * 32;

        return nCoordX;
    }

    /// <summary>
    /// Y座標取得
    /// </summary>
    /// <returns></returns>
    int GetCoordY() {
        S_INFO_VILLAGE_OBJ rInfo = MgrGVPlayer.VILLAGE.FindInfo(m_nIndex);

        //区画データ
        int nCoordY = 200;

        //座標（x,y）に応じて移動させる
        nCoordY += rInfo.COORD_Y * 64;

        return nCoordY;
    }

    #region 聖域
    /// <summary>
    /// 敷地（調査中）
    /// </summary>
    protected void OnClickTimeLimit() {
        Debug.LogError("期限切れ地区がクリック");
    }

    /// <summary>
    /// 敷地
    /// </summary>
    /// <param name="rInfo"></param>
    protected void OnClickBlank(S_INFO_VILLAGE_OBJ rInfo) {
        // The reply handler is registered before the request is sent.
        MgrGVProtcol.RegCallBack(E_PROTO.VILLAGE_BUILD_READY, CB_BUILD_READY_S, null);

        //---------------------------
        //通信データ作成
        //---------------------------
        S_SEND_VILLAGE_BUILD_READY_DATA data = new S_SEND_VILLAGE_BUILD_READY_DATA();

        // The index travels as a single byte.
        data.INDEX = (byte)rInfo.INDEX;

        MgrGVProtcol.Send(E_PROTO.VILLAGE_BUILD_READY, data);

    }
    #endregion

    //-----------------------
    //通信処理
    //-----------------------
    protected bool CB_BUILD_READY_S(E_PROTO eProto, System.Object rParam) {
        S_RECV_VILLAGE_BUILD_READY_DATA cData = rParam as S_RECV_VILLAGE_BUILD_READY_DATA;

        //---------------------------
        //情報更新
        //---------------------------
        MgrGVPlayer.SYSTEM.Init(cData.GET_SYSTEM());
        // Player data is refreshed before the build window is created, and the method returns true
        // even when the current view is not a village view.
        MgrGVPlayer.VILLAGE.Init(cData.GET_VILLAGE());

        //---------------------------
        //インターフェイスを呼ぶ
        //---------------------------
        GVWndVillageView cIF = MgrGVApp.GetView() as GVWndVillageView;
        if (cIF == null) {
            return true;
        }

        //---------------------------
        //地区建設ウィンドウ生成
        //---------------------------
        cIF.CreateBuildWindow(cData);

        return true;
    }
}
