/*
 * Holds one special excursion's ID and its acceptance window, parsed from strings, and reports
 * whether the server time falls inside that window.
 */
using System;

//観光情報
public class S_INFO_EXCURSION_SPECIAL
{
    //--------------------------------------
    //   プロパティ
    //--------------------------------------
    //スペシャル観光のID
    public int SPECIAL_ID
    {
        get { return m_nSpecialID; }
    }
    //有効期間
    public DateTime BEGIN
    {
        get { return m_dtBegin; }
    }
    public DateTime END
    {
        get { return m_dtEnd; }
    }

    //--------------------------------------
    //   メンバー変数
    //--------------------------------------
    private int m_nSpecialID;
    private DateTime m_dtBegin      = DateTime.MinValue;        //受付開始日
    private DateTime m_dtEnd        = DateTime.MinValue;        //受付終了日

    public void Init( S_UT_EXCURSION_SPECIAL rUtSpecial )
    {
        m_nSpecialID = rUtSpecial.ID;
        DateTime dt = DateTime.MinValue;
        // dt is reused for both parses. A failed parse skips the assignment, so that field keeps
        // its previous value, which starts as MinValue.
        if ( DateTime.TryParse( rUtSpecial.BEGIN, out dt ) )
        {
            m_dtBegin = dt;
            UnityEngine.Debug.Log( "SPECIAL EXCURSION BEGIN :" + m_dtBegin );
        }
        if ( DateTime.TryParse( rUtSpecial.END, out dt ) )
        {
            m_dtEnd = dt;
            UnityEngine.Debug.Log( "SPECIAL EXCURSION END :" + m_dtEnd );
        }
    }

    public bool IsExcursionTerm()
    {
        // An ID of 0 always reports outside the term.
        if ( 0 == m_nSpecialID )
        {
            return false;
        }

        // Both ends are inclusive. If END never parsed it stays MinValue, and no server time can
        // satisfy the check.
        if ( MgrGVPlayer.SYSTEM.SERVER_TIME >= m_dtBegin &&  MgrGVPlayer.SYSTEM.SERVER_TIME <= m_dtEnd )
        {
            return true;
        }
        return false;
    }
 
}
