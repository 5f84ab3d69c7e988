/*
 * Builds a scrollable list of officer collection info. MakeSelectList creates a sub-UI list sized
 * from the per-item width and height. MakeScroll adds a vertical scrollbar only when CARDNUM is 4
 * or more. Item height depends on the parameter's CARDNUM, so the list and the scrollbar both read
 * the same parameter. The static helpers compute window sizes from the item class.
 */
using UnityEngine;

public class GVChildInfoOfficerCollection : ChildListBase
{
	//-------------------------------------------------------------------
	// 初期処理
	public GVChildInfoOfficerCollection()
	{
	}
	
	// 開始処理
	public override void Start()
	{
		base.Start();
	}

	// 毎フレーム処理
	public override void Update()
	{
		base.Update();
	}

	// 選択リスト生成
	protected override void MakeSelectList()
	{
		GVSPListOfficerCollectionInfo param = GetParam<GVSPListOfficerCollectionInfo>();

		int x = 0;
		int y = 0;
		int width = CalcItemWidth();
		// Content height is one item's height times m_nItemNum, while the sub-UI's visible height
		// comes from CalcShowHeight.
		int height = CalcItemHeight() * m_nItemNum;

		MgrWnd.CreateSubUI< GVSelListOfficerCollectionInfo >(
		new InfoWnd(ID_LIST, 0, 0, width, height, this)
		{
			PARAM = param,
			PARAM_SUBUI = new WndParamSubUI(x, y, width, CalcShowHeight(), this, false),
		},
		2);
	}
	
	// スクロールバー生成
	protected override void MakeScroll()
	{
		// パラメータ取得
		GVSPListOfficerCollectionInfo param = GetParam<GVSPListOfficerCollectionInfo>();
		
		// 子の個数
		int cardnum = param.CARDNUM;
		
		// 表示数を超えていなければ生成しない
		if(cardnum < 4)
			return;
		
		// スクロールバーの位置
		int x = m_infoInit.WIDTH - SCR_W + 4;
		int y = 0;

		// 大きさ
		int width  = SCR_W;
		// The thumb rate is shown height over full content height, clamped to 0..1; for example,
		// 300 over 600 gives 0.5.
		int height = CalcShowHeight();

		// 高さの割合
		float rate = Mathf.Clamp01( (float)height / (float)CalcHeight(m_nItemNum, cardnum) );

		// スクロールバー生成
		MgrWnd.FindDestroy(ID_SCROLL);
		MgrWnd.CreateScr(
		new InfoWnd(ID_SCROLL, x, y, width, height, this)
		{
			PARAM = new ChildParamScrollBarV(rate)
		});
	}
	//-------------------------------------------------------------------
	// アイテム情報ウィンドウの幅取得
	protected override int CalcItemWidth()
	{
		return GVSelItemOfficerCollectionInfo.CalcWidth();
	}
	
	// アイテム情報ウィンドウの高さ取得
	protected override int CalcItemHeight()
	{
		// パラメータ取得
		GVSPListOfficerCollectionInfo param = GetParam<GVSPListOfficerCollectionInfo>();
		int cardnum = param.CARDNUM;
		
		return GVSelItemOfficerCollectionInfo.CalcHeight(cardnum);
	}
	
	//-------------------------------------------------------------------
	// ウィンドウサイズ計算
	public static int CalcWidth()
	{
		// Room is reserved for the scrollbar plus a margin of 8.
		return GVSelItemOfficerCollectionInfo.CalcWidth() + SCR_W + 8;
	}
	public static int CalcHeight(int _show, int _cardNum)
	{
		// For example, an item height of 40 with 3 shown gives 120.
		return GVSelItemOfficerCollectionInfo.CalcHeight(_cardNum) * _show;
	}
	public static int CalcShowHeight()
	{
		return GVSelItemOfficerCollectionInfo.CalcShowHeight();
	}

};
