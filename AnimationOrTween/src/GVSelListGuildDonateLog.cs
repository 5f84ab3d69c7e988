/*
 * Builds the guild donate log as a single column of rows: one child window per entry, up to
 * m_nItemNum. Each row sits one row height below the last.
 */
using UnityEngine;
using System.Linq;

public class GVSelListGuildDonateLog : SelListBase 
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
		GVSPListGuildDonateLog	pParam	= GetParam<GVSPListGuildDonateLog>();

		for( int i = 0; i < m_nItemNum; i ++ )
		{
			// If the list is shorter than m_nItemNum, the later child IDs are left unused instead
			// of the loop failing.
			if( pParam.PARAM.Count <= i )
			{
				continue;
			}

			// Rows start at y = 0, so with 40-high rows entry 2 sits at y = 80. Row size comes
			// from SelItemBase's static sizes, not from a donate log item class.
			int	nPosY	= i * CalcItemHeight();
			int	nW		= CalcItemWidth ();
			int	nH		= CalcItemHeight();

			MgrWnd.CreateWindow <GVSelItemGuildDonateLog>( new InfoWnd (m_arChildID[i], 0, nPosY, nW, nH, this)
			{
				PARAM		= pParam.PARAM[i],
			});
		}
	}

	/*===========================================================================*/
	// 幅の計算
	protected override int CalcItemWidth ()
	{
		// ギルド貢献度ログの横幅
		return SelItemBase.CalcWidth();
	}
	// 高さの計算
	protected override int CalcItemHeight ()
	{
		// ギルド貢献度ログの高さ
		return SelItemBase.CalcHeight();	
	}
}
