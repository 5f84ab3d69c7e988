/*
 * Draws one 850 x 70 history row: finish time, recipe name with rank, and crafting points, each
 * centred in its own column at y = 23. A row with no record, or with a HISTORY_ID of 0 or less,
 * gets no labels and only the ChangeBack call.
 */
using UnityEngine;


//=========================================================
/*!@class GVSelItemCateEventHistory
	@brief アイテム図鑑イベント合成履歴アイテム */
//=========================================================
public class GVSelItemCateEventHistory : SelItemBase
{
	/*===============================================*/
	//	DEFINE

	const int	CX_P1		= 850;		//!< 1段あたりの横幅
	const int	CX			= ( CX_P1 );
	const int	CY			= 70;

	const int	TIME_X		= 90;		//!< 論理時間
	const int	TIME_W		= 36;

	const int	NAME_X		= 340;		//!< アイテム名
	const int	NAME_W		= 144;

	const int	POINT_X		= 659;		//!< ポイント
	const int	POINT_W		= 64;

	const int	POS_Y		= 23;		//!< 縦位置

	public static int	CalcWidth()		{ return( CX );	}
	public static int	CalcHeight()	{ return( CY );	}

	/*===============================================*/
	//	Public METHOD
	public GVSelItemCateEventHistory() : base() {}
	public void Start(){    }
	public void Update(){ base.Update(); }

	/*===============================================*/
	//	オーバーライド
	protected override void	MakeContents()
	{
		GVSPItemCateEventHistory rParam	= GetParam<GVSPItemCateEventHistory>();
		
		if( rParam.EVENT_CATE_HOSTORY != null && rParam.EVENT_CATE_HOSTORY.HISTORY_ID > 0 )
		{
			S_INFO_EVENT_CATE_HISTORY rEventCateHistory = rParam.EVENT_CATE_HOSTORY;
			Color col_txt = DefsCol.UI;

			// 論理時間
			InfoWndLbl time = new InfoWndLbl( rEventCateHistory.FINISH_TIME, col_txt, TIME_X, POS_Y, MgrSystem.FS_W16, this );

			// 合成物名称
			S_FIX_EVENT_CATE_RECIPE rFixRecipe = MgrGVFix.FindDataEventCateRecipe( rEventCateHistory.RECIPE_ID );
			// The label shows the recipe name with the text of GetRecipeRank appended.
			InfoWndLbl text0 = new InfoWndLbl( rFixRecipe.NAME + rFixRecipe.GetRecipeRank(), col_txt, NAME_X, POS_Y, MgrSystem.FS_W16, this );

			// スコア
			InfoWndLbl pt = new InfoWndLbl( rEventCateHistory.CATE_POINT.ToString(), col_txt, POINT_X, POS_Y, MgrSystem.FS_W16, this );

			// 項目毎の位置調整
			time.X = TIME_X + ( TIME_W - ( int )time.SIZE.x ) / 2;
			// Each label is centred in its column as left + (column width - label width) / 2. For
			// example, a 20 px time label gives 90 + (36 - 20) / 2 = 98. A label wider than its
			// column starts left of the column. SIZE is only known after construction, so labels
			// are built, moved, then created.
			text0.X = NAME_X + ( NAME_W - ( int )text0.SIZE.x ) / 2;
			pt.X = POINT_X + ( POINT_W - ( int )pt.SIZE.x ) / 2;
			
			// 生成
			WndLbl.CreateFunc( time );
			WndLbl.CreateFunc( text0 );
			WndLbl.CreateFunc( pt );
		}

		// Runs for empty rows too.
		ChangeBack();
	}
}
