/*
 * Stores a camera placement per ID: a position, a rotation, a scale and a second rotation with X
 * and Y only. Each value is kept in the table as an integer in thousandths and converted to a
 * float on load. The array class builds rows through CreateData and returns them by ID, or null
 * when absent; this row type reads no localized text.
 */
using UnityEngine;

public class S_FIX_CAMERA_LOCATION : S_FIX_BASE
{
	protected	float		m_fPosX;
	protected	float		m_fPosY;
	protected	float		m_fRotX;
	protected	float		m_fRotY;
	protected	float		m_fRotZ;
	protected	float		m_fScale;
	protected	float		m_fLitX;
	protected	float		m_fLitY;

	public S_FIX_CAMERA_LOCATION(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[]	arLine = _line.Split(',');
			
			m_nID			= ParseINT(arLine,	0);

			// Dividing by 1000f gives the float: 1500 becomes 1.5 and -250 becomes -0.25; a blank
			// column becomes 0.
			m_fPosX			= ParseINT(arLine,	1) / 1000f;
			m_fPosY			= ParseINT(arLine,	2) / 1000f;
			m_fRotX			= ParseINT(arLine,	3) / 1000f;
			m_fRotY			= ParseINT(arLine,	4) / 1000f;
			m_fRotZ			= ParseINT(arLine,	5) / 1000f;
			m_fScale		= ParseINT(arLine,	6) / 1000f;
			
			m_fLitX			= ParseINT(arLine,	7) / 1000f;
			m_fLitY			= ParseINT(arLine,	8) / 1000f;
		}
	}
	
	public float SCALE	{ get { return m_fScale;	} }
	
	public Vector2 GetPos() { return new Vector2(m_fPosX, m_fPosY);	}
	public Vector3 GetRot() { return new Vector3(m_fRotX, m_fRotY, m_fRotZ); }
	public Vector3 GetLitRot() { return new Vector3(m_fLitX, m_fLitY, 0f); }
}

public class S_FIX_ARRAY_CAMERA_LOCATION : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_CAMERA_LOCATION()
	{
	}
	
	//////////////////////////////////////////////////////////////////////////
	// FindByÏ¤ÈÏ¤á
	public S_FIX_CAMERA_LOCATION FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id)) return m_htData[_id] as S_FIX_CAMERA_LOCATION;
		return null;
	}
	//////////////////////////////////////////////////////////////////////////
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_CAMERA_LOCATION(_line, _line_local);
	}
}
