using System;

///	INFO:			Album bonus information.
///	Desc	:		獎勵資料結構.
///	Template Version:	v4.2.5
public class S_INFO_ALBUM_BONUS
{
	//	0.	Privates.
	//-------.---------.---------.---------.---------.---------.---------.
	private int		m_nID;
	private byte	m_byFlag;

	//	P.0.	Operation.
	//-------.---------.---------.---------.---------.---------.---------.
	public int ID		{ get { return m_nID; } }
	public byte FLAG	{ get { return m_byFlag; } }

	/// <summary>
	/// Stores the flag byte as given; its bit meaning is not read here.
	/// </summary>
	public void Init(int _id, byte _flag)
	{
		m_nID	= _id;
		m_byFlag= _flag;
	}
}
