/*
 * Builds the grid of enhancement category rows as child windows from the list in its
 * GVSPGridDockyardEnhanceCategory parameter. Refresh swaps that list and marks the grid invalid.
 * Rebuild destroys the existing children from last to first, then calls MakeSelectItem.
 * MakeSelectItem creates one GVSelItemDockyardEnhanceCategory per filled cell, sized by that item
 * class's fixed width and height.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVSelGridDockyardEnhanceCategory : SelGridBase
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelGridDockyardEnhanceCategory()
	{
	}
	
	/// <summary>
	/// 初期化処理
	/// </summary>
	void Start()
	{
		base.Start();
	}
	
	/// <summary>
	/// 更新処理
	/// </summary>
	void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 作成時の処理
	/// </summary>
	public override void OnCreate()
	{
		base.OnCreate();
	}

	/// <summary>
	/// 再生成
	/// </summary>
	public override void Rebuild()
	{
		// リスト削除
		// 作成したアイテムを戻す
		for(int i = m_arChild.Count - 1; i >= 0; --i)
		{
			// 削除
			m_arChild[i].Destroy();
		}
		
		// アイテム作成
		MakeSelectItem();
		
		base.Rebuild();
	}

	public void Refresh(List<GVSPItemDockyardEnhanceCategory> arList)
	{
		GVSPGridDockyardEnhanceCategory rParam = GetParam<GVSPGridDockyardEnhanceCategory>();
		rParam.PARAM = arList;
		// Nothing is rebuilt here; only the parameter list and the invalidate flag change.
		m_bInvalidate = true;
	}


	//================================================================================
	// オーバーライド / virtual
	//================================================================================
	
	/// <summary>
	/// 選択アイテム作成
	/// </summary>
	protected override void MakeSelectItem()
	{
		GVSPGridDockyardEnhanceCategory rParam = GetParam<GVSPGridDockyardEnhanceCategory>();

		for (int i = 0; i < m_nCol; ++i)
		{
			for (int j = 0; j < m_nRow; ++j)
			{
				// Cells whose index m_nCol * j + i reaches the list count get no window, so a list
				// shorter than the grid leaves empty cells. Example: with 2 columns and 3 items,
				// cell i=1, j=1 gives 2*1+1 = 3, which equals the count, so it is skipped.
				if(rParam.PARAM.Count <= m_nCol * j + i)
				{
					continue;
				}

				// 座標
				int nPosX = CalcItemWidth() * i + (int)GVSelItemDockyardEnhanceCategory.SEL_OFFSET_X * i;
				// X adds SEL_OFFSET_X once per column as a gap, while Y adds SEL_OFFSET_Y only
				// once as a top margin. With item size 320 by 45, cell i=1, j=2 lands at x = 320 +
				// 23 = 343 and y = 90 + 7 = 97.
				int nPosY = CalcItemHeight() * j + (int)GVSelItemDockyardEnhanceCategory.SEL_OFFSET_Y;
				// サイズ
				int nWidth  = CalcItemWidth();
				int nHeight = CalcItemHeight();

				InfoWnd rInfo = new InfoWnd(GetChildID(i, j), nPosX, nPosY, nWidth, nHeight, this);

				GVSPItemDockyardEnhanceCategory rItemParam = rParam.PARAM[m_nRow * i + j];

				rInfo.PARAM = rItemParam;
				MgrWnd.CreateWindow<GVSelItemDockyardEnhanceCategory>(rInfo);
			}
		}
	}

	/// <summary>
	/// コンテンツ幅 取得
	/// </summary>
	protected override int CalcItemWidth()
	{
		return GVSelItemDockyardEnhanceCategory.CalcWidth();
	}

	/// <summary>
	/// コンテンツ高さ 取得
	/// </summary>
	protected override int CalcItemHeight()
	{
		return GVSelItemDockyardEnhanceCategory.CalcHeight();
	}
};
