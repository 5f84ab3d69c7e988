/*
 * Holds a message row keyed by an identifier string rather than a number, and S_FIX_ARRAY_MESSAGE
 * looks messages up by that identifier.
 */
using UnityEngine;

public class S_FIX_MESSAGE : S_FIX_BASE
{
    protected string m_strMes = string.Empty;

	public S_FIX_MESSAGE(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] aryToken = _line.Split(',');

            m_strIdentify		= aryToken[0];
            // Splitting on every comma drops text after a comma in the message: the row "A,Hello,
            // world" gives MES "Hello".
            m_strMes            = aryToken[1];
		}
	}

    public string MES
    {
        get { return m_strMes; }
    }
}

public class S_FIX_ARRAY_MESSAGE : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_MESSAGE() : base()
    {
        // FinxByIdentify reads this dictionary, so it must exist before any lookup.
        m_htIdentifyData = new System.Collections.Generic.Dictionary<string, S_FIX_BASE>();
    }

    public S_FIX_MESSAGE FindByID(int nID)
    {
        if ( m_htData.ContainsKey(nID) )
            return m_htData[nID] as S_FIX_MESSAGE;

        return null;
    }
    public S_FIX_MESSAGE FinxByIdentify(string strIdentify)
    {
        if ( m_htIdentifyData.ContainsKey(strIdentify) )
            return m_htIdentifyData[strIdentify] as S_FIX_MESSAGE;

        return null;
    }
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_MESSAGE(_line, _line_local);
    }
}
