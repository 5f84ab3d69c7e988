//=============================================================================
//	ギャラクシーギア用 アルバム解放ボーナスリスト子ウィンドウ.
//=============================================================================
using UnityEngine;
using System.Collections.Generic;

public class GVChildListAlbumBonus : ChildListBase
{
	public GVChildListAlbumBonus()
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
		// The list parameter is read from this window's INIT_INFO and handed to the sub UI as is.
		GVSPListAlbumBonus rInParam = GetParam<GVSPListAlbumBonus>();

		int nX = 0;
		int nY = 0;
		int nW = CalcItemWidth();
		// The content spans every item, while the viewport set in PARAM_SUBUI spans only
		// m_nItemShow items; e.g. 10 items with 4 shown give content 10 item heights tall inside a
		// 4-item window.
		int nH = CalcItemHeight() * m_nItemNum;

		MgrWnd.CreateSubUI<GVSelListAlbumBonus>
		(
			new InfoWnd(ID_LIST, nX, nY, nW, nH, this)
			{
				PARAM = rInParam,
				PARAM_SUBUI = new WndParamSubUI(nX, nY, nW, CalcItemHeight() * m_nItemShow, this, false),
			},
			2
		);
	}

	public void Refresh( List<GVSPItemAlbumBonus> arList )
	{
		GVSelListAlbumBonus lst = MgrWnd.Find( ID_LIST ) as GVSelListAlbumBonus;
		// Does nothing if the list has not been created yet.
		if( lst == null )	return;
		lst.Refresh( arList );
	}

	protected override int CalcItemWidth(){ return GVSelItemAlbumBonus.CalcWidth(); }

	protected override int CalcItemHeight(){ return GVSelItemAlbumBonus.CalcHeight(); }

	/// <summary>
	/// The child is WndBase.MHX plus 2 wider than one item.
	/// </summary>
	static public int CalcWidth(){ return GVSelItemAlbumBonus.CalcWidth() + WndBase.MHX + 2; }

	static public int CalcHeight(int _show){ return GVSelItemAlbumBonus.CalcHeight() * _show; }
}
