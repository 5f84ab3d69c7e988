/*
 * Shows a scout point gauge for one parameter object of type GVCPURScoutBringPoint: a
 * POINT/POINT_MAX label, a bar filled to POINT, and a rarity bonus percentage beside the bar.
 * OnCreate calls base.OnCreate first, then reads the parameter, builds the label and bar settings,
 * and lays them out with a WndSizer whose Create call makes the windows. CreateFunc lets other
 * code create this panel through MgrWnd.
 */
using UnityEngine;

/*
-----------------------------------------------------------------------------
超高難度出撃の、斥候募集画面子ウィンドウ
-----------------------------------------------------------------------------
*/
public class GVChildURScoutBringPoint : ChildBase
{
	/*-------------------------------------------------------------------------*//**
	* コンストラクタ
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public GVChildURScoutBringPoint()
	{
	}

	/*-------------------------------------------------------------------------*//**
	* Called when active for the first time.
	* @param   nothing
	*//*--------------------------------------------------------------------------*/
	void Start()
	{
	}

	/*-------------------------------------------------------------------------*//**
	* Called once per frame.
	* @param   nothing
	*//*--------------------------------------------------------------------------*/
	void Update()
	{
		base.Update();
	}

	/*-------------------------------------------------------------------------*//**
	* UI生成
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public override void OnCreate()
	{
		// 生成
		base.OnCreate();

		// パラメータ取得
		GVCPURScoutBringPoint	cp	= GetParam<GVCPURScoutBringPoint>();

		int FONT_SIZE	= MgrSystem.FS_W20;
		int FONT_SIZE_S	= MgrSystem.FS_W18;
		int BAR_WIDTH	= 166;
		int BAR_HEIGHT	= 20;

		//==================================================================

		// 残りPT数
		string strPoint	=
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRACTION, cp.POINT, cp.POINT_MAX);
		// The fraction is red once POINT reaches POINT_MAX: 3 of 5 shows in UI colour, while 5 of
		// 5 shows in UI_RED.
		InfoWndLbl lblPoint	= new InfoWndLbl( strPoint,
				(cp.POINT < cp.POINT_MAX) ? DefsCol.UI : DefsCol.UI_RED,
				FONT_SIZE,
				this);
		

		// バー
		int barId	= MgrWnd.GetNewWindowID();
		// The bar runs from 0 to POINT_MAX and is filled to POINT.
		InfoWndBar barInfo = new InfoWndBar(barId, 
					0, 0, BAR_WIDTH, BAR_HEIGHT, 
					0, cp.POINT, cp.POINT_MAX, this);


		// バー下のレアリティボーナス%数値
		string strRarityBonus	= MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_RARITYBASE, cp.GetPointPercent().ToString());
		// The percentage comes from cp.GetPointPercent() and uses the smaller FS_W18 font, so it
		// reads as a note under the main figures.
		InfoWndLbl lblRarityBonus	= new InfoWndLbl( strRarityBonus,
				DefsCol.UI,
				FONT_SIZE_S,
				this);
		

		//==================================================================

		m_Sizer	= new WndSizer();

		// The layout is a column: the fraction label, a flexible 30 px blank, and then a row that
		// holds the bar and a small column with the percentage.
		m_Sizer.BeginVertical();

			m_Sizer.Insert(WndLbl.CreateFunc, lblPoint);
			m_Sizer.InsertFlexVBlank(30);


			m_Sizer.BeginHorizontal();
				m_Sizer.Insert(GVWndBarLarge.CreateFunc, barInfo);

				m_Sizer.BeginVertical();
					// The -2 blank nudges the percentage label up so it lines up with the bar.
					m_Sizer.InsertVBlank(-2);
					m_Sizer.Insert(WndLbl.CreateFunc, lblRarityBonus);
				m_Sizer.EndVertical();

			m_Sizer.EndHorizontal();

		m_Sizer.EndVertical();

		// Each Begin call above has its matching End before this point; the windows are made only
		// here, after the layout is complete.
		m_Sizer.Create();


	}

	/*-------------------------------------------------------------------------*//**
	* 幅を取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcWidth()
	{
		return(215);
	}

	/*-------------------------------------------------------------------------*//**
	* 高さを取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcHeight()
	{
		return(38);
	}

	// =========================================================
	// static

	/*-------------------------------------------------------------------------*//**
	*    情報ウィンドウを作成する
	*    @param   rInfo      情報ウィンドウの設定があるクラス
	*//*-------------------------------------------------------------------------*/
	public static GVChildURScoutBringPoint CreateFunc(InfoWnd rInfo)
	{
		// This has the same InfoWnd-taking shape as the CreateFunc methods passed to
		// m_Sizer.Insert above.
		return MgrWnd.CreateWindow<GVChildURScoutBringPoint>(rInfo);
	}


}
