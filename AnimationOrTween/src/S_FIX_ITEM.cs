/*
 * Reads item master rows and groups them. Each S_FIX_ITEM parses a comma-separated data line by
 * fixed column position, from 0 for the ID up to 20 for the last sale flag. It also reads an
 * optional localized line holding name, description and short name, then exposes all of these
 * read-only. S_FIX_ARRAY_ITEM builds rows through CreateData and serves lookups by ID or by
 * category from the inherited m_htData. GetKindString turns an item-kind or idle-item enum into
 * message text through MgrGVFix.GetMes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//-----------------------------------------------------------------
/*!
	@brief	アイテム管理テーブル
*/
//-----------------------------------------------------------------

public class S_FIX_ITEM : S_FIX_BASE
{
	public S_FIX_ITEM( string _line, string _line_local )
	{	
		// A null data line skips all parsing, so numbers and flags stay 0 and the convert date
		// stays at DateTime.MaxValue.
		if ( _line != null )
		{
			string[] param = _line.Split( ',' );
			m_nID							= ParseINT( param , 0 );
			m_nImageID						= ParseINT( param , 1 );
			m_nPrice						= ParseINT( param , 2 );
			// Category, power, sub-category and convert type are read with ParseBYTE yet kept in
			// int fields, so their range is at most that of a byte even though the properties
			// return int.
			m_nCategory						= ParseBYTE( param , 3 );
			m_nPower						= ParseBYTE( param , 4 );
			m_nSubCategory 					= ParseBYTE( param , 5 );
			m_nNeedNum						= ParseINT( param , 6 );
			m_nConvertType					= ParseBYTE( param , 7 );
			m_nConvertID					= ParseINT( param , 8 );
			m_nConvertNum					= ParseINT( param , 9 );
			m_dtConvertDate					= ParseDATE( param , 10 );
			m_nFlagJPN						= ParseBYTE( param , 11 );
			m_nFlagSC_WEB					= ParseBYTE( param , 12 );
			m_nFlagSC_ANDROID				= ParseBYTE( param , 13 );
			m_nFlagSC_IOS					= ParseBYTE( param , 14 );
			m_nFlagTC_WEB					= ParseBYTE( param , 15 );
			m_nFlagTC_ANDROID				= ParseBYTE( param , 16 );
			m_nFlagTC_IOS					= ParseBYTE( param , 17 );
			m_nFlagKR_WEB					= ParseBYTE( param , 18 );
			m_nFlagKR_ANDROID				= ParseBYTE( param , 19 );
			m_nFlagKR_IOS					= ParseBYTE( param , 20 );			
		}
		// A null or empty localized line keeps name, comment and short name as string.Empty.
		// Otherwise fields 1 to 3 must exist or indexing throws, and text holding a comma is cut
		// at that comma because each value is one split field.
		if ( _line_local != null && _line_local != string.Empty )
		{
			string[] param = _line_local.Split( ',' );
			// int.Parse throws FormatException when field 0 is not an integer. The parsed index is
			// passed together with the ID read above, which is why the data line is handled first.
			CheckLocalizeIndex( m_nID, int.Parse( param[ 0 ] ) );		
			m_strName						= param[ 1 ];
			m_strComments					= param[ 2 ];
			m_strShortName					= param[ 3 ];
		}		
	}

	//-----------------------------------------------------------------
	public int		 IMAGE_ID					{ get { return m_nImageID				; } }	//! 画像System上のID
	public int		 PRICE						{ get { return m_nPrice					; } }	//! 価格
	public int		 CATEGORY					{ get { return m_nCategory				; } }	//! カテゴリ[I_TYPE_ITEM_**]
	public int		 POWER						{ get { return m_nPower					; } }	//! 所持上限(0は上限なし)
	public int		 SUB_CATEGORY 				{ get { return m_nSubCategory			; } }	//! 付属カテゴリ[I_TYPE_SUB_EQUIP_ITEM_**][I_TYPE_SUB_WEAR_ITEM_**]
	public int		 NEED_NUM					{ get { return m_nNeedNum				; } }	//! 必要個数
	public int		 CONVERT_TYPE				{ get { return m_nConvertType			; } }	//! 変換タイプ
	public int		 CONVERT_ID					{ get { return m_nConvertID				; } }	//! 変換先System番号
	public int		 CONVERT_NUM				{ get { return m_nConvertNum			; } }	//! 変換先が変更になる個数
	public DateTime	 CONVERT_DATE				{ get { return m_dtConvertDate			; } }	//! 暫定処理完了日時
	public byte		 FLAG_JPN					{ get { return m_nFlagJPN				; } }	//! 発売可能国:日本語 (0。発売停止、1。購入）
	public byte		 FLAG_SC_WEB				{ get { return m_nFlagSC_WEB			; } }	//! 発売可能国:簡体中国語/WEB (0。発売停止、1。購入）
	public byte		 FLAG_SC_ANDROID			{ get { return m_nFlagSC_ANDROID		; } }	//! 発売可能国:簡体中国語/ANDROID (0。発売停止、1。購入）
	public byte		 FLAG_SC_IOS				{ get { return m_nFlagSC_IOS			; } }	//! 発売可能国:簡体中国語/IOS (0。発売停止、1。購入）
	public byte		 FLAG_TC_WEB				{ get { return m_nFlagTC_WEB			; } }	//! 発売可能国:繁体中国語/WEB (0。発売停止、1。購入）
	public byte		 FLAG_TC_ANDROID			{ get { return m_nFlagTC_ANDROID		; } }	//! 発売可能国:繁体中国語/ANDROID (0。発売停止、1。購入）
	public byte		 FLAG_TC_IOS				{ get { return m_nFlagTC_IOS			; } }	//! 発売可能国:繁体中国語/IOS (0。発売停止、1。購入）
	public byte		 FLAG_KR_WEB				{ get { return m_nFlagKR_WEB			; } }	//! 発売可能国:韓国語/WEB (0。発売停止、1。購入）
	public byte		 FLAG_KR_ANDROID			{ get { return m_nFlagKR_ANDROID		; } }	//! 発売可能国:韓国語/ANDROID (0。発売停止、1。購入）
	public byte		 FLAG_KR_IOS				{ get { return m_nFlagKR_IOS			; } }	//! 発売可能国:韓国語/IOS (0。発売停止、1。購入）
	public string	 NAME						{ get { return m_strName				; } }	//! アイテム名
	public string	 COMMENT					{ get { return m_strComments			; } }	//! アイテムゲーム画面内容
	public string	 SHORT_NAME					{ get { return m_strShortName			; } }	//! アイテムショップ用アイテム名

	protected int m_nImageID								;
	protected int m_nPrice								;
	protected int m_nCategory								;
	protected int m_nPower								;
	protected int m_nSubCategory 							;
	protected int m_nNeedNum								;
	protected int m_nConvertType							;
	protected int m_nConvertID							;
	protected int m_nConvertNum							;
	/// <summary>
	/// This field keeps DateTime.MaxValue when no data line was parsed.
	/// </summary>
	protected DateTime m_dtConvertDate = DateTime.MaxValue;
	protected byte m_nFlagJPN								;
	protected byte m_nFlagSC_WEB							;
	protected byte m_nFlagSC_ANDROID						;
	protected byte m_nFlagSC_IOS							;
	protected byte m_nFlagTC_WEB							;
	protected byte m_nFlagTC_ANDROID						;
	protected byte m_nFlagTC_IOS							;
	protected byte m_nFlagKR_WEB							;
	protected byte m_nFlagKR_ANDROID						;
	protected byte m_nFlagKR_IOS							;
    protected string m_strName							= string.Empty;
	protected string m_strComments						= string.Empty;
	protected string m_strShortName						= string.Empty;

	/// <summary>
	/// Maps an item kind to a system message via MgrGVFix.GetMes, and any kind not listed returns
	/// string.Empty. No field of the item is read, so every item gives the same text for the same
	/// kind.
	/// </summary>
	public string GetKindString( E_ITEM_KIND _kind )
	{
		string ret = string.Empty;
		switch( _kind )
		{
		case E_ITEM_KIND.EXPENDABLES:					//! 消耗品
			ret = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_ITEM );
			break;
		case E_ITEM_KIND.BAR_GIRL:						//! 客寄せアイテム
			ret = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_GIFT );
			break;
		case E_ITEM_KIND.EXPENDABLES_UNEQUIP:			//! 消耗系（装備対象外）
			ret = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_COSUMPTION_ITEMS );
			break;
		}
		return ret;
	}

	/// <summary>
	/// Uses the same mapping for idle-item kinds: jewel, clothes, book and goods each pick one
	/// message, and other values return string.Empty.
	/// </summary>
	public string GetKindString( E_ITEM_IDLE_ITEM _kind )
	{
		string ret = string.Empty;
		switch( _kind )
		{
		case E_ITEM_IDLE_ITEM.IDLE_JEWEL:				//! 宝石
			ret = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_JEWELRY_GOODS );
			break;
		case E_ITEM_IDLE_ITEM.IDLE_CLOTHES:				//! 衣装
			ret = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_FURNISHINGS );
			break;
		case E_ITEM_IDLE_ITEM.IDLE_BOOK:				//! 本
			ret = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_BOOKS );
			break;
		case E_ITEM_IDLE_ITEM.IDLE_GOODS:				//! 雑貨
			ret = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_GOODS );
			break;
		}
		return ret;
	}
}

//-----------------------------------------------------------------
/*!
	@brief	アイテム管理テーブル
*/
//-----------------------------------------------------------------

public class S_FIX_ARRAY_ITEM : S_FIX_ARRAY_BASE
{
	//-----------------------------------------------------------------
	public	S_FIX_ARRAY_ITEM( ){}

	//-----------------------------------------------------------------
	public S_FIX_ITEM FindByID( int _id )
	{
		// ContainsKey guards the indexer, so a missing ID yields null instead of
		// KeyNotFoundException. A stored row of another type also yields null through the as cast.
		if ( m_htData.ContainsKey( _id ) == false )	
			return null;
		
		return m_htData[ _id ] as S_FIX_ITEM;
	}

	//-----------------------------------------------------------------
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{		
		return new S_FIX_ITEM( _line, _line_local );
	}

	/// <summary>
	/// Collects every row whose CATEGORY equals nCategory into a new list, in the table's
	/// enumeration order, and no match gives an empty list, never null. For example, rows with
	/// categories 1, 2 and 1 and nCategory 1 give a two-item list.
	/// </summary>
	public List<S_FIX_ITEM> GetItemArrayFromCategory( int nCategory )
	{
		List<S_FIX_ITEM> nItemArray = new List<S_FIX_ITEM>();

		foreach ( System.Collections.Generic.KeyValuePair<int, S_FIX_BASE> pair in m_htData )
		{			
			S_FIX_ITEM Item = pair.Value as S_FIX_ITEM;
			
			if( Item.CATEGORY != nCategory )
			{
				continue;
			}
			nItemArray.Add( Item );
		}
		return nItemArray;
	}
}
