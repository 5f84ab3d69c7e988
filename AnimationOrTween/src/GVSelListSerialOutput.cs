/*
 * Lays out one GVSelItemSerialOutput window per GVSPItemSerialOutputList entry of a
 * GVSPListSerialOutput parameter, each row placed directly under the one before at a fixed size.
 */
using UnityEngine;

public class GVSelListSerialOutput : SelListBase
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
    GVSPListSerialOutput param = GetParam<GVSPListSerialOutput>();
		
	//選択肢作成
	for(int i=0; i<m_nItemNum; i++)
	{
		// Indices at or beyond the list length are skipped, so a list shorter than m_nItemNum just
		// gives fewer rows.
		if(param.PARAM.Count<=i){ continue; }
		
		//参照座標作成
		int x = 0;
		// For example, with a row height of 80, row 2 is placed at y = 160.
		int y = CalcItemHeight()*i;
		
		//サイズ作成
		int width = CalcItemWidth();
		int height = CalcItemHeight();
		
		//設定
		 InfoWnd wnd = new InfoWnd(m_arChildID[i], 0, y, width, height, this);
		 GVSPItemSerialOutputList item_param = param.PARAM[i];
		 // The row index is handed to the item through SetShift before the window is created.
		 item_param.SetShift(i);
     wnd.PARAM = item_param;
     MgrWnd.CreateWindow<GVSelItemSerialOutput>(wnd);
	}
  }
  
  //============================================================
  //【処理】アイテムのサイズ作成
  //============================================================
  protected override int CalcItemWidth()
  { return GVSelItemSerialOutput.CalcWidth();}
  protected override int CalcItemHeight()
	{ return GVSelItemSerialOutput.CalcHeight();}
  
}
