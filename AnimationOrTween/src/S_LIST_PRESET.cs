/*
 * Holds the fleet preset state from the server: whether the feature is on, the current preset
 * number, the stock count and its limit, and the presets themselves. Init first fills the list
 * with PRESET_STOCK placeholder presets built from the current fleet's ships. It then writes each
 * server preset into the slot given by its INDEX, so slots the server leaves out keep the
 * placeholder.
 */
using System.Collections.Generic;

public class S_LIST_PRESET
{
    private bool m_bIsEnable = false;                                       // プリセット機能を開放済かどうか
    private byte m_nPresetNo = 0;                                           // プリセット番号
    private byte m_nPresetStock = 0;                                        // プリセットの残数
    /// <summary>
    /// Has no initializer, so it stays 0 until Init or the setter assigns it.
    /// </summary>
    private byte m_nPresetStockMaxLimit;									// プリセットの追加制限
    private List<S_INFO_PRESET> m_arPresetList = new List<S_INFO_PRESET>(); // プリセットリスト

    public S_LIST_PRESET()
    {

    }

    // アクセサ
    public bool IS_ENABLE
    {
        get
        {
            return m_bIsEnable;
        }
    }
    public byte PRESET_NO
    {
        get
        {
            return m_nPresetNo;
        }
        set
        {
            m_nPresetNo = value;
        }
    }
    public byte PRESET_STOCK
    {
        get
        {
            return m_nPresetStock;
        }
        set
        {
            m_nPresetStock = value;
        }
    }
    public byte PRESET_STOCK_MAX_LIMIT
    {
        get
        {
            return m_nPresetStockMaxLimit;
        }
        set
        {
            m_nPresetStockMaxLimit = value;
        }
    }
    public List<S_INFO_PRESET> PRESET_LIST
    {
        get
        {
            return m_arPresetList;
        }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="rUtPreset">プリセット情報</param>
    public void Init( S_UT_PRESET rUtPreset )
    {
        // Clear resets the enable flag, the preset number and the list, but not the stock or the
        // limit; both are overwritten just below.
        Clear();

        // プリセット機能を解放済か
        m_bIsEnable = ( rUtPreset.IS_ENABLE > 0 ) ? true : false;
        // プリセット番号
        m_nPresetNo = rUtPreset.PRESET_NO;
        // プリセットの残数
        m_nPresetStock = rUtPreset.PRESET_STOCK;
        // プリセットの追加制限値
        m_nPresetStockMaxLimit = rUtPreset.PRESET_STOCK_LIMIT;

        m_arPresetList.Clear();

        // The list was just emptied, so this holds whenever PRESET_STOCK is above 0.
        if ( m_arPresetList.Count < m_nPresetStock )
        {
            for( int nIndex = 0; nIndex < m_nPresetStock; ++nIndex )
            {
                S_INFO_PRESET rInfoPreset = new S_INFO_PRESET();

                rInfoPreset.Init();
                rInfoPreset.SetIndex( 0 );
                rInfoPreset.SetName( string.Empty );

                // Each preset has exactly 15 positions, so the fleet's SHIP_ARRAY must have at
                // least 15 entries.
                for( int nPos = 0; nPos < 15; ++nPos )
                {
                    // A placeholder copies the current fleet ship IDs and leaves all three captain
                    // UIDs at 0.
                    rInfoPreset.AddShipUID( MgrGVPlayer.FLEET.SHIP_ARRAY[nPos].ID );
                    rInfoPreset.AddApCapUID( 0 );
                    rInfoPreset.AddCpCapUID( 0 );
                    rInfoPreset.AddBpCapUID( 0 );
                }

                m_arPresetList.Add( rInfoPreset );
            }
        }

        // Server row r1 uses the flat slice r1×15 to r1×15+14 of each ship and captain array.
        // Example: r1 2 reads indices 30 to 44.
        for( int r1 = 0; r1 < rUtPreset.INDEX.Length; r1++ )
        {
            S_INFO_PRESET refInfoPreset = new S_INFO_PRESET();

            refInfoPreset.Init();
            refInfoPreset.SetIndex( rUtPreset.INDEX[r1] );
            refInfoPreset.SetName( rUtPreset.NAME[r1] );
            for( int r2 = 0; r2 < 15; r2++ )
            {
                refInfoPreset.AddShipUID( rUtPreset.SHIP_UID[r2 + ( 15 * r1 )] );
                refInfoPreset.AddApCapUID( rUtPreset.CAP_UID_AP[r2 + ( 15 * r1 )] );
                refInfoPreset.AddCpCapUID( rUtPreset.CAP_UID_CP[r2 + ( 15 * r1 )] );
                refInfoPreset.AddBpCapUID( rUtPreset.CAP_UID_BP[r2 + ( 15 * r1 )] );
            }

            // Replaces the placeholder, so INDEX values must be below PRESET_STOCK; a repeated
            // INDEX keeps the later row.
            m_arPresetList[rUtPreset.INDEX[r1]] = refInfoPreset;
        }
    }

    /// <summary>
    /// リストクリア
    /// </summary>
    public void Clear()
    {
        m_bIsEnable = false;
        m_nPresetNo = 0;
        m_arPresetList.Clear();
    }

    /// <summary>
    /// 指定したインデックスのプリセット名を取得する
    /// </summary>
    /// <param name="nIndex"></param>
    public string GetPresetName( int nIndex )
    {
        // An index outside the list gives an empty string instead of throwing.
        if ( nIndex >= PRESET_LIST.Count || nIndex < 0 ) return string.Empty;

        return PRESET_LIST[nIndex].GetPresetName( nIndex );
    }
}
