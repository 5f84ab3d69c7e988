/*
 * Shows the facility-detail page by embedding a GVChildHomebaseFacilityDetail child window at a
 * fixed offset and relaying that child's commands upward. OnCreate reads the
 * GVSPItemHomebaseFacilityInfo parameter, hands that same object to the child through
 * MakeFacilityInfo, and then runs the base creation. With no parameter it runs the base creation
 * alone and builds nothing.
 */
using UnityEngine;

//============================================================
//	Class  : GVChildHomebaseFacilityDetailSP
//	Content: 情報の空施設詳細SP子ウィンドウクラス
//============================================================
public class GVChildHomebaseFacilityDetailSP : ChildBase
{
	private const int X_FACILITY_INFO		= 87;
	private const int Y_FACILITY_INFO		= 23;

	/////////////////////////////////////////////////////////////////////
	//public

	//---------------
	//コンストラクタ
	public GVChildHomebaseFacilityDetailSP()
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

		//施設概要情報を作る
		MakeFacilityInfo(rParam);


		base.OnCreate();
	}


	/// <summary>
	/// Fixed page size of 605 by 450, the same as the other SP pages here, so callers can size the
	/// window before it exists.
	/// </summary>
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
	protected void MakeFacilityInfo(GVSPItemHomebaseFacilityInfo rParam)
	{
		// The child takes GVChildHomebaseFacilityDetail's own size, not this page's, and sits at
		// (87, 23) inside this page.
		int nWidth = GVChildHomebaseFacilityDetail.CalcWidth();
		int nHeight = GVChildHomebaseFacilityDetail.CalcHeight();

		int nID = MgrWnd.GetNewWindowID();
		InfoWnd rInfo = new InfoWnd(nID,
									X_FACILITY_INFO, Y_FACILITY_INFO, nWidth, nHeight, this);
		rInfo.PARAM = rParam;
		MgrWnd.CreateWindow<GVChildHomebaseFacilityDetail>(rInfo);

		// The panel's build-status command goes up under this page's ID, as the officer page does.
		RegCommand(nID, FUNC_FACILITY_INFO);
	}

	protected bool FUNC_FACILITY_INFO(int _type, object _param)
	{
		// Forwards every command type and parameter unchanged under this window's ID, so the
		// parent sees it as coming from this page; returning true marks it handled.
		PostCommand(ID, _type, _param);
		return true;
	}

	//				protected 関数終了
	/////////////////////////////////////////////////////////////////////
}
