/*
 * Holds the map ID of one dig slot, fixed at construction.
 */
using UnityEngine;

public class GVCPDigSlot
{
	
	protected	int		m_nMapID;
	
	public GVCPDigSlot( int _map_id )
	{
		m_nMapID = _map_id;
	}
	
	public int	MAP_ID	{ get { return m_nMapID; } }
}
