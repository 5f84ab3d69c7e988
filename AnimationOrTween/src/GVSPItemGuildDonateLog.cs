/*
 * Holds one row of a donation or dig log: a kind from E_KIND plus date and message strings. The
 * constructor sets all three, and after that they are only read back through the getters; the ID
 * goes to the base item.
 */
using UnityEngine;

/// <summary>
/// ギルド寄付ログアイテム
/// </summary>
public class GVSPItemGuildDonateLog : SelParamItemBase {

    public enum E_KIND{
        GUILD,          // ギルド寄付
        EVENT_DIG,      // イベント発掘
    }

    // 変数
    protected E_KIND m_eKind;                            // 種類
    protected string m_strDate = string.Empty;       // 日付
    protected string m_strMes = string.Empty;        // メッセージ

    /// <summary>
    /// The strings are stored exactly as given, so an empty or null date or message reaches DATE
    /// and MES unchanged.
    /// </summary>
    public GVSPItemGuildDonateLog( E_KIND eKind, int nID, string strDate, string strMes ) : base( nID ){
        m_eKind = eKind;
        m_strDate = strDate;
        m_strMes = strMes;
    }

    public E_KIND KIND{
        get{ return m_eKind; }
    }

    public string DATE{
        get{ return m_strDate; }
    }

    public string MES{
        get{ return m_strMes; }
    }
}
