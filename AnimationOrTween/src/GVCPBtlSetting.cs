/*
 * Describes how a battle is launched. The constructor fixes type, boss flag and index, while
 * point, item, guild bonus and vital cost stay 0 until SetUseInfo and SetUseVital fill them in.
 */
using UnityEngine;

public class GVCPBtlSetting
{
	/// <summary>
	/// Members count up from 0, so MANUAL is 0, AUTO is 1 and RAIDBOSS is 2 as ints.
	/// </summary>
	public enum E_BTL_TYPE : int
	{
		MANUAL = 0,
		AUTO,
		RAIDBOSS,
	}
	
	E_BTL_TYPE m_eType;
	byte m_nIsBoss;
	int m_nIndex;
	int m_nUsePoint;
	byte m_nUseItem;
	byte m_nGuildBonus;
	int m_nUseVital;
	
	public GVCPBtlSetting( E_BTL_TYPE _eType, 
						   byte _nIsBoss, 
					       int _nIndex )
	{
		m_eType = _eType;
		m_nIsBoss = _nIsBoss;
		m_nIndex = _nIndex;
	}
	
	public E_BTL_TYPE	TYPE	{ get{ return m_eType; } }
	public byte			IS_BOSS	{ get{ return m_nIsBoss; } }
	public int			INDEX	{ get{ return m_nIndex; } }
	public int			USE_POINT	{ get{ return m_nUsePoint; } }
	public byte			USE_ITEM	{ get{ return m_nUseItem; } }
	public byte			GUILD_BONUS	{ get{ return m_nGuildBonus; } }
	public int 			USE_VITAL	{ get { return m_nUseVital; } }
	
	public void SetUseInfo( int _nUsePoint, byte _nUseItem, byte _nGuildBonus )
	{
		m_nUsePoint = _nUsePoint;
		m_nUseItem = _nUseItem;
		m_nGuildBonus = _nGuildBonus;
	}
	public void SetUseVital(int _nUseVital)
	{
		m_nUseVital = _nUseVital;
	}
}
