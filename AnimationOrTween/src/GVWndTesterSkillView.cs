/*
 * Debug screen that shows a skill's detail window for a skill ID and level typed by the tester.
 * OnCreate sizes the view and allocates a label, minus, plus and edit-field window ID for each
 * E_PARAM value. It then lays out one row per parameter with MakeParts, adds the return button and
 * binds the handlers. Plus and minus step the number in their row's edit field with wrap-around.
 * The update button reads both fields and recreates the skill detail window from them.
 */
using UnityEngine;

// ========================================
//! @brief	スキルビューアー
// ========================================
public class GVWndTesterSkillView : GVWndViewBase
{
	/// <summary>
	/// Each value indexes the per-row ID arrays; the arrays are sized by the member count, while
	/// MakeParts and the handlers name these two members directly.
	/// </summary>
	private enum E_PARAM
	{
		SKILL_ID,							//!< 技ＩＤ
		SKILL_LV,							//!< 技レベル
	}
	
	private const int WIDTH_BUTTON = 75;				//!< ボタンの横幅デフォルト値
	private const int HEIGHT_BUTTON = 35;				//!< ボタンの縦幅デフォルト値

	private const int EDIT_W = 110;						//!< 汎用編集フォームの横幅
	private const int EDIT_H = 35;						//!< 汎用編集フォームの縦幅
	
	/// <summary>
	/// Filled in OnCreate with one window ID per E_PARAM value; until then they are null, so
	/// MakeParts and the handlers must not run earlier.
	/// </summary>
	private int[] ID_LBL_PARAM = null;
	
	private int[] ID_BTN_INC = null;
	private int[] ID_BTN_DEC = null;
	
	private int[] ID_WND_EDIT = null;
	
	/// <summary>
	/// Both IDs are taken from the window manager when the instance is constructed.
	/// </summary>
	private int ID_BTN_UPDATE = MgrWnd.GetNewWindowID();

	private int ID_CHILD_WND_SKILL_DETAIL = MgrWnd.GetNewWindowID();
	
	// ----------------------------------------
	//! @brief	コンストラクタ
	// ----------------------------------------
	public GVWndTesterSkillView()
	{
	}

	
	private void Start()
	{
		base.Start();
	}
	
	//! 更新（仮想関数）
	private void Update()
	{
		base.Update();
	}

	
	//! 作成時のコールバック
	public override void OnCreate()
	{
		base.OnCreate();
		
		m_nViewX = 0;
		m_nViewY = 0;
		
		// On the web build the view keeps the 600 height and takes a 16:9 width: 600 * 16 / 9 =
		// 1066 with integer division. Otherwise it keeps the 960 width, and the height becomes 960
		// * 9 / 16 = 540.
		m_nViewWidth = MgrSystem.IsWeb() ? GVWndTesterSkillView.CalcHeight() * 16 / 9 : GVWndTesterSkillView.CalcWidth();
		m_nViewHeight = MgrSystem.IsWeb() ? GVWndTesterSkillView.CalcHeight() : GVWndTesterSkillView.CalcWidth() * 9 / 16;
	
		MakeView( GVWndViewBase.E_VIEW_TYPE.DEBUG_PRODUCT, new Rect( m_nViewX, m_nViewY, m_nViewWidth, m_nViewHeight ) );

		// Two parameters, so each array holds two IDs, indexed by (int)E_PARAM.
		int nParams = (int)System.Enum.GetValues( typeof(E_PARAM) ).Length;
		ID_LBL_PARAM = new int[nParams];
		ID_BTN_INC = new int[nParams];
		ID_BTN_DEC = new int[nParams];
		ID_WND_EDIT = new int[nParams];
		
		for( int ii = 0; ii < nParams; ii++ ) {
			ID_LBL_PARAM[ii] = MgrWnd.GetNewWindowID();
			ID_BTN_INC[ii] = MgrWnd.GetNewWindowID();
			ID_BTN_DEC[ii] = MgrWnd.GetNewWindowID();
			ID_WND_EDIT[ii] = MgrWnd.GetNewWindowID();
		}
		
		// The IDs must exist before MakeParts builds windows under them, and the commands are
		// registered after those windows exist.
		MakeParts();
		MakeButton();
		
		for( int ii = 0; ii < nParams; ii++ ) {
			// 自動コマンド
			RegCommand( ID_BTN_INC[ii], new WndBase.CmdTable( this.FUNC_BTN_INC ) );
			RegCommand( ID_BTN_DEC[ii], new WndBase.CmdTable( this.FUNC_BTN_DEC ) );
			
			// 汎用編集完了コマンド
			RegCommand( ID_WND_EDIT[ii], new WndBase.CmdTable( this.FUNC_WND_EDIT ) );
		}
		
		RegCommand( ID_BTN_UPDATE, new WndBase.CmdTable( this.FUNC_BTN_UPDATE ) );
	}

	// ----------------------------------------
	//! @brief	横幅計算
	// ----------------------------------------
	public static new int CalcWidth()
	{
		return 960;
	}

	// ----------------------------------------
	//! @brief	縦幅計算
	// ----------------------------------------
	public static new int CalcHeight()
	{
		return 600;
	}
	// ----------------------------------------
	//! @brief	コンポーネントを作る
	// ----------------------------------------
	protected void MakeParts()
	{
		string strPlus = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PLUS );
		string strMinus = "-";
		
		InfoWndLbl rInfoParamA = new InfoWndLbl( ID_LBL_PARAM[(int)E_PARAM.SKILL_ID], "SKILL_ID", DefsCol.SYS, MgrSystem.FS_W20, this );
		InfoWndLbl rInfoParamB = new InfoWndLbl( ID_LBL_PARAM[(int)E_PARAM.SKILL_LV], "SKILL_LV", DefsCol.SYS, MgrSystem.FS_W20, this );
		
		InfoWndLblBtn rButtonPlusA = new InfoWndLblBtn( ID_BTN_INC[(int)E_PARAM.SKILL_ID], strPlus, DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this );
		InfoWndLblBtn rButtonPlusB = new InfoWndLblBtn( ID_BTN_INC[(int)E_PARAM.SKILL_LV], strPlus, DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ); 
			
		InfoWndLblBtn rButtonMinusA = new InfoWndLblBtn( ID_BTN_DEC[(int)E_PARAM.SKILL_ID], strMinus, DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this );
		InfoWndLblBtn rButtonMinusB = new InfoWndLblBtn( ID_BTN_DEC[(int)E_PARAM.SKILL_LV], strMinus, DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this );
		
		InfoWndLblBtn rButtonUpdate =  new InfoWndLblBtn( ID_BTN_UPDATE, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_RENEWAL ), DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this );

		// サイザー初期化
		m_Sizer = new WndSizer();
		
		
		InfoWnd rEditA5 = new InfoWnd( ID_WND_EDIT[(int)E_PARAM.SKILL_ID], 0, 0, EDIT_W, EDIT_H, this );
		InfoWnd rEditB5 = new InfoWnd( ID_WND_EDIT[(int)E_PARAM.SKILL_LV], 0, 0, EDIT_W, EDIT_H, this );
		
		// Both edit fields are built from this one parameter object.
		ChildParamEdit rParam5 = new ChildParamEdit( MgrSystem.FS_W20, "1", 6, -2 );
		
		rEditA5.PARAM = rParam5;
		rEditB5.PARAM = rParam5;
		
		m_Sizer.BeginVertical();
		
		m_Sizer.BeginHorizontal();
		{
			m_Sizer.Insert( WndLbl.CreateFunc, rInfoParamA );
			m_Sizer.InsertFlexHBlank( 160 );
			// The E_PARAM given with each minus and plus button matches the cast of _param in
			// FUNC_BTN_DEC and FUNC_BTN_INC, which picks that row's edit field.
			m_Sizer.Insert( WndLblBtn.CreateFunc, rButtonMinusA, E_PARAM.SKILL_ID );
			m_Sizer.Insert( ChildEdit.CreateFunc, rEditA5, rParam5 );
			m_Sizer.Insert( WndLblBtn.CreateFunc, rButtonPlusA, E_PARAM.SKILL_ID );
		}
		m_Sizer.EndHorizontal();
		
		m_Sizer.InsertHBlank( 30 );
		
		m_Sizer.BeginHorizontal();
		{
			m_Sizer.Insert( WndLbl.CreateFunc, rInfoParamB );
			m_Sizer.InsertFlexHBlank( 160 );
			m_Sizer.Insert( WndLblBtn.CreateFunc, rButtonMinusB, E_PARAM.SKILL_LV );
			m_Sizer.Insert( ChildEdit.CreateFunc, rEditB5, rParam5 );
			m_Sizer.Insert( WndLblBtn.CreateFunc, rButtonPlusB, E_PARAM.SKILL_LV );
		}
		m_Sizer.EndHorizontal();
		
		m_Sizer.InsertHBlank( 60 );
		
		m_Sizer.Insert( WndLblBtn.CreateFunc, rButtonUpdate );
		
		// 確定
		m_Sizer.EndVertical();
		
		// ウィンドウ生成
		m_Sizer.Create( 0, 0 );

		// エディット窓を取得
		int nParams = (int)System.Enum.GetValues( typeof(E_PARAM) ).Length;
		for( int ii = 0; ii < nParams; ii++ ) {
			// The edit windows exist only after m_Sizer.Create, so their background is changed
			// here; a field that is not found is skipped.
			ChildEdit rEdit = MgrWnd.Find<ChildEdit>( ID_WND_EDIT[ii] );
			if( rEdit != null ) {
				rEdit.ChangeBackground( MgrWnd.Inst.PATH_FRAME_MSG );
			}
		}
	}
	
	// ----------------------------------------
	//! @brief	メニューへ戻るボタンを作る
	// ----------------------------------------
	protected void MakeButton()
	{
		// Destroys any earlier button under the inherited ID_BTN_RETURN before a new one is
		// created 65 pixels down.
		MgrWnd.FindDestroy( ID_BTN_RETURN );
		
		int nX = CalcButtonPositionX( 0 );
		int nY = 65;
		
		string strMes = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN );
		
		InfoWnd rInfo = new InfoWnd( ID_BTN_RETURN, nX, nY, 0, 0, this );
		
		rInfo.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_CIR, strMes, GVWPComBtnFlex.E_SIZE.SP );
		
		GVWndComBtn rWnd = GVWndComBtn.CreateFunc( rInfo );
		rWnd.ExpandColSize( 1.0f, 1.5f );
	}
	
	protected bool FUNC_BTN_INC( int _type, object _param )
	{
		// Only COMMAND notifications change the field; any other type returns false with nothing
		// done.
		if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			E_PARAM eType = (E_PARAM)_param;
			
			int nParams = (int)System.Enum.GetValues( typeof(E_PARAM) ).Length;
			if( nParams < (int)eType ) {
				return true;
			}
			
			int nData = 0;
			
			ChildEdit rEdit = MgrWnd.Find<ChildEdit>( ID_WND_EDIT[(int)eType] );
			
			if( rEdit == null ) {
				return true;
			}
			
			// int.Parse throws FormatException if the field is empty or not a whole number.
			nData = int.Parse( rEdit.GetText() );
			
			int nMax = 0;
			// SKILL_ID wraps at the skill array's NUM, and SKILL_LV wraps at 10.
			switch( eType ) {
			case E_PARAM.SKILL_ID:
				nMax = MgrGVFix.GetArraySkill().NUM;
				break;
			case E_PARAM.SKILL_LV:
				nMax = 10;
				break;
			}
			
			// Level 4 becomes 5, while level 10 becomes 11, which is above 10, so it wraps to 1.
			nData++;
			if( nData > nMax ) {
				nData = 1;
			}
			
			rEdit.SetText( nData.ToString() );
		}
		return false;
	}
	
	protected bool FUNC_BTN_DEC( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			E_PARAM eType = (E_PARAM)_param;
			
			int nParams = (int)System.Enum.GetValues( typeof(E_PARAM) ).Length;
			if( nParams < (int)eType ) {
				return true;
			}
			
			int nData = 0;
			
			ChildEdit rEdit = MgrWnd.Find<ChildEdit>( ID_WND_EDIT[(int)eType] );

			if( rEdit == null ) {
				return true;
			}

			nData = int.Parse( rEdit.GetText() );

			int nMax = 0;
			switch( eType ) {
			case E_PARAM.SKILL_ID:
				nMax = MgrGVFix.GetArraySkill().NUM;
				break;
			case E_PARAM.SKILL_LV:
				nMax = 10;
				break;
			}
			
			// Level 1 becomes 0 and wraps to 10; any result at or below 0 also becomes the
			// maximum.
			nData--;
			if( nData <= 0 ) {
				nData = nMax;
			}
			
			rEdit.SetText( nData.ToString() );
		}
		
		return false;
	}
	
	protected bool FUNC_WND_EDIT( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
		}
		return false;
	}
	
	protected bool FUNC_BTN_UPDATE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			// The detail window is rebuilt from the current field values on each press.
			MakeSkillDetail();
			return true;
		}
		return false;
	}
	
	protected void MakeSkillDetail()
	{
		int nParams = (int)System.Enum.GetValues( typeof(E_PARAM) ).Length;
		
		int[] aData = new int[nParams];
		for( int ii = 0; ii < nParams; ii++ ) {
			ChildEdit rEdit = MgrWnd.Find<ChildEdit>( ID_WND_EDIT[ii] );
			
			if( rEdit != null ) {
				// A field that is not found leaves its slot at 0.
				aData[ii] = int.Parse( rEdit.GetText() );
			}
		}
		
		// The previous detail window is destroyed so only the latest skill is shown.
		MgrWnd.FindDestroy( ID_CHILD_WND_SKILL_DETAIL );
		
		// The skill ID is narrowed to ushort and the level to byte; in an unchecked context larger
		// values keep only their low bits, so level 300 becomes 44.
		GVCPOfficerSkillDetail rParam = new GVCPOfficerSkillDetail( (ushort)aData[(int)E_PARAM.SKILL_ID], (byte)aData[(int)E_PARAM.SKILL_LV], false );

		int nWidth = GVChildOfficerSkillDetail.CalcWidth();
		int nHeight = GVChildOfficerSkillDetail.CalcHeight();
	
		// Created at the origin with a null parent, at the detail window's own size.
		MgrWnd.CreateWindow<GVChildOfficerSkillDetail>( new InfoWndC( ID_CHILD_WND_SKILL_DETAIL, 0, 0, nWidth, nHeight, null ) {
			PARAM = rParam,
		});

	}
}
