/*
 * Builds a vertical column of label buttons from three parallel arrays: window IDs, message texts
 * and handlers, matched by index. Each button is DEF_WIDTH × DEF_HEIGHT and stacked at y = index ×
 * DEF_HEIGHT. On a COMMAND event each handler reposts its own E_COM value under this window's ID,
 * forwarding the click parameter. CalcHeight must match the number of entries in OnCreate.
 */
using UnityEngine;

/// <summary>
/// GVWindow：編成メニュー
/// </summary>
public class GVChildMypageMenu : ChildBase
{
	/// <summary>
	/// ID 編成
	/// </summary>
	private int ID_BTN_ORGANIZATION = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID 武将連れて来る
	/// </summary>
	private int ID_BTN_CHARA_BRING = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID カードガチャ
	/// </summary>
	private int ID_BTN_CARD_LOTTERY = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID 武将一覧
	/// </summary>
	private int ID_BTN_OFFICER_LIST = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID 図鑑
	/// </summary>
	private int ID_BTN_INFORMATION = MgrWnd.GetNewWindowID();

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
		/// <summary>
		/// The commands follow INVALID, so the posted values run from 4 to 8.
		/// </summary>
		INVALID = 3,

		ORGANIZATION,                               //4
		CHARA_BRING,                                //5
		CARD_LOTTERY,                               //6
		OFFICER_LIST,                               //7
		INFORMATION,                                //8
	}

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVChildMypageMenu()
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
		// The three arrays must keep the same length and order. Index i pairs arWindowID[i] with
		// arStr[i] and arTable[i].
		int[] arWindowID = new int[]{ ID_BTN_ORGANIZATION, ID_BTN_CHARA_BRING, ID_BTN_CARD_LOTTERY,
			ID_BTN_OFFICER_LIST, ID_BTN_INFORMATION, };

		string[] arStr = new string[]{ MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_FORMATION ),
			MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_TRAINING ),
			MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_SCOUT ),
			MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_OFFICER_VIEW ),
			MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_INTELLIGENCE ), };

		CmdTable[] arTable = new CmdTable[]{ new CmdTable( FUNC_BTN_ORGANIZATION ),
			new CmdTable( FUNC_BTN_CHARA_BRING ),
			new CmdTable( FUNC_BTN_CARD_LOTTERY ),
			new CmdTable( FUNC_BTN_OFFICER_LIST ),
			new CmdTable( FUNC_BTN_INFORMATION ), };

		for( int nCnt = 0; nCnt < arWindowID.Length; nCnt++ )
		{
			// Button i is placed at y = i × 70, so the fifth button (i = 4) starts at 280 and ends
			// at 350.
			MgrWnd.CreateLblBtn( new InfoWndLblBtn( arWindowID[nCnt], arStr[nCnt], DefsCol.UI, 0, nCnt * DEF_HEIGHT,
				DEF_WIDTH, DEF_HEIGHT, this ) );

			// Each handler is registered under the same window ID as the button it was created
			// with.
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
		// 5 × 70 = 350 covers all five buttons. The 5 must change if an entry is added to or
		// removed from the arrays in OnCreate.
		return DEF_HEIGHT * 5;
	}


	/// <summary>
	/// 編成へクリック
	/// </summary>
	protected bool FUNC_BTN_ORGANIZATION( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// The click parameter is forwarded unchanged with the ORGANIZATION command.
			PostCommand( ID, (int)E_COM.ORGANIZATION, _param );
		}
		return false;
	}

	/// <summary>
	/// クリック　武将連れて来る
	/// </summary>
	protected bool FUNC_BTN_CHARA_BRING( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Reports the event handled only on the COMMAND type.
			PostCommand( ID, (int)E_COM.CHARA_BRING, _param );
			return true;
		}
		return false;
	}

	/// <summary>
	/// クリック　カードガチャ
	/// </summary>
	protected bool FUNC_BTN_CARD_LOTTERY( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Forwards the click parameter with CARD_LOTTERY.
			PostCommand( ID, (int)E_COM.CARD_LOTTERY, _param );
		}
		return false;
	}

	/// <summary>
	/// クリック　武将一覧
	/// </summary>
	protected bool FUNC_BTN_OFFICER_LIST( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Posts OFFICER_LIST (7) under this window's ID.
			PostCommand( ID, (int)E_COM.OFFICER_LIST, _param );
			return true;
		}
		return false;
	}

	/// <summary>
	/// クリック　図鑑
	/// </summary>
	protected bool FUNC_BTN_INFORMATION( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Posts INFORMATION (8), the last command value.
			PostCommand( ID, (int)E_COM.INFORMATION, _param );
			return true;
		}
		return false;
	}

}
