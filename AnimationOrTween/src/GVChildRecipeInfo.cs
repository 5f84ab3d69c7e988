/*
 * Builds the recipe information panel for the player's current recipe. It looks up the recipe
 * record by the player's recipe ID, then creates child windows for the name, the image, a progress
 * gauge with a percentage label, the value and cooking-time labels, and a scaled rank sprite.
 * Positions come from the fixed offset constants, and base.OnCreate runs only after all children
 * exist.
 */
using UnityEngine;

/// <summary>
/// グルメチケット：レシピ情報
/// </summary>
public class GVChildRecipeInfo : ChildBase
{
	/// <summary>
	/// The window ID is allocated per instance at construction, before OnCreate uses it for the
	/// gauge.
	/// </summary>
	private int ID_PROCESS_BAR	 = MgrWnd.GetNewWindowID();	// 進捗状況のゲージ	

	private int FONT_SIZE		 = MgrSystem.FS_W16;		// フォントサイズ

	// 各要素の位置指定 
	private const int X_LBL_RECIPE_NAME		 = 98;
	private const int Y_LBL_RECIPE_NAME		 = 10;
	
	private const int X_RECIPE_STILL		 = 20;
	private const int Y_RECIPE_STILL		 = 10;
	private const int RECIPE_STILL_SIZE		 = 62;

	private const int X_BAR_PROCESS			 = 98;
	private const int Y_BAR_PROCESS			 = 39;

	private const int X_LBL_PROCESS			 = 228;
	private const int Y_LBL_PROCESS			 = 34;

	private const int X_LBL_VALUE			 = 98;
	private const int Y_LBL_VALUE			 = 59;

	private const int X_LBL_COOKING_TIME	 = 98;
	private const int Y_LBL_COOKING_TIME	 = 84;

	private const int X_RANK_STILL			 = 240;
	private const int Y_RANK_STILL			 = -7;
	public GVChildRecipeInfo() : base()
	{
	}
	/// <summary>
	/// OnCreate
	/// </summary>
	public override void OnCreate()
	{
		S_FIX_EVENT_CATE_RECIPE f_recipe = MgrGVFix.FindDataEventCateRecipe( MgrGVPlayer.CATE_INFO.RECIPE_ID );	// レシピ情報検索
		
		string strRecipeName = f_recipe.NAME;	// レシピ名

		// レシピ名の生成
		MgrWnd.CreateLbl( new InfoWndLbl( strRecipeName, DefsCol.UI, X_LBL_RECIPE_NAME, Y_LBL_RECIPE_NAME, MgrSystem.FS_W18, this ) );
		// レシピ画像
		InfoWnd infoRecipeStillWnd = new IWItemSpr( f_recipe.STILL_ID, X_RECIPE_STILL, Y_RECIPE_STILL, RECIPE_STILL_SIZE, RECIPE_STILL_SIZE, this );
		infoRecipeStillWnd.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );
		GVWndFStill.CreateFunc( infoRecipeStillWnd );
		// 進捗ゲージ
		int nProcessYVal = MgrGVPlayer.CATE_INFO.PROCESS * 100 / f_recipe.EVO_LIMIT;
		int nWidth		 = 129;
		int nHeight		 = 19;
		int nMax		 = 100;

		// 最終進化ならパーセントオーバーで固定
		if( f_recipe.NEXT_ID == 0 )
		{
			nProcessYVal = 100;
			string labelPercentStr = string.Format( MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PERCENT ), MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_HYPHEN ) );
			MgrWnd.CreateLbl( new InfoWndLbl( labelPercentStr, DefsCol.UI, X_LBL_PROCESS, Y_LBL_PROCESS, FONT_SIZE, this ) );
		}
		else
		{
			string labelPercentStr = string.Format( MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PERCENT ), nProcessYVal );
			MgrWnd.CreateLbl( new InfoWndLbl( labelPercentStr, DefsCol.UI, X_LBL_PROCESS, Y_LBL_PROCESS, FONT_SIZE, this ) );
		}
		// The gauge runs from 0 to nMax 100, so the percent fills it directly. Values above 100
		// are passed unclamped.
		InfoWndBar infoWndBar = new InfoWndBar( ID_PROCESS_BAR, X_BAR_PROCESS, Y_BAR_PROCESS, nWidth, nHeight, 0, nProcessYVal, nMax, this );
		GVWndBarLarge.CreateFunc( infoWndBar );
		
		// 価値ラベルの作成
		string labelValueStr = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RECIPE_VALUE, f_recipe.VALUE );
		MgrWnd.CreateLbl( new InfoWndLbl( labelValueStr, DefsCol.UI, X_LBL_VALUE, Y_LBL_VALUE, FONT_SIZE, this ) );
		
		// 調理時間ラベルの作成
		string labelCookingTimeStr = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RECIPE_COOK_TIME, f_recipe.REQUIRE_TIME / 60 );
		MgrWnd.CreateLbl( new InfoWndLbl( labelCookingTimeStr, DefsCol.UI, X_LBL_COOKING_TIME, Y_LBL_COOKING_TIME, FONT_SIZE, this ) );

		// ランク
		int nRank = f_recipe.RARITY;
		MakeRankCG( nRank );

		base.OnCreate();
	}

	/// <summary>
	/// 子の横幅・高さ算出
	/// </summary>
	public static int CalcWidth()
	{
		return 440;
	}

	public static int CalcHeight()
	{
		return 152;
	}

	/// <summary>
	/// レアリティ表示
	/// </summary>
	/// <param name="nRank"></param>
	/// <returns></returns>
	protected void MakeRankCG( int nRank )
	{
		// Each call allocates a fresh window ID that is not kept in a field, so the rank sprite
		// cannot be found again later by ID.
		int ID_RANK			= MgrWnd.GetNewWindowID();
		
		E_SYS_TEXTCG textId = GetTextCG_ID( nRank );
		IWTextCGSpr	rankCG	= new IWTextCGSpr( ID_RANK, ( int )textId, X_RANK_STILL, Y_RANK_STILL, this );
		rankCG.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase wb = MgrWnd.CreateSpr( rankCG );
		wb.SetScale( 0.35f, 0.35f );
	}
	protected E_SYS_TEXTCG GetTextCG_ID( int nRank )
	{
		// Rarity 5 down to 1 maps to S through D. Any other value, including 0 or anything above
		// 5, falls back to D.
		switch( nRank )
		{
		case 5: return E_SYS_TEXTCG.EST_S;
		case 4: return E_SYS_TEXTCG.EST_A;
		case 3: return E_SYS_TEXTCG.EST_B;
		case 2: return E_SYS_TEXTCG.EST_C;
		case 1: return E_SYS_TEXTCG.EST_D;
		}
		return E_SYS_TEXTCG.EST_D;
	}
}
