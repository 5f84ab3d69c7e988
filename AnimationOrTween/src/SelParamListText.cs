/*
 * Parameter objects for lists. SelParamListBase carries the visible and maximum item counts, item
 * and list sizes, list offsets, a destination and sender window ID for results, and the initially
 * selected ID. SelListBase reads the counts, and its command handler forwards a selection only
 * when both window IDs are nonzero. SelParamListText adds the list of per-item text parameters and
 * the atlas and sprite paths used to draw the list and its items. The item list is kept by
 * reference, so list code changes the caller's own item objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelParamListBase : SelParamBase
{
	// メンバ変数
	protected	int	m_nShow;			// 表示する数
	/// <summary>
	/// In SelListText this is the number of rows per column; in SelListBase.SetDelay it is the
	/// index threshold above which delay is added.
	/// </summary>
	public int SHOW_ITEM{ get{return m_nShow;} set{m_nShow = value;} }
	protected	int m_nMax;				// 最大の数
	public int MAX_ITEM	{ get{return m_nMax;} set{m_nMax = value;} }

	protected	int	m_nWidth;			// アイテムの幅
	public int ITEM_WIDTH	{ get{return m_nWidth;} set{m_nWidth=value;} }
	protected	int m_nHeight;			// アイテムの高さ
	public int ITEM_HEIGHT	{ get{return m_nHeight;} set{m_nHeight=value;} }

	/// <summary>
	/// Zero means SelListText falls back to the default item size.
	/// </summary>
	protected	int	m_nListWidth;
	public int LIST_WIDTH	{ get{return m_nListWidth;} set{m_nListWidth=value;} }
	protected	int m_nListHeight;
	public int LIST_HEIGHT	{ get{return m_nListHeight;} set{m_nListHeight=value;} }
	protected	int	m_nListOffsetX;
	public int LIST_OFFSET_X	{ get{return m_nListOffsetX;} set{m_nListOffsetX=value;} }
	protected	int m_nListOffsetY;
	public int LIST_OFFSET_Y	{ get{return m_nListOffsetY;} set{m_nListOffsetY=value;} }

	/// <summary>
	/// A value of 0 for either this or FROM_ID disables forwarding to another window.
	/// </summary>
	private		int	m_nTargetID;			// 結果を届ける先
	public int TARGET_ID	{ get{return m_nTargetID;} set{m_nTargetID=value;} }
	private		int	m_nFromID;
	public int FROM_ID		{ get{return m_nFromID;} set{m_nFromID=value;} }

	/// <summary>
	/// Compared with each item's ID, not its position in the list.
	/// </summary>
	protected	int		m_nSelIndex;			// 初期選択
	public int SEL_INDEX		{	get{return m_nSelIndex;} set{m_nSelIndex=value;} }


	// メンバ関数
	public SelParamListBase( int _show, int _max ) : base()
	{
		m_nShow		= _show;
		m_nMax		= _max;
	}
}



public class SelParamListText : SelParamListBase
{
	// メンバ変数
	protected List<SelParamItemText>	m_arParam;
	protected	string				m_strPath	= string.Empty;
	protected	UIAtlas				m_rAtlas;
	protected	int					m_nPosX;
	protected	int					m_nPosY;
	public List<SelParamItemText> PARAM{ get{return m_arParam;} }
	public UIAtlas ATLAS{ get{return m_rAtlas;} set{m_rAtlas=value;} }
	public string PATH{ get{return m_strPath;} set{m_strPath=value;} }
	public int POS_X{ get{return m_nPosX;} set{m_nPosX=value;} }
	public int POS_Y{ get{return m_nPosY;} set{m_nPosY=value;} }

	protected	string				m_strListPath	= string.Empty;
	protected	UIAtlas				m_rListAtlas;
	public UIAtlas LIST_ATLAS{ get{return m_rListAtlas;} set{m_rListAtlas=value;} }
	public string LIST_PATH{ get{return m_strListPath;} set{m_strListPath=value;} }

	protected	UIAtlas				m_rListAtlas2;
	public UIAtlas LIST_ATLAS2{ get{return m_rListAtlas2;} set{m_rListAtlas2=value;} }
	protected	string				m_strListPath2;
	public string LIST_PATH2{ get{return m_strListPath2;} set{m_strListPath2=value;} }
	// メンバ関数
	public SelParamListText( int _show, int _max, List<SelParamItemText> _list ) : base( _show, _max )
	{
		// The list is stored as given, so SELECTED and MODE written by SelListText land in the
		// caller's item objects.
		m_arParam		= _list;
	}
}
