using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ギルド情報メニューコンテンツ用窓コンテナ
/// </summary>
public class GVWndGuildMenuBase : WndBase
{
	//-----------------------------------------------
	// 座標関係
	//-----------------------------------------------
	private const int	X_MENU	= 520;
	private const int	Y_MENU	= 154;
	private const int	W_MENU	= 324;
	private const int	H_MENU	= 51;
	private const int	OFFSET_Y	= 5;

	#region 初期化

	//--------------------------------------
	/// <summary>
	/// initialize
	/// </summary>
	//--------------------------------------
	public void Start()
	{
		base.Start();
	}
	#endregion





	#region 更新

	//--------------------------------------
	/// <summary>
	/// update
	/// </summary>
	//--------------------------------------
	public void	Update()
	{
		// base update
		base.Update();
	}
	#endregion





	#region ウィンドウ

	//--------------------------------------
	/// <summary>
	/// on create
	/// </summary>
	//--------------------------------------
	public override void OnCreate()
	{
		base.OnCreate();
	}
	#endregion



	/// <summary>
	/// 幅計算
	/// </summary>
	public static int CalcWidth()
	{
		return 960;
	}



	/// <summary>
	/// 高さ計算
	/// </summary>
	public static int CalcHeight()
	{
		return 600;
	}



	#region ボタン表示

	//--------------------------------------
	/// <summary>
	/// メニューボタンを作る
	/// </summary>
	/// <param name="htButton">登録 ( キー : ID / 値 : 名前 )</param>
	//--------------------------------------
	protected virtual void		MakeMenuButton( Dictionary<int, string> htButton )
	{
		// フォントサイズ
		int	nFont	= MgrSystem.FS_W16;


		// idを作る
		int	nIndex	= 0;

		// Buttons stack down from y 154 in 56-pixel steps (51 high plus a 5 gap); the third is at
		// 154+56*2 = 266. Dictionary order sets the position.
		foreach (KeyValuePair<int,string> keyValue in htButton) {
			// ID
			int	nID		= keyValue.Key;

			// ボタン名チェック
			string	strBtn	= keyValue.Value;
			// ID 0 entries are skipped and do not take a slot, so the next button moves up.
			if( nID == 0 ){
				continue;
			}

			// ウィンドウ作成
			int	nX	= X_MENU;
			int nY	= Y_MENU + ( ( H_MENU + OFFSET_Y ) * nIndex );
			InfoWnd	stWindow	= new InfoWnd( nID, nX, nY, W_MENU, H_MENU, this );


			// ボタン部分作成
			GVWPComBtn	stBtn	= new GVWPComBtn( E_SYS_BTN.GENERIC_LIST_COM, strBtn );

			// パラメータ
			stBtn.SetSize( W_MENU, H_MENU );
			stBtn.SetFontSize( nFont );
			stBtn.SetFontColor( Color.black );
			stWindow.PARAM = stBtn;

			// ボタン作成
			GVWndComBtn.CreateFunc( stWindow );

			// インデックス増加
			nIndex++;
		}
	}
	#endregion



	/// <summary>
	/// ボタンの使用可能・不可能を設定する
	/// </summary>
	/// <param name="nID"></param>
	/// <param name="bEnable"></param>
	protected void	SetButtonEnable( int nID, bool bEnable )
	{
		WndBase pWindow = MgrWnd.Find( nID );
		if( pWindow == null ){
			return;
		}

		// 成否
		pWindow.SetEnable( bEnable, true );
	}



	/// <summary>
	/// 更新処理
	/// </summary>
	protected void		PostUpdate()
	{
		// UPDATE goes to this window's own command handler, which redraws the menu content.
		PostCommand( ID, ( int )E_COM.UPDATE, null );
	}



	//---------------------------------------------------------
	//コマンド
	public enum E_COM
	{
		/// <summary>
		/// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
		/// </summary>
		INVALID = 22,

		UPDATE,				// お知らせ内容の更新

	}
	//---------------------------------------------------------
}
