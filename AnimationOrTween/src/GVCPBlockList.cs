/*
 * Wraps one untyped parameter object, which is set at construction and read through PARAM.
 */
using UnityEngine;

public class GVCPBlockList
{
	
	protected object m_Param;
	public GVCPBlockList( object _param )
	{
		m_Param	= _param;
	}
	
	public object PARAM
	{
		get { return m_Param; }
	}
	
}
