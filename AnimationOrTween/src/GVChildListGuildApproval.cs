/*
 * Holds the guild approval list, whose contents can be swapped through Replace without recreating
 * the window. MakeSelectList creates the GVSelListGuildApproval sub-window. Replace hands new data
 * to that sub-window, records the new parameter and item count, and then rebuilds the vertical
 * scroll bar, whose size depends on that count.
 */
using UnityEngine;
using System;

/*==============================================================*/
/*! ギルド審査一覧
/*==============================================================*/
public class GVChildListGuildApproval : ChildListBase
{
	/*-----------------------------------------*/
	//!> フィルタ状態
    public enum	E_APPROVAL
    {
        /// <summary>
        /// INVALID is 0, so REQUEST and OFFER take 1 and 2.
        /// </summary>
        INVALID	= 0,

		REQUEST,	//!< 申請一覧
        OFFER,		//!< 勧誘一覧
    }

	/*-----------------------------------------*/
	/*!> Public 関数群
	*/
	public GVChildListGuildApproval() { }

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
		GVSPListGuildApproval paramApproval = GetParam<GVSPListGuildApproval>();

		int w = CalcItemWidth();
		int h = CalcItemHeight() * (int)m_nItemNum;

		InfoWnd infoSel = new InfoWnd(ID_LIST, 0, 0, w, h, this);
		infoSel.PARAM			= paramApproval;
		infoSel.PARAM_SUBUI		= new WndParamSubUI(0, 0, w, CalcItemHeight() * m_nItemShow, this);

		MgrWnd.CreateSubUI<GVSelListGuildApproval>(infoSel, 2);
	}

	//!> リストを交換する
	public void Replace(GVSPListGuildApproval rParam)
	{
		GVSelListGuildApproval pSelWnd = MgrWnd.Find(ID_LIST) as GVSelListGuildApproval;
		if(pSelWnd == null) {return;}

		pSelWnd.Replace(rParam);
		m_infoInit.PARAM = rParam;
		// Must be set before MakeScroll, which divides by m_nItemNum to size the bar.
		m_nItemNum = rParam.MAX_ITEM;

		MakeScroll();
	}

	/*-----------------------------------------*/
	/*!> Protected 関数群
	*/
	protected override void MakeScroll()
	{
		int x = m_infoInit.WIDTH - WndBase.SCR_W + 4;
		int y = 0;
		int w = WndBase.SCR_W;
		int h = CalcItemHeight() * m_nItemShow;
		// e.g. 5 shown of 20 gives 0.25; 5 shown of 3 gives 1.67, clamped to 1.
		float fRatio = Mathf.Clamp01((float)m_nItemShow / (float)m_nItemNum);
		ChildParamScrollBarV param = new ChildParamScrollBarV(fRatio);
		
		// Removing the old bar first leaves only one bar after repeated Replace calls.
		MgrWnd.FindDestroy(ID_SCROLL); //!< リスト下の空要素判定処理に伴い
		MgrWnd.CreateScr(new InfoWnd(ID_SCROLL, x, y, w, h, this) { PARAM = param });
	}


	//!> 選択アイテムの横幅
	protected override int CalcItemWidth()
	{
		return GVSelItemGuildApproval.CalcWidth();
	}

	//!> 選択アイテムの高さ
	protected override int CalcItemHeight()
	{
		return GVSelItemGuildApproval.CalcHeight();
	}

	/*-----------------------------------------*/
	/*!> Public Static 関数群
	*/

	//!> リスト全体の横幅
	public static int CalcWidth()
	{
		return GVSelItemGuildApproval.CalcWidth() + WndBase.SCR_W;
	}

	//!> リスト全体の高さ
	public static int CalcHeight(int _show)
	{
		return GVSelItemGuildApproval.CalcHeight() * _show;
	}
}
