/*
 * Carries the data for one text display: one or more text CG IDs, a scale, an optional message, a
 * large flag and a product type. The three constructors differ only in how the ID list is filled
 * and whether the type is set. SetMessage and SetLarge change the state afterwards. GetWidth and
 * GetHeight turn the type and the large flag into a box size, and PEERAGE returns fixed values
 * before the large flag is checked.
 */
using System.Collections.Generic;

/// <summary>
/// テキストの通常のパラメータ.
/// </summary>
public class GVPPTextNormal
{
    //-------------------------------------------.
    // 列挙型(staticは使用できない).

    /// <summary>
    /// タイプ.
    /// </summary>
    public enum E_PRODUCT_TYPE
    {
        NORMAL,	    //!< 通常.
        PEERAGE     //!< 叙任.
    }

    // 列挙型x.
    //-------------------------------------------.


    //-------------------------------------------.
    // 定数.

    public static int MsgWidth  = 290;  //!< LO店側にメッセージの幅の長さ.
    /// <summary>
    /// Both sizes are public, static and writable, so changing them alters the normal and large
    /// results of every instance at once.
    /// </summary>
    public static int MsgHeight = 96;   //!< LO店側にメッセージの高さの長さ.

    // 定数x.
    //-------------------------------------------.


    //! テキストCGのIDリスト.
    private List<int> m_arTextCGID = new List<int>();

    //! 大きさ.
    private float m_fSize = 1.0f;

    //! メッセージ.
    private string m_strMsg = string.Empty;

    //! 大きいメッセージかどうか.
    private bool m_bLarge = false;

    //! メッセージのタイプ.
    private E_PRODUCT_TYPE m_eType = E_PRODUCT_TYPE.NORMAL;


    public GVPPTextNormal( int nTextCGID, float fSize = 1.0f )
    {
        m_arTextCGID.Add( nTextCGID );
        m_fSize = fSize;
    }

    /// <summary>
    /// Copies each ID into the internal list, so later changes to the passed array do not reach
    /// this object.
    /// </summary>
    public GVPPTextNormal( int[] arTextCGID, float fSize = 1.0f )
    {
        for ( int i = 0; i < arTextCGID.Length; i++ )
        {
            m_arTextCGID.Add( arTextCGID[i] );
        }
        m_fSize = fSize;
    }

    public GVPPTextNormal( int nTextCGID, E_PRODUCT_TYPE eType, float fSize = 1.0f )
    {
        m_arTextCGID.Add( nTextCGID );
        m_eType = eType;
        m_fSize = fSize;
    }


    /// <summary> テキストCGのID配列. </summary>
    public List<int> TEXTCG_ARRAY { get { return m_arTextCGID; } }

    /// <summary> 大きさ. </summary>
    public float SIZE { get { return m_fSize; } }

    /// <summary> メッセージ. </summary>
    public string MSG { get { return m_strMsg; } }

    /// <summary> サイズが大きいかどうか. </summary>
    public bool LARGE { get { return m_bLarge; } }

    /// <summary> メッセージのタイプ. </summary>
    public E_PRODUCT_TYPE TYPE { get { return m_eType; } }


    /// <summary>
    /// メッセージのセット.
    /// </summary>
    public void SetMessage( string strMsg )
    {
        m_strMsg = strMsg;
    }

    /// <summary>
    /// 大きいメッセージのセットをする.
    /// </summary>
    public void SetLarge()
    {
        m_bLarge = true;
    }


    /// <summary>
    /// 着弾位置考慮の幅.
    /// </summary>
    public int GetWidth()
    {
        // ペラい容器.
        if ( m_eType == E_PRODUCT_TYPE.PEERAGE ) { return 362; }

        // テキストの大きさによって変動.
        if ( m_bLarge )
        {
            // Large adds 100 to the base width, giving 290 + 100 = 390 with the default MsgWidth.
            // PEERAGE has already returned 362 by this point, even when the large flag is set.
            return MsgWidth + 100;
        }
        else
        {
            return MsgWidth;
        }
    }

    /// <summary>
    /// 着弾位置考慮の高さ.
    /// </summary>
    public int GetHeight()
    {
        // ペラい容器.
        if ( m_eType == E_PRODUCT_TYPE.PEERAGE ) { return 87; }

        // テキストの大きさによって変動.
        if ( m_bLarge )
        {
            // Large adds 40, giving 96 + 40 = 136 with the default MsgHeight. PEERAGE's 87 is
            // returned before this test.
            return MsgHeight + 40;
        }
        else
        {
            return MsgHeight;
        }
    }
}
