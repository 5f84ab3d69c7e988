/*
 * Defines blueprint rows tied to a ship ID, with a build price ratio, material count, rarity,
 * required level, two lottery weights and a rank, plus a localized rank name. Instance and static
 * helpers join a blueprint to its ship data through MgrGVFix to get a name or a build price. The
 * array class builds rows through CreateData and filters the loaded set for the paid gacha list or
 * for all blueprint IDs of one ship.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_FIX_BLUE_PRINT : S_FIX_BASE
{
	protected	byte	m_nShipID;
	protected	byte	m_nRatio;
	protected	int		m_nMaterial;
	protected	byte	m_nRarity;
	protected	byte	m_nNeedLevel;
	protected	byte	m_nLotProbFree;
	protected	byte	m_nLotProbPay;
	protected	byte	m_nRank;
	protected	string	m_strRank			= string.Empty;

	public S_FIX_BLUE_PRINT(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[]	arLine = _line.Split(',');
			
			m_nID			= ParseINT(arLine,	0);
			// Byte columns throw from byte.Parse if the text lies outside 0 to 255.
			m_nShipID		= ParseBYTE(arLine,	1);
			m_nRatio		= ParseBYTE(arLine,	2);
			m_nMaterial		= ParseINT(arLine,	3);
			m_nRarity		= ParseBYTE(arLine,	4);
			m_nNeedLevel	= ParseBYTE(arLine,	5);
			m_nLotProbFree	= ParseBYTE(arLine,	6);
			m_nLotProbPay	= ParseBYTE(arLine,	7);
			m_nRank			= ParseBYTE(arLine,	8);
		}
		
		if (_line_local != null && _line_local != string.Empty)
		{
			string[]	arLineLocal = _line_local.Split(',');
			CheckLocalizeIndex(m_nID, int.Parse(arLineLocal[0]));
			
			m_strRank		= arLineLocal[1];
		}
	}

	public byte SHIP_ID			{ get { return m_nShipID;} }
	public byte RATIO			{ get { return m_nRatio;} }
	public int NEED_MATERIAL	{ get { return m_nMaterial;} }
	public byte RARITY			{ get { return m_nRarity;} }
	public byte NEED_LEVEL		{ get { return m_nNeedLevel;} }
	public byte LOT_PROB_FREE	{ get { return m_nLotProbFree;} }
	public byte LOT_PROB_PAY	{ get { return m_nLotProbPay;} }
	public int RANK				{ get { return m_nRank;} }
	public string RANK_NAME		{ get { return m_strRank; } }

	public int GetSellNP()
	{
		// Sale value is rarity times 100; rarity 3 gives 300.
		return RARITY * 100;
	}
	
	public string GetShipName()
	{
		// Ship ID 0 means no ship and returns an empty name without a lookup.
		if (m_nShipID == 0) return string.Empty;
		
		S_FIX_SHIP_BASE		rFidShip = MgrGVFix.FindDataShipBase(m_nShipID);
		if (rFidShip != null) return rFidShip.NAME;
		else return string.Empty;
	}

	////////////////////////////////////////////////////////////////////////////////

	public static int GetBuildShipSilver(int nBluePrintID)
	{
		if (nBluePrintID > 0)
		{
			S_FIX_BLUE_PRINT		rFidBluePrint = MgrGVFix.FindDataBluePrint(nBluePrintID);
			if (rFidBluePrint == null) return 0;

			S_FIX_SHIP_BASE			rFidShip = MgrGVFix.FindDataShipBase(rFidBluePrint.SHIP_ID);
			if (rFidShip == null) return 0;
			
			// Multiplying before dividing makes the ratio act as a percentage; a price of 1234 at
			// ratio 33 gives 40722 / 100 = 407, with the fraction dropped.
			int		nBuildSilver = rFidShip.PRICE * rFidBluePrint.RATIO / 100;
			
			return nBuildSilver;
		}
		return 0;
	}
	
	////////////////////////////////////////////////////////////////////////////////
	// Lot
	
	// ½ÐÃÌÎÝ¡¡ÍâÐ¡¾÷Î¤ÈÎ¿¤Ê¤¦
	public static int CompareRarityDsc(S_FIX_BLUE_PRINT rA, S_FIX_BLUE_PRINT rB)
	{
		// Subtracts A from B so that higher rarity sorts first; rarity 5 against 3 gives -2, which
		// puts the 5 ahead.
		return rB.RARITY - rA.RARITY;
	}
}

public class S_FIX_ARRAY_BLUE_PRINT : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_BLUE_PRINT()
	{
	}
	
	//////////////////////////////////////////////////////////////////////////
	// FindByÏ¤ÈÏ¤á
	public S_FIX_BLUE_PRINT FindByID(int _id)
	{
		if (m_htData.ContainsKey(_id)) return m_htData[_id] as S_FIX_BLUE_PRINT;
		return null;
	}

	//////////////////////////////////////////////////////////////////////////
	
	public S_FIX_BLUE_PRINT FindByIndex(int _index)
	{
		// The index counts entries in the dictionary's enumeration order, and the list is rebuilt
		// on every call; an index outside 0 to NUM-1 throws.
		List<S_FIX_BASE>	arFixBase = new List<S_FIX_BASE>(m_htData.Values);
		return arFixBase[_index] as S_FIX_BLUE_PRINT;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_BLUE_PRINT(_line, _line_local);
	}
	
	////////////////////////////////////////////////////////////////////////////////
	
	public List<S_FIX_BLUE_PRINT> GetSPGachaList(S_FIX_LOT_RARITY rFixRarity)
	{
		List<S_FIX_BLUE_PRINT>	arBluePrint = new List<S_FIX_BLUE_PRINT>();
		foreach (KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
		{
			S_FIX_BLUE_PRINT	rFixBluePrint = rPair.Value as S_FIX_BLUE_PRINT;
			// A row is kept only if the rarity object accepts its rarity and its paid lottery
			// weight is above zero.
			if (rFixRarity.IsActiveRarity(rFixBluePrint.RARITY) == false) continue;
			if (rFixBluePrint.LOT_PROB_PAY <= 0) continue;
			
			arBluePrint.Add(rFixBluePrint);
		}
		return arBluePrint;
	}
	
	////////////////////////////////////////////////////////////////////////////////
	
	public List<int> GetIDArrayByShipID(int nShipID)
	{
		List<int>	arBluePrintID = new List<int>();
		foreach (KeyValuePair<int, S_FIX_BASE> rPair in m_htData)
		{
			S_FIX_BLUE_PRINT	rFixBluePrint = rPair.Value as S_FIX_BLUE_PRINT;
			// Every row whose ship ID matches adds its blueprint ID, in enumeration order; an
			// unknown ship gives an empty list.
			if (rFixBluePrint.SHIP_ID != nShipID) continue;
			
			arBluePrintID.Add(rFixBluePrint.ID);
		}
		return arBluePrintID;
	}
}
