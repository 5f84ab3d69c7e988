/*
 * Lays out the guild donation log as a GVSelListGuildDonateLog sub-window whose item size depends
 * on the list parameter's KIND, so one class serves every log kind. The static CalcWidth and
 * CalcHeight take the kind directly so the outer window can be sized before the list exists.
 */
using UnityEngine;

/*==============================================================*/
//! ギルド献上ログ一覧
/*==============================================================*/
public class GVChildListGuildDonateLog : ChildListBase
{	

	public GVChildListGuildDonateLog()
	{
	}

	public override void Start()
	{
	}

	public override void Update()
	{
		base.Update();
	}

	// 選択リスト初期化
	protected override void	MakeSelectList()
	{
		GVSPListGuildDonateLog param = GetParam<GVSPListGuildDonateLog>();

		int		w		= this.CalcItemWidth();
		int		h		= this.CalcItemHeight() * (int)m_nItemNum;
		InfoWnd	info	= new InfoWnd(ID_LIST, 0, 0, w, h, this);

		info.PARAM			= param;
		info.PARAM_SUBUI	= new WndParamSubUI(0, 0, w, this.CalcItemHeight() * m_nItemShow, this);

		MgrWnd.CreateSubUI<GVSelListGuildDonateLog>(info, 2);
	}

	/*-----------------------------------------*/
	/*!> Public Static 関数群
	*/

	//!> リスト全体の横幅
	public static int CalcWidth(GVSPItemGuildDonateLog.E_KIND eKind)
	{
		// Item width for the kind, a 28-pixel margin and the scroll bar width.
		return GVSelItemGuildDonateLog.CalcWidth(eKind) + 28 + WndBase.SCR_W;
	}

	//!> リスト全体の高さ
	public static int CalcHeight(GVSPItemGuildDonateLog.E_KIND eKind, int _show)
	{
		// e.g. items 36 high for a kind with _show 5 give 180.
		return GVSelItemGuildDonateLog.CalcHeight(eKind) * _show;
	}

	/*-----------------------------------------*/
	/*!> Protected 関数群
	*/


	//!> 選択アイテムの横幅
	protected override int CalcItemWidth()
	{
		GVSPListGuildDonateLog param = GetParam<GVSPListGuildDonateLog>();
		// The kind chosen here must match the one given to the static methods, or the outer window
		// and items differ in size.
		return GVSelItemGuildDonateLog.CalcWidth(param.KIND);
	}


	//!> 選択アイテムの高さ
	protected override int CalcItemHeight()
	{
		GVSPListGuildDonateLog param = GetParam<GVSPListGuildDonateLog>();
		return GVSelItemGuildDonateLog.CalcHeight(param.KIND);
	}
}
