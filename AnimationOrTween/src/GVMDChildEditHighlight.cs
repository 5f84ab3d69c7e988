/*
 * Builds a test panel of five numeric edit fields (terrain texture, terrain model, landmark,
 * weather and ocean type), each in a row with a label and a hint listing its codes, plus an update
 * button. The window IDs are taken when an instance is constructed. OnCreate creates each edit
 * window under its ID, lays the rows out through a WndSizer and binds the button to
 * FUNC_BTN_UPDATE. When the button is pressed, that handler looks the fields up again by the same
 * IDs and submits each one. OnCreate calls base.OnCreate only after all windows and the command
 * are set up.
 */
using UnityEngine;

//===================================================================================================
/// <summary>
/// ハイライト編集テスト用情報表示
/// </summary>
//===================================================================================================
public class GVMDChildEditHighlight : GVMDChildEditBase {
//	定数/enum定義	-----------------------------------------------------------
	const int Y_SPAN = 30;
//	キャッシュ		-----------------------------------------------------------
//	staticメンバ	-----------------------------------------------------------
	int ID_EDIT_TR_TEXTURE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance draws its own ID per edit field from MgrWnd.GetNewWindowID; OnCreate hands the
	/// ID to the field's InfoWnd, and FUNC_BTN_UPDATE finds that field again only through it.
	/// </summary>
	int ID_EDIT_TR_MODEL = MgrWnd.GetNewWindowID();
	int ID_EDIT_LANDMARK = MgrWnd.GetNewWindowID();
	int ID_EDIT_WEATHER = MgrWnd.GetNewWindowID();
	int ID_EDIT_OCEAN = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID of the update button, which OnCreate both creates the button under and registers
	/// FUNC_BTN_UPDATE for.
	/// </summary>
	int ID_WND_UPDATE = MgrWnd.GetNewWindowID();


//	MonoBehaviourメソッド	-------------------------------------------------
	public GVMDChildEditHighlight() {}				// コンストラクタ

	//----------------------------------------------
	// 開始.
	//----------------------------------------------
	void Start() {
		// Unity calls only this class's Start, so the base start-up runs only through this
		// explicit call.
		base.Start();
	}

	//----------------------------------------------
	// 毎フレーム呼ばれるメソッド.
	//----------------------------------------------
	void Update() {
		// Same forwarding as Start, so the base per-frame work still runs each frame.
		base.Update();
	}

//	staticメソッド	-------------------------------------------------------
//	overrideメソッド	---------------------------------------------------

	//----------------------------------------------
	// 生成時に呼ばれるメソッド.
	//----------------------------------------------
	public override void OnCreate() {

		//-----------------------------------------------------------------------
		InfoWndLbl	cInfoL_TR	= new InfoWndLbl( "地形テクスチャ", DefsCol.UI, MX, MY, MgrSystem.FS_W12, this );
		// Hint text placed after the field; it lists codes 0 to 5, with 0 as the default.
		InfoWndLbl	cInfoL_TR_N	= new InfoWndLbl( "0:デフォルト、1:緑、2:深緑、3:土、4:雪、5:砂", DefsCol.UI, MX, MY, MgrSystem.FS_W12, this );
		InfoWnd		cInfo_TR	= new InfoWnd( ID_EDIT_TR_TEXTURE, 80, Y_SPAN, this );
		// The field starts with the text 0, and all five fields use the same ChildParamEdit
		// settings.
		cInfo_TR.PARAM			= new ChildParamEdit( MgrSystem.FS_W12, 0.ToString(), 6, -2 );

		//-----------------------------------------------------------------------
		InfoWndLbl	cInfoL_TrM	= new InfoWndLbl( "地形モデル　　", DefsCol.UI, MX, MY, MgrSystem.FS_W12, this );
		// Hint for the model field lists codes 0 to 6.
		InfoWndLbl	cInfoL_TrM_N= new InfoWndLbl( "0:デフォルト、1:海岸、2:海峡、3:島、4:岩、5:港、6:砂", DefsCol.UI, MX, MY, MgrSystem.FS_W12, this );
		InfoWnd		cInfo_TrM	= new InfoWnd( ID_EDIT_TR_MODEL, 80, Y_SPAN, this );
		cInfo_TrM.PARAM			= new ChildParamEdit( MgrSystem.FS_W12, 0.ToString(), 6, -2 );

		//-----------------------------------------------------------------------
		InfoWndLbl	cInfoL_L	= new InfoWndLbl( "ランドマーク　", DefsCol.UI, MX, MY, MgrSystem.FS_W12, this );
		// The landmark and ocean hints give ranges, 1 to 47 and 1 to 14, rather than named values.
		InfoWndLbl	cInfoL_L_N	= new InfoWndLbl( "0:デフォルト、1-47:有効タイプ", DefsCol.UI, MX, MY, MgrSystem.FS_W12, this );
		InfoWnd		cInfo_L		= new InfoWnd( ID_EDIT_LANDMARK, 80, Y_SPAN, this );
		cInfo_L.PARAM			= new ChildParamEdit( MgrSystem.FS_W12, 0.ToString(), 6, -2 );

		//-----------------------------------------------------------------------
		InfoWndLbl	cInfoL_W	= new InfoWndLbl( "天候タイプ　　", DefsCol.UI, MX, MY, MgrSystem.FS_W12, this );
		InfoWndLbl	cInfoL_W_N	= new InfoWndLbl( "0:デフォルト、1:降雨なし、2:降雨なし・雲あり、3:曇、4:雨、5:雪、6:嵐", DefsCol.UI, MX, MY, MgrSystem.FS_W12, this );
		InfoWnd		cInfo_W		= new InfoWnd( ID_EDIT_WEATHER, 80, Y_SPAN, this );
		cInfo_W.PARAM			= new ChildParamEdit( MgrSystem.FS_W12, 0.ToString(), 6, -2 );

		//-----------------------------------------------------------------------
		InfoWndLbl	cInfoL_O	= new InfoWndLbl( "海タイプ　　　", DefsCol.UI, MX, MY, MgrSystem.FS_W12, this );
		InfoWndLbl	cInfoL_O_N	= new InfoWndLbl( "0:デフォルト、1-14:有効タイプ", DefsCol.UI, MX, MY, MgrSystem.FS_W12, this );
		InfoWnd		cInfo_O		= new InfoWnd( ID_EDIT_OCEAN, 80, Y_SPAN, this );
		cInfo_O.PARAM			= new ChildParamEdit( MgrSystem.FS_W12, 0.ToString(), 6, -2 );

		
		//-----------------------------------------------------------------------
		m_Sizer	= new WndSizer();
		// Each row is label, edit field and hint text, with a Y_SPAN gap of 30 between rows; the
		// layout is built by Create below.
		m_Sizer.BeginVertical();		// 1段目
		// Each row is a horizontal group inside the one vertical group, and the rows are added in
		// the same order that FUNC_BTN_UPDATE submits the fields.
		m_Sizer.BeginHorizontal();		// 2段目
		m_Sizer.Insert( WndLbl.CreateFunc, cInfoL_TR );
		m_Sizer.Insert( ChildEdit.CreateFunc, cInfo_TR );
		m_Sizer.Insert( WndLbl.CreateFunc, cInfoL_TR_N );
		m_Sizer.EndHorizontal();		// 1段目
		m_Sizer.InsertVBlank( Y_SPAN );

		m_Sizer.BeginHorizontal();		// 2段目
		m_Sizer.Insert( WndLbl.CreateFunc, cInfoL_TrM );
		m_Sizer.Insert( ChildEdit.CreateFunc, cInfo_TrM );
		m_Sizer.Insert( WndLbl.CreateFunc, cInfoL_TrM_N );
		m_Sizer.EndHorizontal();		// 1段目
		m_Sizer.InsertVBlank( Y_SPAN );

		m_Sizer.BeginHorizontal();		// 2段目
		m_Sizer.Insert( WndLbl.CreateFunc, cInfoL_L );
		m_Sizer.Insert( ChildEdit.CreateFunc, cInfo_L );
		m_Sizer.Insert( WndLbl.CreateFunc, cInfoL_L_N );
		m_Sizer.EndHorizontal();		// 1段目
		m_Sizer.InsertVBlank( Y_SPAN );

		m_Sizer.BeginHorizontal();		// 2段目
		m_Sizer.Insert( WndLbl.CreateFunc, cInfoL_W );
		m_Sizer.Insert( ChildEdit.CreateFunc, cInfo_W );
		m_Sizer.Insert( WndLbl.CreateFunc, cInfoL_W_N );
		m_Sizer.EndHorizontal();		// 1段目
		m_Sizer.InsertVBlank( Y_SPAN );

		m_Sizer.BeginHorizontal();		// 2段目
		m_Sizer.Insert( WndLbl.CreateFunc, cInfoL_O );
		m_Sizer.Insert( ChildEdit.CreateFunc, cInfo_O );
		m_Sizer.Insert( WndLbl.CreateFunc, cInfoL_O_N );
		m_Sizer.EndHorizontal();		// 1段目
		// Closes the column; no blank follows the last row, so five rows leave four gaps of
		// Y_SPAN.
		m_Sizer.EndVertical();
		
	//	部品作成
		m_Sizer.Create( 20, 20 );

		//-----------------------------------------------------------
		//  「更新する」ボタン
		//-----------------------------------------------------------
		WndLblBtn.CreateFunc( new InfoWndLblBtnRB( ID_WND_UPDATE, "更新する", DefsCol.UI, 10, 10, 100, 50, this ) );

		//-----------------------------------------------------------
		// コマンド登録
		//-----------------------------------------------------------
		RegCommand( ID_WND_UPDATE, FUNC_BTN_UPDATE );


		//////////////////////////////////////////////////
		base.OnCreate();
	}
	
	//----------------------------------------------
	//----------------------------------------------
	public static int CalcWidth(){
		// Fixed size, and static, so a caller can size this window before any instance exists.
		return 	920;
	}

	//----------------------------------------------
	//----------------------------------------------
	public static int CalcHeight(){
		// Height paired with CalcWidth; together they give a 920 by 400 panel.
		return	400;
	}

//	publicメソッド	-------------------------------------------------------


	//----------------------------------------------
	//----------------------------------------------
	protected bool FUNC_BTN_UPDATE( int _type, object _param ){
		// Other event types skip both the submits and the message but still reach the return
		// below.
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			
			// Each field is submitted only if its window is found and is a ChildEdit, so a missing
			// one is skipped silently.
			ChildEdit	pChild_TR	= MgrWnd.Find( ID_EDIT_TR_TEXTURE	) as ChildEdit;
			if( pChild_TR != null ){
				// Submitting happens field by field in row order: texture, model, landmark,
				// weather, then ocean.
				pChild_TR.OnSubmit();
			}

			ChildEdit	pChild_TrM	= MgrWnd.Find( ID_EDIT_TR_MODEL		) as ChildEdit;
			if( pChild_TrM != null ){
				pChild_TrM.OnSubmit();
			}

			ChildEdit	pChild_L	= MgrWnd.Find( ID_EDIT_LANDMARK		) as ChildEdit;
			if( pChild_L != null ){
				pChild_L.OnSubmit();
			}

			ChildEdit	pChild_W	= MgrWnd.Find( ID_EDIT_WEATHER		) as ChildEdit;
			if( pChild_W != null ){
				pChild_W.OnSubmit();
			}

			ChildEdit	pChild_O	= MgrWnd.Find( ID_EDIT_OCEAN		) as ChildEdit;
			if( pChild_O != null ){
				pChild_O.OnSubmit();
			}


			// The message is shown after submitting even when no field was found or submitted.
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, "データを更新しました.", DefsCol.UI ),
				FUNC_CONFIRM
				);

		}
		// Returns true for every event type, not only for a touch.
		return	true;
	}
	
	//----------------------------------------------
	//----------------------------------------------
	protected void FUNC_CONFIRM( object _param ){
	}

//	privateメソッド	-------------------------------------------------------
}

//	EOF
