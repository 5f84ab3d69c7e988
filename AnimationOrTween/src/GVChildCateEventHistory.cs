/*
 * Shows an event history table: three header labels at fixed x positions along the top, with a
 * scrolling list below them built from a List<S_INFO_EVENT_CATE_HISTORY> parameter. MakeList wraps
 * each record in an item, pads the list to five rows with empty items, and creates a
 * GVChildListCateEventHistory at y 23 under the headers. OnCreate builds the headers once and then
 * the list. Refresh rebuilds only the list, first destroying the previous one by its ID.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 履歴 : イベント .
/// </summary>
public class GVChildCateEventHistory : ChildBase
{

    /// <summary>
    /// チャイルドID：リスト一覧.
    /// </summary>
    private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();

    /// <summary>
    /// お題文位置X.
    /// </summary>
    private const int TIME_X = 50;

    /// <summary>
    /// 名前位置X.
    /// </summary>
    private const int NAME_X = 330;

    /// <summary>
    /// ポイント位置X.
    /// </summary>
    private const int POINT_X = 622;

    /// <summary>
    /// 開始時処理.
    /// </summary>
    private void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 更新時処理.
    /// </summary>
    private void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 生成時処理.
    /// </summary>
    public override void OnCreate()
    {
        // オブジェクトの生成
        InfoWndLbl pInfoTime = null;
        InfoWndLbl pInfoName = null;
        InfoWndLbl pInfoPoint = null;

        // All three headers share row y 0 and font size; only their x positions differ.
        pInfoTime = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_HISTORY_TITLE_01), DefsCol.UI, TIME_X, 0, MgrSystem.FS_W18, this);
        pInfoName = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_HISTORY_TITLE_02), DefsCol.UI, NAME_X, 0, MgrSystem.FS_W18, this);
        pInfoPoint = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_HISTORY_TITLE_03), DefsCol.UI, POINT_X, 0, MgrSystem.FS_W18, this);

        WndLbl.CreateFunc(pInfoTime);
        WndLbl.CreateFunc(pInfoName);
        WndLbl.CreateFunc(pInfoPoint);

        // The list is created before the base OnCreate, after the headers.
        MakeList();

        base.OnCreate();
    }

    /// <summary>
    /// リスト一覧の再生成.
    /// </summary>
    public void Refresh()
    {
        // Re-reads the parameter through MakeList and replaces the whole list window.
        MakeList();
    }

    /// <summary>
    /// 幅取得.
    /// </summary>
    public static int CalcWidth()
    {
        int wid = 822;
        return wid;
    }

    /// <summary>
    /// 高取得.
    /// </summary>
    public static int CalcHeight()
    {
        int hei = 396;
        return hei;
    }


    /// <summary>
    /// リスト一覧を作成する.
    /// </summary>
    protected void MakeList()
    {
        // Removes the previous list, so repeated calls never leave two lists.
        MgrWnd.FindDestroy(ID_CHILD_GRID);

        List<GVSPItemCateEventHistory> arData = new List<GVSPItemCateEventHistory>();
        // row and col stay 1. realRow is the number of visible rows, and rowMax is replaced by the
        // real item count below.
        int row = 1;
        int col = 1;
        int rowMax = 5;
        int realRow = 5;
        List<S_INFO_EVENT_CATE_HISTORY> rDataList = GetParam<List<S_INFO_EVENT_CATE_HISTORY>>();

        foreach (S_INFO_EVENT_CATE_HISTORY info in rDataList)
        {
            GVSPItemCateEventHistory item = new GVSPItemCateEventHistory(info);
            arData.Add(item);
        }

        // Padding keeps at least five rows: 2 records become 2 items plus 3 empty ones, while 8
        // records stay 8 with no padding.
        while (arData.Count < realRow)
        {
            GVSPItemCateEventHistory item = new GVSPItemCateEventHistory();
            arData.Add(item);
        }

        // rowMax is therefore never below 5, and it exceeds 5 only when there are more than five
        // records.
        rowMax = arData.Count;

        // Size example: with 8 items, CalcWidth(1, 5, 8) adds a vertical scrollbar width because 8
        // > 5, and CalcHeight(5, 1, 1) adds none because 1 > 1 is false.
        InfoWnd pInfo = new InfoWnd(ID_CHILD_GRID, 0, 23, GVChildListCateEventHistory.CalcWidth(col, realRow, rowMax), GVChildListCateEventHistory.CalcHeight(realRow, col, row), this);
        // Grid parameter: 1 column, 1 column max, 5 visible rows, rowMax total rows, and the
        // padded items.
        pInfo.PARAM = new GVSPGridCateEventHistory(col, row, realRow, rowMax, arData);
        MgrWnd.CreateWindow<GVChildListCateEventHistory>(pInfo);
    }
}
