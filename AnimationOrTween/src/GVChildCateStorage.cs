/*
 * Shows the warehouse side of the trade goods screen: the S_INFO_TRADE_HAVE list from the
 * parameter becomes GVSPItemCateStorage cells in a GVChildGridCateStorage sized to 3 columns by 2
 * rows of cells. OnCreate gives each storage slot its own window ID, counted by
 * GVWndCateStorage.GetStorageCount, so cells can later be found for blinking. Cell callbacks of
 * type 0 to 2 are reposted to the parent as SAVE, GET and RESERVE, and Rebuild redraws the grid
 * and posts REBUILD. The grid ID is static, so icon positions can be asked for without an
 * instance.
 */
using System.Collections.Generic;
using UnityEngine;

/// /////////////////////////////////////////////////
/// @brief 交易品 : 倉庫.
/// /////////////////////////////////////////////////
public class GVChildCateStorage : ChildBase
{
    /// コマンド定義.
    public enum E_COM
    {
        /// <summary>
        /// The first three values match the callback types forwarded in FUNC_CHILD_GRID.
        /// </summary>
        SAVE = 0,       //保存
        GET,            //取り出し
        RESERVE,        //予約
        REBUILD,       //更新
    };

    /// 倉庫の交易品リスト
    protected List<S_INFO_TRADE_HAVE> m_arStorage = null;

    /// 交易品倉庫の品目ID
    private int[] ID_ICON_STORAGE = new int[GVWndCateStorage.GetStorageCount()];

    /// グリッドリストの設定とID.
    static private int ROW_NUM = 2;
    /// <summary>
    /// The outer size uses COL_NUM by ROW_NUM cells; COL_MAX and ROW_MAX go into the grid
    /// parameter.
    /// </summary>
    static private int COL_NUM = 3;
    static private int ROW_MAX = 3;
    static private int COL_MAX = 3;
    static private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();

    // Use this for initialization
    public void Start()
    {
        base.Start();
    }

    // Update is called once per frame
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 再構築時処理.
    /// </summary>
    public override void Rebuild()
    {
        MakeIcon();
        PostCommand(ID, (int)E_COM.REBUILD, null);
        base.Rebuild();
    }

    /// <summary>
    /// 生成時処理.
    /// </summary>
    public override void OnCreate()
    {
        m_arStorage = GetParam<List<S_INFO_TRADE_HAVE>>();

        // The IDs are allocated once, so cell i keeps the same window ID across every MakeIcon
        // call.
        for (int i = 0; i < GVWndCateStorage.GetStorageCount(); i++)
        {
            ID_ICON_STORAGE[i] = MgrWnd.GetNewWindowID();
        }

        MakeIcon();

        base.OnCreate();
    }

    /// <summary>
    /// アイコンを再度作成.
    /// </summary>
    public void MakeIcon()
    {
        MgrWnd.FindDestroy(ID_CHILD_GRID);

        int index = 0;
        List<GVSPItemCateStorage> arActive = new List<GVSPItemCateStorage>();
        for (int i = 0; i < m_arStorage.Count; i++)
        {
            S_INFO_TRADE_HAVE tradeGoodsInfo = m_arStorage[i];
            // Null entries are skipped but keep their slot, since entry i always uses
            // ID_ICON_STORAGE[i]. index counts only drawn cells, for the alternating style.
            // m_arStorage must not be longer than the ID array.
            if ( tradeGoodsInfo == null )   continue;

            GVSPItemCateStorage item = new GVSPItemCateStorage(tradeGoodsInfo.INDEX, tradeGoodsInfo , ID_ICON_STORAGE[i]);
            item.SetShift(index % 2);
            arActive.Add(item);
            ++index;
        }
        
        // E.g. width is cell width times 3 and height is cell height times 2.
        InfoWnd pInfo = new InfoWnd(ID_CHILD_GRID, 0, 0, GVChildGridCateStorage.CalcWidth(COL_NUM, ROW_NUM), GVChildGridCateStorage.CalcHeight(ROW_NUM, COL_NUM), this);
        pInfo.PARAM = new GVSPGridCateStorage(COL_NUM, COL_MAX, ROW_NUM, ROW_MAX, arActive);
        MgrWnd.CreateWindow<GVChildGridCateStorage>(pInfo);
        
        // The callback is registered again after each new grid is created.
        RegCommand(ID_CHILD_GRID, new CmdTable(FUNC_CHILD_GRID));
    }

    /// <summary>
    /// 幅取得.
    /// </summary>
    static public int CalcWidth()
    {
        return 100;
    }

    /// <summary>
    /// 高取得.
    /// </summary>
    static public int CalcHeight()
    {
        return 250;
    }

    /// <summary>
    /// 交易品倉庫をひからせる
    /// </summary>
    /// <param name="nIndex">倉庫のインデックス</param>
    public void BlinkStorage(int nIndex)
    {
        //ターゲットサーチ
        GVChildCateTradeGoods pTarget = MgrWnd.Find(ID_ICON_STORAGE[nIndex]) as GVChildCateTradeGoods;
        // nIndex is a position in the ID array, the display index that GetDisplayIndex returns,
        // not the INDEX field.
        pTarget.Blink();
    }

    public void StopBlinkStorage()
    {
        for (int i = 0; i < GVWndCateStorage.GetStorageCount(); i++)
        {
            //ターゲットサーチ
            GVChildCateTradeGoods pTarget = MgrWnd.Find(ID_ICON_STORAGE[i]) as GVChildCateTradeGoods;
            if (pTarget == null)
            {
                continue;
            }
            // Slots whose cell is not present are skipped.
            pTarget.BlinkEnd();
        }
    }

    //与えられたIndexが現在表示している倉庫の何番目かを返す
    public int GetDisplayIndex(int nIndex)
    {
        // Returns the first list position whose INDEX matches, or -1 when none does.
        for (int i = 0; i < m_arStorage.Count; i++)
        {
            if (m_arStorage[i].INDEX == nIndex)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 指定インデックスの交易品を取得 .
    /// </summary>
    /// <returns></returns>
    public S_INFO_TRADE_HAVE GetStorageTrade(int nIndex)
    {
        // List.Find returns null when no entry has that INDEX.
        S_INFO_TRADE_HAVE resultInfo = m_arStorage.Find((S_INFO_TRADE_HAVE c) =>
        {
            return c.INDEX == nIndex;
        });
        return resultInfo;
    }

    /// <summary>
    /// 子グリッドからのコールバック.
    /// </summary>
    /// <param name="_type">コマンドタイプ.</param>
    protected bool FUNC_CHILD_GRID(int _type, object _param)
    {
        /// コールバックを親に投げる.
        switch (_type)
        {
            // 保存.
            case 0:
                PostCommand(ID, (int)E_COM.SAVE, _param);
                return true;

            // 取得.
            case 1:
                PostCommand(ID, (int)E_COM.GET, _param);
                return true;

            // 予約.
            case 2:
                PostCommand(ID, (int)E_COM.RESERVE, _param);
                return true;
        }   // switch ( _type ).

        return false;
    }

    /// <summary>
    /// @brief :交易品データリストを設定.
    /// </summary>
    /// <param name="_list">設定リスト</param>
    public void SetStorageDataList(List<S_INFO_TRADE_HAVE> _list)
    {
        m_arStorage = _list;
        // Only marks invalid; the cells are redrawn by MakeIcon.
        m_bInvalidate = true;
    }

    /// <summary>
    /// @brief :交易品データリストを取得.
    /// </summary>
    public List<S_INFO_TRADE_HAVE> GetStorageDataList()
    {
        return m_arStorage;
    }

    /// <summary>
    /// IDから対象のアイコンのX位置を取得.
    /// </summary>
    /// <param name="_nIndex">ID</param>
    static public int GetIconX(int _nIndex)
    {
        // Returns 0 while the grid is absent; otherwise the grid answers for the index.
        GVChildGridCateStorage pTarget = MgrWnd.Find(ID_CHILD_GRID) as GVChildGridCateStorage;
        if ( pTarget == null )
        {
            return 0;
        }

        return pTarget.GetIconX(_nIndex);
    }

    /// <summary>
    /// IDから対象のアイコンのY位置を取得.
    /// </summary>
    /// <param name="_nIndex">インデックス</param>
    static public int GetIconY(int _nIndex)
    {
        GVChildGridCateStorage pTarget = MgrWnd.Find(ID_CHILD_GRID) as GVChildGridCateStorage;
        if (pTarget == null)
        {
            return 0;
        }

        return pTarget.GetIconY(_nIndex);
    }
}
