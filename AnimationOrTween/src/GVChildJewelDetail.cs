/// <summary>
/// ジュエル詳細（場のこと、実質ダイアログ）
/// </summary>
public class GVChildJewelDetail : ChildBase
{
	/// <summary>
	/// ベース要素：上
	/// </summary>
	private const int HEADER_MARGIN_Y = 19;
	/// <summary>
	/// メイン部：上
	/// </summary>
	private const int MAIN_MARGIN_Y   = 76;
	/// <summary>
	/// メイン部：各行の高さ
	/// </summary>
	private const int MAIN_LINE_H     = 30;

	/// <summary>
	/// ラベル要素の右基点	
	/// </summary>
	private const int XR_LABEL        = 444;
	/// <summary>
	/// 値要素の右基点	
	/// </summary>
	private const int XR_VAL          = 294;

	/// <summary>
	/// 閉じるボタンのウィンドウID
	/// </summary>
	private readonly int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// ジュエルショップへ飛ぶボタンのウィンドウID
	/// </summary>
	private readonly int ID_BTN_JUMP  = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 画面用ウィンドウコマンド
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		/// <summary>
		/// ジュエルショップへ飛ぶ
		/// </summary>
		JEWEL_SHOP_JUMP,
	}

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVChildJewelDetail()
		: base()
	{
	}

	/// <summary>
	/// 詳細Rowを出力
	/// </summary>
	private void CreateDetailRow( E_SYS_MES eLbl, int nVal, int nY )
	{
		// The message text sits at XR_LABEL (444) and the formatted number at XR_VAL (294), both
		// on the same row y.
		MgrWnd.CreateLbl( new InfoWndLblR( MgrGVFix.GetMes( eLbl ), DefsCol.UI, XR_LABEL, nY, MgrSystem.FS_W20, this ) );
		MgrWnd.CreateLbl( new InfoWndLblR( Util.NumToFormatedString( nVal ), DefsCol.UI, XR_VAL, nY, MgrSystem.FS_W20, this ) );
	}

	/// <summary>
	/// 作成したとき
	/// </summary>
	public override void OnCreate()
	{
		// The base setup runs before any child buttons, labels or sprites are attached to this
		// dialog.
		base.OnCreate();

		// ボタン出力（ShowModeのを使っています）
		MgrWnd.CreateBtn( new IWBtnBtnR( ID_BTN_CLOSE, 21, 0, 0, this ) );

		// コマンド登録
		RegCommand( ID_BTN_CLOSE, new CmdTable( FUNC_BTN_CLOSE ) );

		// 中身の表記

		// タイトル装飾（左）
		WndSprite sprDecoLeft  = MgrWnd.CreateSpr( new IWIconSpr( 58, this ) );
		// タイトル装飾（右）
		WndSprite sprDecoRight = MgrWnd.CreateSpr( new IWIconSpr( 59, this ) );
		// タイトル
		WndLbl    lblTitle     = MgrWnd.CreateLbl( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_JEWEL_TITLE ),
				DefsCol.UI, MgrSystem.FS_W24, this ) );
		// タイトル位置の調整(横から装飾をはみ出させない)
		int nLeft = CalcWidth();
		int nX    = ( nLeft - ( sprDecoLeft.INIT_INFO.WIDTH + sprDecoLeft.INIT_INFO.WIDTH + lblTitle.INIT_INFO.WIDTH ) ) / 2;
		// The header is laid out left to right from nX: left decoration, then title, then right
		// decoration. Each piece starts where the previous one's INIT_INFO.WIDTH ends.
		sprDecoLeft.MoveTo( new UnityEngine.Vector2( nX, HEADER_MARGIN_Y ) );
		nX += sprDecoLeft.INIT_INFO.WIDTH;
		lblTitle.MoveTo( new UnityEngine.Vector2( nX, HEADER_MARGIN_Y ) );
		nX += lblTitle.INIT_INFO.WIDTH;
		sprDecoRight.MoveTo( new UnityEngine.Vector2( nX, HEADER_MARGIN_Y ) );

		// 原資・無料分・合計
		int nCurY = MAIN_MARGIN_Y;
		// The three rows sit MAIN_LINE_H apart, at y = 76, 106 and 136.
		CreateDetailRow( E_SYS_MES.Info_MSG_INFO_JEWEL_ONEROUS_JEWEL, MgrGVPlayer.STATUS.JEWEL_PURCHASED, nCurY );
		CreateDetailRow( E_SYS_MES.Info_MSG_INFO_JEWEL_FREE_JEWEL,    MgrGVPlayer.STATUS.JEWEL_FREE,      nCurY += MAIN_LINE_H );
		CreateDetailRow( E_SYS_MES.Info_MSG_INFO_JEWEL_TOTAL,         MgrGVPlayer.STATUS.JEWEL_TOTAL,     nCurY += MAIN_LINE_H );

		// 注意書き（複数行になるので、横位置はInfoWndLblではないと調整できない）
		nCurY += MAIN_LINE_H;
		// Both note labels are created at default positions and moved once their widths are known.
		WndLbl    lblNoteLineA = MgrWnd.CreateLbl( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_JEWEL_NOTE_00 ),
			DefsCol.UI, MgrSystem.FS_W16, this ) );
		WndLbl    lblNoteLineB = MgrWnd.CreateLbl( new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_JEWEL_NOTE_01 ),
			DefsCol.UI, MgrSystem.FS_W16, this ) );
		// Centers the wider of the two note lines, so both lines share one left edge.
		int nNoteX = ( nLeft - UnityEngine.Mathf.Max( lblNoteLineA.INIT_INFO.WIDTH, lblNoteLineB.INIT_INFO.WIDTH ) ) / 2;
		// The pre-increment advances nCurY from 166 to 196 for the first note, then to 226 for the
		// second.
		lblNoteLineA.MoveTo( new UnityEngine.Vector2( nNoteX, nCurY += MAIN_LINE_H ) );
		lblNoteLineB.MoveTo( new UnityEngine.Vector2( nNoteX, nCurY += MAIN_LINE_H ) );

		// 遷移ボタン（OPシーンでは押せない＋ショップビューでは押せないように）
		nCurY += MAIN_LINE_H;

		GVWndViewBase view = MgrGVApp.GetView();
		// With no current view the dialog is treated as outside the shop.
		bool is_shop = ( view != null && view.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.SHOP );

		InfoWnd btnParam = new InfoWnd( ID_BTN_JUMP, 0, 0, this );
		// The button label switches between the buy and shop messages depending on whether the
		// shop view is current.
		btnParam.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( is_shop ? E_SYS_MES.Info_MSG_INFO_JEWEL_BUY : E_SYS_MES.Info_MSG_INFO_JEWEL_SHOP ) );
		GVWndComBtn btnJump = GVWndComBtn.CreateFunc( btnParam );
		// After the extra gap (256) the jump button lands at y = 286, centered horizontally by its
		// own width within 761.
		btnJump.MoveTo( new UnityEngine.Vector2( ( nLeft-btnJump.INIT_INFO.WIDTH )/2, nCurY += MAIN_LINE_H ) );

		if( is_shop )
		{
			// In the shop view the jump button reuses the close handler, so pressing it only
			// dismisses the dialog.
			RegCommand( ID_BTN_JUMP, new CmdTable( FUNC_BTN_CLOSE ) );
		}
		else
		{
			RegCommand( ID_BTN_JUMP, new CmdTable( FUNC_BTN_JUMP ) );
		}
	}

	/// <summary>
	/// 横幅の算出.
	/// （ゲーム中に変化する可能性が無いので、ここからは切り離してください。）
	/// </summary>
	/// <returns>横幅.</returns>
	public static int CalcWidth()
	{
		return 761;
	}

	/// <summary>
	/// 高さの算出.
	/// （ゲーム中に変化する可能性が無いので、ここからは切り離してください。）
	/// </summary>
	/// <returns>高さ.</returns>
	public static int CalcHeight()
	{
		return 360;
	}

	/// <summary>
	/// 閉じるボタン
	/// </summary>
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Ends the modal state and then destroys this dialog, on COMMAND only.
			MgrWnd.CloseModal( true );
			Destroy();
			return true;
		}
		return false;
	}

	/// <summary>
	/// ショップへ飛ぶボタン
	/// </summary>
	protected bool FUNC_BTN_JUMP( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Posts 23 under this window's ID. This is the value
			// GVChildJewel.FUNC_WND_JEWEL_DETAIL checks before relaying it.
			PostCommand( ID, (int)E_COM.JEWEL_SHOP_JUMP, null );
			return true;
		}
		return false;
	}
}
