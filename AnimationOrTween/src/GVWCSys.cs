/*
 * Keeps points on a sea chart as integer local X/Y plus a Vector2 coordinate, using the chart's
 * Local2Coord and Coord2Local conversions to keep the two in step, and holds the settings of a
 * voyage. Constructors of S_INFO_POS take local values and derive the coordinate, take a
 * coordinate and derive local values, or take both as given. Each has an overload for GVChildChart
 * and for GVChildHomebaseChart. Shifting or changing the sea map moves the local values, then
 * recomputes the coordinate. S_DEPT_SETTING groups the voyage kind, end names, lengths, food and
 * last route, and Clear resets them all.
 */
using System.Collections.Generic;

//　ワールドチャートで利用している大航海独自管理構造体
//　※2012.05.21　2013.03.11　都度管理しやすいように専用のものをここに定義する
public class S_INFO_POS
{
    private bool m_bDraw;                       //　描画フラグ
    private bool m_bChangeMap;                  //　航海図遷移フラグ

    /// <summary>
    /// Stays 0 unless a fixed-point constructor finds a point of kind 1, 2, 5 or 6, or SetQuestID
    /// is called.
    /// </summary>
    private int m_nQuestID;                     //　航行点に紐付くクエストID

    //　入口
    private int m_nPointID;                     //　郊外入口ポイントID
    private int m_nSeaMapID;                    //　航海図ID
    private int m_nX;                           //　ローカルX
    private int m_nY;                           //　ローカルY

    //　拠点戦データ
    private int m_nBattleID;
    private int m_nBattleDeckID;

    /// <summary>
    /// Every constructor overwrites this zero start value.
    /// </summary>
    private UnityEngine.Vector2 m_vCoord = UnityEngine.Vector2.zero;        //　座標Vector2

    //　コンストラクタ
    public S_INFO_POS( int nPointID, int nSeaMapID, int nX, int nY, GVChildChart wndChart )
    {
        m_nPointID = nPointID;
        m_nSeaMapID = nSeaMapID;
        m_nX = nX;
        m_nY = nY;
        // The coordinate is derived from the local values through the chart, so wndChart must not
        // be null.
        m_vCoord = wndChart.Local2Coord( nX, nY );
    }

    public S_INFO_POS(int nPointID, int nSeaMapID, int nX, int nY, GVChildHomebaseChart wndChart)
    {
        m_nPointID = nPointID;
        m_nSeaMapID = nSeaMapID;
        m_nX = nX;
        m_nY = nY;
        m_vCoord = wndChart.Local2Coord(nX, nY);
    }

    public S_INFO_POS( int nPointID, int nSeaMapID, UnityEngine.Vector2 vCoord, GVChildChart wndChart )
    {
        m_nPointID = nPointID;
        m_nSeaMapID = nSeaMapID;
        m_vCoord = vCoord;
        UnityEngine.Vector2 vPos = wndChart.Coord2Local( vCoord );
        // The cast truncates toward zero, so a local value of 12.7 becomes 12 and -3.4 becomes -3.
        m_nX = (int)vPos.x;
        m_nY = (int)vPos.y;
    }

    
    public S_INFO_POS(int nPointID, int nSeaMapID, UnityEngine.Vector2 vCoord, GVChildHomebaseChart wndChart)
    {
        m_nPointID = nPointID;
        m_nSeaMapID = nSeaMapID;
        m_vCoord = vCoord;
        UnityEngine.Vector2 vPos = wndChart.Coord2Local(vCoord);
        m_nX = (int)vPos.x;
        m_nY = (int)vPos.y;
    }

    public S_INFO_POS( int nPointID, int nSeaMapID, UnityEngine.Vector2 vCoord, int nX, int nY, GVChildChart wndChart )
    {
        // These overloads store the coordinate and local values as given without checking that
        // they agree, and wndChart is not used.
        m_nPointID = nPointID;
        m_nSeaMapID = nSeaMapID;
        m_vCoord = vCoord;
        m_nX = nX;
        m_nY = nY;
    }

    public S_INFO_POS(int nPointID, int nSeaMapID, UnityEngine.Vector2 vCoord, int nX, int nY, GVChildHomebaseChart wndChart)
    {
        m_nPointID = nPointID;
        m_nSeaMapID = nSeaMapID;
        m_vCoord = vCoord;
        m_nX = nX;
        m_nY = nY;
    }
    
    //　構造体直接指定系コンストラクタ
    public S_INFO_POS( S_FIX_POINT rFixPoint, GVChildChart wndChart, int nBattleID=0, int nBattleDeckID=0 )
    {
        m_nPointID = rFixPoint.ID;
        m_nSeaMapID = rFixPoint.SEAMAP_ID;
        m_nX = rFixPoint.X;
        m_nY = rFixPoint.Y;
        m_vCoord = wndChart.Local2Coord( m_nX, m_nY );

        //　クエストが紐付いているかをチェックする
        if( rFixPoint.KIND == 1 || rFixPoint.KIND == 2 || rFixPoint.KIND == 5
            || rFixPoint.KIND == 6 ) {
            // Only point kinds 1, 2, 5 and 6 look up a linked quest through the player quest list,
            // and other kinds leave the ID at 0.
            m_nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID( rFixPoint.POINT_BASE_ID );
        }
        // Battle IDs default to 0 when the caller passes none.
        m_nBattleID = nBattleID;
        m_nBattleDeckID = nBattleDeckID;
    }

    public S_INFO_POS(S_FIX_POINT rFixPoint, GVChildHomebaseChart wndChart, int nBattleID = 0, int nBattleDeckID = 0)
    {
        m_nPointID = rFixPoint.ID;
        m_nSeaMapID = rFixPoint.SEAMAP_ID;
        m_nX = rFixPoint.X;
        m_nY = rFixPoint.Y;
        m_vCoord = wndChart.Local2Coord(m_nX, m_nY);

        //　クエストが紐付いているかをチェックする
        if (rFixPoint.KIND == 1 || rFixPoint.KIND == 2 || rFixPoint.KIND == 5
            || rFixPoint.KIND == 6)
        {
            m_nQuestID = MgrGVPlayer.QUEST_LIST.GetDeptTargetID(rFixPoint.POINT_BASE_ID);
        }
        m_nBattleID = nBattleID;
        m_nBattleDeckID = nBattleDeckID;
    }

    //　各種プロパティ
    public bool DRAW { get { return m_bDraw; }
        set { m_bDraw = value; } }              //　描画フラグ
    public bool CHANGE_MAP { get { return m_bChangeMap; }
        set { m_bChangeMap = value; } }         //　航海図遷移フラグ

    public int QUEST_ID { get { return m_nQuestID; } }       //　クエストＩＤ 0なら未設定

    public int POINT_ID { get { return m_nPointID; } }       //　郊外入口ポイントID
    public int SEAMAP_ID { get { return m_nSeaMapID; } }     //航海図ID

    public int BATTLE_POINT_ID { get { return m_nBattleID; } }
    public int BATTLE_DECK_ID { get { return m_nBattleDeckID; } }

    /// <summary>
    /// The X and Y setters do not recompute COORD, so a caller that sets them must also set COORD
    /// to keep both in step, unlike ShiftXY.
    /// </summary>
    public int X { get { return m_nX; }
        set { m_nX = value; } }
    public int Y { get { return m_nY; }
        set { m_nY = value; } }
    public UnityEngine.Vector2 COORD {
        get { return m_vCoord; }
        set { m_vCoord = value; } }//　座標Vector2

    public void ShiftXY( int nDiffX, int nDiffY, GVChildChart wndChart )
    {
        m_nX += nDiffX;
        m_nY += nDiffY;
        // The coordinate is recomputed after the shift so it matches the new local values.
        m_vCoord = wndChart.Local2Coord( m_nX, m_nY );
    }

    public void ShiftXY(int nDiffX, int nDiffY, GVChildHomebaseChart wndChart)
    {
        m_nX += nDiffX;
        m_nY += nDiffY;
        m_vCoord = wndChart.Local2Coord(m_nX, m_nY);
    }

    //　クエスト目標に設定された場合のＩＤを設定
    public void SetQuestID( int nQuestID )
    {
        m_nQuestID = nQuestID;
    }

    public void ChangeSeaMap( S_FIX_SEA rBefore, S_FIX_SEA rNext, GVChildChart wndChart )
    {
        // Only the map ID and position change here, and the quest and battle IDs are kept.
        m_nSeaMapID = rNext.ID;

		// Local values are re-based by the difference between the two maps' grid positions, with
		// each grid step worth 10 local units. For example, before.X = 3, next.X = 5 and m_nX = 40
		// give diffx = 2 and a new m_nX of 20.
		int diffx = rNext.X - rBefore.X;
		int diffy = rNext.Y - rBefore.Y;
		
		m_nX -= diffx * 10;
		m_nY -= diffy * 10;

		m_vCoord = wndChart.Local2Coord ( m_nX , m_nY );
    }

    /// <summary>
    /// Does the same as the overload above, for the homebase chart.
    /// </summary>
    public void ChangeSeaMap(S_FIX_SEA rBefore, S_FIX_SEA rNext, GVChildHomebaseChart wndChart)
    {
        m_nSeaMapID = rNext.ID;

        int diffx = rNext.X - rBefore.X;
        int diffy = rNext.Y - rBefore.Y;

        m_nX -= diffx * 10;
        m_nY -= diffy * 10;

        m_vCoord = wndChart.Local2Coord(m_nX, m_nY);
    }
}
//　特定航海地図と帰港用航路値の保持
//　※2012.05.21　2013.03.11　都度管理しやすいように専用のものをここに定義する
public class S_DEPT_SETTING
{
    /// <summary>
    /// INVALID is the first member, so a new instance starts with this kind until one is set.
    /// </summary>
    public enum E_KIND
    {
        INVALID,            //　不正値
        PORT,               //　航海(＝帰港)
        EXPLORE,            //　探索
        QUEST,              //　クエスト
        BATTLE,             //　拠点戦
    }
    public E_KIND m_eKind;                  //　航海種別

    public string strBeginName = string.Empty;
    public string strEndName = string.Empty;
    public int nMaxLength;
    public int nSailLength;
    public int nNeedFood;
    /// <summary>
    /// Stays null until assigned, and Clear sets it back to null rather than to an empty list.
    /// </summary>
    public List<S_INFO_POS> arLastRoute;

    public S_DEPT_SETTING() {}

    /// <summary>
    /// Returns every field to its starting state so one instance can be reused across voyages.
    /// </summary>
    public void Clear()
    {
        m_eKind = E_KIND.INVALID;
        strBeginName = string.Empty;
        strEndName = string.Empty;
        nMaxLength = 0;
        nSailLength = 0;
        nNeedFood = 0;
        arLastRoute = null;
    }
}
