/*
 * Shows a market detail window built from a List<S_INFO_TRADE_MARKET> given as the window
 * parameter. OnCreate adds a close button, wraps each market entry in a GVSPItemMarketDetail and
 * pads the list with disabled placeholders up to COL_NUM * ROW_NUM cells. It then hands the list
 * to a GVChildGridMarketDetail child window through a GVSPGridMarketDetail parameter. Pressing
 * close reaches FUNC_BTN_CLOSE, which posts E_COM.CLOSE to this window's own ID for whoever
 * handles its commands.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 市場詳細
/// </summary>
public class GVWndMarketDetail : WndBase
{
    //======================================================
    // 定数
    //======================================================
    private int ROW_NUM = 3;
    private int COL_NUM = 2;

    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();

    //======================================================
    // メソッド
    //======================================================
    public enum E_COM
    {
        /// <summary>
        /// CLOSE follows INVALID and so has the value 23.
        /// </summary>
        INVALID = 22,

        CLOSE,
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GVWndMarketDetail()
    {
    }

    public void Start()
    {
        // ベースクラスの初期化
        base.Start();
    }

    public void Update()
    {
        // ベースクラスの更新
        base.Update();
    }

    /// <summary>
    /// On生成
    /// </summary>
    public override void OnCreate()
    {
        // With no parameter the method returns here, so no button, grid or command is created and
        // base.OnCreate is not called.
        var param = GetParam<List<S_INFO_TRADE_MARKET>>();
        if (param == null)
        {
            return;
        }

        // 閉じるボタン
        var BTN_X = 21;
        IWBtnBtnR btn_close = new IWBtnBtnR(ID_BTN_CLOSE,
                                               BTN_X,
                                               -24, -27, 57, 60, this);
        MgrWnd.CreateBtn(btn_close);

        // 枡にセットするコンポーネントの作成
        List<GVSPItemMarketDetail> item_list = new List<GVSPItemMarketDetail>();
        foreach (var elm in param)
        {
            GVSPItemMarketDetail item = new GVSPItemMarketDetail(elm.INDEX, elm.TRADE_GOODS_ID);
            item_list.Add(item);
        }

        // 枡より足りない分はダミーを追加しておく
        for (int i = item_list.Count; i < COL_NUM * ROW_NUM; ++i)
        {
            // 表示用
            GVSPItemMarketDetail item = new GVSPItemMarketDetail(0, 0);
            // Placeholders are disabled so they only fill the grid. With 4 market entries the loop
            // adds 2 to reach the 6 cells; with 6 or more entries it adds none and the list is not
            // trimmed.
            item.SetEnable(false);
            item_list.Add(item);
        }

        // 子ウインドウ
        int CHILD_GRIG_WIDTH = GVChildGridMarketDetail.CalcWidth(COL_NUM, ROW_NUM, ROW_NUM);
        int CHILD_GRIG_HEIGHT = GVChildGridMarketDetail.CalcHeight(ROW_NUM, COL_NUM, COL_NUM);
        int CHILD_GRIG_X = 24;
        int CHILD_GRIG_Y = 24;
        MgrWnd.CreateWindow<GVChildGridMarketDetail>(
            new InfoWnd(ID_CHILD_GRID,
                        CHILD_GRIG_X,
                        CHILD_GRIG_Y,
                        CHILD_GRIG_WIDTH,
                        CHILD_GRIG_HEIGHT,
                        this)
            {
                PARAM = new GVSPGridMarketDetail(COL_NUM, COL_NUM, ROW_NUM, ROW_NUM, item_list)  // 枡情報
            }
			);

        // コマンド
        RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

        base.OnCreate();
    }


    /// <summary>
    /// Fixed window size of 903 by 543, used by callers when they size this window.
    /// </summary>
    public static int CalcWidth()
    {
        return 903;
    }

    public static int CalcHeight()
    {
        return 543;
    }

    //------------------------------------------------------------------
    // コマンド
    //------------------------------------------------------------------
    /// <summary>
    /// 閉じるボタン
    /// </summary>
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        switch (_type)
        {
        case 0:
            // Only type 0 (a press) is handled; it forwards the incoming parameter with
            // E_COM.CLOSE and returns true, and any other type returns false.
            PostCommand( ID, (int)E_COM.CLOSE, _param );
            return true;
        }
        return false;
    }
}
