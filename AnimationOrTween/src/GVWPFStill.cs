/*
 * Holds a frame kind, a visibility flag and a count, all fixed at construction. A call with no
 * arguments gives no frame, visible, and a count of zero.
 */
using UnityEngine;

public class GVWPFStill
{
	public enum E_FRAME
	{
		NONE			= 0,
		TRADE			= 1,
		SHIP_ALLY		= 2,
		SHIP_ENEMY		= 3,
	}

	private	GVWPFStill.E_FRAME m_eFrame;
	private	int	m_nCount;
	private	bool m_bVisible	= true;	// フレームを表示するかどうか
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVWPFStill( GVWPFStill.E_FRAME eFrame = GVWPFStill.E_FRAME.NONE, bool bVisible = true, int nCount = 0 )
	{
		m_eFrame = eFrame;
		m_bVisible = bVisible;
		m_nCount = nCount;
	}
	
	public GVWPFStill.E_FRAME FRAME
	{
		get
		{
			return m_eFrame;
		}
	}
	
	public bool VISIBLE
	{
		get
		{
			return m_bVisible;
		}
	}
	
	public int COUNT
	{
		get
		{
			return m_nCount;
		}
	}
}
