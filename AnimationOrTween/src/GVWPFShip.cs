/*
 * Holds a still image ID, a frame kind, and visibility and layer flags, all fixed at construction.
 * Visibility defaults to true and layer to false.
 */
using UnityEngine;

public class GVWPFShip
{
	public enum E_FRAME
	{
		/// <summary>
		/// The explicit values keep each member's number fixed if the members are reordered.
		/// </summary>
		NONE			= 0,
		TRADE			= 1,
		SHIP_ALLY		= 2,
		SHIP_ENEMY		= 3,
	}
	
	private	int	m_nStillID;
	private GVWPFShip.E_FRAME m_eFrame;
	private	bool m_bLayer;
	private	bool m_bVisible	= true;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVWPFShip( int nStillID, GVWPFShip.E_FRAME eFrame, bool bVisible = true, bool bLayer = false )
	{
		m_nStillID = nStillID;
		m_eFrame = eFrame;
		m_bVisible = bVisible;
		m_bLayer = bLayer;
	}
	
	public int STILL_ID
	{
		get
		{
			return m_nStillID;
		}
	}
	
	public GVWPFShip.E_FRAME FRAME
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
	
	public bool LAYER
	{
		get
		{
			return m_bLayer;
		}
	}
}
