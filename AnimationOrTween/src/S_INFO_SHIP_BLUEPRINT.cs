/*
 * Wraps one ship blueprint entry: unique ID, blueprint type (fix ID) and lock flag. It is built
 * either from one index of a user table's parallel arrays or from raw values. The full name is
 * resolved through MgrGVFix on each call. OrderBy returns a sorted copy ordered by CompareAsc.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ブループリント情報
/// </summary>
public class S_INFO_SHIP_BLUEPRINT
{
    /// <summary>
    /// Plain value pair of unique ID and fix ID. The class itself does not read or write this
    /// struct.
    /// </summary>
    public struct SHIP_BLUEPRINT
    {
        public ulong UID;
        public int ID;
        public SHIP_BLUEPRINT(ulong nUID, int nFixID)
        {
            UID = nUID;
            ID = nFixID;
        }
    }

    //====================
    // クラス変数
    //====================
    private S_INFO_UID	m_nUID		= new S_INFO_UID( 0 );		// ユニークID
    private int m_nPrintFixID	= 0;		// ブループリントの種類
    private int m_nLockFlag		= 0;		// ロックフラグ


    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_INFO_SHIP_BLUEPRINT(S_UT_BLUEPRINT rUtBluePrints, int nIndex)
    {
        // The same index is read from the UID, ID and LOCKFLAG arrays, so all three must be
        // parallel and long enough for nIndex.
        m_nUID			= new S_INFO_UID(rUtBluePrints.UID[nIndex]);
        m_nPrintFixID	= ( int )rUtBluePrints.ID[ nIndex ];
        m_nLockFlag		= ( int )rUtBluePrints.LOCKFLAG[ nIndex ];
    }
    public S_INFO_SHIP_BLUEPRINT(ulong nUID, int nPrintID, int nLockFlag)
    {
        m_nUID = new S_INFO_UID(nUID);
        m_nPrintFixID = nPrintID;
        m_nLockFlag = nLockFlag;
    }

    //====================
    // Public関数
    //====================
    public S_INFO_UID UID { get { return m_nUID; } }											// ユニークID
    public int FIX_ID { get { return m_nPrintFixID; } }									// ブループリントの種類
    public int LOCK_FLAG { get { return m_nLockFlag; } set { m_nLockFlag = value; } }	// ロックフラグ

    /// <summary>
    /// ロック判定
    /// </summary>
    public bool IsLock()
    {
        // Only a flag of exactly 1 counts as locked; any other value, including 2, reads as
        // unlocked.
        return ( 1 == m_nLockFlag );
    }
	
	/// <summary>
	/// ブループリント名の「〜型」まで取得
	/// </summary>
	/// <returns></returns>
	public string GetBluePrintFullName()
	{
		S_FIX_BLUE_PRINT _BluePrint = MgrGVFix.FindDataBluePrint( FIX_ID );
		if( null == _BluePrint )
		{ return string.Empty; }
		
		// Ship name plus rank name are concatenated. A missing blueprint row returns an empty
		// string instead.
		return _BluePrint.GetShipName() + _BluePrint.RANK_NAME;
	}

    // Comparator
    public static List<S_INFO_SHIP_BLUEPRINT> OrderBy(List<S_INFO_SHIP_BLUEPRINT> arList)
    {
        // Sorting a copy leaves the caller's list order untouched. List.Sort is not stable, so
        // entries with equal fix IDs may change their relative order.
        List<S_INFO_SHIP_BLUEPRINT> arListCopy = new List<S_INFO_SHIP_BLUEPRINT>(arList);
        arListCopy.Sort(CompareAsc);
        return arListCopy;
    }

    public static int CompareAsc(S_INFO_SHIP_BLUEPRINT rA, S_INFO_SHIP_BLUEPRINT rB)
    {
        int nFixIdA = rA.FIX_ID;
        // For example, A=3 and B=7 gives 4, which is positive, so B is placed before A and higher
        // IDs come first.
        int nFixIdB = rB.FIX_ID;

        // 種類ID降順
        return nFixIdB - nFixIdA;
    }

}
