/*
 * Builds the enhancement view list. MakeSelectItem stacks one GVSelItemDockyardEnhanceView per row
 * vertically, using the child IDs in m_arChildID and the fixed item size. Slots past the end of
 * the row list are skipped. Each row's parameter gets SetShift(i) before its window is created.
 */
using UnityEngine;

public class GVSelListDockyardEnhanceView : SelListBase
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelListDockyardEnhanceView()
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
	/// 生成時の処理
	/// </summary>
	public override void OnCreate()
	{
		base.OnCreate();
	}
	
	/// <summary>
	/// 選択アイテム作成
	/// </summary>
	protected override void MakeSelectItem()
	{
		GVSPListDockyardEnhanceView rParam = GetParam<GVSPListDockyardEnhanceView>();
		
		// 部品作成
		for(int i=0; i<m_nItemNum; ++i)
		{
			// m_nItemNum may exceed the number of rows; the extra slots create no window.
			if(rParam.PARAM.Count <= i) continue;
			int nPosX = 0;
			// Rows sit flush at x 0 and step down by the item height, so row 2 starts at y = 70 *
			// 2 = 140.
			int nPosY = CalcItemHeight() * i;
			
			int nWidth = CalcItemWidth();
			int nHeight = CalcItemHeight();
			
			InfoWnd rInfo = new InfoWnd(m_arChildID[i], nPosX, nPosY, nWidth, nHeight, this);

			GVSPItemDockyardEnhanceView rItemParam = rParam.PARAM[i];
			rItemParam.SetShift(i);

			rInfo.PARAM = rItemParam;
			MgrWnd.CreateWindow<GVSelItemDockyardEnhanceView>(rInfo);
        }
     }
    
    /// <summary>
    /// コンテンツ幅 取得
    /// </summary>
    protected override int CalcItemWidth()
    {
		return GVSelItemDockyardEnhanceView.CalcWidth();
    }
	
	/// <summary>
	/// コンテンツ高さ 取得
	/// </summary>
	protected override int CalcItemHeight()
	{
		return GVSelItemDockyardEnhanceView.CalcHeight();
	}
};
