/*
 * Lists notice contents whose item sizes depend on a view type. CalcItemWidth and CalcItemHeight
 * read VIEW_TYPE from the GVSPListViewContents parameter, so that parameter must be set before the
 * list is built. MakeSelectList creates a GVSelListViewContents sub UI that spans all items and
 * has a viewport of m_nItemShow rows. MakeScroll removes any existing bar and builds a new one
 * only when the items exceed SHOW_ITEM.
 */
using UnityEngine;

////-------------------------------------------------------------------
/** お知らせ用リスト  */
public class GVChildListViewContents : ChildListBase
{
	////---------------------------------------------------------
	public GVChildListViewContents()
	{
	}

	////---------------------------------------------------------
	void Start()
	{
		base.Start();
	}

	////---------------------------------------------------------
	void Update()
	{
		base.Update();
	}

	////---------------------------------------------------------
	/** 作成時処理 */
	public override void OnCreate()
	{		
		base.OnCreate();
	}

	////---------------------------------------------------------
	/** 幅の算出 */
	public static int CalcWidth( GVWndViewBase.E_VIEW_TYPE _eType )
	{
		// The static width adds the scroll bar width to the item width of the given view type.
		return GVSelItemViewContents.CalcWidth( _eType ) + WndBase.SCR_W;
	}

	////---------------------------------------------------------
	/** 高さの算出 */
	public static int CalcHeight( GVWndViewBase.E_VIEW_TYPE _eType, int _show )
	{
		return GVSelItemViewContents.CalcHeight( _eType ) * _show;
	}

	////---------------------------------------------------------
	/** 表示するアイテムの横幅を算出 */
	protected override int CalcItemWidth()
	{
		// Width and height both read the same VIEW_TYPE, so the two item dimensions always belong
		// to one type.
		GVSPListViewContents pSPList = GetParam<GVSPListViewContents>();
		// Item size varies by VIEW_TYPE, which the parameter must carry.
		return GVSelItemViewContents.CalcWidth( pSPList.VIEW_TYPE );
	}

	////---------------------------------------------------------
	/** 表示するアイテムの縦幅を算出 */
	protected override int CalcItemHeight()
	{
		GVSPListViewContents pSPList = GetParam<GVSPListViewContents>();
		return GVSelItemViewContents.CalcHeight( pSPList.VIEW_TYPE );
	}

	////---------------------------------------------------------
	/** スクロールバーの作成 */
	protected override void MakeScroll()
	{
		// Removing the bar before the check keeps a shortened list from showing an outdated one.
		MgrWnd.FindDestroy(ID_SCROLL);
		GVSPListViewContents pSPList = this.GetParam<GVSPListViewContents>();

		// スクロールバーサイズ
		if( m_nItemNum <= pSPList.SHOW_ITEM )
		{
			// No bar is built when the item count is equal to SHOW_ITEM or below it.
			return;
		}

		// 作成
		base.MakeScroll();
	}

	////---------------------------------------------------------
	/** 選択系リストの作成 */
	protected override void MakeSelectList()
	{
		// 表示情報
		GVSPListViewContents pSPList = this.GetParam<GVSPListViewContents>();

		int x = 0;
		int y = 0;
		int w = CalcItemWidth();
		// The full height is all items times the item height of this view type.
		int h = CalcItemHeight() * m_nItemNum;
		// Visible height for m_nItemShow rows of this view type.
		int fsizeH = CalcHeight( pSPList.VIEW_TYPE, m_nItemShow );

		InfoWnd pInfoWnd = new InfoWnd(ID_LIST, x, y, w, h, this);
		
		pInfoWnd.PARAM         = pSPList;
		pInfoWnd.PARAM_SUBUI   = new WndParamSubUI( x, y, w, fsizeH, this, false );

		MgrWnd.CreateSubUI<GVSelListViewContents>(pInfoWnd, 2);
	}
}
