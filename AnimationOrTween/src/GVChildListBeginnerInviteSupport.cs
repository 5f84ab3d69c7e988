//=============================================================================
//	ギャラクシーギア用 初心者招待キャンペーン支援確認リスト子ウィンドウ.
//=============================================================================
using UnityEngine;

public class GVChildListBeginnerInviteSupport : ChildListBase
{
	public GVChildListBeginnerInviteSupport()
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
		// The list parameter comes from INIT_INFO and is passed to the sub UI unchanged.
		GVSPListBeginnerInviteSupport rInParam = GetParam<GVSPListBeginnerInviteSupport>();

		int nX = 0;
		int nY = 0;
		int nW = CalcItemWidth();
		// All items set the content height and m_nItemShow items set the visible height; e.g. 6
		// items with 4 shown give 6 and 4 item heights.
		int nH = CalcItemHeight() * m_nItemNum;

		MgrWnd.CreateSubUI<GVSelListBeginnerInviteSupport>
		(
			new InfoWnd(ID_LIST, 0, 0, nW, nH, this)
			{
				PARAM = rInParam,
				PARAM_SUBUI = new WndParamSubUI(nX, nY, nW, CalcItemHeight() * m_nItemShow, this, false),
			},
			2
		);
	}

	static public int CalcWidth()
	{
		int width = 0;
		width = GVSelItemBeginnerInviteSupport.CalcWidth();

		// Item width plus 8 plus SCR_W; e.g. an item width of 400 gives 408 + SCR_W.
		return ( width + 8 + SCR_W );
	}

	static public int CalcHeight(int _show)
	{
		int height = 0;
		height = GVSelItemBeginnerInviteSupport.CalcHeight();

		// One item height per shown row; zero rows give zero.
		return (height * _show);
	}

	protected			override int CalcItemWidth(){ return GVSelItemBeginnerInviteSupport.CalcWidth(); }

	protected			override int CalcItemHeight(){ return GVSelItemBeginnerInviteSupport.CalcHeight(); }
}
