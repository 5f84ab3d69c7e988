//=============================================================================
//	ギャラクシーギア用 逸話リスト子ウィンドウ.
//=============================================================================
using UnityEngine;
using System.Collections.Generic;

public class GVChildListAnecdote : ChildListBase
{
	public GVChildListAnecdote()
	{
	}

	public override void Start()
	{
		base.Start();
	}

	public override void Update()
	{
		base.Update();
	}

	/** リストを作成 */
	protected override void MakeSelectList()
	{
		GVSPListAnecdote rInParam = GetParam<GVSPListAnecdote>();

		int nX = 0;
		int nY = 0;
		int nW = CalcItemWidth();
		// Content height covers all m_nItemNum items, while the visible height in PARAM_SUBUI
		// covers only m_nItemShow; e.g. 8 items with 3 shown give 8 and 3 item heights.
		int nH = CalcItemHeight() * m_nItemNum;

		MgrWnd.CreateSubUI<GVSelListAnecdote>
		(
			new InfoWnd(ID_LIST, nX, nY, nW, nH, this)
			{
				PARAM = rInParam,
				PARAM_SUBUI = new WndParamSubUI(nX, nY, nW, CalcItemHeight() * m_nItemShow, this, false),
			},
			2
		);
	}

	public void Refresh( List<GVSPItemAnecdote> arList )
	{
		GVSelListAnecdote lst = MgrWnd.Find( ID_LIST ) as GVSelListAnecdote;
		// A Refresh before the list exists is silently ignored.
		if( lst == null )	return;
		lst.Refresh( arList );
	}

	protected override int CalcItemWidth(){ return GVSelItemAnecdote.CalcWidth(); }

	protected override int CalcItemHeight(){ return GVSelItemAnecdote.CalcHeight(); }

	/// <summary>
	/// Width is the item width plus WndBase.MHX plus 2.
	/// </summary>
	static public int CalcWidth(){ return GVSelItemAnecdote.CalcWidth() + WndBase.MHX + 2; }

	/// <summary>
	/// Matches CalcItemHeight times the row count, e.g. 5 rows give five item heights.
	/// </summary>
	static public int CalcHeight(int _show){ return GVSelItemAnecdote.CalcHeight() * _show; }
}
