/*
 * Holds a scale value and a resize mode, both set at construction and read-only afterwards.
 */
using UnityEngine;

public class GVWPCheck
{
	private float m_fScale;
	private E_RESIZE_MODE m_eMode;
	
	public GVWPCheck( float fScale, E_RESIZE_MODE eMode )
	{
		m_fScale = fScale;
		m_eMode = eMode;
	}
	
	public float SCALE
	{
		get
		{
			return m_fScale;
		}
	}
	
	public E_RESIZE_MODE MODE
	{
		get
		{
			return m_eMode;
		}
	}
}
