/*
 * Lists home base facilities in a GVSelListHomebaseFacilityInfo sub-window and updates each
 * created item's build status on request. Whether a scroll bar is made depends on the parameter's
 * SHOW_ITEM, not on m_nItemShow, and any old bar is removed before a new one is made.
 */
using UnityEngine;

/*==============================================================*/
/*! ギルド拠点施設情報一覧
/*==============================================================*/
public class GVChildListHomebaseFacilityInfo : ChildListBase
{
	/*-----------------------------------------*/
	/*!> Public 関数群
	*/
	public GVChildListHomebaseFacilityInfo() { }

	public override void Start()
	{
		base.Start();
	}


	public override void Update()
	{
		base.Update();
	}


	//!> 選択リストを生成
	protected override void MakeSelectList()
	{
		GVSPListHomebaseFacilityInfo paramFacility = GetParam<GVSPListHomebaseFacilityInfo>();

		int w = CalcItemWidth();
		int h = CalcItemHeight() * (int)m_nItemNum;

		InfoWnd infoSel = new InfoWnd(ID_LIST, 0, 0, w, h, this);
		infoSel.PARAM			= paramFacility;
		infoSel.PARAM_SUBUI		= new WndParamSubUI(0, 0, w, CalcItemHeight() * m_nItemShow, this);

		MgrWnd.CreateSubUI<GVSelListHomebaseFacilityInfo>(infoSel, 2);
	}

	/*-----------------------------------------*/
	/*!> Protected 関数群
	*/

	//!> 選択アイテムの横幅
	protected override int CalcItemWidth()
	{
		return GVSelItemHomebaseFacilityInfo.CalcWidth();
	}

	//!> 選択アイテムの高さ
	protected override int CalcItemHeight()
	{
		return GVSelItemHomebaseFacilityInfo.CalcHeight();
	}

	//!> スクロール作成
	protected override void MakeScroll()
	{
		GVSPListHomebaseFacilityInfo paramFacility = GetParam<GVSPListHomebaseFacilityInfo>();
		// No bar when the facility count is at most SHOW_ITEM, e.g. 4 facilities with 6 shown.
		if(m_nItemNum <= paramFacility.SHOW_ITEM) {return;}

		// Removing the old bar first leaves only one bar after repeated calls.
		MgrWnd.FindDestroy(ID_SCROLL); //!< リスト下の空要素判定処理に伴い
		base.MakeScroll();
	}

	/*-----------------------------------------*/
	/*!> Public Static 関数群
	*/

	//!> リスト全体の横幅
	public static int CalcWidth()
	{
		return GVSelItemHomebaseFacilityInfo.CalcWidth() + WndBase.SCR_W;
	}

	//!> リスト全体の高さ
	public static int CalcHeight(int nShow)
	{
		// e.g. items 90 high with nShow 3 give 270.
		return GVSelItemHomebaseFacilityInfo.CalcHeight() * nShow;
	}

	/*-----------------------------------------*/
	/*!> Public 関数群 : リスト項目
	*/

	//!> 項目の建設状態を更新する
	public void UpdateListBuildStatus(bool bForce = false)
	{
		GVSelListHomebaseFacilityInfo pSelWnd = MgrWnd.Find(ID_LIST) as GVSelListHomebaseFacilityInfo;
		if(pSelWnd == null) {return;}

		for(int i = 0; i < pSelWnd.NUM_ITEM; ++i)
		{
			GVSelItemHomebaseFacilityInfo pItem = pSelWnd.GetItem(i) as GVSelItemHomebaseFacilityInfo;
			if(pItem == null) {continue;}

			// bForce is passed unchanged to every created item; empty slots are skipped.
			pItem.UpdateBuildStatus(bForce);
		}
	}
}
