/*
 * Acts as a single cell of a selection grid. Creation may recolour the background, then builds the
 * contents at once or, when DELAY is set, counts DELAY_TIME down in Update and builds them then,
 * followed by OnAppear. Building runs MakeContents, MakeLayerButton, the button's command
 * registration and MakeLayerChild, in that order. The transparent button's commands are posted
 * under this item's ID, and hover toggles a selection frame window.
 */
using UnityEngine;

//==============================================================
//		選択系の汎用型その2

//==============================================================
//	選択系の子[子]
public	class	SelItemBase	: ChildBase
{
	/// <summary>
	/// Allocated at field initialisation, so each instance has its own child window IDs.
	/// </summary>
	protected	int	ID_LAYER_BUTTON	= MgrWnd.GetNewWindowID();		//	コマンド用の透明ボタン

	protected	int	ID_SEL_FRAME	= MgrWnd.GetNewWindowID();			//	選択時のオレンジフレーム[デボで描画で表示しないのもある]

//==============================================================
//	
//	
//==============================================================
	//-------------------------------------------
	//	MwBehaviour
	public	void Start() {}
	public	void Update()
	{
		base.Update();
		SelParamItemBase rParam = GetParam<SelParamItemBase>();
		if( rParam.DELAY )
		{
			// Counts down by frame time; at zero or below the contents are built once, and DELAY
			// is cleared so this never repeats.
			rParam.DELAY_TIME -= MgrSystem.DeltaTime();
			if( rParam.DELAY_TIME <= 0.0f )
			{
				MakeContentsInternal();
				rParam.DELAY	= false;

				//	行くよー
				OnAppear();
			}
		}
	}

	//-------------------------------------------
	//	消滅処理(破棄のタイミング)
	protected override void OnPreDestroy()
	{
		SelParamItemBase rParam = GetParam<SelParamItemBase>();
		// Clearing DELAY stops any pending delayed build.
		rParam.DELAY	= false;

		base.OnPreDestroy();
	}

	public override void OnCreate()
	{
		SelParamItemBase rParam = GetParam<SelParamItemBase>();
		if( rParam.CHANGE_BACK )
		{
			ChangeBack();
		}

		// When DELAY is set, building is left to Update's countdown.
		if ( false == rParam.DELAY )
		{
			MakeContentsInternal();
		}

		base.OnCreate();
	}

	//===================
	//	サブクラスで使う為に
	public virtual	bool	Check( object rParam ) { return	false; }
	/// <summary>
	/// Fixed cell size that the grid uses for layout and flick range by default.
	/// </summary>
	static	public	int CalcWidth()
	{
		return	100;
	}
	static	public	int CalcHeight()
	{
		return	100;
	}

	//===================================================

	//-------------------------------------------
	//	中身作る手順

	//	メイン部分作る
	protected	void	MakeContentsInternal()
	{
		MakeContents();		//	サブクラス関数
		//	ボタン用透明背景作る
		MakeLayerButton();

		// Registered only after the button has been created, so its commands reach
		// FUNC_BT_LAYER_BUTTON.
		m_htCommand.Add( ID_LAYER_BUTTON, new WndBase.CmdTable(FUNC_BT_LAYER_BUTTON) );

		//	このレイヤの下にキャラ作る
		MakeLayerChild();
	}

	protected	virtual	void	OnAppear(){}

	//	中身を作る	サブクラスで実装してね
	protected	virtual void MakeContents()
	{
		SelParamItemBase rParam	= GetParam<SelParamItemBase>();
		
		//	識別ID格納
		SetParam( rParam.ID );

		// Default content: a label reading "SEL:" followed by the stored parameter.
		InfoWndLbl	rLabel	= new InfoWndLbl( "SEL:"+m_objParam, Color.white, 0, 0, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( rLabel );
	}

	protected	virtual void MakeLayerButton()
	{
		// The button covers the full item size, so a press anywhere on the cell reaches it.
		InfoWnd		rInfo	= new InfoWnd( ID_LAYER_BUTTON, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this, null, null );
		rInfo.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE;		//	IDがマスターと比較して大きい
		WndBtn		rBtn	= MgrWnd.CreateBtn( rInfo );			//	背景を押せるボタンに
		if( rBtn == null ) { return; }

		rBtn.EnableOffset( false );
		//	チェック値で使うから情報を持たせるのは共通のここでする
		rBtn.SetParam( m_objParam );
		rBtn.m_rFuncOver		= null;
		rBtn.m_rFuncOverOut	= null;
	}

	//	サブクラスで作りたい奴はここにしようね。
	protected	virtual void MakeLayerChild(){}

	//-------------------------------------------
	//	内部から
	protected	void	OnLayerOn()
	{
		SelParamItemBase rParam = GetParam<SelParamItemBase>();
		// Disabled items never show the hover frame.
		if( !rParam.ENABLE ) { return; }

		MakeSelFrame();
	}
	protected	void	OnLayerOut()
	{
		SelParamItemBase rParam = GetParam<SelParamItemBase>();
		if( !rParam.ENABLE ) { return; }

		DelSelFrame();
	}

	protected	virtual	void onCommandLayer() {}

	//	こいつAlphaでてねーんだ
	public	override	void	Hide()
	{
		// The frame is removed before hiding.
		DelSelFrame();
		base.Hide();
	}

	//	矩形生成・破棄	基本点灯にする場合の処理
	protected	virtual	void	MakeSelFrame()
	{
		//	設定済みの場合は作らない
		if( MgrWnd.Find( ID_SEL_FRAME ) != null ) { return; }

		// The frame is sized to match the item.
		InfoWndC	rInfo	= new InfoWndC( ID_SEL_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this );
		rInfo.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE;		//	IDがマスターと比較して大きい
		WndBase		rWnd	= MgrWnd.CreateWindow<WndBase>( rInfo );
		rWnd.SetColTransparent( false );
	}
	protected	virtual	void	DelSelFrame()
	{
		MgrWnd.FindDestroy( ID_SEL_FRAME );
	}

	//	親のウィンドサイズにピッタリあった色彩にしたい時にはここからって考え方でいこう
	protected	virtual	void	ChangeBack()
	{
		SelParamItemBase rParam = GetParam<SelParamItemBase>();

		// Alternating EVEN and ODD colours. The ODD case also stores SEL_ODD's alpha in
		// m_vMinMaxAlpha.y.
		if( rParam.SHIFT == SelParamItemBase.E_SHIFT.EVEN )
		{
			SetColor( DefsCol.SEL_EVEN, false );
		}
		else
		{
			SetColor( DefsCol.SEL_ODD, false );
			m_vMinMaxAlpha.y	= DefsCol.SEL_ODD.a;
		}
	}

	//	フック排除
	protected	virtual	void	ChangeBackGray()
	{
		SelParamItemBase rParam = GetParam<SelParamItemBase>();

		if( rParam.SHIFT == SelParamItemBase.E_SHIFT.EVEN )
		{
			// Both branches set the same grey, 150/255 per channel.
			SetColor( new Color(150.0f/255.0f,150.0f/255.0f,150.0f/255.0f), false );
		}
		else
		{
			SetColor( new Color(150.0f/255.0f,150.0f/255.0f,150.0f/255.0f), false );
		}
	}

	//	メニューで指定された処理メソッド
	protected	virtual	bool	FUNC_BT_LAYER_BUTTON( int _type, object _param )
	{
		switch ( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			Debug.Log( "BASE LAYER");

			SelParamItemBase rParam = GetParam<SelParamItemBase>();
			// A disabled item swallows the press: it reports it handled but posts nothing.
			if( !rParam.ENABLE ) { return true; }

			//	選択された
			onCommandLayer();

			PostCommand( m_nID, (int)E_COMMAND_TYPE.COMMAND, _param );
			return	true;
		case (int)E_COMMAND_TYPE.OVER_ON:
			//	矩形の表示
			PostCommand( m_nID, (int)E_COMMAND_TYPE.OVER_ON, _param );
			return	true;
		case (int)E_COMMAND_TYPE.OVER_OFF:
			//	矩形の表示
			PostCommand( ID, (int)E_COMMAND_TYPE.OVER_OFF, _param );
			return	true;
		}
		return	false;
	}
}
