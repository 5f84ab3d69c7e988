/*
 * Reads item-pack rows, each giving one item kind, item ID and count that belong to a pack ID,
 * with an optional localized name. S_FIX_ARRAY_ITEM_PACK makes rows through CreateData and turns
 * all rows of one pack into S_INFO_REWARD entries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/*!
	@brief	アイテムパック商品マスターテーブル
*/
public class S_FIX_ITEM_PACK : S_FIX_BASE
{
	public S_FIX_ITEM_PACK( string _line, string _line_local )
	{	
		if ( _line != null )
		{
			string[] param = _line.Split( ',' );
			m_nID							= ParseINT( param , 0 );
			m_nPackID						= ParseINT( param , 1 );
			m_nItemKind						= ParseINT( param , 2 );
			m_nItemID						= ParseINT( param , 3 );
			m_nItemNum						= ParseINT( param , 4 );
		}
		if ( _line_local != null && _line_local != string.Empty )
		{
			string[] param = _line_local.Split( ',' );
			CheckLocalizeIndex( m_nID, int.Parse( param[ 0 ] ) );		
			m_strName						= param[ 1 ];
		}	
	}

	//-----------------------------------------------------------------
	public int		 PACK_ID					{ get { return m_nPackID				; } }
	public int		 KIND						{ get { return m_nItemKind				; } }
	public int		 ITEM_ID					{ get { return m_nItemID				; } }
	public int		 ITEM_NUM					{ get { return m_nItemNum				; } }
	public string	 NAME						{ get { return m_strName				; } }

	
	protected int m_nPackID;
	protected int m_nItemKind;
	protected int m_nItemID;
	protected int m_nItemNum;
	
	protected string m_strName = string.Empty;
}

public class S_FIX_ARRAY_ITEM_PACK : S_FIX_ARRAY_BASE
{
	//-----------------------------------------------------------------
	public	S_FIX_ARRAY_ITEM_PACK( ){}

	//-----------------------------------------------------------------
	public S_FIX_ITEM_PACK FindByID( int _id )
	{
		if ( m_htData.ContainsKey( _id ) == true )
		{
			return m_htData[ _id ] as S_FIX_ITEM_PACK;
		}
		return null;
	}

	/// <summary>
	/// Scans every row and adds one reward for each row with the given pack ID. Three rows sharing
	/// pack ID 5 give three rewards, and an unknown pack gives an empty list.
	/// </summary>
	public List<S_INFO_REWARD> GetRewardArrayByPackID( int nPackID )
	{
		List<S_INFO_REWARD> nRewardArray = new List<S_INFO_REWARD>();
		
		foreach ( System.Collections.Generic.KeyValuePair<int, S_FIX_BASE> pair in m_htData )
		{			
			S_FIX_ITEM_PACK ItemPack = pair.Value as S_FIX_ITEM_PACK;
			
			if( ItemPack.PACK_ID != nPackID )
			{
				continue;
			}
			
			// Kind and item ID are narrowed to byte and ushort. In the default unchecked context,
			// out-of-range values keep only their low bits, so item ID 70000 becomes 4464. The
			// last argument is always 0.
			S_INFO_REWARD Reward = new S_INFO_REWARD( (byte)ItemPack.KIND, (ushort)ItemPack.ITEM_ID, ItemPack.ITEM_NUM, 0 );
				
			nRewardArray.Add( Reward );
		}
		return nRewardArray;
	}

	//-----------------------------------------------------------------
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{		
		return new S_FIX_ITEM_PACK( _line, _line_local );
	}
}
