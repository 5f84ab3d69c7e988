/*
 * Shows the guild board log. Each entry's height depends on its text, so the list tracks pixel
 * heights instead of item counts. m_nAllHeight is the summed height of every entry and
 * m_nShowHeight the visible height. MakeSelectList sets both before creating the sub-window, and
 * the overridden height, move and ratio methods and MakeScroll read them. Refresh and Replace push
 * new data into the existing GVSelListGuildBBSLog and then rebuild the bar.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/*==============================================================*/
/*! ギルド掲示板ログ一覧
/*==============================================================*/
public class GVChildListGuildBBSLog : ChildListBase
{
	//!> 表示高さ
	private int m_nShowHeight;

	//!> 全体高さ
	private int m_nAllHeight;

	/*-----------------------------------------*/
	/*!> Public 関数群
	*/
	public GVChildListGuildBBSLog() { }

	public void Start()
	{
		base.Start();
	}


	public void Update()
	{
		base.Update();
	}


	//!> 選択リストを生成
	protected override void MakeSelectList()
	{
		GVSPListGuildBBSLog paramBBSLog = GetParam<GVSPListGuildBBSLog>();

		int w = CalcItemWidth();
		m_nAllHeight = CalcAllHeight();
		m_nShowHeight = CalcHeight();

		InfoWnd infoSel = new InfoWnd(ID_LIST, 0, 0, w, m_nAllHeight, this);
		infoSel.PARAM			= paramBBSLog;
		infoSel.PARAM_SUBUI		= new WndParamSubUI(0, 0, w, m_nShowHeight, this);

		MgrWnd.CreateSubUI<GVSelListGuildBBSLog>(infoSel, 2);
	}

	//!> スクロール作成
	protected override void MakeScroll()
	{
		int x = m_infoInit.WIDTH - WndBase.SCR_W + 4;
		int y = 0;
		int w = WndBase.SCR_W;

		// e.g. 352 visible of 704 gives 0.5; an empty log divides by zero, giving infinity, which
		// Clamp01 turns into 1.
		float fRatio = Mathf.Clamp01((float)m_nShowHeight / (float)m_nAllHeight);
		ChildParamScrollBarV param = new ChildParamScrollBarV(fRatio);

		// Removing the old bar first leaves only one bar after repeated Refresh or Replace calls.
		MgrWnd.FindDestroy(ID_SCROLL);
		MgrWnd.CreateScr(new InfoWnd(ID_SCROLL, x, y, w, m_nShowHeight, this) { PARAM = param });
	}


	//!> リスト表示高さ
	protected override int CalcListShowHeight()		{ return m_nShowHeight;	}


	//!> リスト全体高さ
	protected override int CalcListMaxHeight()		{ return m_nAllHeight;	}


	//!> 上下移動高さ
	protected override float CalcMoveHeight()
	{
		// Scrollable distance, e.g. 704 minus 352 gives 352.
		return m_nAllHeight - m_nShowHeight;
	}


	//!> スクロールバー比率計算
	protected override void CalcScrollRatio()
	{
		// A full bar when all content fits; otherwise visible over total, e.g. 352 of 1056 gives
		// one third.
		m_fScrollRatio = 1.0f;
		if(m_nAllHeight > m_nShowHeight)
		{
			m_fScrollRatio = (float)m_nShowHeight / (float)m_nAllHeight;
		}
	}


	//!> リストを作り直す
	public void Refresh(List<GVSPItemGuildBBSLog> arList)
	{
		GVSelListGuildBBSLog pSelWnd = MgrWnd.Find(ID_LIST) as GVSelListGuildBBSLog;
		if(pSelWnd == null) {return;}

		// m_nAllHeight is recomputed from the new list before the bar is rebuilt.
		pSelWnd.Refresh(arList);
		int nAllHeight = 0;
		foreach(GVSPItemGuildBBSLog paramItem in arList)
		{
			nAllHeight += GVSelItemGuildBBSLog.CalcItemHeight(paramItem.BBS_DATA.TEXT);
		}
		m_nAllHeight = nAllHeight;
		MakeScroll();
	}
	public void Replace(GVSPListGuildBBSLog paramBBSLog)
	{
		GVSelListGuildBBSLog pSelWnd = MgrWnd.Find(ID_LIST) as GVSelListGuildBBSLog;
		if(pSelWnd == null) {return;}

		pSelWnd.Replace(paramBBSLog);
		m_infoInit.PARAM = paramBBSLog;
		m_nItemNum = paramBBSLog.MAX_ITEM;
		// Both heights are recomputed after the swap so MakeScroll sizes the bar from the new log.
		m_nAllHeight = CalcAllHeight();
		m_nShowHeight = CalcHeight();

		MakeScroll();
	}


	//!> 選択アイテムの横幅
	protected override int CalcItemWidth()
	{
		return GVSelItemGuildBBSLog.CalcWidth();
	}


	//!> 選択アイテムの高さ
	protected override int CalcItemHeight()
	{
		return GVSelItemGuildBBSLog.CalcHeight();
	}


	//!> リストの全体高さ
	protected int CalcAllHeight()
	{
		GVSPListGuildBBSLog paramBBSLog = GetParam<GVSPListGuildBBSLog>();
		List<GVSPItemGuildBBSLog> arParam = paramBBSLog.PARAM;

		int nAllHeight = 0;
		foreach(GVSPItemGuildBBSLog paramItem in arParam)
		{
			nAllHeight += GVSelItemGuildBBSLog.CalcItemHeight(paramItem.BBS_DATA.TEXT);
		}

		return nAllHeight;
	}

	/*-----------------------------------------*/
	/*!> Public Static 関数群
	*/

	//!> リスト全体の横幅
	public static int CalcWidth()
	{
		return GVSelItemGuildBBSLog.CalcWidth() + WndBase.SCR_W;
	}

	//!> リスト全体の高さ
	public static int CalcHeight()
	{
		// Fixed visible height, whatever the number of entries.
		return 352;
	}
}
