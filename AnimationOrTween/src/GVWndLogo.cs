using UnityEngine;

/// <summary>
/// 起動ロゴ
/// </summary>
public class GVWndLogo : WndBase
{
	/// <summary>
	/// 幅
	/// </summary>
	private const int WIDTH = 960;
	/// <summary>
	/// 高さ
	/// </summary>
	private const int HEIGHT = 600;

	/// <summary>
	/// Empty constructor. The logo's size is fixed by the constants above.
	/// </summary>
	public GVWndLogo()
	{

	}

	/// <summary>
	/// 初期化後の第１フレーム目に毎回実行されます
	/// </summary>
	public void Start()
	{
		//継承元
		base.Start();
	}



	/// <summary>
	/// メイン更新処理（毎フレーム実行）
	/// </summary>
	public void Update()
	{
		//継承元
		base.Update();
	}
	
	/// <summary>
	/// This only calls the base Rebuild. Nothing specific to the logo is rebuilt.
	/// </summary>
	public override void Rebuild()
	{
		//継承元
		base.Rebuild();
	}


	/// <summary>
	///  生成時に呼ばれる
	/// </summary>
	public override void OnCreate()
	{
		//継承元
		base.OnCreate();
	}

	
	/// <summary>
	/// 幅を算出する
	/// </summary>
	/// <returns>幅</returns>
	public static int CalcWidth()
	{
		// The logo window is full-screen at 960x600, the same size used for the premium notice
		// backdrop.
		return WIDTH;
	}
	/// <summary>
	/// 高さを算出する
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight()
	{
		return HEIGHT;
	}
	

} // ClassEnd GVWndLogo
