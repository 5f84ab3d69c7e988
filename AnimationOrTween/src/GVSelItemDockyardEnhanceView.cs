using UnityEngine;

/// <summary>
/// One view row, 766 by 70 px, with title and description side by side.
/// </summary>
public class GVSelItemDockyardEnhanceView : SelItemBase
{
	/** 領域 */
	private const int WIDTH  = 766;
	private const int HEIGHT = 70;

	private const int X_START = 20; // 画面左端からの開始位置
	private const int Y_START = 25;

	/// <summary>
	/// Flexible blank between title and description; 180 is passed to the sizer as its width.
	/// </summary>
	private const int H_BLANK = 180; 

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelItemDockyardEnhanceView()
	{
	}
	
	/// <summary>
	/// 初期化処理
	/// </summary>
	void Start()
	{
		base.Start();
	}
	
	/// <summary>
	/// 更新処理
	/// </summary>
	void Update()
	{
		// 更新
		base.Update();
	}
	
	/// <summary>
	/// 生成時の処理
	/// </summary>
	public override void OnCreate()
	{
		base.OnCreate();
	}
	
	/// <summary>
	/// 幅 取得
	/// </summary>
	public static int CalcWidth()
	{
		return WIDTH;
	}
	
	/// <summary>
	/// 高さ 取得
	/// </summary>
	public static int CalcHeight()
	{
		return HEIGHT;
	}

	/// <summary>
	/// 表示内容生成
	/// </summary>
	protected override void MakeContents()
	{
		GVSPItemDockyardEnhanceView rParam = GetParam<GVSPItemDockyardEnhanceView>();
		SetParam(rParam.ID);
		
		InfoWndLbl rTitle = new InfoWndLbl(rParam.TITLE, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl rExplain = new InfoWndLbl(rParam.EXPLAIN, DefsCol.UI, MgrSystem.FS_W16, this);
		
		// A new sizer each time, so a rebuild lays out from scratch.
		m_Sizer = new WndSizer();
		
		m_Sizer.BeginVertical();
        	m_Sizer.BeginHorizontal();
        		m_Sizer.Insert(WndLbl.CreateFunc, rTitle);
				// サイズ調整用ブランク
				m_Sizer.InsertFlexHBlank(H_BLANK);
				m_Sizer.Insert(WndLbl.CreateFunc, rExplain);
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();

		// Layout starts 20 px from the left and 25 px from the top of the row.
		m_Sizer.Create(X_START, Y_START);
	}
	
	/// <summary>
	/// フォーカスレイヤー作成
	/// </summary>
	protected override void MakeLayerButton()
	{
		base.MakeLayerButton();
	}
	
	/// <summary>
	/// チャイルドレイヤー作成
	/// </summary>
	protected override void MakeLayerChild()
	{
	}
};
