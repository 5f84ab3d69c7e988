/*
 * Builds a 766 by 70 scenario row. MakeParts takes the GVSPItemScenario parameter, finds its
 * chapter by SCENARIO_ID, and lays the chapter label out through a vertical WndSizer. A missing
 * parameter or chapter leaves the row empty.
 */
using UnityEngine;

/// ゲーム補助物用 選択アイテム
public class GVSelItemScenario : SelItemBase
{
	// 初期化
	public GVSelItemScenario()
	{
	}

	// Use this for initialization
	void Start()
	{
		base.Start();
	}

	/// 更新
	void Update()
	{
		base.Update();
	}

	/// 生成
	public override void OnCreate()
	{
		base.OnCreate();
	}

	/// 横幅
	public static int CalcWidth()
	{
		return 766 ;
	}

	/// 高さ
	public static int CalcHeight()
	{
		return 70 ;
	}

	/// 中身
	protected override void MakeContents()
	{
		MakeParts() ;
	}
		
	/// ゲーム補助物 生成
	protected void MakeParts()
	{
		GVSPItemScenario rParam = GetParam<GVSPItemScenario>() ;
		if ( rParam == null )	{ return ; }
		
		// The whole parameter object, not an ID, becomes the row's parameter.
		SetParam( rParam ) ;
		
		S_FIX_SCENARIO_CHAPTER rChapter = MgrGVFix.FindDataScenarioChapter( rParam.SCENARIO_ID ) ;
		if ( rChapter == null )	{ return ; }

		
		// The label has no position; the sizer places it.
		InfoWndLbl rInfo = new InfoWndLbl( rChapter.LABEL, DefsCol.UI, MgrSystem.FS_W16, this ) ;

		// サイズ
		int nW = 20 ;
		int nH = nW + 5 ;
		
		// サイザー
		m_Sizer = new WndSizer() ;
		m_Sizer.BeginVertical() ;
			m_Sizer.Insert( WndLbl.CreateFunc, rInfo ) ;
		m_Sizer.EndVertical() ;
		m_Sizer.Create( nW, nH ) ;
	}
	
	// ボタン生成
	protected override void MakeLayerButton()
	{
		base.MakeLayerButton() ;
	}
	
	/// 子供レイヤー生成
	protected override void MakeLayerChild()
	{
	}
}
