/*
 * Holds the season bonus table. Each S_FIX_SEASON_CP_BONUS row, parsed from one comma-separated
 * raw line, links a SEASON_CPID to a bonus described by type ID, bonus ID, count and need value.
 * S_FIX_ARRAY_SEASON_CP_BONUS looks these rows up by ID. The localized line passed to the
 * constructor is never read.
 */
using System;

public class S_FIX_SEASON_CP_BONUS : S_FIX_BASE
{
    //===================================================================
    //  オリジナル定義	
    //===================================================================
    protected	int	m_nSeason_CPID;
    protected	int	m_arrBonus_TypeID;
    protected	int	m_arrBonus_ID;
    protected	int	m_arrBonus_CNT;
    protected	int	m_arrBonus_Need;

    //===================================================================
    //  関数定義	
    //===================================================================
    public S_FIX_SEASON_CP_BONUS( string _line, string _line_local )
    {
        //生xmlのデータ入力
        if( _line != null )
        {
            string[] temp = _line.Split(","[0]);

            // Columns: 0 ID, 1 SEASON_CPID, 2 bonus type ID, 3 bonus ID, 4 count, 5 need value.
            // All are read as int.
            m_nID = ParseINT(temp, 0);
            m_nSeason_CPID  = ParseINT(temp, 1);
            m_arrBonus_TypeID = ParseINT(temp, 2);
            m_arrBonus_ID  = ParseINT(temp, 3);
            m_arrBonus_CNT  = ParseINT(temp, 4);
            m_arrBonus_Need = ParseINT(temp, 5);
        }

       
    }

    //===================================================================
    //   public メソッド	
    public	int	SEASON_CPID { get { return m_nSeason_CPID; } }
    public	int BONUS_TYPEID { get { return m_arrBonus_TypeID; } }
    public	int BONUS_ID { get { return m_arrBonus_ID; } }
    public	int BONUS_CNT { get { return m_arrBonus_CNT; } }
    public	int BONUS_NEED { get { return m_arrBonus_Need; } }
}

public class S_FIX_ARRAY_SEASON_CP_BONUS : S_FIX_ARRAY_BASE
{
    //===================================================================
    //  関数定義	
    //===================================================================
    //---------------------------------------
    //生成
    public S_FIX_ARRAY_SEASON_CP_BONUS():base() {}

    //---------------------------------------
    //IDから検索
    public S_FIX_SEASON_CP_BONUS FindByID(int _id)
    {
        // Returns null for an unknown ID or for a stored row of another type.
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_SEASON_CP_BONUS;
    }

    //---------------------------------------

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        // Row factory override: builds one bonus row from a raw line.
        return (new S_FIX_SEASON_CP_BONUS(_line, _line_local));
    }
}
