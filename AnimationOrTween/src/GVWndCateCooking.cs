/*
 * Builds the cooking screen: a recipe panel, three material rows, a detail panel and a start
 * button, and wires their commands and the server protocol callbacks. User actions send requests
 * for begin, confirm, complete, speed up, history and shop. Each cooking response updates player
 * data in MgrGVPlayer and calls RefleshChild, which rebuilds the children and re-evaluates the
 * start button. A confirm response fills m_rConfirmInfo and a queue of effects that DispNextEmit
 * plays one at a time. Each closing window calls FUNC_CONFIRM_PRODUCT to advance the queue, and
 * one window lock is held across the whole chain. CalcSauceEffect ranks a history entry from 1 to
 * 5.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 料理画面
/// </summary>
public class GVWndCateCooking : WndBase
{
    //---------------------------------------------------
    // 定数定義
    //---------------------------------------------------
    // ウィンドウ座標
    private const int X_RECIPE = 27;
    private const int Y_RECIPE = 16;
    private const int X_FRAME_MAT = 27;
    private const int Y_FRAME_MAT = 179;
    private const int W_FRAME_MAT = 440;
    private const int H_FRAME_MAT = 214;
    private const int X_LBL_MAT_1 = 97;
    private const int Y_LBL_MAT_1 = 206;
    private const int X_ITEM_MAT = 180;
    private const int Y_ITEM_MAT = 182;
    private const int X_LBL_MAT_2 = 97;
    private const int Y_LBL_MAT_2 = 276;
    private const int X_LBL_MAT_3 = 97;
    private const int Y_LBL_MAT_3 = 346;
    private const int X_LBL_COOKING_TIME = 40;
    private const int Y_LBL_COOKING_TIME = 400;
    private const int X_WND_COOKING_DETAIL = 493;
    private const int Y_WND_COOKING_DETAIL = 16;
    // 料理履歴ボタン
    private const int X_BTN_HISTORY = 331;
    private const int Y_BTN_HISTORY = 89;
    private const int W_BTN_HISTORY = 97;
    private const int H_BTN_HISTORY = 56;
    /// <summary>
    /// Vertical gap in pixels between stacked material rows; row i is placed at Y_ITEM_MAT + i *
    /// (row height + Y_MERGE).
    /// </summary>
    private const int Y_MERGE = 2;
    // wnd用設定
    private const int X_GLOBAL_COOKING = 6;
    private const int Y_GLOBAL_COOKING = 114;
    // 素材数
    private const int m_nMaterialCnt = 3;
    //料理完了費用
    private const int m_nCompleteCost = 10;

    //---------------------------------------------------
    // メンバー変数宣言
    //---------------------------------------------------
    private int ID_RECIPE_INFO = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each instance takes fresh window IDs from MgrWnd when it is constructed; later handlers find
    /// their child windows by these IDs, so the IDs stay fixed for the screen's lifetime.
    /// </summary>
    private int ID_BTN_HISTORY = MgrWnd.GetNewWindowID();
    // 素材フレーム
    private int ID_WND_FRAME = MgrWnd.GetNewWindowID();

    // 作成開始ボタン
    private int ID_BTN_START = MgrWnd.GetNewWindowID();

    // 素材
    private int[] ID_LAYER_MAT = new int[m_nMaterialCnt];

    // 詳細欄
    private int ID_WND_DETAIL = MgrWnd.GetNewWindowID();

    // 獲得演出用
    private int ID_WND_REWARD = MgrWnd.GetNewWindowID();

    //フォントサイズ
    private int FONT_SIZE = MgrSystem.FS_W16;

    // 確認用
    private S_INFO_EVENT_CATE_HISTORY m_rConfirmInfo = new S_INFO_EVENT_CATE_HISTORY();

    // 演出内容
    public enum E_FLASH
    {
        COOKING_CONFIRM,        // 料理確認・料理履歴作成
        EVENT_CLEAR_REWARD,     // 報酬獲得 × N
    }

    //演出リスト
    private Queue<E_FLASH> m_arFlash;
    /// <summary>
    /// Set by FUNC_CONFIRM_PRODUCT when an effect window closes, to tell DispNextEmit that the lock
    /// added at the start of the chain is still held, so it skips adding another; DispNextEmit
    /// clears it as soon as it reads it.
    /// </summary>
    private bool m_bNeedDelLock; // 演出出現時のロック解除

    //---------------------------------------------------
    // 関数宣言
    //---------------------------------------------------
    public GVWndCateCooking() {}
    public void Start()
    {
        base.Start();
    }
    public void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        //レシピ情報取得
        S_FIX_EVENT_CATE_RECIPE rFixRecipe = MgrGVFix.FindDataEventCateRecipe(MgrGVPlayer.CATE_INFO.RECIPE_ID);

        // レシピ情報
        int w_recipe = GVChildRecipeInfo.CalcWidth();
        int h_recipe = GVChildRecipeInfo.CalcHeight();
        {
            // The recipe panel is created first because the history button below finds it by
            // ID_RECIPE_INFO, and that lookup needs the window to exist already.
            InfoWnd rInfo = new InfoWnd(ID_RECIPE_INFO, X_RECIPE, Y_RECIPE, w_recipe, h_recipe, this);
            MgrWnd.CreateWindow<GVChildRecipeInfo>(rInfo);
        }

        // 素材のフレーム
        {
            InfoWnd rInfo = new InfoWnd(ID_WND_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, X_FRAME_MAT, Y_FRAME_MAT, W_FRAME_MAT, H_FRAME_MAT, this);
            MgrWnd.CreateWindow<WndBase>(rInfo);
        }

        //素材必要量（１）
        {
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RECIPE_MATERIAL, "1");
            MgrWnd.CreateLbl(new InfoWndLbl(strMes, DefsCol.UI, X_LBL_MAT_1, Y_LBL_MAT_1, FONT_SIZE, this));
        }

        //素材必要量（２）
        {
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RECIPE_MATERIAL, "2");
            MgrWnd.CreateLbl(new InfoWndLbl(strMes, DefsCol.UI, X_LBL_MAT_2, Y_LBL_MAT_2, FONT_SIZE, this));
        }

        //素材必要量（３）
        {
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RECIPE_MATERIAL, "3");
            MgrWnd.CreateLbl(new InfoWndLbl(strMes, DefsCol.UI, X_LBL_MAT_3, Y_LBL_MAT_3, FONT_SIZE, this));
        }


        // 料理履歴ボタン
        {
            IWBtnBtn rBtn = new IWBtnBtn(ID_BTN_HISTORY, 1, X_BTN_HISTORY, Y_BTN_HISTORY, W_BTN_HISTORY, H_BTN_HISTORY, MgrWnd.Find(ID_RECIPE_INFO) as GVChildRecipeInfo);
            rBtn.PARAM = 0;
            rBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_HISTORY_BUTTON);
            GVWndIconLblBtn.CreateFunc(rBtn);
        }

        // 履歴ボタンコマンド登録
        RegCommand(ID_BTN_HISTORY, FUNC_BTN_HISTORY);


        // 素材インスタンス作成
        for (int i = 0; i < m_nMaterialCnt; ++i )
        {
            // The material row IDs are allocated here, not at construction; RefleshChild later
            // finds the rows by these IDs.
            ID_LAYER_MAT[i] = MgrWnd.GetNewWindowID();
            int w_material = GVChildCateCookingMaterial.CalcWidth();
            int h_material = GVChildCateCookingMaterial.CalcHeight();
            // Rows stack downward, for example row 2 sits at 182 + 2 * (row height + 2).
            InfoWnd rInfo = new InfoWnd(ID_LAYER_MAT[i], X_ITEM_MAT, Y_ITEM_MAT + i * (h_material + Y_MERGE), w_material, h_material, this);

            // Row i receives the recipe's i-th material ID and required count, the same pair
            // CheckStartPossible compares against storage.
            rInfo.PARAM = new GVCPCateCookingMaterial(rFixRecipe.GetMaterialID(i), rFixRecipe.GetMaterialNum(i));
            MgrWnd.CreateWindow<GVChildCateCookingMaterial>(rInfo);
        }

        // 調合詳細
        {
            int w_detail = GVChildCateCookingDetail.CalcWidth();
            int h_detail = GVChildCateCookingDetail.CalcHeight();
            InfoWnd rInfo = new InfoWnd(ID_WND_DETAIL, X_WND_COOKING_DETAIL, Y_WND_COOKING_DETAIL, w_detail, h_detail, this);
            MgrWnd.CreateWindow<GVChildCateCookingDetail>(rInfo);
        }
        // Commands raised by the detail panel (select, confirm, complete, speed up) arrive in
        // FUNC_WND_DETAIL.
        RegCommand(ID_WND_DETAIL, FUNC_WND_DETAIL);

        // 料理開始ボタン
        {
            int _x = 744;
            int _y = 397;
            InfoWnd rInfo = new InfoWnd(ID_BTN_START, _x, _y, 0, 0, this);
            GVWPComBtn rParam = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_START_BUTTON));
            rInfo.PARAM = rParam;
            GVWndComBtn rBtn = GVWndComBtn.CreateFunc(rInfo);
            // Enabled and visible are separate: the button shows whenever the detail panel is
            // READY, but it is enabled only if the materials and at least one sauce are also
            // present.
            rBtn.SetEnable(CheckStartPossible(rFixRecipe));
            // 表示条件
            if (CheckStartVisible())
            {
                rBtn.Show();
            }
            else
            {
                rBtn.Hide();
            }

            // ガイドメッセージ切り替え
            GVWndFooter rWndFooter = MgrWnd.Find(16) as GVWndFooter;
            //「料理を調合します。」
            rWndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_GUIDE_EXPLAIN));
        }

        // 調合開始ボタンコマンド登録
        RegCommand(ID_BTN_START, FUNC_BTN_START);

        //-----------------------------------------------------------------------------
        // メッセージコールバック登録
        //-----------------------------------------------------------------------------
        // 料理履歴取得
        RegCommand(85, FUNC_WND_HISTORY);
        // Each request sent from this screen has its response handled by the matching CB_*_S
        // method registered here.
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_HISTORY,        CB_EVENT_CATE_HISTORY_S,        null);
        // 調合開始
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_COOKING_BEGIN,  CB_EVENT_CATE_COOKING_BEGIN_S,  null);
        // 調合完了（確認）
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_COOKING_CONFIRM, CB_EVENT_CATE_COOKING_CONFIRM_S, null);
        // 調合完了
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_COOKING_COMPLETE, CB_EVENT_CATE_COOKING_COMPLETE_S, null);
        // 時短
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_COOKING_SPEED_UP, CB_EVENT_CATE_COOKING_SPEED_UP_S, null);
        //ショップ情報取得
        MgrGVProtcol.RegCallBack(E_PROTO.SHOP_READY, CB_SHOP_READY_S, null);

        // CB_EVENT_CATE_COOKING_CONFIRM_S enqueues into this queue without a null check, so the
        // queue must exist before a confirm response is handled.
        m_arFlash = new Queue<E_FLASH>();


        base.OnCreate();
    }

    /// <summary>
    /// 次の演出
    /// </summary>
    protected void DispNextEmit()
    {
        // Any reward window from the previous step is destroyed first, so ID_WND_REWARD is free
        // before the next window is made; this also runs on every retry.
        DeleteCall();

        // While a sub-UI refresh is pending, the method schedules itself again by name after 0.2
        // seconds and returns; m_bNeedDelLock is left untouched, so it is still valid on the
        // retry.
        if (MgrWnd.Inst.NEED_REFRESH_SUBUI)
        {
            // 演出には閉じるアニメがあるため少し余裕を見て待つ
            Invoke("DispNextEmit", 0.2f);
            return;
        }

        // The lock is added only on the first step of a chain; later steps arrive through
        // FUNC_CONFIRM_PRODUCT with the flag set and reuse the same lock. For a queue of confirm,
        // reward and reward, this gives one LockAdd on the first call and one LockDel on the
        // fourth call, when the queue is empty.
        if (m_bNeedDelLock)
        {
            m_bNeedDelLock = false;
        }
        else
        {
            MgrWnd.LockAdd();
        }

        if (m_arFlash != null && m_arFlash.Count > 0)
        {
            // Showing a step returns at once and keeps the lock; the window's close callback
            // FUNC_CONFIRM_PRODUCT continues the chain.
            E_FLASH eFlash = m_arFlash.Dequeue();
            switch (eFlash)
            {
                case E_FLASH.EVENT_CLEAR_REWARD:    // イベントクリア報酬演出
					MakeEventRewardWnd();
                    // The reward cursor advances after each reward window is created, once for
                    // each queued reward.
                    MgrGVPlayer.EVENT_REWARD.SetNextIndex();
                    return;

                case E_FLASH.COOKING_CONFIRM:
                    // Yes on the confirm dialog continues the chain through FUNC_CONFIRM_PRODUCT;
                    // no callback is given for the other answer.
                    GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES_WITH_CATE_RECIPE, m_rConfirmInfo), FUNC_CONFIRM_PRODUCT, null);
                    RefleshChild();
                    return;

                default:
                    UnityEngine.Debug.LogError("Add case ...");
                    break;
            }
        }
          
        // This is reached only when the queue is empty, which releases the lock held by the chain.
        MgrWnd.LockDel();
        return;
    }

    /// <summary>
    /// 演出削除
    /// </summary>
    protected void DeleteCall()
    {
        // Only the reward window is torn down, because it is the one effect window that is reused
        // by ID.
        int[] idBase = new int[] {
            ID_WND_REWARD,
        };
        for (int i = 0; i < idBase.Length; ++i)
        {
            MgrWnd.FindDestroy(idBase[i]);
        }
    }


	/// <summary>
	/// 報酬演出生成
	/// </summary>
	protected void MakeEventRewardWnd()
	{
        int _x = 166;
        int _y = 76;
        int w = GVWndEventRewardGet.CalcWidth();
        int h = GVWndEventRewardGet.CalcHeight();

        InfoWnd rInfo = new InfoWnd(ID_WND_REWARD, 0, 0, w, h, this);
        // The modal sits at 0,0 and its sub-UI panel is placed at 166,76 with the reward window's
        // own size.
        rInfo.PARAM_SUBUI = new WndParamSubUI(_x, _y, w, h);

        // Closing the reward modal calls FUNC_CONFIRM_PRODUCT, which shows the next queued effect
        // or ends the chain.
        MgrWnd.CreateModal<GVWndEventRewardGet>(rInfo, FUNC_CONFIRM_PRODUCT, false);
	}

    /// <summary>
    ///  調合開始
    /// </summary>
    protected bool FUNC_BTN_START(int _type, object _param)
    {
        switch(_type)
        {
            case 0:       // 確認
                {
                    //	①．調合ボタンをタップした際、触媒が１つでもセットされていれば、
                    //	おまけ・レア確認ウィンドウ（演目05-402）を表示します。

                    // 触媒セット数取得
                    GVChildCateCookingDetail rDetail = MgrWnd.Find(ID_WND_DETAIL) as GVChildCateCookingDetail;
                    GVChildCateCookingDetail.E_SAUCE_KIND[] rSauceKinds = rDetail.GetReserveSauce();
                    // isAssamble stays true only when all three reserved sauce slots are INVALID;
                    // in that case the press does nothing but still returns true.
                    // CheckStartPossible already keeps the button disabled in that state.
                    bool isAssamble = true;
                    for(int i = 0 ; i < m_nMaterialCnt ; ++i )
                    {
                        if(rSauceKinds[i] != GVChildCateCookingDetail.E_SAUCE_KIND.INVALID)
                        {
                            isAssamble = false;
                            break;
                        }
                    }
                    if(!isAssamble)
                    {
                        string strMes = string.Empty;
                        strMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_START_CONFIRM);
                        // Yes on this prompt leads to CB_BTN_START_YES, which builds and sends the
                        // begin request.
                        GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI), CB_BTN_START_YES, null);
                    }
                }
                return true;
        }

        // Command types other than 0 are reported as unhandled.
        return false;
    }

    /// <summary>
    ///  料理履歴
    /// </summary>
    protected bool FUNC_BTN_HISTORY(int _type, object _param)
    {
        switch (_type)
        {
            case 0:       // 確認
                {
                    // An empty request; the list comes back in CB_EVENT_CATE_HISTORY_S.
                    MgrGVProtcol.Send(E_PROTO.EVENT_CATE_HISTORY, new JSONPack());
                }
                return true;
        }

        return false;
    }

    /// <summary>
    /// 料理履歴一覧
    /// </summary>
    protected bool CB_EVENT_CATE_HISTORY_S(E_PROTO _proto, object _param)
    {
        S_RECV_EVENT_CATE_HISTORY_DATA rData = _param as S_RECV_EVENT_CATE_HISTORY_DATA;

        List<S_INFO_EVENT_CATE_HISTORY> arHistory = new List<S_INFO_EVENT_CATE_HISTORY>();
        S_UT_CATE_HISTORY rStructHistory = rData.GET_CATE_HISTORY();
        // The fields are parallel arrays read at the same index i, so every array must be at least
        // as long as HISTORY_ID. If HISTORY_ID is empty, an empty list is still passed and the
        // window still opens.
        if (rStructHistory.HISTORY_ID.Length > 0)
        {
            for (int i = 0; i < rStructHistory.HISTORY_ID.Length; i++)
            {
                S_INFO_EVENT_CATE_HISTORY rHistory = new S_INFO_EVENT_CATE_HISTORY();
                rHistory.Init(
                    rStructHistory.HISTORY_ID[i],
                    rStructHistory.RECIPE_ID[i],
                    rStructHistory.CATE_POINT[i],
                    rStructHistory.TIME_COST[i],
                    rStructHistory.FINISH_TIME[i],
                    rStructHistory.SAUCE_1_CNT[i],
                    rStructHistory.SAUCE_2_CNT[i],
                    rStructHistory.SAUCE_3_CNT[i],
                    rStructHistory.SAUCE_4_CNT[i],
                    rStructHistory.SPEEDUP_CNT[i]
                    );
                arHistory.Add(rHistory);
            }
        }
        // Any history window already open is destroyed first, so its fixed ID 85 is not used
        // twice.
        MgrWnd.FindDestroy(85);

        // The window is centred in 960x600 and moved down 50, giving X = (960 - 915) / 2 = 22 and
        // Y = (600 - 461) / 2 + 50 = 119 with integer division.
        InfoWnd rWndInfo = new InfoWnd(85, (960 - GVWndCateEventHistory.CalcWidth()) / 2, (600 - GVWndCateEventHistory.CalcHeight()) / 2 + 50, GVWndCateEventHistory.CalcWidth(), GVWndCateEventHistory.CalcHeight(), this);
        rWndInfo.PARAM = arHistory;
        rWndInfo.PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600);
        MgrWnd.CreateModal<GVWndCateEventHistory>(rWndInfo, null, true);

        return true;
    }


    protected bool FUNC_WND_HISTORY(int _type, object _param)
    {
        switch (_type)
        {
            // CLOSE has the value 23, and GVWndCateEventHistory posts it after its close button
            // has closed the modal.
            case (int)GVWndCateEventHistory.E_COM.CLOSE:
                MgrWnd.FindDestroy(85);
                return true;
        }
        return false;
    }

    /// <summary>
    /// 調合開始(Yes)
    /// </summary>
    protected void CB_BTN_START_YES(object _param)
    {
        // 料理開始
        S_SEND_EVENT_CATE_COOKING_BEGIN_DATA sData = new S_SEND_EVENT_CATE_COOKING_BEGIN_DATA();
        // The request holds four counters, one per sauce index returned by GetSauceIndex.
        sData.SAUCE_USED = new int[4];

        // セットされた触媒数取得
        GVChildCateCookingDetail rDetail = MgrWnd.Find(ID_WND_DETAIL) as GVChildCateCookingDetail;
        GVChildCateCookingDetail.E_SAUCE_KIND[] rSauceKinds = rDetail.GetReserveSauce();
        // Each of the three reserved slots adds one to its sauce's counter; for slots A, INVALID,
        // A, the counter at A's index becomes 2 and the rest stay 0.
        for (int i = 0; i < m_nMaterialCnt; ++i)
        {
            // 未設定は除外
            if (rSauceKinds[i] == GVChildCateCookingDetail.E_SAUCE_KIND.INVALID)
            {
                continue;
            }

            // セットされた触媒数は「触媒インデックス」によって管理されます。
            //２．料理作成要求は、種別によってindexを計算して、sauce_used[index] ++ し、要求を送ります。
            int nIndex = rDetail.GetSauceIndex( rSauceKinds[i] );
            sData.SAUCE_USED[nIndex]++;
        }
        MgrGVProtcol.Send(E_PROTO.EVENT_CATE_COOKING_BEGIN, sData);
    }

    /// <summary>
    /// 調合開始(Server)
    /// </summary>
    protected bool CB_EVENT_CATE_COOKING_BEGIN_S(E_PROTO _proto, object _param)
    {
        S_RECV_EVENT_CATE_COOKING_BEGIN_DATA rData = _param as S_RECV_EVENT_CATE_COOKING_BEGIN_DATA;

        //アイテムリスト更新
        MgrGVPlayer.ITEM_LIST.Init(rData.ITEM_ID, rData.ITEM_NUM);

        // The cooking state and storage are replaced from the response before RefleshChild runs,
        // because the rebuilt rows and the start button check read them.
        MgrGVPlayer.CATE_INFO.Init(rData.GET_CATE_INFO());
        MgrGVPlayer.CATE_STORAGE.InitCateStorage(rData.GET_CATE_STORAGE());
        // システム情報更新
        MgrGVPlayer.SYSTEM.Init(rData.GET_SYSTEM());

        // 子ウィンドウ再構築
        RefleshChild();

        return true;
    }

    /// <summary>
    /// 調合完了(Server)
    /// </summary>
    protected bool CB_EVENT_CATE_COOKING_COMPLETE_S(E_PROTO _proto, object _param)
    {
        S_RECV_EVENT_CATE_COOKING_COMPLETE_DATA rData = _param as S_RECV_EVENT_CATE_COOKING_COMPLETE_DATA;

        MgrGVPlayer.CATE_INFO.Init(rData.GET_CATE_INFO());

        // ★ player_status UPDATE。
        MgrGVPlayer.STATUS.Init(rData.GET_PLAYER());
        // The player status is replaced from the response, and the status display is told to
        // redraw.
        GVWndPlayerStatus.NotifyUpdate();

        // 子ウィンドウ再構築
        RefleshChild();

        return true;
    }

    /// <summary>
    /// 調合時短(Server)
    /// </summary>
    protected bool CB_EVENT_CATE_COOKING_SPEED_UP_S(E_PROTO _proto, object _param)
    {
        S_RECV_EVENT_CATE_COOKING_SPEED_UP_DATA rData = _param as S_RECV_EVENT_CATE_COOKING_SPEED_UP_DATA;

        // Only the cooking state changes on speed up; the rebuild then shows the new timing.
        MgrGVPlayer.CATE_INFO.Init(rData.GET_CATE_INFO());

        // 子ウィンドウ再構築
        RefleshChild();

        return true;
    }

    /// <summary>
    ///  詳細
    /// </summary>
    protected bool FUNC_WND_DETAIL(int _type, object _param)
    {
        switch(_type)
        {
            // A sauce selection can change whether the start button is enabled, so the button is
            // re-evaluated the same way as in RefleshChild.
            case (int)GVChildCateCookingDetail.E_COOKING_FUNC.SELECT:
                {
                    //レシピ情報取得
                    S_FIX_EVENT_CATE_RECIPE rFixRecipe = MgrGVFix.FindDataEventCateRecipe(MgrGVPlayer.CATE_INFO.RECIPE_ID);

                    // 開始ボタン更新
                    GVWndComBtn rBtn = MgrWnd.Find(ID_BTN_START) as GVWndComBtn;
                    if (rBtn != null)
                    {
                        rBtn.SetEnable(CheckStartPossible(rFixRecipe));
                        // 表示条件
                        if (CheckStartVisible())
                        {
                            rBtn.Show();
                        }
                        else
                        {
                            rBtn.Hide();
                        }
                    }
                }break;
            case (int)GVChildCateCookingDetail.E_COOKING_FUNC.CONFIRM:
                {
                    // 料理終了
                    CookingConfirm();
                }break;
            case (int)GVChildCateCookingDetail.E_COOKING_FUNC.COMPLETE:
                {
                    //◆料理を完了させるボタン。
                    string strMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_FINISH_NOW_CONFIRM);
                    // Yes leads to CB_BTN_COMPLETE_YES, which checks the jewel cost before it
                    // sends the request.
                    GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI), CB_BTN_COMPLETE_YES, null);
                }break;
            case (int)GVChildCateCookingDetail.E_COOKING_FUNC.SPEED_UP:
                {
                    //◆時短を確認するボタン
                    string strMes = string.Empty;
                    // With zero speed-ups available, the press shows no prompt and sends nothing.
                    if (MgrGVPlayer.CATE_INFO.SPEED_UP_CNT > 0)
                    {
                        // メッセージ作成
                        strMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_HURRY_CONFIRM, MgrGVPlayer.CATE_INFO.SPEED_UP_CNT);

                        GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI), CB_BTN_SPEED_UP_YES, null);
                    }
                }break;
        }
        // Every command type is reported as handled, including types not listed in the switch.
        return true;
    }



    /// <summary>
    /// 調合完了(Yes)
    /// </summary>
    protected void CB_BTN_COMPLETE_YES(object _param)
    {
        // ジュエル不足チェック
        if (MgrGVPlayer.STATUS.JEWEL_TOTAL < m_nCompleteCost)
        {
            //ジュエルが足りないのでメッセージ表示。
            string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_JEWELSHORT);
            // With, for example, JEWEL_TOTAL 7 below the cost of 10, the complete request is not
            // sent; this custom two-button prompt is shown instead, and Yes goes to
            // CB_SHOP_CONFIRM_YES. At 10 or more, the request is sent.
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, strMes, MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001), MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002), DefsCol.UI), CB_SHOP_CONFIRM_YES, null);
            return;
        }

        // 料理完了要求
        MgrGVProtcol.Send(E_PROTO.EVENT_CATE_COOKING_COMPLETE, new JSONPack());
    }

    /// <summary>
    /// ショップへ移動
    /// </summary>
    protected void CB_SHOP_CONFIRM_YES(object _param)
    {
        // The shop data request; the scene change happens only in CB_SHOP_READY_S, after the
        // response arrives.
        MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
    }

    /// <summary>
    /// ショップ情報取得レスポンス
    /// </summary>
    protected bool CB_SHOP_READY_S(E_PROTO _proto, object _param)
    {
        S_RECV_SHOP_READY_DATA rData = _param as S_RECV_SHOP_READY_DATA;

        // 通貨更新
        MgrGVPlayer.PAYMENT.Init(rData.LIMIT_FEE, rData.MONTH_FEE, rData.PORTAL_POINT, rData.SALE_ID, rData.JEWELPACK_REMAIN_DAYS, rData.JEWPACK_STATUS, rData.JEWPACK_TYPE);
        MgrGVPlayer.STATUS.SetJewel(rData.JEWEL_FREE, rData.JEWEL_PURCHASED);
        // アイテム更新
        MgrGVPlayer.ITEM_LIST.Clear();
        // The item list is cleared before Init here, so items missing from this response do not
        // remain.
        MgrGVPlayer.ITEM_LIST.Init(rData.ITEM_ID, rData.ITEM_NUM);

        MgrGVPlayer.SYSTEM.Init(rData.GET_SYSTEM());
        MgrGVPlayer.PAYMENT.InitJewel(rData.GET_JEWEL_SHOP());
        MgrGVPlayer.PAYMENT.InitLimitItem(rData.LIMIT_ITEM_LIST, rData.LIMIT_ITEM_COUNT);
        MgrGVPlayer.CAMPAIGN_LIST.Init(rData.GET_TOOLCAMPAIGN());
        MgrGVPlayer.ACCOUNT.Init(rData.GET_ACCOUNT());
        MgrGVPlayer.PAYMENT.InitPointMall(rData.GET_POINTMALL(), rData.GET_REWARD_INFO());

        // Once every store is refreshed, the status display is notified and the next scene is set
        // to the shop.
        MgrGVPlayer.STATUS.SALVAGE_PT = rData.POINTMALL_SALVAGE_PT;

        // 数値更新
        GVWndPlayerStatus.NotifyUpdate();
        //ジュエルショップ
        MgrScene.SetNext((int)E_SYS_SCENE.SHOP);

        return true;
	}

    /// <summary>
    /// 調合時短(Yes)
    /// </summary>
    protected void CB_BTN_SPEED_UP_YES(object _param)
    {
        MgrGVProtcol.Send(E_PROTO.EVENT_CATE_COOKING_SPEED_UP, new JSONPack());
    }

    /// <summary>
    /// 子ウィンドウ補正
    /// </summary>
    protected void RefleshChild()
    {
        // 素材更新
        for (int i = 0; i < m_nMaterialCnt; ++i)
        {
            // 素材
            GVChildCateCookingMaterial rMat1 = MgrWnd.Find(ID_LAYER_MAT[i]) as GVChildCateCookingMaterial;
            // Rows or a panel that are not found are skipped, so this can run before or after the
            // children exist.
            if (rMat1 != null)
            {
                rMat1.Rebuild();
            }
        }

        // 詳細
        GVChildCateCookingDetail rDetail = MgrWnd.Find(ID_WND_DETAIL) as GVChildCateCookingDetail;
        if (rDetail != null)
        {
            rDetail.Rebuild();
        }

        // 開始ボタン更新
        //レシピ情報取得
        S_FIX_EVENT_CATE_RECIPE rFixRecipe = MgrGVFix.FindDataEventCateRecipe(MgrGVPlayer.CATE_INFO.RECIPE_ID);
        GVWndComBtn rBtn = MgrWnd.Find(ID_BTN_START) as GVWndComBtn;
        if (rBtn != null)
        {
            // This repeats the enable and visibility rules used in OnCreate and FUNC_WND_DETAIL,
            // with the recipe looked up again from the current RECIPE_ID.
            rBtn.SetEnable(CheckStartPossible(rFixRecipe));
            // 表示条件
            if (CheckStartVisible())
            {
                rBtn.Show();
            }
            else
            {
                rBtn.Hide();
            }
        }
    }

    /// <summary>
    /// 画面サイズ計算
    /// </summary>
    static public int CalcWidth()
    {
        return 951;
    }

    /// <summary>
    /// 画面サイズ計算
    /// </summary>
    static public int CalcHeight()
    {
        return 460;
    }

    /// <summary>
    /// wnd取得
    /// </summary>
    static public int GetGlobalX()
    {
        // The cooking screen's global window position, exposed through these accessors.
        return X_GLOBAL_COOKING;
    }

    /// <summary>
    /// wnd取得
    /// </summary>
    static public int GetGlobalY()
    {
        return Y_GLOBAL_COOKING;
    }

    /// <summary>
    /// 調合開始出来るか
    /// </summary>
    protected bool CheckStartPossible(S_FIX_EVENT_CATE_RECIPE rFixRecipe)
    {
        // 調合開始不可チェック
        GVChildCateCookingDetail rDetail = MgrWnd.Find(ID_WND_DETAIL) as GVChildCateCookingDetail;
        GVChildCateCookingDetail.E_STATES eState = rDetail.GetStates();
        // Any state other than READY disables the start regardless of materials or sauces.
        if (eState != GVChildCateCookingDetail.E_STATES.READY)
        {
            return false;
        }


        // レシピからの必要アイテム
        bool isMaterial = true;
        for (int i = 0; i < m_nMaterialCnt; ++i)
        {
            int nItemId = rFixRecipe.GetMaterialID(i);
            int nNeed = rFixRecipe.GetMaterialNum(i);
            int nHave = MgrGVPlayer.CATE_STORAGE.GetNum(nItemId);
            // One short material makes isMaterial false; for example, need 3 and have 2 fails.
            if (nHave < nNeed)
            {
                isMaterial = false;
                break;
            }
        }


        // セット済み触媒数チェック
        // １．料理予約時に触媒が１つ以上配置されていない場合、開始ボタンを「使用不可」にします。
        bool isSauce = false;
        GVChildCateCookingDetail.E_SAUCE_KIND[] rSauceKinds = rDetail.GetReserveSauce();
        for (int i = 0; i < m_nMaterialCnt; ++i)
        {
            // 未設定は除外
            if (rSauceKinds[i] != GVChildCateCookingDetail.E_SAUCE_KIND.INVALID)
            {
				isSauce = true;
                break;
            }
        }
        // Both conditions must hold: every required material is covered and at least one of the
        // three slots holds a sauce.
        return isMaterial && isSauce;
    }

    /// <summary>
    /// ボタン表示条件確認
    /// </summary>
    protected bool CheckStartVisible()
    {
        GVChildCateCookingDetail rDetail = MgrWnd.Find(ID_WND_DETAIL) as GVChildCateCookingDetail;
        // Visibility depends only on the detail panel being READY.
        GVChildCateCookingDetail.E_STATES eState = rDetail.GetStates();
        // 空っぽの時のみ表示する
        if (eState == GVChildCateCookingDetail.E_STATES.READY)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// 料理終了
    /// </summary>
    protected void CookingConfirm()
    {
        // An empty request; the result and the effect chain come from
        // CB_EVENT_CATE_COOKING_CONFIRM_S.
        MgrGVProtcol.Send(E_PROTO.EVENT_CATE_COOKING_CONFIRM, new JSONPack());
    }

    /// <summary>
    /// 料理終了(Server)
    /// </summary>
    protected bool CB_EVENT_CATE_COOKING_CONFIRM_S(E_PROTO _proto, object _param)
    {
        S_RECV_EVENT_CATE_COOKING_CONFIRM_DATA rData = _param as S_RECV_EVENT_CATE_COOKING_CONFIRM_DATA;



        // イベント報酬更新
        MgrGVPlayer.EVENT_REWARD.Init(rData.GET_EVENT_REWARD());
        
        // 所持イベントポイント更新
        MgrGVPlayer.EVENT_LIST.GetCurrentEvent().SetPointCate(rData.EVENT_TOTAL_POINT);

        // defeat報酬獲得通知数更新
        MgrGVPlayer.STATUS.SetBundleRewardNum(rData.NOTICE_BUNDLE_REWARD_NUM);                             //defeat情報更新
        // The reward data, event points and bundle count are updated first, so the status display
        // and the reward windows that follow read the new values.
        GVWndPlayerStatus.NotifyUpdate();

        // 料理情報
        MgrGVPlayer.CATE_INFO.Init( rData.GET_CATE_INFO() );

        // 料理履歴作成
        S_UT_CATE_HISTORY rHistoryInfo = rData.GET_CATE_HISTORY();
        // Only index 0 of the history arrays is read, so the response must carry at least one
        // entry; the dialog shown for COOKING_CONFIRM displays this record.
        m_rConfirmInfo.Init(
                     rHistoryInfo.HISTORY_ID[0],
                     rHistoryInfo.RECIPE_ID[0],
                     rHistoryInfo.CATE_POINT[0],
                     rHistoryInfo.TIME_COST[0],
                     rHistoryInfo.FINISH_TIME[0],
                     rHistoryInfo.SAUCE_1_CNT[0],
                     rHistoryInfo.SAUCE_2_CNT[0],
                     rHistoryInfo.SAUCE_3_CNT[0],
                     rHistoryInfo.SAUCE_4_CNT[0],
                     rHistoryInfo.SPEEDUP_CNT[0]
            );

        // The confirm dialog is always queued first, and one reward window follows for each entry
        // in DEFEAT_FIX_ARRAY.
        m_arFlash.Enqueue(E_FLASH.COOKING_CONFIRM);

        // イベントクリア報酬演出
        int eventRewardNum = MgrGVPlayer.EVENT_REWARD.DEFEAT_FIX_ARRAY.Count;
        for (int i = 0; i < eventRewardNum; ++i)
        {
            m_arFlash.Enqueue(E_FLASH.EVENT_CLEAR_REWARD);
        }


        // 演出開始
        if (m_arFlash.Count > 0)
        {
            // Starting the chain here adds the lock and shows the confirm dialog; the remaining
            // steps run from the window callbacks.
            DispNextEmit();
        }

        // 子ウィンドウ再構築
        RefleshChild();

        return true;
    }
    /// <summary>
    /// 料理获得演出画面への遷移
    /// </summary>
    protected void FUNC_CONFIRM_PRODUCT(object _param)
    {
        // The flag tells DispNextEmit that the chain's lock is already held, so the next step does
        // not add a second one.
        m_bNeedDelLock = true;
        DispNextEmit();
    }

    /// <summary>
    /// YES NO
    /// </summary>
    protected void FUNC_ACTION_NO(object _param)
    {
    }

    /// <summary>
    /// 効能計算 (レシピ情報・使用された触媒から効能を計算する)
    /// </summary>
    static public int CalcSauceEffect(S_INFO_EVENT_CATE_HISTORY rHistory)
    {
        // The recipe is looked up from the history entry's own RECIPE_ID, so each entry is ranked
        // against its own sauce values.
        S_FIX_EVENT_CATE_RECIPE rFixRecipe = MgrGVFix.FindDataEventCateRecipe(rHistory.RECIPE_ID);
        int nEffect = 0;
        //現時点で使われてる全触媒の (使用数 * 触媒効果値) の和から、何位帯かを求めます。
        for( int i = 0; i < 4; ++i )
        {
            // Sauce indices run from 1 to 4 here, unlike the four zero-based slots in the begin
            // request.
            int nIndex = i + 1;
            int nSauceNum = rHistory.GetSauceUsed(nIndex);
            if (nSauceNum > 0)
            {
                // The effect is the sum of count times value; for example, 2 of a sauce worth 40
                // and 1 worth 75 gives 155, which is above 150 and ranks 3.
                nEffect += ( nSauceNum * rFixRecipe.GetSauceValue(nIndex) );
            }
        }


        // Each limit is strict, so exactly 255 ranks 4 and exactly 98 ranks 1.
        if (nEffect > 255)
        {
            //上位20%相当
            return 5;
        }
        if (nEffect > 210)
        {
            //上位40%相当
            return 4;
        }
        if (nEffect > 150)
        {
            //上位60%相当
            return 3;
        }
        if (nEffect > 98)
        {
            //上位80%相当
            return 2;
        }
        //81%～100%相当
        return 1;
    }
}
