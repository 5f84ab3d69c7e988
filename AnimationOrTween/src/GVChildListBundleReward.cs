//=============================================================================
//	ギャラクシーギア用 賞品リスト子ウィンドウ.
//=============================================================================
using UnityEngine;

public class GVChildListBundleReward : ChildListBase {

	public GVChildListBundleReward() {
	}

	// Use this for initialization
	void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}

	/// <summary>
	/// Adds nothing to base.OnCreate.
	/// </summary>
	public override void OnCreate ()
	{
		base.OnCreate ();
	}

	static public int CalcWidth()
	{
		// Width is the item width plus SCR_W.
		return GVSelItemBundleReward.CalcWidth() + SCR_W;
	}

	static public int CalcHeight(int _show)
	{
		return GVSelItemBundleReward.CalcHeight() * _show;
	}

	protected override int CalcItemWidth()
	{
		return GVSelItemBundleReward.CalcWidth();
	}
	
	protected override int CalcItemHeight()
	{
		return GVSelItemBundleReward.CalcHeight();
	}
	
	/** Scroll */
	protected override void MakeScroll() {
		// The existing bar is always destroyed first, so a list that shrinks to SHOW_ITEM items or
		// fewer loses its bar; base.MakeScroll builds a new one only when the items exceed
		// SHOW_ITEM.
		MgrWnd.FindDestroy(ID_SCROLL);
		GVSPListBundleReward p = GetParam<GVSPListBundleReward>();
		if(m_nItemNum <= p.SHOW_ITEM) {
			return;
		}
		base.MakeScroll();
	}

	/** リストを作成 */
	protected override void MakeSelectList()
	{
		GVSPListBundleReward rInParam = GetParam<GVSPListBundleReward>();
		
		int x = 0;
		int y = 0;
		int w = CalcItemWidth();
		int h = CalcItemHeight() * m_nItemNum;

		// The visible height covers m_nItemShow items while the content height h covers all
		// m_nItemNum; e.g. 12 items with 5 shown give 12 and 5 item heights.
		int listHeight = CalcItemHeight() * m_nItemShow;
		MgrWnd.CreateSubUI<GVSelListBundleReward>
		(
			new InfoWnd(ID_LIST, 0, 0, w, h, this)
			{
				PARAM = rInParam,
				PARAM_SUBUI = new WndParamSubUI(x, y, w, listHeight, this, false),
			},
			2
		);
	}

}
