/*
 * Shows the unlock conditions of one factory recipe: the result item at the top, four condition
 * rows, and a time line at the bottom. OnCreate resolves the fixed recipe from the parameter's
 * RECIPE_ID; when the parameter or recipe is missing it returns without building anything or
 * calling base.OnCreate. MakeRestriction uses the MAKEFROM mode twice: in FACILITY_DETAIL mode
 * unmet conditions turn red and a working factory shows its finish time, while from anywhere else
 * every condition keeps the normal colour and the recipe's required time is shown.
 * GetRestrictionString and GetRequireTime build the text pieces.
 */
using UnityEngine;

//制作施設条件情報ウィンドウ
public class GVChildHomebaseFacilityFactoryRecipeRestrictionSP : ChildBase
{
	private const int CHILD_FRAME_X				= 69;
	private const int CHILD_FRAME_Y				= 22;
	private const int CHILD_FRAME_W				= 461;
	private const int CHILD_FRAME_H				= 366;
	private const int RECIPE_X					= 87;
	private const int RECIPE_Y					= 36;
	private const int RESTRICTION_X				= 135;
	private const int RESTRICTION_Y				= 186;
	private const int RESTRICTION_T				= 36;
	private const int RESTRICTION_CONTENT_X		= 214;
	private const int H_LINE_2_X				= 125;
	private const int H_LINE_2_Y				= 160;
	private const int H_LINE_2_W				= 370;
	private const int LBL_TIME_X				= 135;
	private const int LBL_TIME_Y				= 346;

	public GVChildHomebaseFacilityFactoryRecipeRestrictionSP()
	{
	}

	//--------------
	//開始処理
	public void Start()
	{
		//基底クラスを呼ぶ
		base.Start();
	}

	//--------------
	//更新処理
	public void Update()
	{
		//基底クラスを呼ぶ
		base.Update();
	}

	public override void OnCreate()
	{
		GVSPItemHomebaseFacilityFactoryRecipe rParam = GetParam<GVSPItemHomebaseFacilityFactoryRecipe>();
		if (rParam == null) {
			return;
		}
		
		S_FIX_HOMEBASE_RECIPE rFixRecipe = MgrGVFix.FindDataHomebaseRecipe(rParam.RECIPE_ID);
		if (rFixRecipe == null) {
			return;
		}
		
		//	子フレームウィンドウ
		InfoWnd rChildFrameWin = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD,
											CHILD_FRAME_X, CHILD_FRAME_Y, CHILD_FRAME_W, CHILD_FRAME_H, this);
		MgrWnd.CreateWindow<WndBase>(rChildFrameWin);

		//横罫線
		InfoWnd rInfo = new InfoWnd(H_LINE_2_X, H_LINE_2_Y, H_LINE_2_W, 10, this);
		// The rule at y 160 sits between the recipe item and the first condition row at y 186.
		GVWndHLine.CreateFunc(rInfo);

		//レシピ
		MakeChildRecipe(rFixRecipe);

		//解放条件
		MakeRestriction(rParam.MAKEFROM, rFixRecipe);
		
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
	//				public 関数終了
	/////////////////////////////////////////////////////////////////////
	//protected

	//レシピ
	protected void MakeChildRecipe(S_FIX_HOMEBASE_RECIPE rFixRecipe)
	{
		int nWidth = GVSelItemItem.CalcWidth(3);
		int nHeight = GVSelItemItem.CalcHeight(3);
		InfoWnd rInfo = new InfoWnd(MgrWnd.GetNewWindowID(), RECIPE_X, RECIPE_Y, nWidth, nHeight, this);
		S_INFO_ITEM rItemInfo = new S_INFO_ITEM();
		// The ushort casts keep only the low 16 bits of the result ID and count.
		rItemInfo.Init((ushort)rFixRecipe.RESULT_ID, (ushort)rFixRecipe.RESULT_NUM);
		GVSPItemItem rItem = new GVSPItemItem(rItemInfo, 3);
		rItem.SetShift(0);
		rItem.SetEnable(false);
		rInfo.PARAM = rItem;
		MgrWnd.CreateWindow<GVSelItemItem>(rInfo);
	}

	//解放条件
	protected void MakeRestriction(GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM eMode, S_FIX_HOMEBASE_RECIPE rFixRecipe)
	{
		// This is a pixel offset stepping 36 per row, so the four rows sit at y 186, 222, 258 and
		// 294, above the time line at y 346.
		int nIndex = 0;

		//解放条件
		for (int i = 0; i < 4; i++) {
			string strTxt = string.Empty;
			switch (i) {
			case 0:	strTxt = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_CONDITIONS_01);
				break;
			case 1:	strTxt = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_CONDITIONS_02);
				break;
			case 2:	strTxt = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_CONDITIONS_03);
				break;
			case 3:	strTxt = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_CONDITIONS_04);
				break;
			}

			InfoWndLbl rLbl = new InfoWndLbl(strTxt, DefsCol.UI, RESTRICTION_X, RESTRICTION_Y + nIndex, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(rLbl);

			Color col = DefsCol.UI;
			// Indexes 0 to 3 of both condition arrays are read, so each must hold at least four
			// entries.
			int eConditionType = rFixRecipe.CONDITION_CATEGORY_ARRAY[i];
			int nValue = rFixRecipe.CONDITION_VALUE_ARRAY[i];
			string strRestriction = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NOTHING);
			// An INVALID slot shows the nothing message in the normal colour. A valid one gets its
			// formatted text, and the player check that can turn it red runs only when the window
			// was opened from the facility screen.
			if (eConditionType != (int)E_HOMEBASE_RECIPE_CONDITION.INVALID) {
				strRestriction = GetRestrictionString((E_HOMEBASE_RECIPE_CONDITION)eConditionType, nValue);
				if (eMode == GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.FACILITY_DETAIL) {	//施設画面からの遷移
					//条件を満たしていなければ赤文字
					if (!MgrGVPlayer.HOMEBASE.CheckFactoryRecipeCondition((E_HOMEBASE_RECIPE_CONDITION)eConditionType, nValue)) {
						col = DefsCol.UI_RED;
					}
				}
			}

			InfoWndLbl rTxtLbl = new InfoWndLbl(strRestriction, col, RESTRICTION_CONTENT_X, RESTRICTION_Y + nIndex, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(rTxtLbl);

			nIndex += RESTRICTION_T;
		}

		//必要時間
		string strSeparate = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COLON);
		string strConstTimeLabel = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_TIME);
		string strConstTime = string.Empty;
		if (eMode == GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.FACILITY_DETAIL) {	//施設画面からの遷移
			// Only a factory whose status is WORKING switches to the finish-time label and the end
			// time of the recipe in progress; a missing or idle factory falls back to the recipe's
			// required time.
			S_INFO_HOMEBASE_FACILITY rInfo = MgrGVPlayer.HOMEBASE.GetFacilityByType(E_HOMEBASE_FACILITY_TYPE.FACTORY);
			if (rInfo != null && rInfo.STATUS == (uint)E_HOMEBASE_FACILITY_STATUS.WORKING) {
				strConstTimeLabel = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_FINISHTIME);
				strConstTime = Util.DateToBonus(Util.StrToDate(MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_END_TIME));
			} else {
				strConstTime = GetRequireTime(rFixRecipe.REQUIRED_TIME);
			}
		} else {
			strConstTime = GetRequireTime(rFixRecipe.REQUIRED_TIME);
		}
		// The minutes message is appended in every branch, after the label, the separator and the
		// time.
		strConstTime = strConstTimeLabel + strSeparate + strConstTime + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_MINUTE);
		InfoWndLbl rConstLb = new InfoWndLbl(strConstTime, DefsCol.UI, LBL_TIME_X, LBL_TIME_Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(rConstLb);
	}

	protected string GetRequireTime(int nTotalTime)
	{
		// Integer division splits the minutes into hours: 135 gives 2 and 15, joined by the hour
		// message, while a value under 60, such as 45, comes back as the plain number. Minutes are
		// not zero-padded, so 125 gives 2 and 5.
		int nHour = nTotalTime / 60;
		string strTime = nTotalTime.ToString();
		if (nHour > 0) {
			int nMinutes = nTotalTime % 60;
			strTime = nHour.ToString() + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_HOUR) + nMinutes.ToString();
		}
		
		return strTime;
	}

	protected string GetRestrictionString(E_HOMEBASE_RECIPE_CONDITION eType, int nValue)
	{
		string strText = string.Empty;
		string strSeparate = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COLON);
		// Only CITY_LEVEL and FACTORY_LEVEL produce text; any other valid condition type returns
		// an empty string, so its row shows blank. Both read as label, separator, value, and for
		// FACTORY_LEVEL the label is the factory message followed by the level message.
		switch (eType) {
		case E_HOMEBASE_RECIPE_CONDITION.CITY_LEVEL:
			strText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MUNICIPAL_LEVEL) + strSeparate + nValue.ToString();
			break;
		case E_HOMEBASE_RECIPE_CONDITION.FACTORY_LEVEL:
			string strFactory = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_DEVELOP);
			string strLevel = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_LEVEL);
			strText = strFactory + strLevel + strSeparate + nValue.ToString();
			break;
		}

		return strText;
	}
}
