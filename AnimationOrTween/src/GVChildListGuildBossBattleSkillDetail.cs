/*
 * Lays out guild boss battle skill details as a grid. MakeGridList creates a
 * GVSelListGuildBossBattleSkillDetail whose content holds m_nColMax by m_nRowMax cells, while its
 * visible area uses the grid show sizes. The static CalcWidth and CalcHeight size the outer window
 * and add room for a scroll bar only along an axis with hidden cells. Bars are built only when
 * needed, and the vertical one is recreated and matched to the list's current offset.
 */
using UnityEngine;
using System.Collections.Generic;

/*==============================================================*/
//! ギルドボス戦闘 スキル詳細
/*==============================================================*/
public class GVChildListGuildBossBattleSkillDetail : ChildGridBase
{

	public GVChildListGuildBossBattleSkillDetail()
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
		GVSPGridGuildBossBattileSkillDetail sp = GetParam<GVSPGridGuildBossBattileSkillDetail>();
		
		int		x		= 0;
		int		y		= 0;
		int		w		= CalcItemWidth() * m_nColMax;
		int		h		= CalcItemHeight() * m_nRowMax;
		
		InfoWnd	info	= new InfoWnd(ID_LIST, x, y, w, h, this);

		info.PARAM			= sp;
		info.PARAM_SUBUI	= new WndParamSubUI(x, y, CalcGridShowWidth(), CalcGridShowHeight(), this);

		MgrWnd.CreateSubUI<GVSelListGuildBossBattleSkillDetail>(info, 2);
	}

	// リフレッシュ
	public void	Refresh(List<GVSPItemGuildBossBattleSkillDetail> arList)
	{
		GVSelListGuildBossBattleSkillDetail list = MgrWnd.Find(ID_LIST) as GVSelListGuildBossBattleSkillDetail;
		if(list == null) {return;}

		list.Refresh(arList);
	}

	// 選択アイテムの横幅計算
	protected override int	CalcItemWidth()
	{
		return GVSelItemGuildBossBattleSkillDetail.CalcWidth();
	}

	// 選択アイテムの高さ計算
	protected override int	CalcItemHeight()
	{
		return GVSelItemGuildBossBattleSkillDetail.CalcHeight();
	}

	// リスト全体の横幅計算
	public static int	CalcWidth(int _col, int _row, int _row_max)
	{
		// e.g. 3 columns with 4 rows shown of 6: three item widths, MHX on each side, plus SCR_W
		// because 6 > 4 needs a vertical bar.
		int size = GVSelItemGuildBossBattleSkillDetail.CalcWidth() * _col + MHX*2;
		if(_row_max > _row)
		{
			size += SCR_W;
		}
		return size;
	}

	// リスト全体の高さ計算
	public static int	CalcHeight(int _row,  int _col, int _col_max)
	{
		// A horizontal bar takes height, so SCR_W is added when there are more columns than are
		// shown.
		int size = GVSelItemGuildBossBattleSkillDetail.CalcHeight() * _row + MHY*2;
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

		base.MakeHScroll();
	}

	// V-Scrollの縦移動バーを作成する
	protected override void	MakeVScroll()
	{
		// 必要ないなら作成不要
		if(m_nRowMax <= m_nRowShow ) {return;}

		// Removes the previous bar so the rebuilt one replaces it.
		MgrWnd.FindDestroy(ID_V_SCROLL);

		ChildFlickable flick = MgrWnd.Find(ID_LIST) as ChildFlickable;
		if(m_nRowShow == m_nRowMax)
		{
			if(flick != null)
			{
				flick.SetOffsetByRatioY(0);
			}

			return;
		}
		
		// Puts the bar 16 pixels to the right of the visible grid.
		int x = this.CalcGridShowWidth() + 16;
		int y = 0;
		int w = WndBase.SCR_W;
		int h = this.CalcGridShowHeight();
		
		// e.g. 4 rows shown of 10 gives 0.4; the early return keeps this below 1.
		float fRatio = (float)m_nRowShow / (float)m_nRowMax;
		
		ChildParamScrollBarV param = new ChildParamScrollBarV(fRatio);
		
		ChildScrollBar scr = MgrWnd.CreateScr(new InfoWnd(ID_V_SCROLL, x, y, w, h, this) { PARAM = param });

		if(flick != null)
		{
			// Restores the list's current vertical offset on the new bar so a rebuild does not
			// jump back to the top; a NaN offset is not passed on.
			float fOffSetY = flick.GetOffsetRatioY();

			if(!float.IsNaN(fOffSetY))
			{
				scr.SetSliderValue(fOffSetY);
			}
		}
	}
}
