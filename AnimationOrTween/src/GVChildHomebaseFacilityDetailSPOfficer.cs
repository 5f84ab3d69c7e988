/*
 * Builds the officer page for one homebase facility: a header with the player name and homebase
 * level, an adjutant child window for the facility's officer, and a homebase info child in
 * facility mode. OnCreate stores the facility type from the GVSPItemHomebaseFacilityInfo parameter
 * in m_eType before the builders run, because MakeOfficerInfo and FUNC_OFFICER_INFO both turn it
 * into an officer type. The adjutant's button command comes back through FUNC_OFFICER_INFO and is
 * re-posted to the parent.
 */
using UnityEngine;

//============================================================
//	Class  : GVChildHomebaseFacilityDetailSPOfficer
//	Content: 各施設情報の子ウィンドウクラス
//============================================================
public class GVChildHomebaseFacilityDetailSPOfficer : ChildBase
{
	private const int X_OFFICER				= 87;
	private const int Y_OFFICER				= 28;
	private const int NAME_X				= 86;
	private const int NAME_Y				= 29;
	private const int LEVEL_X				= 486;
	private const int LEVEL_Y				= 31;
	private const int X_HOMEBASE			= 86;
	private const int Y_HOMEBASE			= 161;
	
	protected E_HOMEBASE_FACILITY_TYPE m_eType;
	/// <summary>
	/// Both child IDs are drawn when the object is constructed, so they are fixed before OnCreate,
	/// and the command registration can use them even when the adjutant window is not built.
	/// </summary>
	private int ID_WND_OFFICER_INFO = MgrWnd.GetNewWindowID();
	private int ID_WND_HOMEBASE_INFO = MgrWnd.GetNewWindowID();


	/////////////////////////////////////////////////////////////////////
	//public

	//---------------
	//コンストラクタ
	public GVChildHomebaseFacilityDetailSPOfficer()
	{
	}

	//---------------
	//開始処理
	public void Start()
	{
		//基底クラスを呼ぶ
		base.Start();
	}

	public void Update()
	{
		//基底クラスを呼ぶ
		base.Update();
	}

	public override void OnCreate()
	{
		GVSPItemHomebaseFacilityInfo rParam = GetParam<GVSPItemHomebaseFacilityInfo>();
		if (rParam == null) {
			base.OnCreate();

			return;
		}

		m_eType = rParam.FACILITY_TYPE;

		//プレイヤー情報を作る
		MakePlayerInfo();

		// While the facility is still being built, no adjutant window is made, yet the command for
		// its ID is still registered below.
		if (rParam.FACILITY_STATUS != GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) {
			//幕僚情報を作る
			MakeOfficerInfo();
		}
	
		//本拠地情報を作る
		MakeHomebaseInfo();

		RegCommand(ID_WND_OFFICER_INFO, FUNC_OFFICER_INFO);

		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 605;
	}

	public static int CalcHeight()
	{
		return 450;
	}

	//									public 関数終了
	/////////////////////////////////////////////////////////////////////

	/////////////////////////////////////////////////////////////////////
	//protected

	//-------------
	//各部あれこれ
	protected void MakeOfficerInfo()
	{
		int nWidth = GVChildHomebaseAdjutant.CalcWidth();
		int nHeight = GVChildHomebaseAdjutant.CalcHeight();

		// The adjutant window receives the officer type as a plain int, looked up from the
		// facility type stored in OnCreate.
		MgrWnd.CreateWindow<GVChildHomebaseAdjutant>(new InfoWnd(ID_WND_OFFICER_INFO, X_OFFICER, Y_OFFICER, nWidth, nHeight, this) { PARAM = (int)MgrGVPlayer.HOMEBASE.GetHomebaseOffcierTypeByFacility(m_eType) } );
	}


	protected void MakePlayerInfo()
	{
		//ユーザー名
		InfoWndLbl rNameLbl = new InfoWndLbl(MgrGVPlayer.STATUS.NAME, DefsCol.UI, NAME_X, NAME_Y, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(rNameLbl);

		//現在の本拠地レベル
		int nLevel = MgrGVPlayer.HOMEBASE.LV;
		string strLevel = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_HOMEBASE)
							+ MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, nLevel.ToString());
		// The RIGHT pivot anchors the level text's right edge at x 486, so longer text grows
		// leftward toward the name.
		InfoWndLbl rLevelLbl = new InfoWndLbl(strLevel, DefsCol.UI, LEVEL_X, LEVEL_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(rLevelLbl);
	}

	protected void MakeHomebaseInfo()
	{
		int nWidth = GVChildHomebaseInfo.CalcWidth();
		int nHeight = GVChildHomebaseInfo.CalcHeight();

		MgrWnd.CreateWindow<GVChildHomebaseInfo>(new InfoWnd(ID_WND_HOMEBASE_INFO, X_HOMEBASE, Y_HOMEBASE, nWidth, nHeight, this) { PARAM = new GVCPHomebaseInfo(GVCPHomebaseInfo.E_MODE.FACILITY) } );
	}


	protected bool FUNC_OFFICER_INFO(int _type, object _param)
	{
		// Only type 24 from the adjutant is handled: it is re-posted under this page's ID with the
		// officer type, recomputed from m_eType, as an int parameter, and the adjutant's own
		// parameter is dropped. Other types return false and stay unhandled.
		const int COMMAND_ID_1 = 24;
		switch (_type) {
			//幕僚ウィンドウのボタンが押された
		case COMMAND_ID_1:
			E_HOMEBASE_OFFICER_TYPE nOfficerType = MgrGVPlayer.HOMEBASE.GetHomebaseOffcierTypeByFacility(m_eType);
			PostCommand(ID, COMMAND_ID_1, (int)nOfficerType);

			return true;
		default:
			break;
		}

		return false;
	}

	//					protected 関数終了
	/////////////////////////////////////////////////////////////////////
}
