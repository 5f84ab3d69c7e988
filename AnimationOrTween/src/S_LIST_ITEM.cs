/*
 * Holds the owned items and a separate list of equipped item IDs. Either Init overload rebuilds
 * the item list from parallel ID and count arrays and skips ID 0. The remaining methods find,
 * count, remove or use up items, or filter them by category through the MgrGVFix item data. Clear
 * empties only the item list, not the equipped IDs.
 */
using UnityEngine;
using System.Collections.Generic;

//データ管理用構造体-----------------------
public class S_LIST_ITEM
{
	public S_LIST_ITEM()
	{
		m_arItem = new List<S_INFO_ITEM>();
		m_arItemEquip = new List<int>();
	}
	
	//パラメータ
	private List<S_INFO_ITEM> m_arItem;
	private List<int> m_arItemEquip;
	public List<S_INFO_ITEM> ITEM_ARRAY
	{
		get{ return m_arItem; }
	}
	public List<int> ITEM_EQUIP_ARRAY
	{
		get{ return m_arItemEquip; }
	}

	/// <summary>
	/// リストからデータを作成
	/// </summary>
	public void Init( ushort[]arID, ushort[] arNum )
	{
		// A null input logs and returns before Clear, so the previous items stay.
		if( arID == null || arNum == null )
		{
			Debug.LogError( "Input Data is null." );
			return;
		}
		
		Clear();
		
		for( int i=0 ; i < arID.Length; i++ )
		{
			// ID 0 yields no entry; arNum is read at the same index, so it must be at least as
			// long as arID. The table overload below follows the same rule.
			if( arID[i] != 0 )
			{
				S_INFO_ITEM item = new S_INFO_ITEM();
				item.Init( arID[i], arNum[i] );
				Add( item );
			}
		}
	}
	
	public void Init( S_UT_ITEM rUTItem )
	{
		if( rUTItem == null )
		{
			Debug.LogError( "Input Data is null." );
			return;
		}
		
		Clear();
		
		for( int i=0 ; i < rUTItem.ID.Length; i++ )
		{
			if( rUTItem.ID[i] != 0 )
			{
				S_INFO_ITEM item = new S_INFO_ITEM();
				item.Init( rUTItem.ID[i], rUTItem.NUM[i] );
				Add( item );
			}
		}
	}

	//保持中の装備品ID
	public void InitEquipItem( List<int> arList )
	{
		if( m_arItemEquip == null )
			return;
		
		m_arItemEquip.Clear();
		// The field now refers to the caller's list itself, so later changes through either
		// reference are seen by both.
		m_arItemEquip = arList;
	}

	/// <summary>
	/// 要素をクリア
	/// </summary>
	public void Clear()
	{
		m_arItem.Clear();
	}

	/// <summary>
	/// アイテムを追加
	/// </summary>
	/// <param name="rItem"></param>
	public void Add( S_INFO_ITEM rItem )
	{
		m_arItem.Add( rItem );
	}

	/// <summary>
	/// アイテムを消去
	/// </summary>
	/// <param name="_nID"></param>
	public void Remove( int _nID )
	{
		// Removes the first entry whose ID matches.
		m_arItem.Remove( m_arItem.Find( k => { return (k.ID == _nID); } ) );
	}

	/// <summary>
	/// 指定カテゴリのアイテムだけ返す
	/// </summary>
	/// <returns></returns>
	public List<S_INFO_ITEM> GetItemFromKind( E_ITEM_KIND _eItemKind )
	{
		List<S_INFO_ITEM> arList = new List<S_INFO_ITEM>();
		foreach( var item in m_arItem )
		{
			// Items with no item data are left out of the result.
			S_FIX_ITEM fix = MgrGVFix.FindDataItem( item.ID );
			if( fix == null )
				continue;

			if( fix.CATEGORY == (int)_eItemKind )
			{
				arList.Add( item );	//リストに追加
			}
		}
		return arList;
	}

	/// <summary>
	/// 指定IDのアイテム所持数
	/// </summary>
	/// <returns></returns>
	public int GetItemCount( int _nID )
	{
		foreach( var item in m_arItem )
		{
			// Uses the first match only; returns 0 when the ID is not held.
			if( item.ID == _nID ){
				return item.NUM;
			}
		}
		return 0;
	}

	/// <summary>
	/// 指定IDのアイテムを使用
	/// </summary>
	public void UseItemCount( int _nID, int _nNum = 1 )
	{
		for( int i=0 ; i < m_arItem.Count ; i++ ){
			if( m_arItem[i].ID == _nID ){
				// Use is capped at the held count so NUM never drops below zero: holding 2 and
				// using 5 subtracts 2 and leaves 0. Only the first entry with the ID is changed.
				if( m_arItem[i].NUM < _nNum ) {
					_nNum = m_arItem[i].NUM;
				}
				m_arItem[i].NUM -= (ushort)_nNum;
				break;
			}
		}
	}
	
	/// <summary>
	/// IDからアイテムを引く
	/// </summary>
	/// <param name="_nID">アイテム ID</param>
	/// <returns></returns>
	public S_INFO_ITEM GetItemFromID( ushort _nID )
	{
		// Returns null when no entry has the ID.
		return ITEM_ARRAY.Find( k => ( k.ID == _nID ) );
	}
}
