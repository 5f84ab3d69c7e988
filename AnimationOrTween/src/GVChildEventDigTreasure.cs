/*
 * Builds a treasure grid for the dig event. A row of six colour headers runs along the top and a
 * column of six name headers runs down the left. The entries in the player's TREASURE_ARRAY fill
 * the cells to the right of the name headers and below the colour headers, six per row. The child
 * param's KIND decides whether each cell shows subject counts, this dig's result counts or totals.
 * Only the item cells register FUNC_SELITEM, which re-posts a selection upward as E_COM.SELITEM
 * with the item's parameter.
 */
using UnityEngine;

//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
// 定義
//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/

public class GVChildEventDigTreasure : ChildBase
{
	#region DEFINITIONS
	/// <summary>
	/// Values start at 22, so SELITEM is 23. This is the command ID parents receive when an item is
	/// picked.
	/// </summary>
	public enum E_COM
	{
		INVALID	= 22 ,
		SELITEM,
	}
	#endregion
	
	/// <summary>
	/// X_ITEM shifts the item columns right of the name-header column, and Y_ITEM shifts the item
	/// rows below the colour-header row.
	/// </summary>
	private const int	X_ITEM			= 131 ;
	private const int	X_HEADER_COLOR	= X_ITEM ;
	private const int	X_HEADER_NAME	= 0 ;
	
	private const int	Y_ITEM			= 28 ;
	private const int	Y_HEADER_COLOR	= 0 ;
	/// <summary>
	/// 0 + 28 = 28, so each name header lines up with the item row beside it.
	/// </summary>
	private const int	Y_HEADER_NAME	= Y_HEADER_COLOR + Y_ITEM ;
	
	//===========================================================================
	// CREATE & DESTROY
	//===========================================================================
	
    public GVChildEventDigTreasure()
    {
	}
	
	new public void	Start()
	{
		base.Start() ;
	}
	
	new public void	Update()
	{
		base.Update() ;
	}

    /// <summary>
    /// Headers are created before the items. Only the items get command handlers.
    /// </summary>
    public override void	OnCreate()
    {
		// ヘッダーカラー
		MakeHeaderColor() ;
		
		// ヘッダーネーム
		MakeHeaderName() ;
		
		// アイテム
		MakeItem() ;
		
		base.OnCreate() ;
    }
	
    public static int CalcWidth()
	{
		return 717 ;
	}

    public static int CalcHeight()
	{
		return 273 ;
	}
	
	/// <summary>
	/// ヘッダーカラーの生成
	/// </summary>
	protected void MakeHeaderColor()
	{
		// Six columns match the six-per-row item layout in MakeItem. SetIndexInfo receives the
		// one-based index i+1 and the current event ID.
		for( int i = 0, iNum = 6 ; i < iNum ; ++i )
		{
			GVSPItemEventDigTreasure	param	=
				new GVSPItemEventDigTreasure(
					GVSPItemEventDigTreasure.E_KIND.HEADER_COLOR
				) ;
			param.SetIndexInfo( i+1, MgrGVPlayer.EVENT_LIST.CURRENT_ID ) ;
			
			param.SetShift( i ) ;
			// Headers are disabled and get no RegCommand, so pressing them posts nothing.
			param.SetEnable( false ) ;

			int	windowId	= MgrWnd.GetNewWindowID() ;
			int width		= GVSelItemEventDigTreasure.CalcWidth( param ) ;
			int	height		= GVSelItemEventDigTreasure.CalcHeight( param ) ;
			
			// For example, with cell width w, column i = 2 sits at x = 2w + 131, directly above
			// item column 2.
			int	x			= i * width  + X_ITEM ;
			int y			= 0 ;
			
			MgrWnd.CreateWindow<GVSelItemEventDigTreasure>(
				new InfoWnd( windowId, x, y, width,  height, this ) { PARAM = param } 
			) ;
		}
	}
	
	/// <summary>
	/// ヘッダーネームの生成
	/// </summary>
	protected void MakeHeaderName()
	{
		for( int i = 0, iNum = 6 ; i < iNum ; ++i )
		{
			GVSPItemEventDigTreasure	param	=
				new GVSPItemEventDigTreasure(
					GVSPItemEventDigTreasure.E_KIND.HEADER_NAME
				) ;
			param.SetIndexInfo( i+1, MgrGVPlayer.EVENT_LIST.CURRENT_ID ) ;
			
			param.SetShift( i ) ;
			
			param.SetEnable( false ) ;

			int	windowId	= MgrWnd.GetNewWindowID() ;
			int width		= GVSelItemEventDigTreasure.CalcWidth( param ) ;
			int	height		= GVSelItemEventDigTreasure.CalcHeight( param ) ;
			
			int	x			= 0 ;
			// For example, with cell height h, name header i = 1 sits at y = h + 28, beside item
			// row 1.
			int y			= i * height + Y_HEADER_NAME ;
			
			MgrWnd.CreateWindow<GVSelItemEventDigTreasure>(
				new InfoWnd( windowId, x, y, width,  height, this ) { PARAM = param } 
			) ;
		}
	}
	
	/// <summary>
	/// アイテムの生成
	/// </summary>
	protected void MakeItem()
	{
		GVCPEventDigTreasure	param = GetParam<GVCPEventDigTreasure>() ;
		
		int arrayNum = MgrGVPlayer.EVENT_DIG.TREASURE_ARRAY.Count ;
		for( var i = 0 ; i < arrayNum ; ++i )
		{
			S_EVENT_DIG_TREASURE rEventDigInfo = MgrGVPlayer.EVENT_DIG.TREASURE_ARRAY[ i ] ;
			
			int bonus = 0 ;
			// The subject requirement is added to the displayed count only while ENABLE_REPORT is
			// set; DIG_RESULT ignores it.
			if( MgrGVPlayer.EVENT_DIG.ENABLE_REPORT )
			{
				bonus = MgrGVPlayer.EVENT_DIG.GetSubjectRequire( rEventDigInfo.TREASURE_INDEX ) ;
			}
			
			int treasureRank = rEventDigInfo.TREASURE_INDEX ;
			int treasureNum = rEventDigInfo.TREASURE_NUM + bonus ;
			int trapNum = MgrGVPlayer.EVENT_DIG.GetTrapNum( treasureRank ) ;
			
			GVSPItemEventDigTreasure infoItem = null ;
			switch( param.KIND )
			{
			case GVCPEventDigTreasure.E_KIND.SUBJECT:
				infoItem = new GVSPItemEventDigTreasure(
					GVSPItemEventDigTreasure.E_KIND.ITEM_SUBJECT
				) ;
				infoItem.SetTreasureInfo( treasureRank, treasureNum, trapNum ) ;
				break ;
			case GVCPEventDigTreasure.E_KIND.DIG_RESULT:
				infoItem = new GVSPItemEventDigTreasure(
					GVSPItemEventDigTreasure.E_KIND.ITEM_RESULT
				) ;
				// The result view takes its count from the child param per rank, not from the
				// player's treasure array.
				infoItem.SetTreasureInfo( treasureRank, param.GetResultNum( treasureRank ), trapNum ) ;
				break;
			case GVCPEventDigTreasure.E_KIND.DIG_TOTAL:
				infoItem = new GVSPItemEventDigTreasure(
					GVSPItemEventDigTreasure.E_KIND.ITEM_RESULT
				) ;
				infoItem.SetTreasureInfo( treasureRank, treasureNum, trapNum ) ;
				break;
			}
			
			// A KIND outside these three cases yields no item. The index i still advances, so that
			// grid cell stays empty.
			if( infoItem == null )
			{
				continue ;
			}

			// Subject highlighting depends only on GetSubjectRequire, whether or not ENABLE_REPORT
			// is set.
			int eventBonus = MgrGVPlayer.EVENT_DIG.GetSubjectRequire( treasureRank ) ;
			if( eventBonus > 0 )
			{
				infoItem.SetSubjectTarget( true ) ;
			}
			
			infoItem.SetShift( i ) ;
		
			int	windowId	= MgrWnd.GetNewWindowID() ;
			
			int width		= GVSelItemEventDigTreasure.CalcWidth( infoItem ) ;
			int	height		= GVSelItemEventDigTreasure.CalcHeight( infoItem ) ;
			
			// For example, i = 7 gives column 1 and row 1, so x = w + 131 and y = h + 28.
			int	x			= ( i%6 ) * width  + X_ITEM ;
			int y			= ( i/6 ) * height + Y_ITEM ;
			
			MgrWnd.CreateWindow<GVSelItemEventDigTreasure>(
				new InfoWnd( windowId, x, y, width,  height, this ) { PARAM = infoItem } 
			) ;
			
			// Each item window routes its commands through FUNC_SELITEM.
			RegCommand( windowId, FUNC_SELITEM ) ;
		}
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="nType"></param>
	/// <param name="rParam"></param>
	protected bool FUNC_SELITEM( int nType, object rParam )
	{
		if( nType == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Only a GVSPItemEventDigTreasure parameter is forwarded; anything else is reported as
			// unhandled.
			GVSPItemEventDigTreasure info = rParam as GVSPItemEventDigTreasure ;
			if( info == null )	return false ;
			
			PostCommand( ID, (int)E_COM.SELITEM, rParam ) ;
			
			return true ;
		}
		return false ;
	}
}
