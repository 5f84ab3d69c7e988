/*
 * Terrain viewer window that only forwards Start, Update and OnCreate to GVWndViewBase and reports
 * a fixed 960 by 600 size.
 */
using UnityEngine;

// ========================================
//! @brief	地形ビューアー
// ========================================
public class GVWndTesterTerrainView : GVWndViewBase
{
	// ----------------------------------------
	//! @brief	コンストラクタ
	// ----------------------------------------
	public GVWndTesterTerrainView()
	{
	}

	
	private void Start()
	{
		base.Start();
	}
	
	//! 更新（仮想関数）
	private void Update()
	{
		base.Update();
	}

	
	//! 作成時のコールバック
	public override void OnCreate()
	{
		base.OnCreate();
	}

	// ----------------------------------------
	//! @brief	横幅計算
	// ----------------------------------------
	public static new int CalcWidth()
	{
		// new hides the base statics, so this size is returned only for calls made through
		// GVWndTesterTerrainView.
		return 960;
	}

	// ----------------------------------------
	//! @brief	縦幅計算
	// ----------------------------------------
	public static new int CalcHeight()
	{
		return 600;
	}	
}
