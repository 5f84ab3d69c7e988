/*
 * Lets the player donate golden leaf items to their guild, built like the lapis donation window
 * but with an extra layout step. MakeItemRelation reads the held leaf count, clamps m_nUseNum and
 * rebuilds the count label and quantity combo. MakeItemShowInformation rebuilds either the decide
 * button, when at least one leaf is held, or a no-item message, plus a label with the guild's own
 * leaf total. UpdateDecideButton then enables the button only for a non-zero amount. Confirming
 * the yes/no dialog sends a GUILD_ORGANIZE request. The reply reloads the shared data in
 * MgrGVPlayer and repeats the three rebuild steps in the same order.
 */
using UnityEngine;

public class GVWndGuildLeafDonate : WndBase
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
	private int ID_BTN_CLOSE				= MgrWnd.GetNewWindowID();	// 閉じるボタン
	/// <summary>
	/// The IDs come from MgrWnd per instance. The Make methods destroy the button, combo and label
	/// by these IDs before recreating them, so repeated rebuilds do not stack widgets.
	/// </summary>
	private int ID_BTN_LEAF_DONATE			= MgrWnd.GetNewWindowID();	// 決定ボタン
	private int ID_LBL_HAVE_ITEM			= MgrWnd.GetNewWindowID();	// アイテム数表示
	private int ID_LBL_NO_ITEM				= MgrWnd.GetNewWindowID();	// アイテムを持っていません
	private int ID_COMBO_LEAF_NUM			= MgrWnd.GetNewWindowID();	// コンボボックス：ゴールデンリーフ数
	private int ID_GUILD_LEAF_NUM			= MgrWnd.GetNewWindowID();	// ギルドのゴールデンリーフ数

	/// <summary>
	/// Zero means nothing can be donated: the decide button is disabled and FUNC_BTN_LEAF_DONATE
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
		int nFont		= MgrSystem.FS_W18;
		int offsetY		= 30;
		WndLbl.CreateFunc(
			new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_LEAF_DONATE_CONFIRM_02 ),
							DefsCol.UI, CalcWidth()/2, offsetY, nFont, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL ) );

		// Order matters here. MakeItemRelation fixes m_nUseNum and MakeItemShowInformation creates
		// the button; only then can UpdateDecideButton find the button and set it from m_nUseNum.
		MakeItemRelation();
		MakeItemShowInformation();
		UpdateDecideButton();



		//--------------------------
		// 戻るボタン
		//--------------------------
		int	beginX	= 21;
		// Integer division gives beginY = -28 and offsetX = -30 for the 57 by 60 back button.
		int	beginY	= 0-(57/2);
		int	offsetX	= 0-(60/2);
		IWBtnBtnR pInfo	= new IWBtnBtnR( ID_BTN_CLOSE, beginX, beginY, offsetX,
								  57, 60,
								  this);
		MgrWnd.CreateBtn(pInfo); 



		//--------------------------
		// 各種登録
		//--------------------------
		// コマンド登録
		RegCommand( ID_BTN_CLOSE,			FUNC_BTN_CLOSE );
		RegCommand( ID_BTN_LEAF_DONATE,		FUNC_BTN_LEAF_DONATE );
		RegCommand( ID_COMBO_LEAF_NUM,		FUNC_LEAF_NUM );

		// プロトコルのコールバック
		MgrGVProtcol.RegCallBack( E_PROTO.GUILD_ORGANIZE, CB_LEAF_DONATE_S );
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
	public static void CreateLeafDonate( int nWndID, WndBase rParent )
	{
		//あるか
		if( !MgrGVPlayer.GUILD.IsJoin() ){
		}


		//あったら殺す
		MgrWnd.FindDestroy( nWndID );


		//作る
		int nW = CalcWidth();
		int nH = CalcHeight();

		// The window is placed at 40,128 with the fixed 460 by 275 size, after any window already
		// using nWndID has been destroyed.
		InfoWnd	stWindow	= new InfoWnd( nWndID, 40, 128, nW, nH, rParent );

		MgrWnd.CreateWindow<GVWndGuildLeafDonate>( stWindow );
	}



	/// <summary>
	/// アイテムのウィンドウを作る
	/// </summary>
	protected void	MakeItemRelation()
	{
		//あるか確認
		MgrWnd.FindDestroy( ID_LBL_HAVE_ITEM );
		MgrWnd.FindDestroy( ID_COMBO_LEAF_NUM );

		int	nFont		= MgrSystem.FS_W18;
		// 54 puts the count label one 24-unit row below the question label at 30.
		int	offsetY		= 54;

		int haveItem		= MgrGVPlayer.ITEM_LIST.GetItemCount( (int)E_ITEM_ID.GOLD_LEAF );
		string strHaveItem	= MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_DONATION_DIALOG_NUM, haveItem ).ToString();

		WndLbl.CreateFunc(
			new InfoWndLbl( ID_LBL_HAVE_ITEM,
							 strHaveItem, DefsCol.UI, CalcWidth()/2, offsetY, nFont, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL ) );

		// This is the same clamp as the lapis window: default 1, then capped at the held count.
		// Holding 3 leaves with a previous choice of 7 gives 3; holding none gives 0, and no combo
		// is made.
		if( 0 == m_nUseNum ){
			m_nUseNum = 1;
		}
		if( m_nUseNum > haveItem ){
			m_nUseNum = haveItem;
		}
		if( 0 != m_nUseNum ){
			GVWndUtilCombo.CreateUseNum( ID_COMBO_LEAF_NUM, haveItem, CalcWidth()/2-97, 104, this, m_nUseNum );
		}
	}



	/// <summary>
	/// アイテムを持っているかどうかのウィンドウを作る
	/// </summary>
	protected void	MakeItemShowInformation()
	{
		//あるか確認
		MgrWnd.FindDestroy( ID_BTN_LEAF_DONATE );
		// The decide button is destroyed and recreated here rather than in OnCreate, so each
		// rebuild can swap it for the no-item message when the held count drops to zero.
		MgrWnd.FindDestroy( ID_LBL_NO_ITEM );
		MgrWnd.FindDestroy( ID_GUILD_LEAF_NUM );

		int	nFont				= MgrSystem.FS_W18;
		int offsetY				= 30;
		// Holds the guild's leaf total shown in the label below; it is not used for positioning.
		int offset_Guild_Leaf	= MgrGVPlayer.GUILD.GOLDEN_LEAF;
		string strGuildLeaf		= MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_LEAF_NUMBER, offset_Guild_Leaf );


		//////////////////
		// 決定ボタン
		//////////////////
		int	nW	= MgrGVAtlas.WidthBtn( (int)E_SYS_BTN.GENERIC_SQU );
		int	nH	= MgrGVAtlas.HeightBtn( (int)E_SYS_BTN.GENERIC_SQU );

		// The width is 1.2 times the atlas width, truncated; an atlas width of 100 gives 120,
		// centred at 230 - 60 = 170.
		nW	= (int)(nW * 1.2f);

		// The held count is read again here instead of using m_nUseNum. With no leaves, the
		// message label takes the button's position, and UpdateDecideButton then finds no button
		// and does nothing.
		if( MgrGVPlayer.ITEM_LIST.GetItemCount( (int)E_ITEM_ID.GOLD_LEAF ) > 0 ){
			GVWndComBtn.CreateFunc(
				new InfoWnd( ID_BTN_LEAF_DONATE, CalcWidth()/2- nW/2, CalcHeight()-nH-MY, nW, nH, this )
				{ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION ) )} );
		}
		else{
			WndLbl.CreateFunc(
				new InfoWndLbl( ID_LBL_NO_ITEM,
								 MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_LEAF_DONATE_FAIL ), DefsCol.UI, CalcWidth()/2, CalcHeight()-nH-MY, nFont, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL ) );
		}


		//////////////////
		// ギルドのゴールデンリーフ数
		//////////////////
		WndLbl.CreateFunc(
			new InfoWndLbl( ID_GUILD_LEAF_NUM, strGuildLeaf, DefsCol.UI, CalcWidth()/2, CalcHeight()-nH-MY*2, nFont, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL ) );
	}



	/// <summary>
	/// 決定ボタンの使用可能・不可能を切り替える
	/// </summary>
	protected void	UpdateDecideButton()
	{
		GVWndComBtn	stButtonDecide	= MgrWnd.Find( ID_BTN_LEAF_DONATE ) as GVWndComBtn;
		if( stButtonDecide != null ){
			// Zero means no leaves are held, so the button is shown disabled.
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
	protected bool	FUNC_LEAF_NUM( int _type, object _param )
	{
		switch( _type ){

			// 使用個数を決めたとき
			case ( int )GVWndUtilCombo.E_COM.LEAF_NUM:{
				// The combo's chosen amount arrives as an object and is parsed from its string
				// form.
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
	protected bool FUNC_BTN_LEAF_DONATE( int _type, object _param )
	{
		// Presses are swallowed as handled while nothing can be donated, before the type is
		// checked.
		if( m_nUseNum == 0 ){
			return true;
		}

		switch( _type ){

			// ボタン
			case 0:{
				string strMes = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_LEAF_DONATE_CONFIRM_01, m_nUseNum );
				// Nothing is sent until the player confirms; CB_YN_GUILD_Y then sends the amount.
				GVWndYesNo.Create( new WndParamYesNo(
									WndParamYesNo.E_TYPE.YN_MES,
									strMes,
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
		stPacket.COMMAND	= 26;
		// The amount held at confirmation is sent; local counts change only when the reply reloads
		// ITEM_LIST.
		stPacket.PARAM		= m_nUseNum;		//使用数

		MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, stPacket );
	}



	/// <summary>
	/// [ギルド基本情報] コールバック
	/// </summary>
	/// <param name="_proto">プロトコル</param>
	/// <param name="_param">本体</param>
	/// <returns></returns>
	protected bool	CB_LEAF_DONATE_S(E_PROTO _proto , object _param )
	{
		// パケット取得
		S_RECV_GUILD_ORGANIZE_DATA	stPacket	= _param as S_RECV_GUILD_ORGANIZE_DATA;

		// 情報コンテナ
		MgrGVPlayer.GUILD.InitSTD( stPacket.GET_GUILD_STD() );
		// With InitSTD above, shared guild, ranking, player and item data are replaced from the
		// packet before the error check, so they are overwritten even on a failed result.
		MgrGVPlayer.GUILD.InitRanking( stPacket.GET_GUILD_RANKING() );
		MgrGVPlayer.STATUS.Init( stPacket.GET_PLAYER() );
		MgrGVPlayer.ITEM_LIST.Init( stPacket.GET_ITEM() );
		MgrGVPlayer.STATUS.SetPresentNum( stPacket.PRESENT_NUM );

		// プレイヤー表示更新
		GVWndPlayerStatus.NotifyUpdate();


		// Rebuilt in the same order as OnCreate, so the button is recreated or replaced before its
		// enabled state is set. For example, donating the last leaf turns the button into the
		// no-item message.
		MakeItemRelation();
		MakeItemShowInformation();
		UpdateDecideButton();


		//エラー確認
		if( stPacket.RESULT != 1 ){
			GVWndGuildView.ErrorHandle( ( E_GUILD_RESULT )stPacket.RESULT );
			return true;
		}

		return true;
	}
}
