/*
 * Loads idle-talk rows and finds their text. S_FIX_IDLE_TALK fills ID, idle ID and kind from a
 * comma-separated data line, and takes the talk text from field 1 of a localized line.
 * S_FIX_ARRAY_IDLE_TALK makes rows through its CreateData override and reads them from the
 * inherited m_htData.
 */
using UnityEngine;

public class S_FIX_IDLE_TALK : S_FIX_BASE
{
	public S_FIX_IDLE_TALK( string _line, string _line_local )
	{
		if ( !string.IsNullOrEmpty( _line ) )
		{
			string[] param = _line.Split( ',' );
            m_nID     = ParseINT( param, 0 );
            m_nIdleID = ParseINT( param, 1 );
			m_nKind   = ParseINT( param, 2 );
		}
		if ( !string.IsNullOrEmpty( _line_local ) )
		{
			string[] param = _line_local.Split( ',' );
			CheckLocalizeIndex( m_nID, int.Parse( param[ 0 ] ) );
			m_strTalk = param[ 1 ];
		}
	}

	public int IDLE_ID{ get{return m_nIdleID;} }
	private int m_nIdleID;

	public int KIND{ get{return m_nKind;} }
	private int m_nKind;

	public string TALK{ get{return m_strTalk;} }
	private string m_strTalk = string.Empty;

}

public class S_FIX_ARRAY_IDLE_TALK : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_IDLE_TALK()
	{
	}
	
	public S_FIX_IDLE_TALK FindByID( int _id )
	{
		if ( m_htData.ContainsKey( _id ) == true )
		{
			return m_htData[ _id ] as S_FIX_IDLE_TALK;
		}
		return null;
	}

    //---------------------------------
    public string FindStrByIDAndKind
    (
        int nIdleID,
        int nKind
    )
    {
        foreach ( System.Collections.Generic.KeyValuePair<int, S_FIX_BASE> pair in m_htData )
        {
            S_FIX_IDLE_TALK data = pair.Value as S_FIX_IDLE_TALK;
            if ( data == null )
            {
                continue;
            }

            // The scan is linear, and the first row in enumeration order that matches both idle ID
            // and kind wins. With no match the result is string.Empty, the same as a row whose
            // talk text is empty.
            if ( ( data.IDLE_ID == nIdleID ) && ( data.KIND == nKind ) )
            {
                return data.TALK;
            }
        }

        return string.Empty;
    }

    protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{		
		return new S_FIX_IDLE_TALK( _line, _line_local );
	}
}
