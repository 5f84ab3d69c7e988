//=============================================================================
//	ギャラクシーギア用 造船リスト子ウィンドウ.
//=============================================================================
using UnityEngine;

public class GVChildListBuildShip : ChildListBase
{
	public GVChildListBuildShip()
	{
	}

	/// <summary>
	/// Empty override; base.Start is not called.
	/// </summary>
	public override void Start()
	{
	}

	public override void Update()
	{
		base.Update();
	}

	/** リストを作成 */
	protected override void MakeSelectList()
	{
		GVSPListBuildShip rInParam = GetParam<GVSPListBuildShip>();
		
		int nX = 0;
		int nY = 0;
		int nW = CalcItemWidth();
		// Content height spans all items; the sub UI viewport spans m_nItemShow items.
		int nH = CalcItemHeight() * m_nItemNum;

		MgrWnd.CreateSubUI<GVSelListBuildShip>
		(
			new InfoWnd(ID_LIST, 0, 0, nW, nH, this)
			{
				PARAM = rInParam,
				PARAM_SUBUI = new WndParamSubUI(nX, nY, nW, CalcItemHeight() * m_nItemShow, this, false),
			},
			2
		);
	}

	/// <summary>
	/// Every size here passes 1 to the item size methods, so the static and instance sizes agree.
	/// </summary>
	static public int CalcWidth(){ return GVSelItemBuildShip.CalcWidth(1) + SCR_W; }

	static public int CalcHeight(int _show){ return GVSelItemBuildShip.CalcHeight(1) * _show; }

	protected			override int CalcItemWidth(){ return GVSelItemBuildShip.CalcWidth(1); }

	protected			override int CalcItemHeight(){ return GVSelItemBuildShip.CalcHeight(1); }

	/// <summary>
	/// Forwards to the list, and does nothing if the list has not been created.
	/// </summary>
	public void RefreshSelected(int nIndex)
	{
		GVSelListBuildShip lst = MgrWnd.Find( ID_LIST ) as GVSelListBuildShip;
		if( lst != null ) {
			lst.RefreshSelected(nIndex);
		}
	}

	/// <summary>
	/// Like RefreshSelected, a no-op when the list window is missing; otherwise it passes the check
	/// state and index through unchanged.
	/// </summary>
	public void SetCheck(bool bCheck, int nIndex)
	{
		GVSelListBuildShip lst = MgrWnd.Find( ID_LIST ) as GVSelListBuildShip;
		if( lst != null ) {
			lst.SetCheck(bCheck, nIndex);
		}
	}

}
