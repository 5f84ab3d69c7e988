/*
 * Builds a vertically scrolling list of selectable items from a SelParamListBase. OnCreate
 * reserves one window ID per item and registers FUNC_BT_SELECT as the handler for each ID. It then
 * sets the scroll range from the camera rect and total item height, and MakeSelectItem creates the
 * child windows. The IDs must exist before MakeSelectItem runs, because it indexes them. Item
 * commands come back through FUNC_BT_SELECT, which re-posts them under this list's own ID.
 */
using UnityEngine;
using System.Collections.Generic;


public class SelListBase : ChildFlickable
{
	// メンバ変数

	protected int			m_nItemNum = 0;	// アイテムの数
	protected int			m_nShowNum = 0; // 表示するアイテム数
	/// <summary>
	/// Child window ID for each item index, filled in OnCreate. MakeSelectItem and GetItem index it
	/// directly, so it must hold at least m_nItemNum entries before either runs.
	/// </summary>
	protected List<int>		m_arChildID;
	public int NUM_ITEM { get{return m_nItemNum;} }

	public SelListBase( ) : base( )
	{
	}

	void Start( ){}
	void Update( ){ base.Update(); }

	public override void OnCreate( )
	{
		var param		= GetParam<SelParamListBase>();
		m_nItemNum		= param.MAX_ITEM;
		m_nShowNum		= param.SHOW_ITEM;

		m_arChildID		= new List<int>( );
		// Each reserved ID gets FUNC_BT_SELECT as its command handler before any item window is
		// created.
		for( int i=0; i<m_nItemNum; i++ )
		{
			int nid 	= MgrWnd.GetNewWindowID( );
			m_arChildID.Add( nid );
			RegCommand( nid, FUNC_BT_SELECT );
		}

		// 範囲決定
		var rect		= m_infoInit.PARAM_SUBUI.CAM_RECT;
		// The visible area is the camera rect; the content height is item height times item count,
		// for example 10 items of height 40 give 400. CalcItemWidth and CalcItemHeight are
		// virtual, so subclasses change both values.
		SetFlickableRange( (int)rect.width, (int)rect.height, CalcItemWidth(), CalcItemHeight() * m_nItemNum );
		MakeSelectItem( );


		// The base creation runs last, after every child item window has been made.
		base.OnCreate( );
	}

	public virtual SelItemBase GetItem( int nIndex )
	{
		// Indexes outside 0 to m_nItemNum-1 return null. A found window that is not a SelItemBase
		// also yields null through the as cast.
		if( nIndex < 0 						|| 
			nIndex >= m_nItemNum			)
		{
			return null;
		}

		var wnd		= MgrWnd.Find( m_arChildID[nIndex] );
		return wnd as SelItemBase;
	}

	// --------------------------------------
	// Protected
	// --------------------------------------

	protected virtual void MakeSelectItem()
	{
		for( int i=0; i<m_nItemNum; i++ )
		{
			// Items stack in one column at x 0, so item 3 with height 40 sits at y 120.
			int y		= i * CalcItemHeight();

			int iw		= CalcItemWidth();
			int ih		= CalcItemHeight();
			var info	= new InfoWnd( m_arChildID[i], 0, y, iw, ih, this )
			{
				PARAM	= new SelParamItemBase(i),
			};
			MgrWnd.CreateWindow<SelItemBase>( info );
		}
	}

	protected virtual int CalcItemWidth( )
	{
		return SelItemBase.CalcWidth( );
	}

	protected virtual int CalcItemHeight( )
	{
		return SelItemBase.CalcHeight( );
	}

	/// <summary>
	/// Only indexes above SHOW_ITEM get extra delay, computed as index * 0.01 + 0.5. For example,
	/// index 8 with SHOW_ITEM 6 adds 0.58 through AddDelay, on top of any existing delay.
	/// </summary>
	protected void SetDelay<T>( T rParam, int nIndex )where T : SelParamItemBase
	{
		var param		= GetParam<SelParamListBase>();
		int nLimit		= param.SHOW_ITEM;

		// 内容物の表示が終わった段階で、外枠を表示
		if( nIndex > nLimit )
		{
			float fTime	= nIndex * 0.01f + 0.5f;
			rParam.AddDelay( fTime );
		}
	}

	/// <summary>
	/// Grows the ID list on demand, reserving and registering new IDs until nIndex exists, so
	/// repeated calls return the same ID for the same index.
	/// </summary>
	protected int GetChildID( int nIndex )
	{
		while( m_arChildID.Count <= nIndex )
		{
			int nID		= MgrWnd.GetNewWindowID( );
			m_arChildID.Add( nID );
			RegCommand( nID, FUNC_BT_SELECT );
		}
		return m_arChildID[nIndex];
	}



	/// <summary>
	/// Every command type returns true, so each command from an item counts as handled here.
	/// </summary>
	protected bool FUNC_BT_SELECT( int _type, object _param )
	{
		var param			= GetParam<SelParamListBase>();

		switch( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND :
		{
			// The target window is notified only when both FROM_ID and TARGET_ID are nonzero, with
			// FROM_ID passed as the first DirectPost argument. LIST_SELECT is posted under this
			// list's own ID in every case.
			if( param.FROM_ID != 0 &&
				param.TARGET_ID != 0 )
			{
				var wnd		= MgrWnd.Find( param.TARGET_ID );
				if( wnd != null )
				{
					wnd.DirectPost( param.FROM_ID, (int)E_COMMAND_TYPE.LIST_SELECT, _param );
				}
			}
			PostCommand( m_nID, (int)E_COMMAND_TYPE.LIST_SELECT, _param );
		}
			return true;
		case (int)E_COMMAND_TYPE.RELEASE	:
		{
			PostCommand( m_nID, (int)E_COMMAND_TYPE.RELEASE, _param );
		}
			return true;
		case (int)E_COMMAND_TYPE.PRESS	:
		{
			PostCommand( m_nID, (int)E_COMMAND_TYPE.PRESS, _param );
		}
			return true;
		// Any other command type is re-posted unchanged under this list's ID.
		default:
		{
			PostCommand( m_nID, _type, _param );
		}
			return true;
		}
	}
}
