using UnityEngine;

/// <summary>
/// 探索の開始場所表示ウインドウ.
/// </summary>
public class GVWndInvestigateView : GVWndViewBase
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVWndInvestigateView()
	{
	}

	/// <summary>
	/// 初期化関数.
	/// </summary>
	public new void Start()
	{
		base.Start();
	}
	
	/// <summary>
	/// 更新時に呼ぶ関数.
	/// </summary>
	public new void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 開始時の処理
	/// </summary>
	public override void OnCreate()
	{
		// The view covers the full base-class screen size at the origin; the 960x600 returned
		// below is not used for this rect.
		int nX = 0;
		int nY = 0;
		int nWidth = GVWndViewBase.CalcWidth();
		int nHeight = GVWndViewBase.CalcHeight();
		// MakeView runs before base.OnCreate so the view exists before the base finishes creation.
		base.MakeView(GVWndViewBase.E_VIEW_TYPE.PIER, new Rect(nX, nY, nWidth, nHeight));
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}
}
