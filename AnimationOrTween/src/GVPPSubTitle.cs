/// <summary>
/// サブタイトルのパラメータ.
/// </summary>
public class GVPPSubTitle
{
    //-------------------------------------------.
    // 列挙型.

    /// <summary>
    /// タイプ.
    /// </summary>
    public enum E_TYPE
    {
        START       // 開始タイトル.
	,   END         // 終了タイトル.
    };

    // 列挙型.
    //-------------------------------------------.


    private E_TYPE m_eType;     //!< タイプ.
    private string m_strInfo = string.Empty;
    /// <summary>
    /// Holds the subtitle kind, start or end, and the text to show.
    /// </summary>
    public GVPPSubTitle( E_TYPE _type, string _strInfo )
    {
        m_eType   = _type;
        m_strInfo = _strInfo;
    }

    /// <summary> タイプ. </summary>
    public E_TYPE TYPE { get { return m_eType; } }

    /// <summary> 表示する情報. </summary>
    public string INFO { get { return m_strInfo; } }
}
