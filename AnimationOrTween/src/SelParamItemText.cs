/*
 * Extends the item parameters with display text, colour, font size, an alignment, and an
 * item-or-list mode. It also keeps two separate offset pairs, one for standalone display and one
 * for list display, plus icon and sub-icon IDs and a sub-icon position. Text, colour and size are
 * fixed at construction, while mode, alignment, list size and icon fields can be set afterwards.
 * SelListText sets MODE to LIST on each item it displays.
 */
using UnityEngine;

public class SelParamItemText : SelParamItemBase
{
	// メンバ変数
	private SelParamItemText.E_MODE			m_eMode;
	public SelParamItemText.E_MODE MODE{	get{return m_eMode;} set{m_eMode=value;} }
	private	SelParamItemText.E_ALIGN		m_eAlign;
	public SelParamItemText.E_ALIGN ALIGN{	get{return m_eAlign;} set{m_eAlign=value;} }

	private string							m_str;
	public string TEXT{ get{return m_str;} }

	/// <summary>
	/// The white default is always replaced by the constructor's colour.
	/// </summary>
	private Color							m_col = Color.white;
	public Color COLOR{ get{return m_col;} }

	private int								m_nSize;
	public int	SIZE{ get{return m_nSize;} }
	private int								m_nListSize;
	public int	LIST_SIZE{ get{return m_nListSize;} set{m_nListSize=value;} }
	/// <summary>
	/// OFFSET_X and OFFSET_Y come from SetItemOffset, while OFFSET_LX and OFFSET_LY come from
	/// SetListItemOffset. The two pairs are independent and all start at 0.
	/// </summary>
	private int								m_nX;
	public int	OFFSET_X{ get{return m_nX;} }
	private int								m_nY;
	public int	OFFSET_Y{ get{return m_nY;} }
	private int								m_nLX;
	public int	OFFSET_LX{ get{return m_nLX;} }
	private int								m_nLY;
	public int	OFFSET_LY{ get{return m_nLY;} }

	/// <summary>
	/// Icon and sub-icon IDs, and the sub-icon position, start at 0 unless assigned.
	/// </summary>
	private int								m_nIconID;
	public int ITEM_ICON_ID
	{ 
		get{return m_nIconID;}
		set{ m_nIconID = value; }
	}
	private int								m_nSubIconID;
	public int SUB_ICON_ID
	{
		get{return m_nSubIconID;}
		set{m_nSubIconID = value;}
	}
	private int								m_nSubPushIconID;
	public int SUB_PUSH_ICON_ID
	{
		get{return m_nSubPushIconID;}
		set{m_nSubPushIconID = value;}
	}	
	private int								m_nSubIconX;
	public int SUB_ICON_X
	{
		get{return m_nSubIconX;}
		set{m_nSubIconX = value;}
	}		
	private int								m_nSubIconY;
	public int SUB_ICON_Y
	{
		get{return m_nSubIconY;}
		set{m_nSubIconY=value;}
	}

	// 列挙体
	public enum E_MODE
	{
		ITEM, 
		LIST,
	}
	public enum E_ALIGN
	{
		LEFT,
		CENTER,
		RIGHT,
	}

	// メンバ関数
	public SelParamItemText( int _id, string _str, Color _col, int _size ) : base( _id )
	{
		m_str		= _str;
		m_col		= _col;
		m_nSize		= _size;
	}
	// 個別表示場合
	public void SetItemOffset( int nX, int nY )
	{
		m_nX	= nX;
		m_nY	= nY;
	}
	// リスト選択の場合
	public void SetListItemOffset( int nX, int nY )
	{
		m_nLX	= nX;
		m_nLY	= nY;
	}
}
