/*
 * Holds one quest's runtime state: its ID, progress step, result, parameter and date string, plus
 * the type and kind copied from the fixed quest table. SetDataFromFix fills these from incoming
 * values and then looks up the table entry; the Is methods test the current step or type, and
 * SetProc and SetSkip change state afterward. OrderByDifficulty returns a copy of a quest list
 * sorted by the table's difficulty value.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_INFO_QUEST {
    //************************************************
    // クエスト情報

    private int m_nID;
    private E_QUEST_STEP m_eProc;
    private int m_nResult;
    private ushort m_nParam;
    private string m_strDate = string.Empty;

    private E_QUEST_TYPE m_eType;
    private E_QUEST_KIND m_eKind;

    /// <summary>
    /// Skip flag read through IS_SKIP; SetDataFromFix sets it back to 0 only once the table lookup
    /// has found an entry.
    /// </summary>
    private byte bSKipRead = 0;

    //****************************
    // プロパティ
    public int ID { get { return m_nID; } }
    public E_QUEST_STEP PROC { get { return m_eProc; } }
    public int RESULT { get { return m_nResult; } }
    public ushort PARAM { get { return m_nParam; } }
    public string DATE {
        get { return m_strDate; }
    }
    public E_QUEST_TYPE TYPE { get { return m_eType; } }
    public E_QUEST_KIND KIND { get { return m_eKind; } }
    public byte IS_SKIP { get { return bSKipRead; } }

    //****************************
    // データを設定
    public void SetDataFromFix( int _id, E_QUEST_STEP _proc, int _result, ushort _param, string _strLimit ) {
        m_nID = _id;
        m_eProc = _proc;
        m_nResult = _result;
        m_nParam = _param;
        m_strDate = _strLimit;

        S_FIX_QUEST rFix = MgrGVFix.FindDataQuest( _id );
        // When the ID has no table entry the method stops here, so type, kind and the skip flag
        // keep whatever values they held before.
        if ( rFix == null ) {
            return;
        }
        m_eType = rFix.TYPE;
        m_eKind = rFix.KIND;

        bSKipRead = 0;
    }

    //****************************
    // キーユーザーマップの中でサブエリアサーチ処理で使用
    public void SetForKeyMapSubject( int _id, E_QUEST_STEP _proc ) {
        // Only ID and step are set; type and kind are not looked up, so IsTutorialQuest and
        // IsQuestType still reflect earlier values or the enum defaults.
        m_nID = _id;
        m_eProc = _proc;
    }

    //-----------------------------------------------
    // チュートリアルのクエストか
    //-----------------------------------------------
    public bool IsTutorialQuest() {
        return ( m_eType == E_QUEST_TYPE.TRIAL );
    }

    //-----------
    public bool IsQuestType( E_QUEST_TYPE _eType ) {
        return ( m_eType == _eType );
    }

    // ** 契約
    public bool IsContract() {
        return ( m_eProc == E_QUEST_STEP.CONTRACT );
    }

    // ** 完了
    public bool IsFinish(  ) {
        return ( m_eProc == E_QUEST_STEP.FINISH );
    }

    // ** 達成
    public bool IsAchieve() {
        return ( m_eProc == E_QUEST_STEP.ACHIEVE );
    }

    // ** 報酬ゲット
    public bool IsComplete() {
        return ( m_eProc == E_QUEST_STEP.COMPLETE );
    }

    public void SetProc( E_QUEST_STEP _step ) {
        m_eProc = _step;
    }

    public void SetSkip( byte bSKip ) {
        bSKipRead = bSKip;
    }

    //-----------------------------------------------
    // 難易度でソートする
    //-----------------------------------------------
    public static List<S_INFO_QUEST> OrderByDifficulty( List<S_INFO_QUEST> arList ) {
        // Sorting a copy leaves the caller's list order unchanged; List.Sort is not stable, so
        // quests of equal difficulty may come out in any order.
        List<S_INFO_QUEST> arSort = new List<S_INFO_QUEST>( arList );
        

        arSort.Sort( CompareDifficultyAsc );

        return arSort;
    }
    //-----------------------------------------------
    public static int CompareDifficultyAsc( S_INFO_QUEST rA, S_INFO_QUEST rB ) {
        S_FIX_QUEST rFixA = MgrGVFix.FindDataQuest( rA.ID );
        S_FIX_QUEST rFixB = MgrGVFix.FindDataQuest( rB.ID );
        // クエストがない
        if ( rFixA == null || rFixB == null ) {
            // A quest with no table entry compares equal to every other quest, so difficulty does
            // not decide where it lands in the result.
            return 0;
        }

        // 難易度順にソート
        int nRatioA = rFixA.DEFFICULTY;
        int nRatioB = rFixB.DEFFICULTY;
        // Ascending order: difficulty 3 against 5 returns -2, so the first quest is placed
        // earlier.
        return nRatioA - nRatioB;
    }   
}
