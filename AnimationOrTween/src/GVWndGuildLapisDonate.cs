/*
 * Lets the player donate lapis items to their guild. MakeItemRelation reads the player's lapis
 * count and clamps the chosen amount m_nUseNum to it. It then rebuilds the count label, the
 * quantity combo and, below the top level, a label showing the lapis still needed for the next
 * guild level. UpdateDecideButton enables the decide button only when that amount is not zero.
 * Pressing decide opens a yes/no dialog, and confirming sends a GUILD_ORGANIZE request carrying
 * the amount. The reply reloads the shared data in MgrGVPlayer, shows a notice if the guild level
 * changed, and rebuilds the item widgets so the counts match the server.
 */
using UnityEngine;

public class GVWndGuildLapisDonate : WndBase
{
	//---------------------------------------------------------
	//コマンド
	public enum E_COM
	{
		INVALID = 22,

		CLOSE		,		// 閉じるボタン

	}
	//---------------------------------------------------------



	//---------------------------------------------------------
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each ID is taken from MgrWnd per instance. MakeItemRelation destroys and recreates the count
	/// label, combo and next-level label by these IDs, so repeated rebuilds replace them.
	/// </summary>
	private int ID_BTN_LAPIS_DONATE	= MgrWnd.GetNewWindowID();
	private int ID_LBL_HAVE_ITEM = MgrWnd.GetNewWindowID();
	private int ID_LBL_NEXT_LEVEL_ITEM = MgrWnd.GetNewWindowID();
	private int ID_COMBO_LAPIS_NUM = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Zero means nothing can be donated: the decide button is disabled and FUNC_BTN_LAPIS_DONATE
	/// ignores presses.
	/// </summary>
	private int m_nUseNum	= 0;	// 使用アイテムの個数
	//---------------------------------------------------------



	/// <summary>
	/// 初期化
	/// </summary>
	public void Start()
	{
		base.Start();
	}


	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		base.Update();
	}



	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate()
	{
		//--------------------------
		// ベース
		//--------------------------
		int nFont = MgrSystem.FS_W18;
		int offsetY = 30;
		WndLbl.CreateFunc(
			new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_DONATION_DIALOG_QUESTION ),
							DefsCol.UI, CalcWidth()/2, offsetY, nFont, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL ) );

		// Must run before the decide button is set up, since it fixes m_nUseNum, which
		// UpdateDecideButton reads.
		MakeItemRelation();


		//////////////////
		// 決定ボタン
		//////////////////
		int	nW	= MgrGVAtlas.WidthBtn( (int)E_SYS_BTN.GENERIC_SQU );
		int	nH	= MgrGVAtlas.HeightBtn( (int)E_SYS_BTN.GENERIC_SQU );

		// The button is 1.2 times the atlas width, truncated. For an atlas width of 100 it becomes
		// 120 and is centred at 230 - 60 = 170 in the 460-wide window.
		nW = (int)(nW * 1.2f);
		GVWndComBtn.CreateFunc(
			new InfoWnd( ID_BTN_LAPIS_DONATE, CalcWidth()/2- nW/2, CalcHeight()-nH-MY, nW, nH, this )
			{ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION ) )} );
		// Runs after the button is created so Find can locate it; called earlier, it would find
		// nothing and do nothing.
		UpdateDecideButton();

		//--------------------------
		// 戻るボタン
		//--------------------------
		int	beginX	= 21;
		// With integer division the back button gets beginY = -28 and offsetX = -30, using the 57
		// by 60 size passed below.
		int	beginY	= 0-(57/2);
		int	offsetX	= 0-(60/2);
		IWBtnBtnR pInfo = new IWBtnBtnR( ID_BTN_CLOSE, beginX, beginY, offsetX,
								  57, 60,
								  this);
		MgrWnd.CreateBtn(pInfo); 



		//--------------------------
		// 各種登録
		//--------------------------
		// コマンド登録
		RegCommand( ID_BTN_CLOSE,			FUNC_BTN_CLOSE );
		RegCommand( ID_BTN_LAPIS_DONATE,	FUNC_BTN_LAPIS_DONATE );
		RegCommand( ID_COMBO_LAPIS_NUM,		FUNC_LAPIS_NUM );

		// プロトコルのコールバック
		MgrGVProtcol.RegCallBack( E_PROTO.GUILD_ORGANIZE, CB_LAPIS_DONATE_S );
		base.OnCreate();
	}



	/// <summary>
	/// 幅計算
	/// </summary>
	public static int CalcWidth()
	{
		return	460;
	}



	/// <summary>
	/// 高さ計算
	/// </summary>
	public static int CalcHeight()
	{
		return	275;
	}



	/// <summary>
	/// 寄付ウィンドウを開く
	/// </summary>
	public static void CreateLapisDonate( int nWndID, WndBase rParent )
	{
		//あるか
		if( !MgrGVPlayer.GUILD.IsJoin() ){
		}


		//あったら殺す
		MgrWnd.FindDestroy( nWndID );


		// The window is placed at 40,128 with the fixed 460 by 275 size, after any window already
		// using nWndID has been destroyed, so the call can be repeated.
		int	nW	= CalcWidth();
		int	nH	= CalcHeight();

		InfoWnd	stWindow	= new InfoWnd( nWndID, 40, 128, nW, nH, rParent);
		MgrWnd.CreateWindow<GVWndGuildLapisDonate>( stWindow );
	}



	/// <summary>
	/// アイテムのウィンドウを作る
	/// </summary>
	protected void MakeItemRelation()
	{
		//あるか確認
		MgrWnd.FindDestroy( ID_LBL_HAVE_ITEM );
		MgrWnd.FindDestroy( ID_COMBO_LAPIS_NUM );

		int	nFont = MgrSystem.FS_W18;
		int offsetY = 30+24;

		int haveItem = MgrGVPlayer.ITEM_LIST.GetItemCount( (int)E_ITEM_ID.LAPIS );
		string strHaveItem = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_DONATION_DIALOG_NUM, haveItem ).ToString();

		WndLbl.CreateFunc(
			new InfoWndLbl( ID_LBL_HAVE_ITEM,
							 strHaveItem, DefsCol.UI, CalcWidth()/2, offsetY, nFont, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL ) );

		// The amount defaults to 1 and is then capped at the held count. With 5 lapis, a previous
		// choice of 8 becomes 5; with none it becomes 0, so no combo is made and the decide button
		// is disabled.
		if( 0 == m_nUseNum ){
			m_nUseNum = 1;
		}
		if( m_nUseNum > haveItem ){
			m_nUseNum = haveItem;
		}
		if( 0 != m_nUseNum ){
			// The combo is placed at x = 230 - 97 = 133, y = 104.
			GVWndUtilCombo.CreateUseNum( ID_COMBO_LAPIS_NUM, haveItem, CalcWidth()/2-97, 104, this, m_nUseNum );
		}


		int offsetNextY = 112;
		// The next-level label is only made while the guild is below DefsLimit.GUILD_MAX_LEVEL.
		if( MgrGVPlayer.GUILD.LEVEL < DefsLimit.GUILD_MAX_LEVEL ){
			//あるか確認
			MgrWnd.FindDestroy( ID_LBL_NEXT_LEVEL_ITEM );

			// The remaining lapis is the next level's requirement minus what the guild has donated
			// so far; needing 300 with 120 donated shows 180.
			int nextItem = MgrGVFix.FindDataGuildLvUp( ( int )( MgrGVPlayer.GUILD.LEVEL + 1 ) ).REQUIRE_LAPIS - MgrGVPlayer.GUILD.DONATION_TOTAL;
			string strNext = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_NEXT_LV, nextItem ).ToString();

			WndLbl.CreateFunc(
				new InfoWndLbl( ID_LBL_NEXT_LEVEL_ITEM,
								 strNext, DefsCol.UI, CalcWidth()/2, offsetY+offsetNextY, nFont, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL ) );
		}
	}



	/// <summary>
	/// 決定ボタンの使用可能・不可能を切り替える
	/// </summary>
	protected void	UpdateDecideButton()
	{
		GVWndComBtn	stButtonDecide	= MgrWnd.Find( ID_BTN_LAPIS_DONATE ) as GVWndComBtn;
		if( stButtonDecide != null ){
			// Zero means no lapis is held, so the button is shown disabled.
			if( m_nUseNum == 0 ){
				stButtonDecide.SetEnable( false, true );
			}
			else{
				stButtonDecide.SetEnable( true, true );
			}
		}
	}



	/// <summary>
	/// [閉じるボタン] イベント
	/// </summary>
	protected bool	FUNC_BTN_CLOSE( int _type, object _param )
	{
		switch( _type ){

			// ボタン
			case 0:{
				Destroy();
			}
			return true;

		}
		return false;
	}



	/// <summary>
	/// コンボボックスで使用数を決定したとき
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool	FUNC_LAPIS_NUM( int _type, object _param )
	{
		switch( _type ){

			// 使用個数を決めたとき
			case ( int )GVWndUtilCombo.E_COM.LAPIS_NUM:{
				// The combo passes the chosen amount as an object, and its string form is parsed
				// back to an int.
				int nUseNum = int.Parse( _param.ToString() );
				m_nUseNum = nUseNum;

				UpdateDecideButton();
			}
			return true;
		}
		return false;
	}



	/// <summary>
	/// [決定 ボタン] イベント 
	/// </summary>
	/// <param name="_type">タイプ</param>
	/// <param name="_param">入ってくるもの</param>
	protected bool FUNC_BTN_LAPIS_DONATE( int _type, object _param )
	{
		// Presses with nothing to donate are swallowed as handled, before the type is even
		// checked.
		if( m_nUseNum == 0 ){
			return true;
		}

		switch( _type ){

			// ボタン
			case 0:{
				string mes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CONTRIBUTE_YN, m_nUseNum );
				// Nothing is sent yet; the donation only goes out if the player confirms, through
				// CB_YN_GUILD_Y.
				GVWndYesNo.Create( new WndParamYesNo(
									WndParamYesNo.E_TYPE.YN_MES,
									mes,
									DefsCol.UI ),
								CB_YN_GUILD_Y, null, false );
			}
			return true;
		}
		return false;
	}



	/// <summary>
	/// 確認ダイアログ作成
	/// </summary>
	protected void	CB_YN_GUILD_Y( object _param )
	{
		//決定押したので使用

		//使う
		S_SEND_GUILD_ORGANIZE_DATA	stPacket	= new S_SEND_GUILD_ORGANIZE_DATA();
		stPacket.COMMAND	= 12;
		// The amount held at confirmation is sent. The local item count is not changed here; it
		// changes when the reply reloads ITEM_LIST.
		stPacket.PARAM		= m_nUseNum;		//使用数

		MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, stPacket );
	}



	/// <summary>
	/// [ギルド基本情報] コールバック
	/// </summary>
	/// <param name="_proto">プロトコル</param>
	/// <param name="_param">本体</param>
	/// <returns></returns>
	protected bool	CB_LAPIS_DONATE_S(E_PROTO _proto , object _param )
	{
		// パケット取得
		S_RECV_GUILD_ORGANIZE_DATA	stPacket	= _param as S_RECV_GUILD_ORGANIZE_DATA;

		// 情報コンテナ
		MgrGVPlayer.GUILD.InitSTD( stPacket.GET_GUILD_STD() );
		// With InitSTD above, shared guild, ranking, player and item data are replaced from the
		// packet before the level-up and error checks.
		MgrGVPlayer.GUILD.InitRanking( stPacket.GET_GUILD_RANKING() );
		MgrGVPlayer.STATUS.Init( stPacket.GET_PLAYER() );
		MgrGVPlayer.ITEM_LIST.Init( stPacket.GET_ITEM() );
		MgrGVPlayer.STATUS.SetPresentNum( stPacket.PRESENT_NUM );

		// プレイヤー表示更新
		GVWndPlayerStatus.NotifyUpdate();


		// レベルアップダイアログ
		if( ( stPacket.LV_UP.Length != 0 ) && ( stPacket.LV_UP[0] != stPacket.LV_UP[1] ) ){
			// A level change is detected when the two LV_UP entries differ, and the notice shows
			// entry 1. Rebuilding then waits for CB_GUILD_LVUP_CONFIRM, which both dialog
			// callbacks point to.
			string mes	= MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_DONATION_GUILD_LV_UP_NOTICE, stPacket.LV_UP[1] );
			GVWndYesNo.Create( new WndParamYesNo(
				WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI ),
				CB_GUILD_LVUP_CONFIRM, CB_GUILD_LVUP_CONFIRM, false );
			return true;
		}


		// Rebuilds from the reloaded item list, so the count label, combo cap and next-level total
		// match the server.
		MakeItemRelation();
		UpdateDecideButton();


		//エラー確認
		if( stPacket.RESULT != 1 ){
			GVWndGuildView.ErrorHandle( ( E_GUILD_RESULT )stPacket.RESULT );
			return true;
		}

		return true;
	}



	/// <summary>
	/// レベルアップ時のダイアログ
	/// </summary>
	/// <param name="_param"></param>
	protected void	CB_GUILD_LVUP_CONFIRM( object _param )
	{
		// This is the deferred rebuild after the level-up notice, so the next-level label is made
		// for the new level.
		MakeItemRelation();
		UpdateDecideButton();
	}
}
