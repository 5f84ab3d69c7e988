/*
 * Reads item-shop product rows. Each S_FIX_ITEM_SHOP_ITEM parses a 35-column data line: item ID,
 * set count, sort priority, bonus free item and its count, campaign ID, then a price and a sale
 * flag for each sales region or platform. Name and description come from an optional localized
 * line. The first nine prices and their nine flags sit in two blocks, while channels added later
 * follow as price-flag pairs from column 25 on. S_FIX_ARRAY_ITEM_SHOP_ITEM builds rows through
 * CreateData and finds them by ID.
 */
using UnityEngine;

//-----------------------------------------------------------------
/*!
	@brief	アイテムショップ管理テーブル
*/
//-----------------------------------------------------------------

public class S_FIX_ITEM_SHOP_ITEM : S_FIX_BASE
{
	public S_FIX_ITEM_SHOP_ITEM( string _line, string _line_local )
	{	
		if ( _line != null )
		{
			// Columns are read by fixed position, so inserting one shifts the meaning of every
			// later field.
			string[] param = _line.Split( ',' );
			m_nID					= ParseINT( param , 0 );
			m_nItem_ID				= ParseINT( param , 1 );
			m_nContain				= ParseINT( param , 2 );
			m_nPriority				= ParseINT( param , 3 );
			m_nFreeItem_ID			= ParseINT( param , 4 );
			m_nFreeContain			= ParseINT( param , 5 );
			m_nCampaignID			= ParseINT( param , 6 );
			// Columns 7 to 15 are the nine prices and columns 16 to 24 the nine matching flags, in
			// the same channel order, so price column n pairs with flag column n + 9. For example,
			// PRICE_CH is column 10 and FLAG_CH is column 19.
			m_nPrice_Ixdalor			= ParseINT( param , 7 );
			m_nPrice_GC				= ParseINT( param , 8 );
			m_nPrice_NICO			= ParseINT( param , 9 );
			m_nPrice_CH				= ParseINT( param , 10 );
			m_nPrice_TW				= ParseINT( param , 11 );
			m_nPrice_NA				= ParseINT( param , 12 );
			m_nPrice_KR				= ParseINT( param , 13 );
			m_nPrice_IOS			= ParseINT( param , 14 );
			m_nPrice_ANDROID		= ParseINT( param , 15 );
			m_nFlag_Ixdalor			= ParseINT( param , 16 );
			m_nFlag_GC				= ParseINT( param , 17 );
			m_nFlag_NICO			= ParseINT( param , 18 );
			m_nFlag_CH				= ParseINT( param , 19 );
			m_nFlag_TW				= ParseINT( param , 20 );
			m_nFlag_NA				= ParseINT( param , 21 );
			m_nFlag_KR				= ParseINT( param , 22 );
			m_nFlag_IOS				= ParseINT( param , 23 );
			m_nFlag_ANDROID			= ParseINT( param , 24 );
			
			//汎用テーブル
			m_nPrice_HAN				= ParseINT( param , 25 );
			// From here on each channel has its price and then its flag in adjacent columns:
			// 25-26, 27-28, 29-30, 31-32 and 33-34.
			m_nFlag_HAN				= ParseINT( param , 26 );
			
			//アプリ追加用汎用テーブル 1
			m_nPrice_CH_IOS				= ParseINT( param , 27 );
			m_nFlag_CH_IOS				= ParseINT( param , 28 );
			
			//アプリ追加用汎用テーブル 2
			m_nPrice_CH_ANDROID				= ParseINT( param , 29 );
			m_nFlag_CH_ANDROID				= ParseINT( param , 30 );
			
			//アプリ追加用汎用テーブル 3
			m_nPrice_KR_ANDROID				= ParseINT( param , 31 );
			m_nFlag_KR_ANDROID				= ParseINT( param , 32 );

			
			//アプリ追加用汎用テーブル 4
			m_nPrice_KR_IOS				= ParseINT( param , 33 );
			m_nFlag_KR_IOS					= ParseINT( param , 34 );
		}
		// A null or empty localized line leaves NAME and EXPLAIN null, because these fields have
		// no initializer, unlike the string.Empty defaults in the other row classes.
		if ( _line_local != null && _line_local != string.Empty )
		{
			string[] param 			= _line_local.Split( ',' );
			// The localized index must parse as an int or int.Parse throws. It is handed to
			// CheckLocalizeIndex along with the ID from the data line, which is why the data line
			// is parsed first.
			CheckLocalizeIndex( m_nID, int.Parse( param[ 0 ] ) );		
			
			// Fields 1 and 2 are required once a localized line is given. A comma inside the name
			// or description splits it, and only the part before the comma is kept.
			m_strName				= param[ 1 ];			
			m_strExplain			= param[ 2 ];			
			
		}	
	}

	//-----------------------------------------------------------------
	public int		 ITEM_ID					{ get { return m_nItem_ID					; } }	//! 商品ID
	/// <summary>
	/// All properties are plain getters over values fixed in the constructor, and nothing in this
	/// class changes them afterwards.
	/// </summary>
	public int		 CONTAIN					{ get { return m_nContain					; } }	//! 組数
	public int		 PRIORITY					{ get { return m_nPriority					; } }	//! 並び順
	public int		 FREE_ITEM_ID				{ get { return m_nFreeItem_ID				; } }	//! 付属無料アイテムID
	public int		 FREE_CONTAIN				{ get { return m_nFreeContain				; } }	//! 付属無料アイテム数
	public int		 CAMPAIGN_ID				{ get { return m_nCampaignID				; } }	//! キャンペーンID
	public int		 PRICE_IXDALOR				{ get { return m_nPrice_Ixdalor				; } }	//! 価格:モバゲー （0のとき発売停止）
	public int		 PRICE_GC					{ get { return m_nPrice_GC					; } }	//! 価格:ヨーロッパ（0のとき発売停止）
	public int		 PRICE_NICO					{ get { return m_nPrice_NICO				; } }	//! 価格:ニコニコ（0のとき発売停止）
	public int		 PRICE_CH					{ get { return m_nPrice_CH					; } }	//! 価格:中国（0のとき発売停止）
	public int		 PRICE_TW					{ get { return m_nPrice_TW					; } }	//! 価格:台湾（0のとき発売停止）
	public int		 PRICE_NA					{ get { return m_nPrice_NA					; } }	//! 価格:北米（0のとき発売停止）
	public int		 PRICE_KR					{ get { return m_nPrice_KR					; } }	//! 価格:韓国（0のとき発売停止）
	public int		 PRICE_IOS					{ get { return m_nPrice_IOS					; } }	//! 価格:アイフォン（0のとき発売停止）
	public int		 PRICE_ANDROID				{ get { return m_nPrice_ANDROID				; } }	//! 価格:アンドロイド（0のとき発売停止）
	public int		 FLAG_IXDALOR				{ get { return m_nFlag_Ixdalor				; } }	//! 発売可能国モバゲー （0。発売停止、1。購入）
	public int		 FLAG_GC					{ get { return m_nFlag_GC					; } }	//! 発売可能国ヨーロッパ （0。発売停止、1。購入）
	public int		 FLAG_NICO					{ get { return m_nFlag_NICO					; } }	//! 発売可能国ニコニコ （0。発売停止、1。購入）
	public int		 FLAG_CH					{ get { return m_nFlag_CH					; } }	//! 発売可能国中国 （0。発売停止、1。購入）
	public int		 FLAG_TW					{ get { return m_nFlag_TW					; } }	//! 発売可能国台湾（0。発売停止、1。購入）
	public int		 FLAG_NA					{ get { return m_nFlag_NA					; } }	//! 発売可能国北米 （0。発売停止、1。購入）
	public int		 FLAG_KR					{ get { return m_nFlag_KR					; } }	//! 発売可能国韓国（0。発売停止、1。購入）
	public int		 FLAG_IOS					{ get { return m_nFlag_IOS					; } }	//! 発売可能国アイフォン（0。発売停止、1。購入）
	public int		 FLAG_ANDROID				{ get { return m_nFlag_ANDROID				; } }	//! 発売可能国アンドロイド（0。発売停止、1。購入）
	public int		 PRICE_HAN					{ get { return m_nPrice_HAN					; } }	//! 料金
	public int		 FLAG_HAN					{ get { return m_nFlag_HAN					; } }	//! 発売可能国
	public int		 PRICE_CH_IOS				{ get { return m_nPrice_CH_IOS				; } }	//! 料金
	public int		 FLAG_CH_IOS				{ get { return m_nFlag_CH_IOS				; } }	//! 発売可能国
	public int		 PRICE_CH_ANDROID			{ get { return m_nPrice_CH_ANDROID			; } }	//! 料金
	public int		 FLAG_CH_ANDROID			{ get { return m_nFlag_CH_ANDROID			; } }	//! 発売可能国
	public int		 PRICE_KR_ANDROID			{ get { return m_nPrice_KR_ANDROID			; } }	//! 料金
	public int		 FLAG_KR_ANDROID			{ get { return m_nFlag_KR_ANDROID			; } }	//! 発売可能国
	public int		 PRICE_KR_IOS				{ get { return m_nPrice_KR_IOS				; } }	//! 料金
	public int		 FLAG_KR_IOS				{ get { return m_nFlag_KR_IOS				; } }	//! 発売可能国
	public string	 NAME						{ get { return m_strName					; } }	//! 商品名
	public string	 EXPLAIN					{ get { return m_strExplain					; } }	//! 商品説明

	/// <summary>
	/// Per their notes, a price of 0 means sales are stopped, and a flag of 0 means stopped while 1
	/// means on sale. The constructor stores whatever int was parsed.
	/// </summary>
	protected int m_nPrice_Ixdalor		;//! 価格:モバゲー （0のとき発売停止）
	protected int m_nPrice_GC			;//! 価格:ヨーロッパ（0のとき発売停止）
	protected int m_nPrice_NICO			;//! 価格:ニコニコ（0のとき発売停止）
	protected int m_nPrice_CH			;//! 価格:中国（0のとき発売停止）
	protected int m_nPrice_TW			;//! 価格:台湾（0のとき発売停止）
	protected int m_nPrice_NA			;//! 価格:北米（0のとき発売停止）
	protected int m_nPrice_KR			;//! 価格:韓国（0のとき発売停止）
	protected int m_nPrice_IOS			;//! 価格:アイフォン（0のとき発売停止）
	protected int m_nPrice_ANDROID		;//! 価格:アンドロイド（0のとき発売停止）
	protected int m_nFlag_Ixdalor		;//! 発売可能国モバゲー （0。発売停止、1。購入）
	protected int m_nFlag_GC			;//! 発売可能国ヨーロッパ （0。発売停止、1。購入）
	protected int m_nFlag_NICO			;//! 発売可能国ニコニコ （0。発売停止、1。購入）
	protected int m_nFlag_CH			;//! 発売可能国中国 （0。発売停止、1。購入）
	protected int m_nFlag_TW			;//! 発売可能国台湾（0。発売停止、1。購入）
	protected int m_nFlag_NA			;//! 発売可能国北米 （0。発売停止、1。購入）
	protected int m_nFlag_KR			;//! 発売可能国韓国（0。発売停止、1。購入）
	protected int m_nFlag_IOS			;//! 発売可能国アイフォン（0。発売停止、1。購入）
	protected int m_nFlag_ANDROID		;//! 発売可能国アンドロイド（0。発売停止、1。購入）
	protected int m_nPrice_HAN			;//! 料金
	protected int m_nFlag_HAN			;//! 発売可能国
	protected int m_nPrice_CH_IOS			;//! 料金
	protected int m_nFlag_CH_IOS			;//! 発売可能国
	protected int m_nPrice_CH_ANDROID			;//! 料金
	protected int m_nFlag_CH_ANDROID			;//! 発売可能国
	protected int m_nPrice_KR_ANDROID			;//! 料金
	protected int m_nFlag_KR_ANDROID			;//! 発売可能国
	protected int m_nPrice_KR_IOS				;//! 料金
	protected int m_nFlag_KR_IOS				;//! 発売可能国
	protected int m_nItem_ID				;//! 商品ID
	protected int m_nContain				;//! 組数
	protected int m_nPriority				;//! 並び順
	protected int m_nFreeItem_ID			;//! 付属無料アイテムID
	protected int m_nFreeContain			;//! 付属無料アイテム数
	protected int m_nCampaignID			;//! キャンペーンID
	
    /// <summary>
    /// This field has no initializer, so it is null until a non-empty localized line sets it.
    /// </summary>
    protected string m_strName;//! 商品名;
    protected string m_strExplain;//! 商品説明
}

//-----------------------------------------------------------------
/*!
	@brief	アイテムショップ管理テーブル
*/
//-----------------------------------------------------------------

public class S_FIX_ARRAY_ITEM_SHOP_ITEM : S_FIX_ARRAY_BASE
{
	//-----------------------------------------------------------------
	public	S_FIX_ARRAY_ITEM_SHOP_ITEM( ){}

	//-----------------------------------------------------------------
	public S_FIX_ITEM_SHOP_ITEM FindByID( int _id )
	{
		// A missing ID gives null, and an entry of another row type also gives null through the as
		// cast.
		if ( m_htData.ContainsKey( _id ) == false )	
			return null;
		
		return m_htData[ _id ] as S_FIX_ITEM_SHOP_ITEM;
	}

	//-----------------------------------------------------------------
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{		
		// This factory override turns each pair of data and localized lines into one
		// S_FIX_ITEM_SHOP_ITEM.
		return new S_FIX_ITEM_SHOP_ITEM( _line, _line_local );
	}
}
