/*
 * One trade goods slot, either a warehouse slot or a ship cargo slot, as chosen by the KIND of its
 * GVCPCateTradeGoods parameter. The builder records the goods ID and count and draws an icon with
 * a count label, or a blank frame when the ID is 0. It then lays a button over the slot carrying
 * an S_CAPTURE_TRADE_INFO. FUNC_BTN_LAYER turns a type-0 click into SAVE, GET or RESERVE for the
 * parent, based on the mode and on whether the slot holds goods. A hidden select frame made in
 * OnCreate is shown and blinked by Blink and hidden again by BlinkEnd.
 */
using UnityEngine;

/// /////////////////////////////////////////////////
/// @brief 交易品 : アイコン.
/// /////////////////////////////////////////////////
public class GVChildCateTradeGoods : ChildBase
{
    /// ステ画像
    private const int SIZE_STILL = 62;     // サイズ
    public const int X_STILL = 4;          // spriteの位置X

    /// <summary>
    /// Offsets for placing a slot's icon relative to ship and warehouse icon positions.
    /// </summary>
    public const int X_SHIP_MERGE_STILL = 36 + 4;           // 船オブジェクトの交易品アイコン位置Xからの相対位置
    public const int Y_SHIP_MERGE_STILL = 15;               // 船オブジェクトの交易品アイコン位置Yからの相対位置
    public const int Y_STORAGE_MERGE_STILL = 30;            // 倉庫オブジェクトの交易品アイコン位置Yからの相対位置

    /// <summary>
    /// Commands posted to the parent from FUNC_BTN_LAYER.
    /// </summary>
    public enum E_COM
    {
        SAVE = 0,       //保存
        GET,            //取り出し
        RESERVE,        //予約
    };

    /// ID関連の変数.
    private int ID_BTN_LAYER = MgrWnd.GetNewWindowID();
    private int ID_SPR_STILL = MgrWnd.GetNewWindowID();
    private int ID_LBL_NUM = MgrWnd.GetNewWindowID();
    private int ID_WND_SELECT = MgrWnd.GetNewWindowID();

    /// 交易品ID
    private int m_nTradeID;

    /// 交易品数
    private int m_nCount;

    /// 交易品詳細にて必要な情報.
    S_CAPTURE_TRADE_INFO m_rCaptureInfo;

    // Use this for initialization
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
    /// 生成時処理.
    /// </summary>
    public override void OnCreate()
    {
        GVCPCateTradeGoods rInitParam = GetParam<GVCPCateTradeGoods>();
        // Any other kind builds no icon or button; only the select frame below is made.
        switch (rInitParam.KIND)
        {
            case GVCPCateTradeGoods.E_KIND.STORAGE:
                BuildStorageData();
                break;

            case GVCPCateTradeGoods.E_KIND.HAVE:
                BuildHaveData();
                break;

            default:
                break;
        }

        //場所選択用のスプライトを生成
        InfoWnd pInfoSelect = new InfoWnd(ID_WND_SELECT, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this);
        // The select frame covers the whole slot and starts hidden until Blink shows it.
        WndBase pWnd = MgrWnd.CreateWindow<WndBase>(pInfoSelect);
        pWnd.Hide();

        //コールバック設定
        RegCommand(ID_BTN_LAYER, new CmdTable(FUNC_BTN_LAYER));

        base.OnCreate();
    }

    /// <summary>
    /// 幅取得.
    /// </summary>
    static public int CalcWidth()
    {
        // Both sides are 74.
        return 76 - 2;
    }

    /// <summary>
    /// 高取得.
    /// </summary>
    static public int CalcHeight()
    {
        return 76 - 2;
    }

    /// <summary>
    /// 構築(Storage用).
    /// </summary>
    protected void BuildStorageData()
    {
        GVCPCateTradeGoods rInitParam = GetParam<GVCPCateTradeGoods>();

        S_INFO_TRADE_HAVE rInfo = rInitParam.PARAM as S_INFO_TRADE_HAVE;

        //交易品ID、個数を保存
        m_nTradeID = rInfo.TRADE_GOODS_ID;
        m_nCount = rInfo.NUM;

        //交易品アイコンと個数ラベルを生成
        MakeStill(rInfo.TRADE_GOODS_ID, rInfo.NUM);

        // Goods with a nonzero ID but SALE and COST both 0 are treated as reserved: ID 5, SALE 0,
        // COST 0 gives RESERVE, while SALE 100 keeps STORAGE.
        S_CAPTURE_TRADE_INFO.E_MODE eMode = S_CAPTURE_TRADE_INFO.E_MODE.STORAGE;

        //交易品が予約済みなら予約モードにする
        if(rInfo.TRADE_GOODS_ID != 0 && rInfo.SALE == 0 && rInfo.COST == 0)
        {
            eMode = S_CAPTURE_TRADE_INFO.E_MODE.RESERVE;
        }

        // The click info carries this slot's window ID, its mode and its INDEX, plus the goods ID
        // that FUNC_BTN_LAYER tests.
        m_rCaptureInfo = new S_CAPTURE_TRADE_INFO(ID, eMode, rInfo.INDEX);
        m_rCaptureInfo.TRADE_ID = rInfo.TRADE_GOODS_ID;

        //ボタン
        InfoWnd pInfo = new InfoWnd(ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, SIZE_STILL, SIZE_STILL, this);
        // The button is a 62 by 62 slave layer at the origin.
        pInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        WndBase pWnd = MgrWnd.CreateBtn(pInfo);
        // FUNC_BTN_LAYER expects this object back as its _param.
        pWnd.SetParam(m_rCaptureInfo);
    }

    /// <summary>
    /// 構築(船用).
    /// </summary>
    protected void BuildHaveData()
    {
        GVCPCateTradeGoods rInitParam = GetParam<GVCPCateTradeGoods>();

        S_INFO_TRADE_HAVE rInfo = rInitParam.PARAM as S_INFO_TRADE_HAVE;

        // An inactive ship slot builds nothing, so the ID and count stay 0 and there is no button
        // to click.
        if(rInitParam.SHIP_ACTIVE)
        {
            //交易品ID、個数を保存
            m_nTradeID = rInfo.TRADE_GOODS_ID;
            m_nCount = rInfo.NUM;

            //交易品アイコンと個数ラベルを生成
            MakeStill(rInfo.TRADE_GOODS_ID, rInfo.NUM);

            S_CAPTURE_TRADE_INFO.E_MODE eMode = S_CAPTURE_TRADE_INFO.E_MODE.HAVE;

            //交易品が予約済みなら予約モードにする
            if(rInfo.TRADE_GOODS_ID != 0 && rInfo.SALE == 0 && rInfo.COST == 0)
            {
                eMode = S_CAPTURE_TRADE_INFO.E_MODE.RESERVE;
            }

            m_rCaptureInfo = new S_CAPTURE_TRADE_INFO(ID, eMode, rInfo.INDEX);
            m_rCaptureInfo.TRADE_ID = rInfo.TRADE_GOODS_ID;

            //ボタン
            InfoWnd pInfo = new InfoWndC(ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this);
            pInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            WndBase pWnd = MgrWnd.CreateBtn(pInfo);
            pWnd.SetParam(m_rCaptureInfo);
        }
    }


    /// <summary>
    /// 交易品を作る.
    /// </summary>
    protected void MakeStill(int nID , int nNum)
    {
        // Both parts are removed first, so switching between icon and blank frame never leaves the
        // old one behind.
        MgrWnd.FindDestroy(ID_SPR_STILL);
        MgrWnd.FindDestroy(ID_LBL_NUM);

        if (nID != 0)
        {
            //交易品アイコン
            IWTradeBtn pSelectBtn = new IWTradeBtn(ID_SPR_STILL, nID, 2, 2, SIZE_STILL, SIZE_STILL, this);
            pSelectBtn.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.TRADE, true, 0);
            WndBase pWndItem = GVWndFStill.CreateFunc(pSelectBtn);

            Color Col = DefsCol.SYS;
            // A count of 0 or less disables the icon and shows the count in red.
            if (nNum <= 0)
            {
                pWndItem.SetEnable(false, true);
                Col = Color.red;
            }

            //個数を表示
            MgrWnd.CreateWindow<GVWndDecoLbl>(new InfoWndLblRB(ID_LBL_NUM, nNum.ToString(), Col, 13, 14, MgrSystem.FS_W12, pWndItem) { PARAM = new GVWPDecoLbl(Col, DefsCol.UI) });
        }
        else
        {
            // Empty goods show a 76 by 76 blank frame under the icon ID.
            InfoWnd pInfoStill = new InfoWnd(ID_SPR_STILL, MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, 0, 0, 76, 76, this);
            WndBase pWndStill = MgrWnd.CreateWindow<WndBase>(pInfoStill);
        }
    }

    /// <summary>
    /// 交易品ボタンのコールバック.
    /// </summary>
    /// <param name="_type">通知時のコマンド種別.</param>
    protected bool FUNC_BTN_LAYER(int _type, object _param)
    {
        switch (_type)
        {
            // Only type 0 is handled. It returns true even when _param is not click info, so such
            // clicks go no further.
            case 0:
                {
                    S_CAPTURE_TRADE_INFO data = _param as S_CAPTURE_TRADE_INFO;
                    if (null == data) return true;

                    // HAVE with goods posts SAVE, HAVE empty posts RESERVE, STORAGE with goods
                    // posts GET, STORAGE empty posts RESERVE. RESERVE mode posts nothing but still
                    // returns true.
                    if (data.MODE == S_CAPTURE_TRADE_INFO.E_MODE.HAVE)
                    {
                        //カーゴ以外なら
                        if (data.TRADE_ID != 0)
                        {
                            //交易品倉庫へ移動
                            PostCommand(ID, (int)E_COM.SAVE, data);
                        }
                        else
                            //船の中のから枠を選択したとき
                        {
                            PostCommand(ID, (int)E_COM.RESERVE, data);
                        }
                    }
                    else if (data.MODE == S_CAPTURE_TRADE_INFO.E_MODE.STORAGE)
                    {
                        //アイテムがあるとき
                        if (data.TRADE_ID != 0)
                        {
                            PostCommand(ID, (int)E_COM.GET, data);

                        }
                        else
                            //空き枠の時
                        {
                            PostCommand(ID, (int)E_COM.RESERVE, data);
                        }
                    }
                    return true;
                }
            default:
                {
                    break;
                }
        }
        return false;
    }

    /// <summary>
    /// 選択枠を表示してヒカラセる
    /// </summary>
    public void Blink()
    {
        WndBase pWnd = MgrWnd.Find(ID_WND_SELECT);
        // Starts only if not already blinking, so repeated calls do not restart the blink.
        if(pWnd != null && pWnd.IsBlink() == false)
        {
            pWnd.BlinkWindow(E_BLINK_TYPE.SIN, 0.5f, 0.5f, new Color(1.0f, 0.5882353f, 0.0f));
            pWnd.Show();
        }
    }

    /// <summary>
    /// 選択枠を非表示にしてヒカルの停止
    /// </summary>
    public void BlinkEnd()
    {
        WndBase pWnd = MgrWnd.Find(ID_WND_SELECT);
        pWnd.BlinkEnd();
        pWnd.Hide();
    }

    /// <summary>
    /// 交易品IDを獲得
    /// </summary>
    public int GetTradeID()
    {
        // 0 for inactive ship slots or unknown kinds, since those builders never set it.
        return m_nTradeID;
    }

    /// <summary>
    /// 交易品数を獲得
    /// </summary>
    public int GetTradeNum()
    {
        return m_nCount;
    }

}
