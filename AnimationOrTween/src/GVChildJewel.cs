/// <summary>
/// GVチャイルド：ジュエル（一見ただの装飾について）
/// （ボタンでジュエル一覧ダイアログを表示）
/// </summary>
public class GVChildJewel : GVChildMoney
{
	/// <summary>
	/// 全体を覆うボタンのウィンドウID
	/// </summary>
	private readonly int ID_BTN_OVERLAY = MgrWnd.GetNewWindowID();
	/// <summary>
	/// 概要ウィンドウのウィンドウID
	/// </summary>
	private readonly int ID_WND_JEWEL_DETAIL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 画面用ウィンドウコマンド
	/// </summary>
	public enum E_COM
	{
		/// <summary>
		/// INVALID is 22, so JEWEL_SHOP_JUMP is 23. That is the same value as
		/// GVChildJewelDetail.E_COM.JEWEL_SHOP_JUMP, so the two commands stay numerically aligned.
		/// </summary>
		INVALID = 22,
		/// <summary>
		/// ジュエルショップへジャンプ
		/// </summary>
		JEWEL_SHOP_JUMP,
	}

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVChildJewel()
		: base()
	{
	}

	/// <summary>
	/// 作成したとき
	/// </summary>
	public override void OnCreate()
	{
		// The base class draws the icon and value label from the GVCPMoney parameter first. The
		// overlay button then covers the whole 80×24 area given by the inherited CalcWidth and
		// CalcHeight.
		base.OnCreate();

		// 全体を覆う何もないボタン
		InfoWnd btnParam = new InfoWnd( ID_BTN_OVERLAY, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL,
			0, 0, CalcWidth(), CalcHeight(), this );
		// The overlay uses the null frame path, so it adds a tap target without any visible frame
		// of its own.
		MgrWnd.CreateBtn( btnParam );
		// コマンド登録
		RegCommand( ID_BTN_OVERLAY, new CmdTable( FUNC_BTN_CHK_JEWEL ) );
	}

	/// <summary>
	/// 「概要ウィンドウを開く」ボタン
	/// </summary>
	protected bool FUNC_BTN_CHK_JEWEL( int _type, object _param )
	{
		// Only the COMMAND event type opens the dialog and reports the event as handled. Any other
		// type returns false.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Removes any window already registered under ID_WND_JEWEL_DETAIL before a new one is
			// created with that same ID.
			MgrWnd.FindDestroy( ID_WND_JEWEL_DETAIL );

			int nWidth = GVChildJewelDetail.CalcWidth();
			int nHeight = GVChildJewelDetail.CalcHeight();

			// Centers the dialog on a 960×600 screen. For 761×360 this gives x = (960−761)/2 = 99
			// and y = (600−360)/2 = 120. The sub-UI parameter spans the full screen from the
			// origin.
			InfoWnd child = new InfoWnd( ID_WND_JEWEL_DETAIL, ( 960 - nWidth ) / 2, ( 600 - nHeight ) / 2, nWidth, nHeight, this )
			{
				PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null )
			};
			MgrWnd.CreateModal<GVChildJewelDetail>( child );

			// 一応、コマンド登録しておく
			RegCommand( ID_WND_JEWEL_DETAIL, new CmdTable( FUNC_WND_JEWEL_DETAIL ) );
			return true;
		}
		return false;
	}

	/// <summary>
	/// 概要ウィンドウからのコマンド
	/// </summary>
	protected bool FUNC_WND_JEWEL_DETAIL( int _type, object _param )
	{
		if( _type == (int)GVChildJewelDetail.E_COM.JEWEL_SHOP_JUMP )
		{
			// Relays the dialog's jump request as this window's own JEWEL_SHOP_JUMP command,
			// posted under this window's ID.
			PostCommand( ID, (int)GVChildJewel.E_COM.JEWEL_SHOP_JUMP, null );
			return true;
		}
		return false;
	}

}
