//=============================================================================
//	ギャラクシーギア用 キャンペーンリスト子ウィンドウ.
//=============================================================================
using UnityEngine;

public class GVChildListCampaign : ChildListBase
{
	public GVChildListCampaign()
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
		// The list parameter comes from INIT_INFO.
		GVSPListCampaign rInParam = GetParam<GVSPListCampaign>();
		
		int nX = 0;
		int nY = 0;
		int nW = CalcItemWidth();
		// Content height covers all items; PARAM_SUBUI limits the visible area to m_nItemShow
		// items, e.g. 7 items with 3 shown.
		int nH = CalcItemHeight() * m_nItemNum;

		MgrWnd.CreateSubUI<GVSelListCampaign>
		(
			new InfoWnd(ID_LIST, 0, 0, nW, nH, this)
			{
				PARAM = rInParam,
				PARAM_SUBUI = new WndParamSubUI(nX, nY, nW, CalcItemHeight() * m_nItemShow, this, false),
			},
			2
		);
	}

	protected			override int CalcItemWidth(){ return GVSelItemCampaign.CalcWidth(); }

	protected			override int CalcItemHeight(){ return GVSelItemCampaign.CalcHeight(); }

	/// <summary>
	/// Item width plus SCR_W; the instance sizes use the same item width.
	/// </summary>
	static public int CalcWidth(){ return GVSelItemCampaign.CalcWidth() + SCR_W; }

	/// <summary>
	/// E.g. _show 4 gives four item heights.
	/// </summary>
	static public int CalcHeight(int _show){ return GVSelItemCampaign.CalcHeight() * _show; }
}
