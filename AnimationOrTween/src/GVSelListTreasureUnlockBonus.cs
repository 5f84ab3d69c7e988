/*
 * Shows a GVSPListTreasureUnlockBonus as stacked GVSelItemTreasureUnlockBonus windows and lets
 * callers swap the list. Refresh only stores the new list and sets m_bInvalidate. Rebuild is where
 * the old children are destroyed and the rows are recreated from the current list, before the base
 * rebuild runs.
 */
using UnityEngine;

public class GVSelListTreasureUnlockBonus : SelListBase
{
  //============================================================
  //【処理】初期化
  //============================================================
  public void Start()
	{
		base.Start();
	}

  //============================================================
  //【処理】更新
  //============================================================
  public void Update()
	{
		base.Update();
	}

  //============================================================
  //【処理】リビルド
  //============================================================
  public override void Rebuild()
	{
		// Iterates from the last child down so that removals from m_arChild, if Destroy makes any,
		// do not shift the indices still to be visited.
		for(int i=m_arChild.Count-1; i>=0; i--)
		{
			m_arChild[i].Destroy();
		}
		
		// Rows are rebuilt from the parameter's current list, so a list given to Refresh shows up
		// here.
		MakeSelectItem();
		base.Rebuild();
	}
	
	//============================================================
	//【処理】リフレッシュ
	//============================================================
	public void Refresh(System.Collections.Generic.List<GVSPItemTreasureUnlockBonus> arList)
	{
		GVSPListTreasureUnlockBonus param = GetParam<GVSPListTreasureUnlockBonus>();
		param.PARAM = arList;
		// m_nItemNum is not changed, so MakeSelectItem still creates at most the old number of
		// rows.
		m_bInvalidate = true;
	}

  //============================================================
  //【処理】アイテムの作成
  //============================================================
  protected override void MakeSelectItem()
  {
		GVSPListTreasureUnlockBonus param = GetParam<GVSPListTreasureUnlockBonus>();
		
		//選択肢作成
		for(int i=0; i<m_nItemNum; i++)
		{
			if(param.PARAM.Count<=i){ continue; }
			
			//参照座標作成
			int x = 0;
			int y = CalcItemHeight()*i;
			
			//サイズ作成
			int width = CalcItemWidth();
			int height = CalcItemHeight();
			
			//設定
			InfoWnd wnd = new InfoWnd(m_arChildID[i], 0, y, width, height, this);
			GVSPItemTreasureUnlockBonus item_param = param.PARAM[i];
			item_param.SetShift(i);
			wnd.PARAM = item_param;
			MgrWnd.CreateWindow<GVSelItemTreasureUnlockBonus>(wnd);
		}
  }
  
  //============================================================
  //【処理】アイテムのサイズ作成
  //============================================================
  protected override int CalcItemWidth()
  { return GVSelItemTreasureUnlockBonus.CalcWidth();}
  protected override int CalcItemHeight()
  { return GVSelItemTreasureUnlockBonus.CalcHeight();}
}
