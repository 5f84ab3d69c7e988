//=============================================================================
//	ギャラクシーギア用 初心者招待キャンペーン対象者リスト子ウィンドウ.
//=============================================================================
using UnityEngine;

public class GVChildListBeginnerInviteTargetInfo : ChildListBase
{
	public GVChildListBeginnerInviteTargetInfo()
	{
	}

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
		GVSPListBeginnerInviteTargetInfo rInParam = GetParam<GVSPListBeginnerInviteTargetInfo>();

		int nX = 0;
		int nY = 0;
		int nW = CalcItemWidth();
		// Content height covers every item, while the sub UI viewport covers m_nItemShow of them;
		// both use the TYPE-dependent item height.
		int nH = CalcItemHeight() * m_nItemNum;

		MgrWnd.CreateSubUI<GVSelListBeginnerInviteTargetInfo>
		(
			new InfoWnd(ID_LIST, 0, 0, nW, nH, this)
			{
				PARAM = rInParam,
				PARAM_SUBUI = new WndParamSubUI(nX, nY, nW, CalcItemHeight() * m_nItemShow, this, false),
			},
			2
		);
	}

	protected			override int CalcItemWidth()
		{
			// Item size depends on the parameter's TYPE, so the parameter must be set before any
			// size is asked for.
			GVSPListBeginnerInviteTargetInfo rParam = GetParam<GVSPListBeginnerInviteTargetInfo>();
			return GVSelItemBeginnerInviteTargetInfo.CalcWidth(rParam.TYPE);
		}

	protected			override int CalcItemHeight()
		{
			GVSPListBeginnerInviteTargetInfo rParam = GetParam<GVSPListBeginnerInviteTargetInfo>();
			return GVSelItemBeginnerInviteTargetInfo.CalcHeight(rParam.TYPE);
		}

	/// <summary>
	/// The static sizes take the type explicitly; a parent must pass the same TYPE it puts in
	/// PARAM, or the child's outer size and its item size disagree.
	/// </summary>
	static public int CalcWidth(GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE _type)
	{
		int width = 0;
		width = GVSelItemBeginnerInviteTargetInfo.CalcWidth(_type);

		// Width is the type's item width plus 8 plus SCR_W.
		return ( width + 8 + SCR_W );
	}

	static public int CalcHeight(int _show, GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE _type)
	{
		int height = 0;
		height = GVSelItemBeginnerInviteTargetInfo.CalcHeight(_type);

		return (height * _show);
	}
}
