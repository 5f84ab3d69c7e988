/*
 * Holds the dig event's settings and dig history, built from server-side structures, and turns the
 * current subject into a display message. Init must run before the lookups: it rebuilds the
 * subject, treasure, trap and favourite-colour lists from an S_UT_EVENT_DIG_STD, and InitHistory
 * rebuilds the history list separately. Treasure IDs run from 1 to 36. (id-1)/6+1 picks one of six
 * name groups and (id-1)%6+1 picks one of six colours. GetNameStr and GetColorStr decode IDs this
 * way through fixed data, and GetSubjectStr combines their strings according to how many subjects
 * the global player's dig event has.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//--------------------------------------
// Event AdvDig的
//--------------------------------------
public class S_INFO_EVENT_DIG
{
    /// <summary>
    /// Returns the live list. Init replaces the list object rather than clearing it, so a reference
    /// taken before Init keeps pointing at the old contents.
    /// </summary>
    public System.Collections.Generic.List<S_EVENT_DIG_SUBJECT>     SUBJECT_ARRAY                            //リアルにイベント期間中使用する出題
    {
        get { return m_arSubject; }
    }
    public System.Collections.Generic.List<S_EVENT_DIG_TREASURE>    TREASURE_ARRAY                           //リアルにイベント期間中使用する発掘物設定リスト
    {
        get { return m_arTreasure; }
    }
    public System.Collections.Generic.List<S_EVENT_DIG_TRAP>        TRAP_ARRAY                               //リアルにイベント期間中使用するトラップリスト
    {
        get { return m_arTrap; }
    }
    public int  RESET_JEWEL                                                                                                 //出題をのリセット時の消費ジュエル
    {
        get { return m_nResetJewel; }
    }
    public int  REQUIRE_VITAL                                                                                                   //発掘に必要なバイタル
    {
        get { return m_nRequrieVital; }
    }
    public bool ENABLE_REPORT                                                                                               //レポートの表示・非表示
    {
        get { return m_bEnableReport;}
    }
    public bool ENABLE_SUBJECT_UPDATE                                                                                       //出題の自動更新可否（発掘終了時に使用）
    {
        get { return m_bEnableSubjectUpdate; }
    }
    public List<int>   FAV_COLOR_ARRAY                          //選好カラーのインデックス配列
    {
        get { return m_arFavColor; }
    }

    private int m_nResetJewel;
    /// <summary>
    /// Stays 60 until Init overwrites it with the server value.
    /// </summary>
    private int m_nRequrieVital         = 60;
    private bool m_bEnableReport;
    private bool m_bEnableSubjectUpdate;
    private System.Collections.Generic.List<S_EVENT_DIG_SUBJECT> m_arSubject     = new System.Collections.Generic.List<S_EVENT_DIG_SUBJECT>();
    private System.Collections.Generic.List<S_EVENT_DIG_TREASURE> m_arTreasure   = new System.Collections.Generic.List<S_EVENT_DIG_TREASURE>();
    private System.Collections.Generic.List<S_EVENT_DIG_TRAP> m_arTrap           = new System.Collections.Generic.List<S_EVENT_DIG_TRAP>();
    private System.Collections.Generic.List<int> m_arFavColor           = new System.Collections.Generic.List<int>();
    /// <summary>
    /// Only InitHistory fills this list; Init leaves it alone.
    /// </summary>
    private System.Collections.Generic.List<S_EVENT_DIG_HISTORY> m_arHistory     = new System.Collections.Generic.List<S_EVENT_DIG_HISTORY>();
    public S_INFO_EVENT_DIG()
    {

    }
    public void Init( S_UT_EVENT_DIG_STD rUtSTD )
    {
        // Fresh lists are created on every call, so entries never pile up across repeated Init
        // calls.
        m_arSubject     = new System.Collections.Generic.List<S_EVENT_DIG_SUBJECT>();
        m_arTreasure    = new System.Collections.Generic.List<S_EVENT_DIG_TREASURE>();
        m_arTrap        = new System.Collections.Generic.List<S_EVENT_DIG_TRAP>();
        m_arFavColor    = new System.Collections.Generic.List<int>();

        m_nResetJewel       = rUtSTD.RESET_JEWEL;
        m_nRequrieVital     = rUtSTD.REQUIRE_VITAL;

        //--------   class宝物情報生成   -------
        //--- 出題　　
        if ( null != rUtSTD.TREASURE_ID )
        {
            // TREASURE_NUM is read at the same index, so it must be at least as long as
            // TREASURE_ID or the indexing throws.
            for ( int i = 0; i < rUtSTD.TREASURE_ID.Length; i++ )
            {
                int treasureID = rUtSTD.TREASURE_ID[i];
                int requireNum = rUtSTD.TREASURE_NUM[i];
                // An entry is dropped only when both ID and count are 0. For example, ID 5 with
                // count 0 is still kept.
                if ( treasureID == 0 && requireNum == 0 )
                {
                    continue;
                }
                S_EVENT_DIG_SUBJECT subject = new S_EVENT_DIG_SUBJECT( treasureID, requireNum );
                m_arSubject.Add( subject );
            }
        }
        //- 発掘物
        if ( null != rUtSTD.TREASURE )
        {
            for ( int i = 0; i < rUtSTD.TREASURE.Length; i++ )
            {
                // IDs are 1-based positions, so TREASURE[0] becomes treasure 1.
                int id = i + 1;
                int needNum = rUtSTD.TREASURE[i];
                S_EVENT_DIG_TREASURE tr = new S_EVENT_DIG_TREASURE( id, needNum );
                m_arTreasure.Add( tr );
            }
        }
        
        //- トラップ
        if ( null != rUtSTD.TRAP )
        {
            for ( int i = 0; i < rUtSTD.TRAP.Length; i++ )
            {
                int num = rUtSTD.TRAP[i];
                // Uses the same 1-based numbering, so GetTrapNum(1) returns the value from
                // TRAP[0].
                int index = i + 1;
                S_EVENT_DIG_TRAP tr = new S_EVENT_DIG_TRAP( index, num );
                m_arTrap.Add( tr );
            }
        }
        //--- 好みカラー
        if ( null != rUtSTD.FAV_COLOR_INDEX )
        {
            foreach ( int index in rUtSTD.FAV_COLOR_INDEX )
            {
                m_arFavColor.Add(  index ); 
            }
        }
        //-------------
        m_bEnableReport         = ( rUtSTD.REPORT_FLAG > 0 ? true : false );
        m_bEnableSubjectUpdate  = ( rUtSTD.SUBJECT_UD_FLAG > 0 ? true : false );
    }

    //---- 加速用 出題のリストを取得
    public int GetSubjectRequire( int nIndex )
    {
        if ( null == m_arSubject )
        {
            return 0;
        }
        // Find returns the first subject with that treasure ID. With no match the result is 0, the
        // same as a stored count of 0.
        S_EVENT_DIG_SUBJECT subject = m_arSubject.Find( delegate(  S_EVENT_DIG_SUBJECT k ) { return ( k.TREASURE_ID == nIndex ); } );
        if ( null == subject )
        {
            return 0;
        }
        return subject.TREASURE_NUM;
    }
    //--- 加速用 トラップのリスト

    public int GetTrapNum( int nIndex )
    {
        if ( null == m_arTrap )
        {
            return 0;
        }
        // Matches on the 1-based position Init assigned, not on a treasure ID from the subject
        // list.
        S_EVENT_DIG_TRAP trap = m_arTrap.Find( delegate( S_EVENT_DIG_TRAP k ) { return ( k.TRAP_INDEX == nIndex ); } );
        if ( null == trap )
        {
            return 0;
        }
        return trap.TRAP_NUM;
        
    }

    public List<S_EVENT_DIG_HISTORY>    HISTORY_ARRAY                                                           //発掘履歴リスト
    {
        get { return m_arHistory; }
    }
    public void InitHistory( S_UT_EVENT_DIG_HISTORY rUtHistory )
    {
        m_arHistory = new System.Collections.Generic.List<S_EVENT_DIG_HISTORY>();
        // If any one column is null, the history stays empty.
        if ( null == rUtHistory.DATE || null == rUtHistory.NAME || null == rUtHistory.RESULT
            || null == rUtHistory.TREASURE_ID || null == rUtHistory.TREASURE_NUM )
        {
            return; 
        }
        // The loop length comes from DATE, so NAME, RESULT, TREASURE_ID and TREASURE_NUM must each
        // be at least that long.
        for (int i = 0; i < rUtHistory.DATE.Length; i++)
        {
            S_EVENT_DIG_HISTORY hry = new S_EVENT_DIG_HISTORY();
            // When parsing fails, TryParse writes DateTime.MinValue, so an unreadable date shows
            // up as MinValue.
            DateTime.TryParse( rUtHistory.DATE[i], out hry.DATE );
            hry.NAME            = rUtHistory.NAME[i];
            hry.RESULT          = rUtHistory.RESULT[i];
            hry.TREASURE_ID     = rUtHistory.TREASURE_ID[i];
            hry.TREASURE_NUM    = rUtHistory.TREASURE_NUM[i];
            m_arHistory.Add( hry );
        }
    }

    public int GetFavColorIndex()
    {
        // An empty list returns 0, which a caller cannot tell apart from a stored index of 0.
        if( 0 == m_arFavColor.Count )
        {
            return 0;
        }
        // The int overload of Random.Range excludes its upper bound, so each stored entry has an
        // equal chance. A colour listed twice is picked twice as often.
        int nIndex = UnityEngine.Random.Range(0, m_arFavColor.Count );
        return m_arFavColor[ nIndex ];
    }
    //  出題の文字列を取得
    public string GetSubjectStr()
    {
        string sReport = string.Empty;
        // Reads the global player's dig event rather than this instance's fields, so the result
        // does not depend on which instance is called.
        int nNum    = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY.Count;
        if ( 0 == nNum )
        {
            return sReport; //個数が0
        }
        // Only the first subject's count goes into the message, as the one required count for the
        // whole subject.
        int nReqT1   = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[0].TREASURE_NUM;
        switch ( nNum )
        {
            case 1:
                {
                    int nT1      = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[0].TREASURE_ID;
                    // A single subject uses the full treasure name (bShort false) but the short
                    // colour name.
                    sReport     = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SUBJECT_1, GetNameStr( nT1, false ), GetColorStr( nT1, true ), nReqT1 );
                }
                break;
            case 2:
                {
                    int nT1      = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[0].TREASURE_ID;
                    int nT2      = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[1].TREASURE_ID;
                    sReport     = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SUBJECT_2, GetNameStr( nT1, true ), GetColorStr( nT1, true ), GetNameStr( nT2, true ), GetColorStr( nT2, true ), nReqT1 );
                }
                break;
            case 3:
                {
                    int nT1      = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[0].TREASURE_ID;
                    int nT2      = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[1].TREASURE_ID;
                    int nT3      = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[2].TREASURE_ID;
                    sReport     = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SUBJECT_3, GetNameStr( nT1, true ), GetColorStr( nT1, true ), GetNameStr( nT2, true ), GetColorStr( nT2, true ), GetNameStr( nT3, true ), GetColorStr( nT3, true ), nReqT1 );
                }
                break;
            case 4:
                {
                    int nT1      = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[0].TREASURE_ID;
                    int nT2      = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[1].TREASURE_ID;
                    int nT3      = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[2].TREASURE_ID;
                    int nT4      = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[3].TREASURE_ID;
                    sReport     = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SUBJECT_4, GetNameStr( nT1, true ), GetColorStr( nT1, true ), GetNameStr( nT2, true ), GetColorStr( nT2, true ), GetNameStr( nT3, true ), GetColorStr( nT3, true ), GetNameStr( nT4, true ), GetColorStr( nT4, true ), nReqT1 );
                }
                break;
            // Six subjects are either one name group or one colour. Counts of 5 and 7 to 35 reach
            // default, which logs an error and returns an empty string.
            case 6:
                {
                    int nT1         = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[0].TREASURE_ID;
                    int nT2         = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[1].TREASURE_ID;
                    int nT3         = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[2].TREASURE_ID;
                    int nT4         = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[3].TREASURE_ID;
                    int nT5         = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[4].TREASURE_ID;
                    int nT6         = MgrGVPlayer.EVENT_DIG.SUBJECT_ARRAY[5].TREASURE_ID;
                    int nMax        = Mathf.Max( nT1, nT2, nT3, nT4, nT5, nT6 );
                    int nMin        = Mathf.Min( nT1, nT2, nT3, nT4, nT5, nT6 );
                    // IDs 7 to 12 give max-min = 5, below 6, so they count as one name group. IDs
                    // 1, 7, 13, 19, 25 and 31 give 30, so they share colour 1 and take the colour
                    // message.
                    if ( 6 > Mathf.Abs( nMax - nMin ) )     //すべて同名
                    {
                        sReport = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SUBJECT_5, GetNameStr( nT1, false ), nReqT1 );
                    }
                    else    //すべて同色
                    {
                        sReport = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SUBJECT_6, GetColorStr( nT1, false ), nReqT1 );
                    }
                }
                break;
            case 36:    //36個(すべて発掘!!)
                // Thirty-six subjects cover every treasure, so only the count is passed.
                sReport = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SUBJECT_7, nReqT1 );
                break;
            default:
                Debug.LogError( "Invalid ID Arraay" );
                break;
        }

        return sReport;
    }
    public string GetNameStr( int nID, bool bShort = true )
    {
        // IDs outside 1 to 36 return an empty string before any lookup.
        if ( nID <= 0 || nID > 36 )
        {
            return string.Empty;
        }
        //    1 -  6:1-6　カメの骨董品
        //    7 - 12:1-6　龍太郎の骨董品
        //    13 - 18: 3-6 武器商人の遺品
        //    19 - 24: 4-6 王宮の秘宝
        //    25 - 30: 5-6 魔神の指輪
        //    31 - 36: 6-6 天空の宝珠
        int nEventID = ( nID - 1 ) / 6 + 1;
        int nCurrentID = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
        // The group is (nID-1)/6+1, so ID 14 gives group 3. That group and the current event-list
        // ID pick the fixed record, and a missing record gives an empty string.
        S_FIX_EVENT_DIG_TREASURE fix    = MgrGVFix.GetArrayEventDigTreasure().FindByEventID( nEventID, nCurrentID );
        if ( null == fix )
        {
            return string.Empty;
        }
        if ( bShort )
        {
            return fix.SHORT_NAME;
        }
        return fix.NAME;
    }
    public string GetColorStr( int nID, bool bShort = true )
    {
        if ( nID <= 0 || nID > 36 )
        {
            return string.Empty;
        }
        //    1：赤系
        //    2：橙系
        //    3：黄系
        //    4：緑系
        //    5：青系
        //    6：紫系
        int nColor = ( nID - 1 ) % 6 + 1;
        // The colour is (nID-1)%6+1, so ID 14 gives 13%6+1 = 2. A missing colour record gives an
        // empty string.
        S_FIX_EVENT_DIG_COLOR col = MgrGVFix.FindDataEventDigColor( nColor );
        if ( null == col )
        {
            return string.Empty;
        }
        // bShort selects SHORT_NAME, otherwise the full NAME is returned.
        if ( bShort )
        {
            return col.SHORT_NAME;
        }
        return col.NAME;
    }
}

/// <summary>
/// One subject entry: a treasure ID from 1 to 36 and the required count.
/// </summary>
public class S_EVENT_DIG_SUBJECT
{
    public int TREASURE_ID;              //発掘物のID
    public int TREASURE_NUM;                //個数
    public S_EVENT_DIG_SUBJECT( int nID, int nNum )
    {
        TREASURE_ID     = nID;
        TREASURE_NUM    = nNum;
    }
}
/// <summary>
/// TREASURE_INDEX holds the 1-based position Init assigns, not an ID read from data.
/// </summary>
public class S_EVENT_DIG_TREASURE
{
    public int TREASURE_INDEX;              //発掘物のID
    public int TREASURE_NUM;                //個数
    public S_EVENT_DIG_TREASURE( int nID, int nNum )
    {
        TREASURE_INDEX  = nID;
        TREASURE_NUM    = nNum;
    }
}
//--------------------------------------
// Event AdvDig　トラップ 
//--------------------------------------
public class S_EVENT_DIG_TRAP
{
    /// <summary>
    /// TRAP_INDEX holds the 1-based position Init assigns, which GetTrapNum matches on.
    /// </summary>
    public int TRAP_INDEX;              //対象となる発掘物ID
    public int TRAP_NUM;                //個数
    public S_EVENT_DIG_TRAP( int nID, int nNum )
    {
        TRAP_INDEX  = nID;
        TRAP_NUM    = nNum;
    }
}
//--------------------------------------
// Event AdvDig　履歴 
//--------------------------------------
public class S_EVENT_DIG_HISTORY
{
    /// <summary>
    /// Starts as MinValue and is overwritten by InitHistory's TryParse, which also yields MinValue
    /// on failure.
    /// </summary>
    public System.DateTime  DATE = System.DateTime.MinValue;               //発掘日
    public string           NAME = string.Empty;                           //プレイヤー名
    public int              RESULT;                                        //結果
    public int              TREASURE_ID;                                   //発掘物ID
    public int              TREASURE_NUM;                                  //発掘物の個数
}
