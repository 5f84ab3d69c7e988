/*
 * Lists GVSPItemShipSkillProb entries as stacked GVSelItemShipSkillProb windows. MakeSelectItem
 * builds the first set of rows. Replace swaps in a new GVSPListShipSkillProb: it reuses the child
 * windows that already exist, destroys the extras, creates the missing rows, resizes the scroll
 * area, and then stores the new parameter.
 */
using UnityEngine;

public class GVSelListShipSkillProb : SelListBase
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
  
  public void Replace(GVSPListShipSkillProb rNewParam)
	{
		GVSPListShipSkillProb curParam = GetParam<GVSPListShipSkillProb>();
		System.Collections.Generic.List<GVSPItemShipSkillProb> arNewList = rNewParam.PARAM;

		int nSameCount = 0;		//既に居る子が再利用できる数
		int nNewCount = arNewList.Count;//新しく作りたい子の数

		// Walks the old rows; m_nItemNum and the current PARAM still describe the previous list
		// here, which is why they are updated only at the end.
		for ( int i = 0; i < m_nItemNum; ++i )
		{
			if ( curParam.PARAM.Count <= i )
			{ continue; }

			GVSelItemShipSkillProb st_ItemWnd = MgrWnd.Find(GetChildID(i)) as GVSelItemShipSkillProb;

			//子がいる場合は再利用
			if ( st_ItemWnd != null )
			{
				// For example, 5 old rows and 3 new items reuse rows 0 to 2 and destroy rows 3 and
				// 4; nSameCount ends at 5, so no new windows are made.
				if ( nSameCount < nNewCount )
				{
					st_ItemWnd.Replace(arNewList[nSameCount]);
				}
				else
				{
					//足りなかったので削除
					MgrWnd.FindDestroy( m_arChildID[nSameCount] );
				}
				
				nSameCount++;
			}
		}

		//既に居る子の再利用が済んだので、足りない子供を作る
		for ( int i = nSameCount; i < nNewCount; ++i )
		{
			//Flickable上の座標(実座標はスクロールに影響される)
			int y = CalcItemHeight() * i;

			//サイズ作成
			int width = GVSelItemShipSkillProb.CalcWidth();
			int height = GVSelItemShipSkillProb.CalcHeight();

			// For example, 2 old rows and 4 new items reuse rows 0 and 1, and this loop creates
			// rows 2 and 3.
			GVSPItemShipSkillProb item_param = arNewList[i];
			item_param.SetShift( i );
			this.SetDelay<GVSPItemShipSkillProb>( item_param, i );
			MgrWnd.CreateWindow<GVSelItemShipSkillProb>( new InfoWnd( GetChildID( i ), 0, y, width, height, this ) { PARAM = item_param } );
		}

		//選択肢作成が終わったのでFlickableの範囲を設定
		UnityEngine.Rect ar = m_infoInit.PARAM_SUBUI.CAM_RECT;
		// The content height is the row height times the new count, so 4 rows of 100 give 400; the
		// visible size comes from CAM_RECT.
		SetFlickableRange(
			(int)ar.width,
			(int)ar.height,
			CalcItemWidth(),
			CalcItemHeight() * nNewCount
			);

		//差し替えたのでパラメータを新しい情報に
		m_infoInit.PARAM = rNewParam;
		// Updated last so that the next Replace or MakeSelectItem walks the new row count.
		m_nItemNum = nNewCount;
		SetParam( rNewParam );
	}

  //============================================================
  //【処理】アイテムの作成
  //============================================================
  protected override void MakeSelectItem()
  {
		GVSPListShipSkillProb param = GetParam<GVSPListShipSkillProb>();
		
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
			GVSPItemShipSkillProb item_param = param.PARAM[i];
			item_param.SetShift(i);
			wnd.PARAM = item_param;
			MgrWnd.CreateWindow<GVSelItemShipSkillProb>(wnd);
		}
  }
  
  //============================================================
  //【処理】アイテムのサイズ作成
  //============================================================
  protected override int CalcItemWidth()
  { return GVSelItemShipSkillProb.CalcWidth();}
  protected override int CalcItemHeight()
  { return GVSelItemShipSkillProb.CalcHeight();}
}
