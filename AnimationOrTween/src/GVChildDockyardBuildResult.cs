/*
 * Builds the shipyard result screen for a newly built ship. It takes the ship's UID from the init
 * parameters and wraps it in one GVCPShipInfo in BUILT_RESULT mode, which both the stats panel and
 * the ship model sub-UI receive. Its only button schedules a reload of the fleet scene.
 */
using UnityEngine;

using Ionic.Zlib;

//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
/*! @class GVChildDockyardBuildResult
@brief メニュー_造船所_結果画面
@note
// GVWndDockyardBuildResult内で利用
*/
//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
public class GVChildDockyardBuildResult : WndBase
{
	// 座標
	//! ステータスの左上X座標
	private const int X_STATS = 34;
	//! ステータスの左上Y座標
	private const int Y_STATS = 19;
	//! モデルの右上X座標
	private const int XR_MODEL = 57;
	//! モデルの左上Y座標
	private const int Y_MODEL = 143;
	//! ボタンの左上X座標
	private const int X_BTN = 569;
	//! ボタンの左上Y座標
	private const int Y_BTN = 369;

	//! ボタンのID
	private int m_nComfirmBtnID = MgrWnd.GetNewWindowID();

	//--------------------------------------------------------------
	/*!
	@brief 初期化
	オーバーライド用
	*/
	//--------------------------------------------------------------
	public GVChildDockyardBuildResult()
	{
	}

	//--------------------------------------------------------------
	/*!
	@brief Startイベント

	UnityEngineから削除漏れを防ぐために継承
	*/
	//--------------------------------------------------------------
	public void Start()
	{
		base.Start();
	}

	//--------------------------------------------------------------
	/*!
	@brief Updateイベント

	UnityEngineから削除漏れを防ぐために継承
	*/
	//--------------------------------------------------------------
	public void Update()
	{
		base.Update();
	}

	//--------------------------------------------------------------
	/*!
	@brief 生成時
	オーバーライド用
	*/
	//--------------------------------------------------------------
	public override void OnCreate()
	{
		// 親ウィンドウからデータを貰う(SetParamで内容文渡せば利用可能)
		S_INFO_UID infoUID				= INIT_INFO.PARAM as S_INFO_UID;

		// 各ウィンドウを生成
		GVCPShipInfo paramShip			= new GVCPShipInfo(GVCPShipInfo.E_MODE.BUILT_RESULT, infoUID);

		// ステータス
		InfoWnd infoShip				= new InfoWnd(X_STATS, Y_STATS, GVChildShipDetail.CalcWidth(), GVChildShipDetail.CalcHeight(), this);
		// If INIT_INFO.PARAM is not an S_INFO_UID, infoUID is null and is passed on unchanged; the
		// same parameter object is shared with the model window.
		infoShip.PARAM					= paramShip;
		MgrWnd.CreateWindow<GVChildShipDetail>(infoShip);

		// モデル
		InfoWnd infoModel				= new InfoWnd(0, 0, 295, 340, this);
		infoModel.PARAM					= paramShip;			// 建造艦情報を格納
		// The InfoWnd position is 0,0, so the model's on-screen place comes from this sub-UI
		// parameter, using XR_MODEL, which is defined as the right-side X.
		infoModel.PARAM_SUBUI			= new WndParamSubUIR(XR_MODEL, Y_MODEL, 295, 340, this);
		MgrWnd.CreateSubUI<GVWndShipModel>(infoModel, 2);		// ウィンドウ生成

		// ボタン生成
		InfoWnd infoBtnConfirm		= new InfoWnd(m_nComfirmBtnID, X_BTN, Y_BTN, 0, 0, this);
		// The confirm button uses the square generic style, and its press reaches FUNC_BTN_CONFIRM
		// through the command registered below.
		infoBtnConfirm.PARAM		= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM), GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn.CreateFunc(infoBtnConfirm);

		// コールバック登録
		RegCommand(m_nComfirmBtnID, new CmdTable(FUNC_BTN_CONFIRM));

		base.OnCreate();
	}

	//--------------------------------------------------------------
	/*!
	@brief 横幅計算
	@return 横幅
	*/
	//--------------------------------------------------------------
	public static int CalcWidth() { return 771; }
	//--------------------------------------------------------------
	/*!
	@brief 縦幅計算
	@return 縦幅
	*/
	//--------------------------------------------------------------
	public static int CalcHeight() { return 430; }
	
	//--------------------------------------------------------------
	/*!
	@brief 決定ボタンを押したときにキューに積まれる処理
	@param [i]	int		_type	ボタンの状態
	@param [i]	object	_param	ボタンに格納されているパラメータ
	@return 処理実行の成否
	*/
	//--------------------------------------------------------------
	protected bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		// ボタンを押したなら
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// 造船所の大元のシーンに戻す
			MgrScene.SetNextReload((int)E_SYS_SCENE.FLEET);

			// The press only schedules the fleet scene reload for the next scene change and
			// reports the command as handled.
			return true;
		}
		// Other command types are left unhandled.
		return false;
	}
}
