/*
 * Parses one scenario line with two character slots of image, add and name IDs, plus a position,
 * fade in and fade out values, a background type and ID, an effect, an SE, a local ID, a BGM stop
 * flag and an effect kind. Left and right message text come from the localized line. The indexed
 * getters return slot 0 or slot 1, and for any other index they log an error and return 0. The
 * array class stores the lines by ID for FindByID.
 */
using System;

/**
 * S_FIX_SCENARIO
 */
public class S_FIX_SCENARIO : S_FIX_BASE
{
	protected int		m_nPos;
	protected int		m_nFadeIn;
	protected int		m_nFadeOut;
	protected int		m_nBackType;
	protected int		m_nBackID;
	protected ushort	m_nEffectID;
	protected ushort	m_nSEID;
	protected int		m_nLocalID;
	protected byte		m_nBGMStop;
	protected ushort	m_nEffectKind;
	
	protected string	m_strMsgL			= string.Empty;
	protected string	m_strMsgR			= string.Empty;

	protected int[]		m_nImgID				= new int[2];
	protected int[]		m_nAddID				= new int[2];
	protected int[]		m_nNameID				= new int[2];

	/**
	 * constructor
	 */
	public S_FIX_SCENARIO(string _line, string _line_local)
	{
		if (_line != string.Empty)
		{
			string[] tmpString = _line.Split(',');

			// Slot 0 takes columns 1 to 3 and slot 1 takes columns 4 to 6, each in the order
			// image, add, name; the scalar fields follow in columns 7 to 16.
			m_nID			= ParseINT(tmpString, 0);
			m_nImgID[0]		= ParseINT(tmpString, 1);
			m_nAddID[0]		= ParseINT(tmpString, 2);
			m_nNameID[0]	= ParseINT(tmpString, 3);
			m_nImgID[1]		= ParseINT(tmpString, 4);
			m_nAddID[1]		= ParseINT(tmpString, 5);
			m_nNameID[1]	= ParseINT(tmpString, 6);
			m_nPos			= ParseINT(tmpString, 7);
			m_nFadeIn		= ParseINT(tmpString, 8);
			m_nFadeOut		= ParseINT(tmpString, 9);
			m_nBackType		= ParseINT(tmpString, 10);
			m_nBackID		= ParseINT(tmpString, 11);
			m_nEffectID		= ParseUSHORT(tmpString, 12);
			m_nSEID			= ParseUSHORT(tmpString, 13);
			m_nLocalID		= ParseINT(tmpString, 14);
			m_nBGMStop		= ParseBYTE(tmpString, 15);
			m_nEffectKind	= ParseUSHORT(tmpString, 16);
		}

		// The localized line is ID,left message,right message. A message that contains a comma is
		// cut at that comma and shifts the fields after it, and a line with fewer than three
		// fields throws IndexOutOfRangeException.
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] tmpString = _line_local.Split(',');
			this.CheckLocalizeIndex(m_nID, int.Parse(tmpString[0]));
			m_strMsgL = tmpString[1];
			m_strMsgR = tmpString[2];
		}
	}

	public int POS
	{
		get { return m_nPos; }
	}
	public int FADE_IN
	{
		get { return m_nFadeIn; }
	}
	public int FADE_OUT
	{
		get { return m_nFadeOut; }
	}
	public int BACK_TYPE
	{
		get { return m_nBackType; }
	}
	public int BACK_ID
	{
		get { return m_nBackID; }
	}

	public string MSG_L
	{
		get { return m_strMsgL; }
	}
	public string MSG_R
	{
		get { return m_strMsgR; }
	}

	public ushort EFFECT_ID
	{
		get { return m_nEffectID; }
	}
	public ushort SE_ID
	{
		get { return m_nSEID; }
	}
	public int LOCAL_ID
	{
		get { return m_nLocalID; }
	}
	public byte BGM_STOP
	{
		get { return m_nBGMStop; }
	}
	public ushort EFF_KIND
	{
		get { return m_nEffectKind; }
	}
	/// <summary>
	/// GetCharaID reads the image ID array, so index 0 or 1 picks the slot parsed above.
	/// </summary>
	public int GetCharaID(int _index)
	{
		if(m_nImgID.Length <= _index || 0 > _index)
		{
			UnityEngine.Debug.LogError("Out of Range: " + _index);
			return 0;
		}
		return m_nImgID[_index];
	}
	public int GetAddID(int _index)
	{
		if(m_nAddID.Length <= _index || 0 > _index)
		{
			UnityEngine.Debug.LogError("Out of Range: " + _index);
			return 0;
		}
		return m_nAddID[_index];
	}
	public int GetNameID(int _index)
	{
		if(m_nNameID.Length <= _index || 0 > _index)
		{
			UnityEngine.Debug.LogError("Out of Range: " + _index);
			return 0;
		}
		return m_nNameID[_index];
	}
}

public class S_FIX_ARRAY_SCENARIO : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_SCENARIO() { }
    
    public S_FIX_SCENARIO FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id) == true)
        {
            return m_htData[_id] as S_FIX_SCENARIO;
        }

        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_SCENARIO(_line, _line_local);
    }
}
