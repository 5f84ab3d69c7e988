/*
 * Shows the ship side of a trade goods screen: up to four fleet ships plus an optional rental
 * ship, as rows in a GVChildListCateShip child. OnCreate keeps the trade goods list from the
 * parameter, copies each slot's capacity from player data (padded to five entries with 0), and
 * then builds the rows. Rows are rebuilt by MakeIcon on create and on Rebuild, and Rebuild also
 * posts REBUILD to the parent. Row callbacks of type 0, 1 and 2 are reposted to the parent as
 * SAVE, GET and RESERVE. IsAvailable decides, per slot index 0 to 4 (4 being the rental slot),
 * whether goods can be placed there, and BlinkShip uses it to highlight those slots.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 遠征 : 船情報 .
/// </summary>
public class GVChildCateShipInfo : ChildBase
{
    /// <summary>
    /// コマンド定義.
    /// </summary>
    public enum E_COM
    {
        /// <summary>
        /// The first three values match the callback types 0 to 2 forwarded in
        /// FUNC_CHILD_TRADEGOODS; REBUILD is posted only from Rebuild.
        /// </summary>
        SAVE = 0,       //保存
        GET,            //取り出し
        RESERVE,        //予約
        REBUILD,        //更新
    };

    /// <summary>
    /// 遠征艦最大数
    /// </summary>
    private const int ROW_MAX = 3;

    /// <summary>
    /// 遠征情報.
    /// </summary>
    protected S_ORDER_LIST m_arOrder = null;

    /// <summary>
    /// 交易品船リスト
    /// </summary>
    protected List<S_INFO_TRADE_HAVE> m_arTradeGoods = null;

    /// <summary>
    /// 各船の積載量リスト
    /// </summary>
    protected List<ushort> m_arCapacity = null;

    /// <summary>
    /// 艦情報チャイルドUIのID.
    /// </summary>
    static private int ID_CHILD_LIST_SHIP = MgrWnd.GetNewWindowID();


    /// <summary>
    /// getter
    /// </summary>
    public S_ORDER_LIST ORDER
    {
        get{ return m_arOrder; }
    }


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
    /// 再構築時処理.
    /// </summary>
    public override void Rebuild()
    {
        // Rows are rebuilt from the current m_arTradeGoods before the parent is told about the
        // rebuild.
        MakeIcon();
        PostCommand(ID, (int)E_COM.REBUILD, null);
        base.Rebuild();
    }

    /// <summary>
    /// 生成時処理.
    /// </summary>
    public override void OnCreate()
    {
        //交易品船リストを取得
        m_arTradeGoods = GetParam<List<S_INFO_TRADE_HAVE>>();

        //各船の積載量を取得
        m_arCapacity = new List<ushort>();
        // ROW_MAX + 2 gives five entries, four fleet slots and the rental slot. If
        // TRADE_MAX_CAPACITY holds 3 values the result is c0, c1, c2, 0, 0, and slots with 0
        // capacity never count as available.
        for (int i = 0; i < (int)ROW_MAX + 2; i++)
        {
            if (i < MgrGVPlayer.TRADE_MAX_CAPACITY.Count)
            {
                m_arCapacity.Add(MgrGVPlayer.TRADE_MAX_CAPACITY[i]);
            }
            else
            {
                m_arCapacity.Add(0);
            }
        }

        //艦情報作成
        MakeIcon();

        base.OnCreate();
    }

    /// <summary>
    /// アイコンを再作成する.
    /// </summary>
    public void MakeIcon()
    {
        // The list ID is static, so it is shared by every instance, and the old list is destroyed
        // before a new one is made.
        MgrWnd.FindDestroy(ID_CHILD_LIST_SHIP);

        // 船アイコンリスト
        InfoWnd pInfo = new InfoWnd(ID_CHILD_LIST_SHIP, 0, 0, GVChildListCateShip.CalcWidth(), GVChildListCateShip.CalcHeight(ROW_MAX), this);
        List<GVSPItemCateShip> arActive = new List<GVSPItemCateShip>();
        int index = 0;
        // Walks fleet orders 1 to 4. Empty orders and unknown ships are skipped, so index counts
        // only the rows actually added.
        for (int i = 0; i < 4; i++)
        {
            S_INFO_UID kUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(i + 1);
            if (kUID.IsZero() == true)
            {
                //0隻の場合はスキップ
                continue;
            }

            S_INFO_SHIP shipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(kUID);
            if (shipInfo == null)
            {
                continue;
            }

            int order = MgrGVPlayer.FLEET.GetShipOrderByUID(kUID);
            GVSPItemCateShip item = new GVSPItemCateShip(order);
            // Goods are taken by fleet slot i, not by row index. m_arTradeGoods must therefore
            // hold at least five entries, since entry 4 is read for the rental ship.
            S_INFO_TRADE_HAVE tradeGoods = m_arTradeGoods[i];
            item.SetInfo(order, kUID, tradeGoods, false);
            // Alternates the row style by row position.
            item.SetShift(index % 2);
            arActive.Add(item);
            ++index;
        }
        //空き枠分を補填する
        for (int i = index; i < ROW_MAX + 1; ++i)
        {
            // Filler rows bring the count up to ROW_MAX + 1 = 4. With two ships, index is 2,
            // fillers are numbered 3 and 4, and index ends at 4.
            GVSPItemCateShip item = new GVSPItemCateShip(index + 1);
            item.SetShift(i % 2);
            arActive.Add(item);
            ++index;
        }

        //レンタル
        S_INFO_SHIP rentalShip = MgrGVPlayer.RENTAL.SHIP;
        // The rental row is added only when the rental ship has a nonzero KIND_ID. Its number is
        // index (4 after padding) and its goods come from entry 4.
        if (rentalShip.KIND_ID != 0)
        {
            GVSPItemCateShip item = new GVSPItemCateShip(index);

            S_INFO_TRADE_HAVE tradeGoods = m_arTradeGoods[4];

            S_INFO_UID uid = MgrGVPlayer.RENTAL.SHIP.UID;
            item.SetInfo(index, uid, tradeGoods, true);
            item.SetShift(index % 2);
            arActive.Add(item);
        }
        // Three rows are visible out of four or five, so the list scrolls.
        pInfo.PARAM = new GVSPListCateShip(ROW_MAX, arActive.Count, arActive);    
        MgrWnd.CreateWindow<GVChildListCateShip>(pInfo);

        //コールバック設定
        RegCommand(ID_CHILD_LIST_SHIP, new CmdTable(FUNC_CHILD_TRADEGOODS));
    }

    /// <summary>
    /// 幅取得.
    /// </summary>
    static public int CalcWidth()
    {
        return 369;
    }

    /// <summary>
    /// 高取得.
    /// </summary>
    static public int CalcHeight()
    {
        return 370;
    }

    /// <summary>
    /// アイコンの位置から開放レベルを取得する
    /// </summary>
    protected int CalcLimitLevel(int nIndex)
    {
        // Level is index times 10, e.g. 3 gives 30; index 0 gives 0.
        if (nIndex == 0)
        {
            return 0;
        }
        return (nIndex * 10);
    }

    /// <summary>
    /// 艦をヒカラセル
    /// </summary>
    public void BlinkCapturedShip(int Index)
    {
        // Index is passed straight to the list, with no availability check.
        GVChildListCateShip pChild = (MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListCateShip);
        if (pChild != null)
        {
            pChild.Blink(Index);
        }
    }

    public void BlinkShip(int nTradeID)
    {
        // Checks all five slots and blinks every one that can take nTradeID, so several slots may
        // blink at once.
        for (int i = 0; i < ((int)ROW_MAX + 2); i++)
        {
            if (IsAvailable(i, nTradeID) == true)
            {
                //ターゲットサーチ
                GVChildListCateShip pChild = (MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListCateShip);
                if (pChild != null)
                {
                    pChild.Blink(i);
                }
            }
        }
    }

    public void StopBlinkShip()
    {
        //ターゲットサーチ
        GVChildListCateShip pChild = (MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListCateShip);
        if (pChild != null)
        {
            pChild.BlinkEnd();
        }
    }

    /// <summary>
    /// 配置可能か判定
    /// </summary>
    protected bool IsAvailable(int nIndex)
    {
        // shipIndex is 1-based; 5 is the rental slot, which needs no fleet ship.
        int shipIndex = nIndex + 1;

        //最終
        if (shipIndex == 5)
        {
            //該当船に何も入っていなく、積載量が1以上の時のみ有効
            if (m_arTradeGoods[nIndex].TRADE_GOODS_ID == 0 && m_arCapacity[nIndex] > 0)
            {
                return true;
            }
            return false;
        }

        S_INFO_UID kUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(shipIndex);
        // A fleet slot with no ship in that order is never available.
        if (kUID == 0)
        {
            return false;
        }

        //最終じゃないなら、交易品IDが0かつ、積載量が0以上の場合のみ有効
        if (m_arTradeGoods[nIndex].TRADE_GOODS_ID == 0 && m_arCapacity[nIndex] > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 配置可能か判定.
    /// </summary>
    /// <param name="nIndex">配列インデックス.</param>
    /// <param name="nTradeGoodsID">交易品ID(0なら何もないスロット).</param>
    protected bool IsAvailable(int nIndex, int nTradeGoodsID)
    {
        int shipIndex = nIndex + 1;

        //最終
        if (shipIndex == (int)ROW_MAX + 2)
        {
            // The rental slot (shipIndex 5) accepts goods when it is empty and has capacity, or
            // when it holds the same goods below capacity. Capacity 10 with 7 of goods 12 accepts
            // 12; with 10 of them it does not.
            if (m_arTradeGoods[nIndex].TRADE_GOODS_ID == 0 && m_arCapacity[nIndex] > 0)
            {
                return true;
            }
            if (m_arTradeGoods[nIndex].TRADE_GOODS_ID == nTradeGoodsID &&
                m_arCapacity[nIndex] > m_arTradeGoods[nIndex].NUM)
            {
                return true;
            }
            return false;
        }

        // Fleet slots 1 to 4 also need a ship in that order.
        S_INFO_UID kUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(shipIndex);
        if (kUID == 0)
        {
            return false;
        }

        //最終じゃないなら、交易品IDが0かつ、積載量が0以上の場合のみ有効
        if (nTradeGoodsID != 0 && m_arTradeGoods[nIndex].TRADE_GOODS_ID == 0 && m_arCapacity[nIndex] > 0)
        {
            // An empty fleet slot with capacity accepts any nonzero goods ID.
            return true;
        }
        // A slot already holding the same goods stays available while its NUM is below its
        // capacity.
        if (m_arTradeGoods[nIndex].TRADE_GOODS_ID == nTradeGoodsID &&
            m_arCapacity[nIndex] > m_arTradeGoods[nIndex].NUM)
        {
            return true;
        }
        return false;
    }


    //艦隊の持っている交易品を取得
    public S_INFO_TRADE_HAVE GetHaveTrade(int nIndex)
    {
        // Out-of-range indexes return null instead of throwing.
        if (nIndex < 0 || nIndex >= m_arTradeGoods.Count)
        {
            return null;
        }
        return m_arTradeGoods[nIndex];
    }

    /// <summary>
    /// @brief :交易品データリストを設定.
    /// </summary>
    /// <param name="_list">設定リスト</param>
    public void SetTradeGoodsList(List<S_INFO_TRADE_HAVE> _list)
    {
        // Only replaces the list and sets the invalidate flag; the rows are redrawn by MakeIcon.
        m_arTradeGoods = _list;
        m_bInvalidate = true;
    }

    /// <summary>
    /// @brief :交易品データリストを取得.
    /// </summary>
    public List<S_INFO_TRADE_HAVE> GetTradeDataList()
    {
        return m_arTradeGoods;
    }

    /// <summary>
    /// 子グリッドからのコールバック.
    /// </summary>
    /// <param name="_type">コマンドタイプ.</param>
    protected bool FUNC_CHILD_TRADEGOODS( int _type , object _param )
    {
        /// コールバックを親に投げる.
        switch (_type)
        {
            // 保存.
            case 0:
                // Case numbers equal the E_COM values, so the type keeps its meaning while _param
                // passes through unchanged.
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
    /// IDから対象のアイコンのX位置を取得.
    /// </summary>
    /// <param name="_nIndex">ID</param>
    static public int GetIconX(int _nIndex)
    {
        // Every index gets the same x.
        return 130;
    }

    /// <summary>
    /// IDから対象のアイコンのY位置を取得.
    /// </summary>
    /// <param name="_nIndex">インデックス</param>
    static public int GetIconY(int _nIndex)
    {
        // Static because the list ID is static. It returns 0 while no ship list exists.
        GVChildListCateShip pTarget = MgrWnd.Find(ID_CHILD_LIST_SHIP) as GVChildListCateShip;
        if (pTarget == null)
        {
            return 0;
        }

        return pTarget.GetIconY(_nIndex);
    }
}
