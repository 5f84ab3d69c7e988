/*
 * Builds one GVSelItemRuin window per entry of a GVSPListRuin parameter and stacks them top to
 * bottom. The list's FLAG decides the row width and height.
 */
using UnityEngine;

public class GVSelListRuin : SelListBase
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
    GVSPListRuin param = GetParam<GVSPListRuin>();

		//選択肢作成
		for(int i=0; i<m_nItemNum; i++)
		{
			// Rows past the end of the list are skipped, so m_nItemNum may exceed the list length;
			// entries past m_nItemNum are never shown.
			if(param.PARAM.Count<=i){ continue; }
			
			//参照座標作成
			int x = 0;
			// For example, if CalcItemHeight gives 120, row 3 sits at y = 360.
			int y = CalcItemHeight()*i;
			
			//サイズ作成
			int width = CalcItemWidth();
			int height = CalcItemHeight();
			
			//設定
			 InfoWnd wnd = new InfoWnd(m_arChildID[i], 0, y, width, height, this);
			 GVSPItemRuin item_param = param.PARAM[i];
			 item_param.SetShift(i);
			 // Each item also gets its row index through SetDelay before its window is created.
			 SetDelay<GVSPItemRuin>(item_param, i);
			 wnd.PARAM = item_param;
			 MgrWnd.CreateWindow<GVSelItemRuin>(wnd);
		}
  }

  protected override int CalcItemWidth()
  {
	GVSPListRuin param = GetParam<GVSPListRuin>();
	return GVSelItemRuin.CalcWidth(param.FLAG);
  }

  protected override int CalcItemHeight()
	{
	  GVSPListRuin param = GetParam<GVSPListRuin>();
	  return GVSelItemRuin.CalcHeight(param.FLAG);
	}
}
