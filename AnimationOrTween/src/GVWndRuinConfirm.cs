/*
 * Shows a small confirmation modal for a destination point, with a centered message and go, cancel
 * and detail buttons. OnCreate reads the point ID and mode from its GVWPRuinConfirm parameter,
 * builds the message, creates the buttons and registers their handlers. Each handler only posts
 * its E_COM value with the point ID under this window's own ID. Acting on the choice is left to
 * whatever receives that command.
 */
using UnityEngine;

// --------------------------------------------------
/// GVWndRuinConfirm 
/// 発見した遺跡の確認UI.
// --------------------------------------------------
public class GVWndRuinConfirm : WndBase
{
	public enum E_COM
	{
		/// <summary>
		/// Values start at 22, so DEPT_GO, DEPT_CANCEL and DETAIL are 23, 24 and 25.
		/// </summary>
		INVALID =22,
		DEPT_GO,
		DEPT_CANCEL,
		DETAIL,
	}
	
	// ウィンドウのID
	private int ID_BTN_DEPT_GO = MgrWnd.GetNewWindowID (); 
	private int ID_BTN_DEPT_CANCEL = MgrWnd.GetNewWindowID (); 
	private int ID_BTN_DETAIL = MgrWnd.GetNewWindowID (); 
	
	private const int RUIN_TITLE_X = 22;
	private const int RUIN_TITLE_Y = 14;
	
	/// <summary>
	/// The three buttons share one row at x 62, 222 and 382, 160 apart.
	/// </summary>
	private const int BTN1_X = 62;
	private const int BTN2_X = 222;
	private const int BTN3_X = 382;
	private const int BTN_Y = 120;

	// 出撃する海域ID
	int m_nPointID;
	int m_nRuinMode;

	void Start()
	{
	}

	void Update()
	{
		base.Update();
	}
	
	// --------------------------------------------------
	//! ウィンドウの高さと横のサイズを計算する.
	public static int CalcWidth() 
	{
        return 600;
	}
	public static int CalcHeight() 
	{
        return 200;
	}
	
	// WndBase ------------------------------------
	// インスタンス化された直後に呼ばれる関数(まだオブジェクト生成されていない)
	public override void OnCreate()
	{
		// パラメータを展開する
		GVWPRuinConfirm pParam = GetParam<GVWPRuinConfirm>();
		// Without a parameter no content is built, no handler is registered and base.OnCreate is
		// not called.
		if( pParam == null ) return;
		
		m_nPointID 		= pParam.RUIN_POINT_ID;
		m_nRuinMode 	= (int)pParam.MODE;
		
		// 出撃は中央揃え
		string strAreaName = string.Empty;

		S_FIX_POINT infoPoint = MgrGVFix.FindDataPoint( m_nPointID );
		// An unknown point leaves the area name empty, and the destination text is formatted with
		// it anyway.
		if( infoPoint != null ) strAreaName = infoPoint.GetBaseName();

		string strMeature = string.Format( MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ADV_INFO_DESTINATION), strAreaName );
		// 出発できるかどうかのチェック
		if( m_nRuinMode == (int)GVWPRuinConfirm.E_MODE.CONQUEST )
		{
			// In CONQUEST mode the destination text is replaced entirely by a time prompt filled
			// with this fixed value.
			int nTimeMin = 6;
			strMeature = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_TIME_YN, nTimeMin );
		}
		// 変数置換
		strMeature = Util.ReplaceMsg(strMeature);

		// Centered horizontally, with y at -CalcHeight()/2 plus two font heights, that is -100 + 2
		// * FS_W16.
		InfoWndLblC infoRuinTag = new InfoWndLblC ( strMeature, DefsCol.UI,
		                                           0,
		                                           -CalcHeight()/2 + MgrSystem.FS_W16 *2,
		                                           MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoRuinTag);
		
		// 出撃ボタン
		{
			InfoWnd infoBTN = new InfoWnd(ID_BTN_DEPT_GO, BTN1_X, BTN_Y, 0, 0, this);
			string strBtn = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES);
			infoBTN.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, strBtn,GVWPComBtnFlex.E_SIZE.SP );
			GVWndComBtn.CreateFunc( infoBTN );
		}
		
		// キャンセルボタン
		{
			InfoWnd infoBTN = new InfoWnd(ID_BTN_DEPT_CANCEL, BTN2_X, BTN_Y, 0, 0, this);
			string strBtn = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO);
			infoBTN.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, strBtn,GVWPComBtnFlex.E_SIZE.SP );
			GVWndComBtn.CreateFunc( infoBTN );
		}		
		// 詳細ボタン
		{
			InfoWnd infoBTN = new InfoWnd(ID_BTN_DETAIL, BTN3_X, BTN_Y, 0, 0, this);
			string strBtn = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ADV_INFO_BASE);
			infoBTN.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, strBtn,GVWPComBtnFlex.E_SIZE.SP );

			GVWndComBtn pBTN = GVWndComBtn.CreateFunc( infoBTN );

			// ポイントIDが1万以上の母港の場合は詳細押せない
			if( m_nPointID >= DefsLimit.PLAYER_MAX_VALID_POINT_ID )
			{
				// Points at or above DefsLimit.PLAYER_MAX_VALID_POINT_ID get a disabled detail
				// button, while go and cancel stay enabled.
				pBTN.SetEnable(false,true);
			}
		}
		
		RegCommand(ID_BTN_DEPT_GO, new WndBase.CmdTable(FUNC_BTN_DEPT_GO));
		RegCommand(ID_BTN_DEPT_CANCEL, new WndBase.CmdTable(FUNC_BTN_DEPT_CANCEL));
		RegCommand(ID_BTN_DETAIL, new WndBase.CmdTable(FUNC_BTN_DETAIL));
		
		base.OnCreate();
	}
	
	// --------------------------------------------------
	//! ボタンを押された時の挙動.
	protected bool FUNC_BTN_DEPT_GO(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND){
			// The point ID travels with the command, so the receiver knows which destination the
			// choice applies to.
			PostCommand(ID, (int)E_COM.DEPT_GO, m_nPointID);	
			return true;
		}
		return false;	
	}
	
	// --------------------------------------------------
	//! ボタンを押された時の挙動.
	protected bool FUNC_BTN_DEPT_CANCEL(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND){
			PostCommand(ID, (int)E_COM.DEPT_CANCEL, m_nPointID);
			return true;
		}
		return false;	
	}
	
	// --------------------------------------------------
	//! ボタンを押された時の挙動.
	protected bool FUNC_BTN_DETAIL(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND){
			PostCommand(ID, (int)E_COM.DETAIL, m_nPointID);
			return true;
		}
		return false;	
	}	


}
