/*
 * Lays out discovery items row by row, one window per entry of the grid parameter's list. Refresh
 * only swaps in a new list and sets the invalidate flag. Rebuild destroys the existing children
 * from last to first, recreates the items, then runs the base rebuild. Cell size comes from the
 * parameter's FLAG. During the report tutorial, the CARNAC_ID item gets an arrow if the current
 * request view was reached from the palace.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 探索.
/// </summary>
public class GVSelGridDiscover : SelGridBase
{
	/// <summary>
	/// Discovery ID that gets a tutorial arrow during the report tutorial.
	/// </summary>
	public static int CARNAC_ID = 149;

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVSelGridDiscover()
	{
	}

	/// <summary>
	/// 開始.
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 更新.
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 再構築.
	/// </summary>
	public override void Rebuild()
	{
		// 子を全削除.
		for ( int i = m_arChild.Count - 1; i >= 0; --i ) {
			m_arChild[ i ].Destroy();
		}

		MakeSelectItem();

		// 親を再構築.
		base.Rebuild();
	}

	/// <summary>
	/// スクロールする.
	/// </summary>
	public void Refresh( List<GVSPItemDiscover> arList )
	{
		GVSPGridDiscover rPP = GetParam<GVSPGridDiscover>();

		rPP.PARAM = arList;

		m_bInvalidate = true;
	}

	/// <summary>
	/// 選択肢作成.
	/// </summary>
	protected override void MakeSelectItem()
	{
		// パラメータを取得.		
		GVSPGridDiscover rPP = GetParam<GVSPGridDiscover>();
		for ( int i = 0; i < m_nRow; ++i ) {
			for ( int j = 0; j < m_nCol; ++j ) {
				// Cells past the end of the list are skipped. For example, with 3 columns, 2 rows
				// and 4 items, indexes 4 and 5 are skipped, so the second row holds one item.
				if ( rPP.PARAM.Count <= ( m_nCol * i ) + j ) { continue; }

				int nX = CalcItemWidth() * j;
				int nY = CalcItemHeight() * i;
				int nW = CalcItemWidth();
				int nH = CalcItemHeight();

				// 各選択肢ウィンドウ(ボタン)を生成.
				InfoWnd atBtnParent = new InfoWnd( GetChildID( j, i ), nX, nY, nW, nH, this );
				GVSPItemDiscover param = rPP.PARAM[ ( m_nCol * i ) + j ];
				// Shift is column plus row, so cells on the same diagonal share a value; (0,1) and
				// (1,0) both get 1.
				param.SetShift( j + i );
				SetDelay( param, i, j );
				atBtnParent.PARAM = param;
				var rSelItemDiscover = MgrWnd.CreateWindow<GVSelItemDiscover>( atBtnParent );

				// 初心者チュートリアルに必要な処理.
				if ( TBL_TUTORIAL.IsReportTutorial() == true && (int)param.ID == CARNAC_ID ) {
					GVWndViewBase rBaseView = MgrGVApp.GetView();
					if ( rBaseView != null && rBaseView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.REQUEST ) {
						GVWndRequestView rRequestView = rBaseView as GVWndRequestView;
						if ( rRequestView.TRANSIT == GVWndRequestView.E_TRANSIT.PALACE ) {
							TBL_TUTORIAL.SetArrow( rSelItemDiscover, false, 0 );
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// アイテム一つの幅の取得.
	/// </summary>
	protected override int CalcItemWidth() {
		GVSPGridDiscover rPP = GetParam<GVSPGridDiscover>();
		return GVSelItemDiscover.CalcWidth( rPP.FLAG );
	}

	/// <summary>
	/// アイテム一つの縦の高さ.
	/// </summary>
	protected override int CalcItemHeight() {
		GVSPGridDiscover rPP = GetParam<GVSPGridDiscover>();
		return GVSelItemDiscover.CalcHeight( rPP.FLAG );
	}
}
