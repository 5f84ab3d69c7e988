/*
 * Holds one scout or lottery display list with its type, category and event lot point. The
 * constructor sets every field, so the SCOUT and OFFICER_SP defaults are always overwritten.
 */
using System.Collections.Generic;

public class GVCPChildLot
{
	public enum E_TYPE : int
	{
		INVALID = 0,
		
		SCOUT,//通常のスカウトでの表示
		LOT,  //くじ引きで当たるもの
	}
	
	private int m_nEventLotPoint;
	private List<S_FIX_BASE>	m_arList;
	
	private E_TYPE				m_eType = E_TYPE.SCOUT;
	private E_LOTTERY_CATEGORY	m_eCategory = E_LOTTERY_CATEGORY.OFFICER_SP;
	
	public GVCPChildLot( E_TYPE eType, E_LOTTERY_CATEGORY eCategory, int nEventLotPoint, List<S_FIX_BASE> arList )
	{
		m_eType = eType;
		m_eCategory = eCategory;
		m_nEventLotPoint = nEventLotPoint;
		// The list is stored by reference, so later changes made by the caller show through LIST.
		m_arList = arList;
	}
	
	public E_TYPE				TYPE		{ get { return m_eType; } }
	public E_LOTTERY_CATEGORY	CATEGORY	{ get { return m_eCategory; } }
	public int					EVENT_LOT_POINT	{ get { return m_nEventLotPoint; } }
	public List<S_FIX_BASE>		LIST		{ get { return m_arList; } }
}
