/*
 * Turns a GVSPListString parameter into a column of GVSelItemString windows. Each window gets its
 * list entry directly as its parameter, with no per-item setup.
 */
using UnityEngine;

public class GVSelListString : SelListBase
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
  //【処理】アイテムの作成
  //============================================================
  protected override void MakeSelectItem()
  {
    GVSPListString param = GetParam<GVSPListString>();
		
		//選択肢作成
		for(int i=0; i<m_nItemNum; i++)
		{
			// Only indices below both m_nItemNum and the list length get a window.
			if(param.PARAM.Count<=i){ continue; }
			
			//参照座標作成
			int x = 0;
			// Rows stack at multiples of the row height; with a height of 50, row 4 starts at y =
			// 200.
			int y = CalcItemHeight()*i;
			
			//サイズ作成
			int width = CalcItemWidth();
			// Width and height are fixed values from GVSelItemString, the same for every row.
			int height = CalcItemHeight();
			
			//設定
      MgrWnd.CreateWindow<GVSelItemString>(new InfoWnd(m_arChildID[i], 0, y, width, height, this) { PARAM=param.PARAM[i] });
		}
  }
  
  //============================================================
  //【処理】アイテムのサイズ作成
  //============================================================
  protected override int CalcItemWidth()
  {return GVSelItemString.CalcWidth();}
  protected override int CalcItemHeight()
  {return GVSelItemString.CalcHeight();}
}
