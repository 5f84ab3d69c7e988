/*
 * Builds the middle quest list, one SLAVE row window per entry up to m_nItemNum, stacked at the
 * middle quest item's height. Every entry gets a shift from its index. A delay is added only when
 * the list parameter's DELAY flag is true, so the same data can be shown with or without delays.
 */
using UnityEngine;
using System.Linq;

public class GVSelListQuestMiddle : SelListBase 
{

	// Use this for initialization
	public	void	Start () {
		base.Start();
	}
	
	// Update is called once per frame
	public	void	Update () {
		base.Update();
	}

	/*===========================================================================*/
	// セレクトアイテム生成
	protected override void MakeSelectItem()
	{
		GVSPListQuestMiddle	pParam	= GetParam<GVSPListQuestMiddle>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// Child IDs beyond the list's count get no window.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}
			GVSPItemQuestMiddle	pItemParam		= pParam.PARAM[i];

			int nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();

			// With DELAY false, SetDelay is never called and only the shift is applied.
			if( pParam.DELAY == true )
			{
				SetDelay<GVSPItemQuestMiddle>(pItemParam, i);
			}

			InfoWnd	wndParam				= new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this);
			pItemParam.SetShift(i);	// ディレイにするためにセットシフト
			wndParam.PARAM			= pItemParam;
			// Each row is created as a SLAVE child.
			wndParam.CHILD_TYPE     = InfoWnd.E_CHILD_TYPE.SLAVE;	// スライド

			GVSelItemQuestMiddle Wnd = MgrWnd.CreateWindow <GVSelItemQuestMiddle>(wndParam);

		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected int CalcItemWidth ()
	{
		return GVSelItemQuestMiddle.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		return GVSelItemQuestMiddle.CalcHeight();
	}
}
