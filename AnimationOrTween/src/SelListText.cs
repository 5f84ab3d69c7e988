/*
 * Lays the list's text items out in columns, top-left to bottom-right, with fixed margins, and
 * adds a close button after the base list is built. Each item is drawn with an optional list
 * sprite and a second sprite. Its SelParamItemText is switched to list mode and, on the sprite
 * path, its SELECTED flag is set from SEL_INDEX. The close button posts COMBO_CLOSE and closes the
 * modal.
 */
using UnityEngine;

public class SelListText : SelListBase
{
	public const int SP_MARGIN_X = 35;
	public const int SP_MARGIN_Y = 32;
	public const int SP_GAP_X = 10;
	public const int SP_CLOSE_BTN_W = 57;
	public const int SP_CLOSE_BTN_H = 60;



	public const int SP_MAX_ROW = 6;

	/// <summary>
	/// Reserved when the instance is constructed, so the close button's ID exists before OnCreate.
	/// </summary>
	int	ID_BTN_CLOSE = MgrWnd.GetNewWindowID( );

	public SelListText( ) : base()
	{
	}

	void Start( ){}
	void Update( ){ base.Update(); }

	public override void OnCreate( )
	{
		// Calls the base first, so all items exist before the close button is created.
		base.OnCreate( );

		// ボタンリスト
		// 閉じるボタンを作成
		var x		= 21;
		var y		= -28;
		var z		= -30;
		var nWidth	= SP_CLOSE_BTN_W;
		var nHeight	= SP_CLOSE_BTN_H;
		// The close button sits at a fixed offset of 21,-28 with z -30, sized 57 by 60.
		var info	= new IWBtnBtnR( ID_BTN_CLOSE, x, y, z, nWidth, nHeight, this );
		MgrWnd.CreateBtn( info );
		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );
	}



	// --------------------------------------
	// Protected
	// --------------------------------------
	protected override void MakeSelectItem()
	{
		var param		= GetParam<SelParamListText>();
		for( int i=0; i<m_nItemNum; i++ )
		{
			// 位置は左上から右下に流れていく
			int x		= 0;
			int y		= 0;

			// m_nShowNum is the number of rows per column. For example, with 6 rows, width 100 and
			// height 40, item 8 falls in column 1, row 2, giving x = 35 + 110 = 145 and y = 80 +
			// 32 = 112.
			int col		= i / m_nShowNum;
			int row		= i % m_nShowNum;
			x			= SP_MARGIN_X + ( CalcItemWidth() + SP_GAP_X ) * col;
			y			= row * CalcItemHeight() + SP_MARGIN_Y;

			int iw		= CalcItemWidth();
			int ih		= CalcItemHeight();
			
			var info	= default(InfoWnd);
			// The sprite constructor uses LIST_WIDTH and LIST_HEIGHT for the size. SELECTED is
			// updated only on this path, by comparing SEL_INDEX with the item's ID rather than its
			// position.
			if( param.LIST_ATLAS != null 
				&& param.LIST_PATH != string.Empty )
			{
				info	= new InfoWnd( m_arChildID[i], param.LIST_ATLAS, param.LIST_PATH, x, y, param.LIST_WIDTH, param.LIST_HEIGHT, this );
				if( param.PARAM.Count > i )
				{
					if( param.SEL_INDEX == (int)param.PARAM[i].ID )
					{
						param.PARAM[i].SELECTED	= true;
					}
					else
					{
						param.PARAM[i].SELECTED	= false;
					}
				}
			}
			else
			{
				info	= new InfoWnd( m_arChildID[i], x, y, iw, ih, this );
			}	
			if( param.LIST_ATLAS2 != null 
				&& param.LIST_PATH2 != string.Empty )
			{
				info.SetSprite2( param.LIST_ATLAS2, param.LIST_PATH2 );
			}	
			// Indexes with no matching entry in PARAM get no window, even though their ID was
			// reserved.
			if( param.PARAM.Count > i )
			{
				param.PARAM[i].MODE	= SelParamItemText.E_MODE.LIST;
				info.PARAM			= param.PARAM[i];
				MgrWnd.CreateWindow<SelItemText>( info );
			}
		}
	}

	/// <summary>
	/// A nonzero LIST_WIDTH overrides the default item width; CalcItemHeight applies the same rule
	/// to LIST_HEIGHT.
	/// </summary>
	protected override int CalcItemWidth( )
	{
		var param		= GetParam<SelParamListText>();

		if( param.LIST_WIDTH != 0 )
		{
			return param.LIST_WIDTH;
		}
		return SelItemBase.CalcWidth( );
	}

	protected override int CalcItemHeight( )
	{
		var param		= GetParam<SelParamListText>();
		if( param.LIST_HEIGHT != 0 )
		{
			return param.LIST_HEIGHT;
		}
		return SelItemBase.CalcHeight( );
	}

	// 閉じるボタン
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		switch( _type )
		{
		// Only COMMAND is handled, and every other type returns false. COMBO_CLOSE is posted under
		// this list's ID before the modal is closed.
		case (int)E_COMMAND_TYPE.COMMAND :
			// 親ウィンドウにキャンセルを通達
			PostCommand( ID, (int)E_COMMAND_TYPE.COMBO_CLOSE, _param );
			MgrWnd.CloseModal( true );
			return true;
		}

		return false;
	}
}
