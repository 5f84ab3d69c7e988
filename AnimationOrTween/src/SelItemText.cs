/*
 * Builds a text cell whose layout depends on MODE. Mode 0 uses the offset fields and shows either
 * an item icon or an aligned label, sets the system colour with an alpha range of 0..1, and may
 * add a sub icon. Any other mode uses the list offsets and size and may start selected. The
 * selection look swaps the sprite to ATLAS2/SPRITE2 when one is given, and otherwise uses the base
 * frame window. Mouse on and out swap the sub icon between its normal and pushed sprite.
 */
using UnityEngine;


//==============================================================
//		文字列を表示する場合
//	基本四角い部分に固定なのでクラスで対応する
//	引数が決められてれば良いのであれば
//		文字列と中央から外への変位だけ渡せばいい
//
//		機能増やすに成る場合は特殊項目を入れる場所を加える必要有
//			→	有限なパラメータならアリ
//			→	無限が絡むんならイラン	→	できるだけPARAMに
//==============================================================
public	class	SelItemText	: SelItemBase
{
	/// <summary>
	/// Separate IDs let either the normal or the pushed sub icon be destroyed by ID before the
	/// other is created.
	/// </summary>
	private	int	ID_SPR_SUB			= MgrWnd.GetNewWindowID();			//	アイコン		中心で参照
	private	int	ID_SPR_SUB_PUSH		= MgrWnd.GetNewWindowID();			//	アイコン		中心で参照

	//-------------------------------------------
	//	MwBehaviour
	private void	Start()	{ }
	private void	Update()
	{
		base.Update();
	}
//==============================================================
//		オーバーライドして使う用
//==============================================================
	//-------------------------------------------
	//	中身のコンテンツを作る		継承先で作ろうね
	protected	override	void	MakeContents()
	{
		SelParamItemText rParam	= GetParam<SelParamItemText>();

		//	識別ID格納
		SetParam( rParam.ID );

		int			rX	= 0;
		int			rY	= 0;
		// Default label size; list mode replaces it with LIST_SIZE.
		int			rSz	= rParam.SIZE;

		//------------------------------------------
		//	タイプで見た目変える

		if ( (int)rParam.MODE == 0 )
		{
			rX	= rParam.OFFSET_X;
			rY	= rParam.OFFSET_Y;

			//	アイコン出すのが盛り込まれてるので
			if( rParam.ITEM_ICON_ID != (int)E_SYS_ICON.INVALID )
			{
				IWIconSpr	rSubIcon	= new IWIconSpr( rParam.ITEM_ICON_ID,  rX,  rY, this );
				MgrWnd.CreateSpr( rSubIcon );
			}
			else
			{
				switch ( rParam.ALIGN )
				{
				case SelParamItemText.E_ALIGN.LEFT:
					InfoWndLbl		rLeft	= new InfoWndLbl( rParam.TEXT, rParam.COLOR, rX, rY, rSz, this );
					MgrWnd.CreateLbl( rLeft );
					break;
				case SelParamItemText.E_ALIGN.CENTER:
					// Centre alignment ignores the offsets and passes 0, 0.
					InfoWndLblC		rCenter	= new InfoWndLblC( rParam.TEXT, rParam.COLOR, 0, 0, rSz, this );
					MgrWnd.CreateLbl( rCenter );
					break;
				case SelParamItemText.E_ALIGN.RIGHT:
					InfoWndLblR		rRight	= new InfoWndLblR( rParam.TEXT, rParam.COLOR, rX, rY, rSz, this );
					MgrWnd.CreateLbl( rRight );
					break;
				}
			}

			//	基本ゲーム画面の場合は色変えて初期表示時には透明
			SetColor( DefsCol.SYS, false );
			// The alpha range is set to 0..1 in mode 0.
			SetMinMaxAlpha( 0.0f, 1.0f );
		}
		//------------------------------------------
		//	リスト	描いて欲しい場所が違う
		else
		{
			rX	= rParam.OFFSET_LX;
			rY	= rParam.OFFSET_LY;
			rSz	= rParam.LIST_SIZE;

			switch ( rParam.ALIGN )
			{
			case SelParamItemText.E_ALIGN.LEFT:
				InfoWndLbl		rLeft	= new InfoWndLbl( rParam.TEXT, rParam.COLOR, rX, rY, rSz, this );
				MgrWnd.CreateLbl( rLeft );
				break;
			case SelParamItemText.E_ALIGN.CENTER:
				InfoWndLblC		rCenter	= new InfoWndLblC( rParam.TEXT, rParam.COLOR, 0, 0, rSz, this );
				MgrWnd.CreateLbl( rCenter );
				break;
			case SelParamItemText.E_ALIGN.RIGHT:
				InfoWndLblR		rRight	= new InfoWndLblR( rParam.TEXT, rParam.COLOR, rX, rY, rSz, this );
				MgrWnd.CreateLbl( rRight );
				break;
			}

			//リストの初期化で選択状態を作るパターン
			if ( rParam.SELECTED )
			{
				// Starts selected; DelSelFrame then refuses to remove the look while SELECTED
				// stays true.
				MakeSelFrame();
			}
		}


		//　サブアイコン
		if ( (int)rParam.MODE == 0 &&  rParam.SUB_ICON_ID != (int)E_SYS_BTN.INVALID )
		{
			IWBtnSpr	rSubIcon	= new IWBtnSpr( ID_SPR_SUB, rParam.SUB_ICON_ID ,  rParam.SUB_ICON_X,  rParam.SUB_ICON_Y, this );

			MgrWnd.CreateSpr( rSubIcon );
		}
	}
	//	矩形生成・破棄	基本点灯にする場合の処理
	protected	override	void	MakeSelFrame()
	{
		// With a second atlas, selection is shown by swapping this item's own sprite instead of
		// creating a frame window.
		if( m_infoInit.ATLAS2 != null )
		{
			ChangeSprite( m_infoInit.ATLAS2,m_infoInit.SPRITE2 );
		}
		else
		{
			base.MakeSelFrame();
		}
	}
	protected	override	void	DelSelFrame()
	{
		SelParamItemText rParam	= GetParam<SelParamItemText>();
		// A selected item keeps its selection look when the pointer leaves or the item hides.
		if( rParam.SELECTED ){ return; }

		if( m_infoInit.ATLAS2 != null )
		{
			ChangeSprite( m_infoInit.ATLAS,m_infoInit.SPRITE );
		}
		else
		{
			base.DelSelFrame();
		}
	}
	public	override	void	ChangeSprite( UIAtlas _atlas, string _sp_name )
	{
		// Only the first UISlicedSprite on this object or its children is changed; with none,
		// nothing happens.
		UISlicedSprite		rSprite	= GetComponentInChildren<UISlicedSprite>();
		if( rSprite != null )
		{
			rSprite.atlas		= _atlas;
			rSprite.spriteName	= _sp_name;
		}
	}


	//-------------------------------------------
	//	マウス内外で貼り替え
	public void OnMouseOn()
	{
		SelParamItemText rParam	= GetParam<SelParamItemText>();

		// Both icon IDs must be valid. Both sprites are destroyed first so only the pushed one
		// exists afterwards.
		if ( (int)rParam.MODE == 0 && rParam.SUB_PUSH_ICON_ID != (int)E_SYS_BTN.INVALID && rParam.SUB_ICON_ID != (int)E_SYS_BTN.INVALID )
		{
			MgrWnd.FindDestroy( ID_SPR_SUB );
			MgrWnd.FindDestroy( ID_SPR_SUB_PUSH );
			IWBtnSpr	rSubIcon	= new IWBtnSpr( ID_SPR_SUB_PUSH, rParam.SUB_PUSH_ICON_ID ,  rParam.SUB_ICON_X,  rParam.SUB_ICON_Y, this );
			MgrWnd.CreateSpr( rSubIcon );
		}
	}
	public void OnMouseOut()
	{
		SelParamItemText rParam = GetParam<SelParamItemText>();

		// Reverse of OnMouseOn: the normal sub icon is restored under its own ID.
		if ( (int)rParam.MODE == 0 && rParam.SUB_ICON_ID != (int)E_SYS_BTN.INVALID && rParam.SUB_PUSH_ICON_ID != (int)E_SYS_BTN.INVALID )
		{
			MgrWnd.FindDestroy( ID_SPR_SUB );
			MgrWnd.FindDestroy( ID_SPR_SUB_PUSH );
			IWBtnSpr	rSubIcon	= new IWBtnSpr( ID_SPR_SUB, rParam.SUB_ICON_ID ,  rParam.SUB_ICON_X,  rParam.SUB_ICON_Y, this );
			MgrWnd.CreateSpr( rSubIcon );
		}
	}
}
