/*
 * Shows a campaign notice built from the player's campaign list. OnCreate turns the init
 * parameter's text into a campaign ID and looks the campaign up. If no campaign is found, it still
 * creates the window, but leaves it empty. Otherwise MakeContents places, top to bottom, the
 * title, a rule, the period caption and its formatted start and end, a second rule and the
 * explanation text area.
 */
using UnityEngine;

/*
-----------------------------------------------------------------------------
キャンペーン案内表示
-----------------------------------------------------------------------------
*/
public class GVChildToolCampaign : ChildBase
{
	// =========================================================
	// define

	private const int TEXT_ALIGN = 16;
	/// <summary>
	/// Vertical position of the formatted start and end text line.
	/// </summary>
	private const int Y_LBL_TERM = 88;

	// =========================================================
	// member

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
		// The parameter is read through its string form, so any value whose text is an integer
		// works; non-numeric text makes int.Parse throw.
		int campaign_id = int.Parse(m_infoInit.PARAM.ToString());

		S_INFO_CAMPAIGN campaign_info = MgrGVPlayer.CAMPAIGN_LIST.FindDataByID(campaign_id);

		// A missing campaign still calls base.OnCreate, so the window appears but has no contents.
		if(campaign_info == null) {
			base.OnCreate();
			return;
		}

		//-------------------------------------------
		//中身

		MakeContents(campaign_info);

		// ---------------------------------

		// 作成
		base.OnCreate();
	}

	/*-------------------------------------------------------------------------*//**
	* 幅を取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcWidth()
	{
		return(352);
	}

	/*-------------------------------------------------------------------------*//**
	* 高さを取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcHeight()
	{
		return(352);
	}

	// =========================================================
	//*********************************************************
	// プロトタイプ宣言

	protected void MakeContents(S_INFO_CAMPAIGN rInfo){

		// 文字列
		string strCampaignName = rInfo.TITLE;
		// The title sits at (16, 16), using TEXT_ALIGN for both coordinates.
		InfoWndLbl infoLabelUIName= new InfoWndLbl(
			strCampaignName, DefsCol.UI, TEXT_ALIGN, TEXT_ALIGN, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoLabelUIName);


		// 罫線
		int X_REG_LINE = 6;
		int Y_LBL_CAMP_INFO = 42;
		int Y_REG_LINE_1 = 150;

		// The rule starts at x 6 and is 340 wide, ending at 346 inside the 352-pixel window.
		InfoWndLine infoLine1 = new InfoWndLine(X_REG_LINE, Y_LBL_CAMP_INFO, 340, 8, this);
		GVWndHLine.CreateFunc(infoLine1);
		// 開催期間	title
		string strCapToolRound = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CAMPAIGN_04);
		// 開催期間	main
		string str_rCamp_sTime = rInfo.BEGIN.ToString("yyyy/MM/dd HH:mm:ss");
		// Both times use the same 24-hour pattern and are passed as the two arguments of the
		// CAMPAIGN_01 message below.
		string str_rCamp_eTime = rInfo.END.ToString("yyyy/MM/dd HH:mm:ss");
		string strCampToolTerm = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CAMPAIGN_01, str_rCamp_sTime, str_rCamp_eTime);


		// 文字列
		InfoWndLbl infoLabelUICampRound= new InfoWndLbl(
			strCapToolRound, DefsCol.UI, TEXT_ALIGN, Y_LBL_CAMP_INFO+18, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoLabelUICampRound);

		InfoWndLbl infoLabelUICampName= new InfoWndLbl(
			strCampToolTerm, DefsCol.UI, TEXT_ALIGN, Y_LBL_TERM, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoLabelUICampName);

		// 罫線
		InfoWndLine infoLine2 = new InfoWndLine(X_REG_LINE, Y_REG_LINE_1, 340, 8, this);
		GVWndHLine.CreateFunc(infoLine2);

		//=============================================
		// キャンペーンの説明

		string rCamp_edic_t = rInfo.EXPLAIN;

		// 文字列
		GVWndTextArea.CreateFunc( new InfoWndLbl(
			rCamp_edic_t, DefsCol.UI, TEXT_ALIGN, 178, MgrSystem.FS_W16, this){
				PARAM = new GVWPTextArea(
					TEXT_ALIGN,
					-20
					)
			});
	}

}
