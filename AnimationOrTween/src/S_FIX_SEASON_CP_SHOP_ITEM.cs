/*
 * Holds the season shop table. Each S_FIX_SEASON_CP_SHOP_ITEM row, parsed from one comma-separated
 * raw line, holds a SEASON_CPID, a limit flag, a count and a price.
 * S_FIX_ARRAY_SEASON_CP_SHOP_ITEM looks these rows up by ID.
 */
using System;

public class S_FIX_SEASON_CP_SHOP_ITEM : S_FIX_BASE
{
    //===================================================================
    //  オリジナル定義	
    //===================================================================
    protected	int	m_nSeason_CPID;
    protected	int	m_nLimitFlag;
    protected	int	m_nNum;
    protected	int	m_nPrice;

    //===================================================================
    //  関数定義	
    //===================================================================
    public S_FIX_SEASON_CP_SHOP_ITEM( string _line, string _line_local )
    {
        //生xmlのデータ入力
        if( _line != null )
        {
            string[] temp = _line.Split(","[0]);

            // Columns 0 to 4, in order: ID, SEASON_CPID, limit flag, count, price, all read as
            // int. The localized line is not used.
            m_nID = ParseINT(temp, 0);
            m_nSeason_CPID = ParseINT(temp, 1);
            m_nLimitFlag = ParseINT(temp, 2);
            m_nNum = ParseINT(temp, 3);
            m_nPrice = ParseINT(temp, 4);
        }
    }

    //===================================================================
    //   public メソッド	
    public int SEASON_CPID { get { return m_nSeason_CPID; } }
    public int LIMIT_FLAG { get { return m_nLimitFlag; } }
    public int NUM { get { return m_nNum; } }
    public int PRICE { get { return m_nPrice; } }
}

public class S_FIX_ARRAY_SEASON_CP_SHOP_ITEM : S_FIX_ARRAY_BASE
{
    //===================================================================
    //  関数定義	
    //===================================================================
    //---------------------------------------
    //生成
    public S_FIX_ARRAY_SEASON_CP_SHOP_ITEM():base() {}

    //---------------------------------------
    //IDから検索
    public S_FIX_SEASON_CP_SHOP_ITEM FindByID(int _id)
    {
        // Returns null for an unknown ID or for a stored row of another type.
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_SEASON_CP_SHOP_ITEM;
    }

    //---------------------------------------

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        // Row factory override: builds one shop item row from a raw line.
        return (new S_FIX_SEASON_CP_SHOP_ITEM(_line, _line_local));
    }
}
