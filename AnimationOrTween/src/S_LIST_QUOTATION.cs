/*
 * Holds a quotation as three lists copied from an S_UT_QUOTATION: IDs and prices paired by index,
 * plus a separate sale list. Init clears the lists and refills them, and the properties return the
 * live lists.
 */
using System;
using System.Collections.Generic;

/*===========================================================================*/
/*! 見積もりリストクラス
 *
*/

public class S_LIST_QUOTATION
{
	/*---------------------------------------------------------------------*/
	//! Private
	private List<Int32>		m_nID;
	/// <summary>
	/// After Init, PRICE[i] belongs to ID[i], because both are filled in the same loop.
	/// </summary>
	private List<UInt16>	m_nPrice;
	private List<Int32>		m_nSale;

	/*---------------------------------------------------------------------*/
	//! Public

	/*===========================================================================*/
	/*! コンストラクター
	 *	@param  nothing
	 *	@retval nothing
	*/
	
	public S_LIST_QUOTATION()
	{
		m_nID		= new	List<Int32>();
		m_nPrice	= new	List<UInt16>();
		m_nSale		= new	List<Int32>();
	}

	/*===========================================================================*/
	/*! プロパティ
	 *	@param  ClearTime
	 *	@retval nothing
	*/
	public List<Int32> ID
	{
		get { return m_nID; }
	}
	public List<UInt16> PRICE
	{
		get { return m_nPrice; }
	}
	public List<Int32> SALE
	{
		get { return m_nSale; }
	}

	/*===========================================================================*/
	/*! クリア
	 *	@param  nothing
	 *	@retval nothing
	*/
	public void Clear()
	{
		m_nID.Clear();
		m_nPrice.Clear();
		m_nSale.Clear();
	}

	/*===========================================================================*/
	/*! 初期設定
	 *	@param  S_UT_QUOTATION
	 *	@retval nothing
	*/
	public void Init( S_UT_QUOTATION rData )
	{
		this.Clear();

		// The loop runs over the length of ID and reads PRICE at the same index, so PRICE must be
		// at least as long as ID; any extra PRICE values are ignored.
		for(int i = 0;i < rData.ID.Length;i++)
		{
			m_nID.Add((Int32)rData.ID[i]);
			m_nPrice.Add(rData.PRICE[i]);
		}

		// SALE is copied separately, so its count can differ from that of ID.
		for(int i = 0;i < rData.SALE.Length;i++)
		{
			m_nSale.Add(rData.SALE[i]);

		}

	}
};


/*===========================================================================*/
/*! て　の終り
*/
