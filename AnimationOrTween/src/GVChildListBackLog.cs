//=============================================================================
//	ギャラクシーギア用 バックログリスト子ウィンドウ.
//=============================================================================
using UnityEngine;

public class GVChildListBackLog : ChildListBase
{
	public GVChildListBackLog()
	{
	}

	/// <summary>
	/// Start is overridden with an empty body and does not call base.Start.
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
		GVSPListBackLog rInParam = GetParam<GVSPListBackLog>();

		int nX = 0;
		int nY = 0;
		int nW = CalcItemWidth();
		// Content height spans all items; the sub UI viewport below spans m_nItemShow items.
		int nH = CalcItemHeight() * m_nItemNum;

		MgrWnd.CreateSubUI<GVSelListBackLog>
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
	/// Width is the item width plus SCR_W plus 28.
	/// </summary>
	static public int CalcWidth(){ return GVSelItemBackLog.CalcWidth() + SCR_W + 28; }

	static public int CalcHeight(int _show){ return GVSelItemBackLog.CalcHeight() * _show; }

	protected			override int CalcItemWidth(){ return GVSelItemBackLog.CalcWidth(); }

	protected			override int CalcItemHeight(){ return GVSelItemBackLog.CalcHeight(); }
}
