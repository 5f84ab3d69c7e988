using UnityEngine;

/// <summary>
/// GVWindow：編成メニュー
/// </summary>
public class GVChildMypageMenuSub : ChildBase
{
	/// <summary>
	/// ID アルバム
	/// </summary>
	private int ID_BTN_ALBUM = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID items
	/// </summary>
	private int ID_BTN_ITEM = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID serial code
	/// </summary>
	private int ID_BTN_SERIAL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID 戻る
	/// </summary>
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ボタン横幅：既定値
	/// </summary>
	private static int DEF_WIDTH  = 200;
	/// <summary>
	/// ボタン縦幅：既定値
	/// </summary>
	private static int DEF_HEIGHT = 70;

	/// <summary>
	/// GVWindowで使用するコマンド(INVALID以降に定義してください)
	/// </summary>
	public enum E_COM
	{
		INVALID = 3,
		ALBUM,		//4
		CLOSE,		//5
		ITEM,		//6
		SERIAL,		//7
	}

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVChildMypageMenuSub()
		: base()
	{
	}

	/// <summary>
	/// Start関数.
	/// </summary>
	private void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 更新.
	/// </summary>
	private void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 作成したとき
	/// </summary>
	public override void OnCreate()
	{
		// The ID, text and handler arrays are matched by index.
		int[] arWindowID = new int[]{ID_BTN_ALBUM, ID_BTN_ITEM, ID_BTN_SERIAL, ID_BTN_CLOSE};

		string[] arStr = new string[]{	MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_ALBUM ),
										MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_ITEM ),
										MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SERIAL_SERIAL ),
										MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DB_CLOSE ) };

		CmdTable[] arTable = new CmdTable[]{new CmdTable( FUNC_BTN_ALBUM ), new CmdTable( FUNC_BTN_ITEM ), new CmdTable( FUNC_BTN_SERIAL ), new CmdTable( FUNC_BTN_CLOSE ) };

		for( int nCnt = 0; nCnt < arWindowID.Length; nCnt++ )
		{
			MgrWnd.CreateLblBtn( new InfoWndLblBtn( arWindowID[nCnt], arStr[nCnt], DefsCol.UI, 0, nCnt * DEF_HEIGHT,
				DEF_WIDTH, DEF_HEIGHT, this ) );

			RegCommand( arWindowID[nCnt], arTable[nCnt] );
		}

		base.OnCreate();
	}

	/// <summary>
	/// 横幅の算出.
	/// （ゲーム中に変化する可能性が無いので、ここからは切り離してください。）
	/// </summary>
	/// <returns>横幅.</returns>
	public static int CalcWidth()
	{
		return DEF_WIDTH;
	}

	/// <summary>
	/// 高さの算出.
	/// （ゲーム中に変化する可能性が無いので、ここからは切り離してください。）
	/// </summary>
	/// <returns>高さ.</returns>
	public static int CalcHeight()
	{
		// Four buttons give a height of 280; this must track the number of entries in OnCreate.
		return DEF_HEIGHT * 4;
	}


	/// <summary>
	/// クリック　アルバム
	/// </summary>
	protected bool FUNC_BTN_ALBUM( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			PostCommand( ID, (int)E_COM.ALBUM, _param );
		}
		// This handler posts its command but still returns false, unlike the close handler.
		return false;
	}

	/// <summary>
	/// Click: items
	/// </summary>
	protected bool FUNC_BTN_ITEM( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			PostCommand( ID, (int)E_COM.ITEM, _param );
			return true;
		}
		return false;
	}

	/// <summary>
	/// Click: serial code
	/// </summary>
	protected bool FUNC_BTN_SERIAL( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			PostCommand( ID, (int)E_COM.SERIAL, _param );
			return true;
		}
		return false;
	}

	/// <summary>
	/// クリック　戻る
	/// </summary>
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			PostCommand( ID, (int)E_COM.CLOSE, _param );
			return true;
		}
		return false;
	}


}
