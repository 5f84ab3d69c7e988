/*
 * Builds and queries a list of blocked players from parallel server arrays. Entries live in the
 * private m_arBlock, not in the inherited List storage, because Clear, Add and Count are hidden by
 * new versions that work on m_arBlock. Init fills the list, and FindByPlayerID and BLOCK_ARRAY
 * read it back. GetErrorMsg turns block-request result codes into display messages. IsBlock checks
 * the list held by MgrGVPlayer.BLOCK_LIST instead of this instance.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// <para> [구조체] 리스트 차단 </para> 
/// 클래스명 변경 : S_LIST_VILLIAN -> S_LIST_BLOCK
/// </summary>
public class S_LIST_BLOCK : List<S_INFO_BLOCK>
{
    // INNER VARS ----------------------------------------------------------------------------------------
    // Server
    private List<S_INFO_BLOCK> m_arBlock;

    // IMPLEMENTATION ------------------------------------------------------------------------------------
    // Ctor
    public S_LIST_BLOCK()
    {
        m_arBlock = new List<S_INFO_BLOCK>();
    }

    /// <summary>
    /// <para> 리스트 리턴 </para> 
    /// </summary>
    public List<S_INFO_BLOCK> BLOCK_ARRAY
    {
        get { return m_arBlock; }
    }

    public void Init( S_UT_BLOCK rUtBlock )
    {
        // With no ID array, the method returns early and the entries from an earlier Init stay in
        // place.
        if ( rUtBlock.PLAYER_ID == null )
        {
            Debug.LogError("Input Data is null.");
            return;
        }
        
        // Calls the hiding Clear, so only m_arBlock is emptied.
        Clear();

        for ( int nLoop = 0; nLoop < rUtBlock.PLAYER_ID.Length; ++nLoop )
        {
            // A zero player ID marks an unused slot and is skipped. STATUS, LEVEL, NAME and
            // ONLINE_STATUS are read at the same index, so they must be at least as long as
            // PLAYER_ID.
            if ( rUtBlock.PLAYER_ID[nLoop] != 0 )
            {
                // Any ONLINE_STATUS above zero becomes true. For example, 2 gives true and 0 gives
                // false.
                S_INFO_BLOCK item = new S_INFO_BLOCK( (int) rUtBlock.PLAYER_ID[nLoop], (E_BLOCK_STATUS) rUtBlock.STATUS[nLoop], (int) rUtBlock.LEVEL[nLoop], rUtBlock.NAME[nLoop], rUtBlock.ONLINE_STATUS[nLoop] > 0);
                Add( item );
	        }
        }
    }

    new public void Clear()
    {
        m_arBlock.Clear();
    }

    new public void Add( S_INFO_BLOCK rItem )
    {
        m_arBlock.Add( rItem );
    }

    /// <summary>
    /// This hides the base Count property with a method. It returns 0 when m_arBlock is null.
    /// </summary>
    new public int Count()
    {
        if ( null != m_arBlock )
        {
            return m_arBlock.Count;
        }
        else
        {
            return 0;
        }
    }

    /// <summary> 플레이어 Find </summary>
    public S_INFO_BLOCK FindByPlayerID( int nPlayerID )
    {
        // Searches m_arBlock, where Add stores entries.
        return m_arBlock.Find( delegate( S_INFO_BLOCK k )
                {
                    // Returns the first matching entry, or the type's default value when no entry
                    // matches.
                    return k.PLAYER_ID == nPlayerID;
                }
            );
    }

    public string GetErrorMsg(E_PROTO_RESULT eResult)
    {
        string sResMsg = "";

        switch (eResult)
        {
            case E_PROTO_RESULT.INVALID_DATA:
                sResMsg = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_08);
                break;

            case E_PROTO_RESULT.BLOCK_REQ_MYSELF:
                sResMsg = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_09);
                break;

            case E_PROTO_RESULT.BLOCK_LIMIT:
                sResMsg = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_07);
                break;

            // Any result code not listed above gets the general error message.
            default:
                sResMsg = MgrGVFix.GetMes(E_SYS_MES.General_MSG_ERROR_000);
                break;
        }

        return sResMsg;
    }

    /// <summary>
    /// 차단 여부 확인
    /// </summary>
    /// <param name="nTargetPlayerID">확인할 대상의 ID</param>
    /// <returns>true -> 차단대상, false -> 차단대상 아님</returns>
    public bool IsBlock(int nTargetPlayerID)
    {
        // Scans the global player's block list, so the result does not depend on this instance's
        // own entries.
        foreach (S_INFO_BLOCK info in MgrGVPlayer.BLOCK_LIST.BLOCK_ARRAY)
        {
            if (info.PLAYER_ID == nTargetPlayerID)
            {
                return true;
            }
        }

        return false;
    }
}
