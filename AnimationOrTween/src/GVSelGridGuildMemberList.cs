/*
 * Lists guild members as a grid of GVSelItemGuildMemberList windows, one per entry, placed
 * row-major. Refresh replaces the entry list and raises the invalidate flag. Rebuild destroys all
 * children, recreates them and then runs the base rebuild.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ギルドメンバー一覧用選択肢.
/// </summary>
public class GVSelGridGuildMemberList : SelGridBase
{
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVSelGridGuildMemberList()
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
	/// 選択肢作成.
	/// </summary>
	protected override void MakeSelectItem()
	{
		// パラメータを取得.
		GVSPGridGuildMemberList rPP = GetParam<GVSPGridGuildMemberList>();
		for ( int i = 0; i < m_nRow; ++i )
		{
			for ( int j = 0; j < m_nCol; ++j )
			{
				// With 1 column each row holds one entry, so row i reads entry i. Rows past the
				// list count are skipped.
				if ( rPP.PARAM.Count <= ( m_nCol * i ) + j ) { continue; }

				int nX = CalcItemWidth() * j;
				int nY = CalcItemHeight() * i;
				int nW = CalcItemWidth();
				int nH = CalcItemHeight();

				// 各選択肢ウィンドウ(ボタン)を生成.
				InfoWnd atBtnParent = new InfoWnd( GetChildID( j, i ), nX, nY, nW, nH, this );
				atBtnParent.PARAM = rPP.PARAM[ ( m_nCol * i ) + j ];
				
				var param = rPP.PARAM[(m_nCol * i) + j];
				// The shift is row plus column on the param already attached to the window, and no
				// delay is applied.
				param.SetShift(i + j);
				MgrWnd.CreateWindow<GVSelItemGuildMemberList>(atBtnParent);
			}
		}
	}

	/// <summary>
	/// 再構築.
	/// </summary>	
	public override void Rebuild()
	{
		// 子を全削除.
		for ( int i = m_arChild.Count - 1; i >= 0; --i )
		{
			// Walks backward so that, if Destroy removes the child from m_arChild, the indices
			// still to visit stay valid.
			m_arChild[ i ].Destroy();
		}

		MakeSelectItem();

		// 親を再構築.
		base.Rebuild();
	}

	/// <summary>
	/// スクロールする.
	/// </summary>
	public void Refresh( List<GVSPItemGuildMemberList> arList )
	{
		GVSPGridGuildMemberList rPP = GetParam<GVSPGridGuildMemberList>();

		rPP.PARAM = arList;

		// No items are recreated here; only the flag is set.
		m_bInvalidate = true;
	}

	/// <summary>
	/// アイテム一つの幅の取得.
	/// </summary>
	protected override int CalcItemWidth()
	{
		return GVSelItemGuildMemberList.CalcWidth();
	}

	/// <summary>
	/// アイテム一つの縦の高さ.
	/// </summary>
	protected override int CalcItemHeight()
	{
		return GVSelItemGuildMemberList.CalcHeight();
	}
}
