/*
 * Builds GVSelItemViewContents windows for the entries of a GVSPListViewContents, one per row. The
 * list's VIEW_TYPE decides the row width and height.
 */
using UnityEngine;

public class GVSelListViewContents : SelListBase
{
  //============================================================
  //【処理】初期化
  //============================================================
  void Start()
  {
    base.Start();
  }

  //============================================================
  //【処理】更新
  //============================================================
  void Update()
  {
    base.Update();
  }

  public override void OnCreate()
	{
		// Adds nothing to the base OnCreate.
		base.OnCreate();
	}

  //============================================================
  //【処理】アイテムの作成
  //============================================================
  protected override void MakeSelectItem()
  {
		GVSPListViewContents param = GetParam<GVSPListViewContents>();
		
		//選択肢作成
		for(int i=0; i<m_nItemNum; i++)
		{
			// Skips indices beyond the list, so having fewer entries than m_nItemNum just means
			// fewer rows.
			if(param.PARAM.Count<=i){ continue; }
			
			//参照座標作成
			int x = 0;
			// Row height depends on VIEW_TYPE; with a height of 90, row 2 starts at y = 180.
			int y = CalcItemHeight()*i;
			
			//サイズ作成
			int width = CalcItemWidth();
			int height = CalcItemHeight();
			
			//設定
			 InfoWnd wnd = new InfoWnd(m_arChildID[i], 0, y, width, height, this);
			 GVSPItemViewContents item_param = param.PARAM[i];
			 item_param.SetShift(i);
       wnd.PARAM = item_param;
       MgrWnd.CreateWindow<GVSelItemViewContents>(wnd);
		}
  }
  
  //============================================================
  //【処理】アイテムのサイズ作成
  //============================================================
  protected override int CalcItemWidth()
  {
	GVSPListViewContents param = GetParam<GVSPListViewContents>();
	// Both sizes read the parameter again on every call, so they follow the current VIEW_TYPE.
	return GVSelItemViewContents.CalcWidth(param.VIEW_TYPE);
  }
  
  protected override int CalcItemHeight()
  {
	GVSPListViewContents param = GetParam<GVSPListViewContents>();
	return GVSelItemViewContents.CalcHeight(param.VIEW_TYPE);
  }
}
