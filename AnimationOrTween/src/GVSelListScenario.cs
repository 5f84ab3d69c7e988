/*
 * Shows a GVSPListScenario as a vertical stack of GVSelItemScenario windows. Refresh stores a new
 * list and marks the list for rebuilding; Rebuild destroys every child and recreates the rows
 * before the base rebuild runs.
 */
using UnityEngine;

public class GVSelListScenario : SelListBase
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
		base.OnCreate();
	}

  public override void Rebuild()
	{
		// Counts down so that, if Destroy removes the entry from m_arChild, the indices still to
		// be visited stay valid.
		for(int i=m_arChild.Count-1; i>=0; i--)
		{
			m_arChild[i].Destroy();
		}
		
		// New rows come from whatever list the parameter holds now, which is how a Refresh takes
		// effect.
		MakeSelectItem();
		base.Rebuild();
	}
	
	public void Refresh(System.Collections.Generic.List<GVSPItemScenario> arList)
	{
		GVSPListScenario param = GetParam<GVSPListScenario>();
		param.PARAM = arList;
		// Nothing is rebuilt here, and m_nItemNum is left as it was, so rows are still capped at
		// the old count.
		m_bInvalidate = true;
	}
	
  //============================================================
  //【処理】アイテムの作成
  //============================================================
  protected override void MakeSelectItem()
  {
		GVSPListScenario param = GetParam<GVSPListScenario>();
		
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
			 InfoWnd wnd = new InfoWnd(m_arChildID[i], x, y, width, height, this);
			 GVSPItemScenario item_param = param.PARAM[i];
			 item_param.SetShift(i);
       wnd.PARAM = item_param;
       MgrWnd.CreateWindow<GVSelItemScenario>(wnd);
		}
  }
  
  //============================================================
  //【処理】アイテムのサイズ作成
  //============================================================
  protected override int CalcItemWidth()
  { return GVSelItemScenario.CalcWidth();}
  protected override int CalcItemHeight()
	{ return GVSelItemScenario.CalcHeight();}
  
}
