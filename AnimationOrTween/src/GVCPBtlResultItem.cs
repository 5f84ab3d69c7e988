/*
 * Holds one battle's result together with the trade goods and parts lost in it.
 */
using UnityEngine;

public class GVCPBtlResultItem
{
	//パラメータ
	private E_BATTLE_RESULT m_eResult; //バトルフラグ
	/// <summary>
	/// Public fields, so callers can replace these arrays; the properties return the same
	/// references.
	/// </summary>
	public int[] m_nLostTradeGoods;	//失った積荷
	public int[] m_nLostParts;		//失ったパーツ
	
	public GVCPBtlResultItem( E_BATTLE_RESULT _eResult, int[] _nLostTradeGoods, int[] _nLostParts )
	{
		m_eResult = _eResult;
		m_nLostTradeGoods = _nLostTradeGoods;
		m_nLostParts = _nLostParts;
	}
	
	public E_BATTLE_RESULT RESULT { get{ return m_eResult; } }
	public int[] LOST_TRADE_GOODS { get{ return m_nLostTradeGoods; } }
	public int[] LOST_PARTS { get { return m_nLostParts; } }
}
