/*
 * Lays out the guild boss HP history as a GVSelListGuildBossHistory grid. The content holds
 * m_nColMax by m_nRowMax items, the visible area comes from the grid show sizes, and Refresh
 * passes new entries to the created grid. Scroll bars are made only along an axis with hidden
 * cells.
 */
using UnityEngine;
using System.Collections.Generic;

/*==============================================================*/
//! ギルドボス HP履歴
/*==============================================================*/
public class GVChildListGuildBossHistory : ChildGridBase
{
	public GVChildListGuildBossHistory()
	{
	}

	public override void Start()
	{
		base.Start();
	}

	public override void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		base.OnCreate();
	}

	// 選択リスト初期化
	protected override void	MakeGridList()
	{
		GVSPGridGuildBossHistory sp = GetParam<GVSPGridGuildBossHistory>();
		
		int		x		= 0;
		int		y		= 0;
		int		w		= CalcItemWidth() * m_nColMax;
		int		h		= CalcItemHeight() * m_nRowMax;
		
		InfoWnd	info	= new InfoWnd(ID_LIST, x, y, w, h, this);

		info.PARAM			= sp;
		info.PARAM_SUBUI	= new WndParamSubUI(x, y, CalcGridShowWidth(), CalcGridShowHeight(), this);

		MgrWnd.CreateSubUI<GVSelListGuildBossHistory>(info, 2);
	}

	// リフレッシュ
	public void	Refresh(List<GVSPItemGuildBossHistory> arList)
	{
		GVSelListGuildBossHistory list = MgrWnd.Find(ID_LIST) as GVSelListGuildBossHistory;
		if(list == null) {return;}

		// m_nRowMax and m_nColMax are not touched here and no bar is rebuilt, so the bars keep
		// their earlier sizes.
		list.Refresh(arList);
	}

	// 選択アイテムの横幅計算
	protected override int	CalcItemWidth()
	{
		return GVSelItemGuildBossHistory.CalcWidth();
	}

	// 選択アイテムの高さ計算
	protected override int	CalcItemHeight()
	{
		return GVSelItemGuildBossHistory.CalcHeight();
	}

	// リスト全体の横幅計算
	public static int	CalcWidth(int _col, int _row, int _row_max)
	{
		// e.g. 2 columns with 5 rows shown of 8: two item widths, MHX on each side, plus SCR_W for
		// the vertical bar that 8 > 5 needs.
		int size = GVSelItemGuildBossHistory.CalcWidth() * _col + MHX*2;
		if(_row_max > _row)
		{
			size += SCR_W;
		}
		return size;
	}

	// リスト全体の高さ計算
	public static int	CalcHeight(int _row,  int _col, int _col_max)
	{
		int size = GVSelItemGuildBossHistory.CalcHeight() * _row + MHY*2;
		if(_col_max > _col)
		{
			size += SCR_W;
		}
		return size;
	}

	// H-Scrollの横移動バーを作成する
	protected override void	MakeHScroll()
	{
		// 必要ないなら作成不要
		if(m_nColMax <= m_nColShow ) {return;}

		// Reached only when columns exceed those shown, e.g. 6 of 4.
		base.MakeHScroll();
	}

	// V-Scrollの縦移動バーを作成する
	protected override void	MakeVScroll()
	{
		// 必要ないなら作成不要
		if(m_nRowMax <= m_nRowShow ) {return;}

		// Reached only when rows exceed those shown, e.g. 9 of 5.
		base.MakeVScroll();

	}
}
