/*
 * Shows one factory recipe with its result item at the top and three material rows below, inside a
 * child frame split by a horizontal rule. OnCreate takes a GVSPItemHomebaseFacilityFactoryRecipe
 * parameter, looks up the fixed recipe by its RECIPE_ID, and passes that record to both builders.
 * The parameter's MAKEFROM mode is only handed on to each material window. If either the parameter
 * or the recipe is missing, OnCreate returns before anything is built and before base.OnCreate
 * runs.
 */
using UnityEngine;

//制作施設材料情報ウィンドウ
public class GVChildHomebaseFacilityFactoryRecipeMatterSP : ChildBase
{
	private const int CHILD_FRAME_X			= 69;
	private const int CHILD_FRAME_Y			= 22;
	private const int CHILD_FRAME_W			= 461;
	private const int CHILD_FRAME_H			= 366;
	private const int RECIPE_X				= 87;
	private const int RECIPE_Y				= 36;
	private const int LBL_MATTER_X			= 131;
	private const int LBL_MATTER_Y			= 194;
	private const int LBL_MATTER_T			= 68;
	private const int MATTER_X				= 241;
	private const int MATTER_Y				= 177;
	private const int MATTER_T				= 68;
	private const int H_LINE_1_X			= 125;
	private const int H_LINE_1_Y			= 160;
	private const int H_LINE_1_W			= 370;

	public GVChildHomebaseFacilityFactoryRecipeMatterSP()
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
		// The frame spans x 69 to 530 and y 22 to 388 inside the 605 by 450 page.
		MgrWnd.CreateWindow<WndBase>(rChildFrameWin);

		//横罫線
		InfoWnd rInfo = new InfoWnd(H_LINE_1_X, H_LINE_1_Y, H_LINE_1_W, 10, this);
		// The rule at y 160 separates the recipe item above it from the material rows, which start
		// at y 177.
		GVWndHLine.CreateFunc(rInfo);

		//レシピ
		MakeChildRecipe(rFixRecipe);

		//材料
		MakeChildMatter(rParam.MAKEFROM, rFixRecipe);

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
		// Shift 0 and disabled, the same settings given to each material window below.
		rItem.SetEnable(false);
		rInfo.PARAM = rItem;
		MgrWnd.CreateWindow<GVSelItemItem>(rInfo);
	}

	//材料
	protected void MakeChildMatter(GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM eMode, S_FIX_HOMEBASE_RECIPE rFixRecipe)
	{
		// nIndex is a pixel offset, not a count. It grows by 68 each row, which puts the labels at
		// y 194, 262 and 330 and the material windows at y 177, 245 and 313.
		int nIndex = 0;

		for (int i = 0; i < 3; i++) {
			string strTxt = string.Empty;
			switch (i) {
			case 0:	strTxt = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_MATERIAL_01);
				break;
			case 1:	strTxt = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_MATERIAL_02);
				break;
			case 2:	strTxt = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_MATERIAL_03);
				break;
			}

			InfoWndLbl rLbl = new InfoWndLbl(strTxt, DefsCol.UI, LBL_MATTER_X, LBL_MATTER_Y + nIndex, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(rLbl);

			int nX = MATTER_X;
			int nY = MATTER_Y + nIndex;
			int nMatterW = GVSelItemHomebaseFacilityFactoryMatter.CalcWidth();
			int nMatterH = GVSelItemHomebaseFacilityFactoryMatter.CalcHeight();
			
			InfoWnd rInfo = new InfoWnd(MgrWnd.GetNewWindowID(), nX, nY, nMatterW, nMatterH, this);
			// The row number i is passed as both the first and third argument, together with the
			// recipe ID and the caller's mode.
			GVSPItemHomebaseFacilityFactoryMatter rItemInfo = new GVSPItemHomebaseFacilityFactoryMatter(i, rFixRecipe.ID, i, eMode);
			rItemInfo.SetShift(0);
			rItemInfo.SetEnable(false);
			rInfo.PARAM = rItemInfo;
			MgrWnd.CreateWindow<GVSelItemHomebaseFacilityFactoryMatter>(rInfo);

			nIndex += MATTER_T;
		}
	}



	//					protected 関数終了
	/////////////////////////////////////////////////////////////////////
}
