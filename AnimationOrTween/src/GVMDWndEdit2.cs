/*
 * Draws an immediate-mode debug form on every OnGUI call, inside a centred area the size of
 * MgrSystem's real screen. The form has a header, a row of mode buttons, the rows for the current
 * mode and a back button. Each mode lists the members of its own enum as rows, and a row's enum
 * value indexes the shared m_bUpdate and m_strParam arrays, so all modes reuse the same ten slots.
 * ChangeMode resets those slots, the rows edit them, and Submit packs all ten with the mode number
 * into one DEBUG_EDIT protocol message. Ranking rows for the five rank members can also send a
 * RANKING_REWARD request on their own.
 */
using UnityEngine;

/// <summary>
/// マスターデータエディタウィンドウ
/// </summary>
public class GVMDWndEdit2 : WndBase
{
	/// <summary>
	/// Sent as the TYPE byte by Submit; INVALID is 0, so a new window starts with no mode chosen
	/// and shows only the prompt.
	/// </summary>
	public enum E_MODE
	{
		INVALID = 0,
		MATCH,
		RANKING,
		VOYAGE,
		GUILD,
		BOX_LOT,
        EVENT,
	}

	public enum E_MATCH
	{
		BATTLE_POINT = 0,
		BATTLE_SCORE,
		RATING,
		FERVER,
	}

	/// <summary>
	/// Ten members, 0 to 9, which fill every slot of the MAX_PARAM arrays; the five rank members
	/// from 5 on also get a receive button in MakeRankingContent.
	/// </summary>
	public enum E_RANKING
	{
		SAIL_FLAG = 0,
		BTL_PT_FLAG,
		TRADE_FLAG,
		HELP_FLAG,
		BTL_SC_FLAG,
		SAIL_RANK,
		BTL_PT_RANK,
		TRADE_RANK,
		HELP_RANK,
		BTL_SC_RANK,
	}

	public enum E_VOYAGE
	{
		REPEAT = 0,
	}

	public enum E_GUILD
	{
		DEV_COMMAND = 0,
		DEV_COM_PARAM1,
		DEV_COM_PARAM2,
	}

	public enum E_BOX_LOT
	{
		DEV_COMMAND = 0,
		DEV_COM_PARAM1,
		DEV_COM_PARAM2,
		DEV_COM_PARAM3,
	}

	public enum E_EVENT
	{
		DEV_COMMAND = 0,
		EVENT_ID,
		DEV_COM_PARAM1,
		DEV_COM_PARAM2,
	}

	/// <summary>
	/// Length of both per-row arrays and of the UPDATE and PARAM arrays Submit sends; every mode
	/// enum must stay within it, since a member's value is used directly as an index.
	/// </summary>
	private const int MAX_PARAM = 10;

	// 更新チェック
	bool[] m_bUpdate = new bool[ MAX_PARAM ];
	// 更新テキスト
	string[] m_strParam = new string[ MAX_PARAM ];

	/// <summary>
	/// Selects which rows MakeContents draws and becomes the TYPE of the submitted message; it is
	/// set only through ChangeMode.
	/// </summary>
	E_MODE m_eMode;

	public GVMDWndEdit2 ()
	{

	}

	public void Start()
	{
		// 継承
		base.Start ();
	}

	public void Update()
	{
		base.Update ();
	}

	/// <summary>
	/// Runs for each IMGUI event, so the whole form is rebuilt on each call from the fields; the
	/// Begin and End calls must stay paired, Area around Vertical, or Unity reports a layout
	/// mismatch.
	/// </summary>
	public void OnGUI()
	{
		GUI.skin = MgrGVApp.Inst.DEBUG_SKIN;
		// Centres a rect of the real size on the screen: with a 1280-wide screen and a real width
		// of 960, x is (1280 - 960) / 2 = 160.
		Rect rect = new Rect( ( Screen.width - MgrSystem.GetRealWidth() ) / 2, ( Screen.height - MgrSystem.GetRealHeight() ) / 2, MgrSystem.GetRealWidth(), MgrSystem.GetRealHeight() );
		GUILayout.BeginArea( rect );

		// Scales text from 30 at a real width of 960: a real width of 1920 gives 60 and 480 gives
		// 15, truncated toward zero by the cast.
		int nFontSize = (int)( 30.0f * MgrSystem.GetRealWidth() / 960.0f );
		GUI.skin.label.fontSize		= nFontSize;
		GUI.skin.button.fontSize	= nFontSize;
		GUI.skin.textField.fontSize	= nFontSize;
		GUI.skin.toggle.fontSize	= nFontSize;

		GUILayout.BeginVertical();

		MakeHeader();
		MakeMenu();
		MakeContents();
		MakeFooter();

		GUILayout.EndVertical();
		GUILayout.EndArea();
	}

	public override void OnCreate()
	{
		// ウィンドウを作る
		base.OnCreate();
	}

	/// <summary>
	/// モードチェンジ
	/// </summary>
	protected void ChangeMode( E_MODE eMode )
	{
		// Every slot is cleared, not just those the new mode shows, so slots past the new enum's
		// length go out as false and "0"; pressing the current mode's button again also discards
		// its edits.
		m_eMode = eMode;
		
		for( int i = 0 ; i < MAX_PARAM ; i++ ){
			m_bUpdate[ i ]	= false;
			m_strParam[ i ]	= "0";
		}
	}

	protected void MakeHeader()
	{
		GUILayout.BeginHorizontal();

		string strMes	= string.Empty;
		strMes			= "第二デバッグ（１つめが画面いっぱい）";
		GUILayout.Label( strMes );
		
		GUILayout.EndHorizontal();
	}

	/// <summary>
	/// メニュー描画
	/// </summary>
	protected void MakeMenu()
	{
		// Each menu button is capped at 192 at a real width of 960, scaling the same way as the
		// font.
		int nBtnWidth = (int)( 192.0f * MgrSystem.GetRealWidth() / 960.0f );
		GUILayout.BeginHorizontal();

		GUILayoutOption[] btnOption = new[]{ GUILayout.MaxWidth( nBtnWidth ) };

		string strMes = string.Empty;
		strMes = "対戦";
		if ( GUILayout.Button( strMes, btnOption ) ){
			ChangeMode( E_MODE.MATCH );
		}
		strMes = "ランキング";
		if ( GUILayout.Button( strMes, btnOption ) ){
			ChangeMode( E_MODE.RANKING );
		}
		strMes = "航海";
		if ( GUILayout.Button( strMes, btnOption ) ){
			ChangeMode( E_MODE.VOYAGE );
		}
		strMes = "ギルド";
		if ( GUILayout.Button( strMes, btnOption ) ){
			ChangeMode( E_MODE.GUILD );
		}
		strMes = "BOXガチャ";
		if ( GUILayout.Button( strMes, btnOption ) ){
			ChangeMode( E_MODE.BOX_LOT );
		}
		strMes = "イベント";
		if ( GUILayout.Button( strMes, btnOption ) ){
			ChangeMode( E_MODE.EVENT );
		}
		
		GUILayout.EndHorizontal();
	}

	protected void MakeContents()
	{
		// Keeps the content area at least 400 high at a real width of 960, so modes with fewer
		// rows still take that height.
		int nMinHeight = (int)( 400.0f * MgrSystem.GetRealWidth() / 960.0f );

		GUILayoutOption[] option = new[]{ GUILayout.MinHeight( nMinHeight ) };
		GUILayout.BeginVertical( option );
		switch( m_eMode )
		{
			case E_MODE.INVALID:	MakeInvalidContent();		break;
			case E_MODE.MATCH:		MakeMatchContent();			break;
			case E_MODE.RANKING:	MakeRankingContent();		break;
			case E_MODE.VOYAGE:		MakeVoyageContent();		break;
			case E_MODE.GUILD:		MakeGuildContent();			break;
			case E_MODE.BOX_LOT:	MakeBoxGachaContent();		break;
			case E_MODE.EVENT:		MakeEventContent();			break;
		}

		// 参照更新ボタン
		if( m_eMode != E_MODE.INVALID ){
			// The submit button appears only once a mode is chosen, so Submit never sends TYPE 0.
			int nBtnWidth	= (int)( 300.0f * MgrSystem.GetRealWidth() / 960.0f );
			GUILayoutOption[] btnOption = new[]{ GUILayout.MaxWidth( nBtnWidth ) };
			
			string strMes	= string.Empty;
			strMes			= "データ更新";
			if( GUILayout.Button( strMes, btnOption ) ){
				Submit ();

			}
		}

		GUILayout.EndVertical();
	}

	protected void MakeInvalidContent()
	{
		string strMes	= string.Empty;
		strMes			= "メニューを選択してください";
		GUILayout.Label( strMes );
	}

	//----------------------------------------------------
	// 各コンテンツ
	//----------------------------------------------------
	protected void MakeMatchContent()
	{
		// Each member of E_MATCH becomes one row, with its name as the label and its numeric value
		// as the slot index; the other content methods repeat this pattern with their own enums.
		foreach( E_MATCH eProto in System.Enum.GetValues( typeof( E_MATCH ) ) ){
			GUILayout.BeginHorizontal();
			GUILayout.Label( eProto.ToString() );
			
			string strMes	= string.Empty;

			// 更新チェック
			strMes			= "送信";
			// Toggle returns the new state, so the user can also tick or untick a slot by hand.
			m_bUpdate[ (int)eProto ]	= GUILayout.Toggle( m_bUpdate[ (int)eProto ], strMes );
			
			// 値
			string strParam	= GUILayout.TextField( m_strParam[ (int)eProto ] );
			// Any edit marks the slot for sending; the text is kept as typed, with no number check
			// here.
			if ( strParam != m_strParam[ (int)eProto ] ){
				m_strParam[ (int)eProto ]	= strParam;
				m_bUpdate[ (int)eProto ]	= true;
			}
			GUILayout.EndHorizontal();
		}
	}

	protected void MakeRankingContent()
	{
		foreach( E_RANKING eRanking in System.Enum.GetValues( typeof( E_RANKING ) ) ){
			GUILayout.BeginHorizontal();
			GUILayout.Label( eRanking.ToString() );

			string strMes	= string.Empty;
			
			// 更新チェック
			strMes			= "送信";
			m_bUpdate[ (int)eRanking ]	= GUILayout.Toggle( m_bUpdate[ (int)eRanking ], strMes );
			
			// 値
			string strParam	= GUILayout.TextField( m_strParam[ (int)eRanking ] );
			if ( strParam != m_strParam[ (int)eRanking ] ){
				m_strParam[ (int)eRanking ]	= strParam;
				m_bUpdate[ (int)eRanking ]	= true;
			}

			// 送信
			if( (int)eRanking >= (int)E_RANKING.SAIL_RANK && (int)eRanking <= (int)E_RANKING.BTL_SC_RANK ){
				// Shown only for the rank members, values 5 to 9.
				strMes			= "受取";
				if( GUILayout.Button( strMes ) ){
					// Maps the rank members to ids 1 to 5: TRADE_RANK (7) gives 7 - 5 + 1 = 3.
					int nRankingID = (int)eRanking - (int)E_RANKING.SAIL_RANK + 1;
					// Sends at once, apart from Submit, and uses none of the slot values.
					SendRankingProto( nRankingID );
				}
			}

			GUILayout.EndHorizontal();
		}
	}

	/// <summary>
	/// 個別に送ってみる
	/// </summary>
	protected void SendRankingProto( int nRankingID )
	{
		// プロトコール受信結果
		MgrGVProtcol.RegCallBack( E_PROTO.RANKING_REWARD, CB_RANKING_REWARD_S );

		// The callback is registered again before every send; the id is narrowed to a byte, which
		// holds the values 1 to 5.
		S_SEND_RANKING_REWARD_DATA rSendParam = new S_SEND_RANKING_REWARD_DATA();
		rSendParam.KIND		= (byte)nRankingID;

		MgrGVProtcol.Send( E_PROTO.RANKING_REWARD, rSendParam );
	}

	/// <summary>
	/// Accepts the reply and ignores its content; nothing in the form changes.
	/// </summary>
	protected bool CB_RANKING_REWARD_S( E_PROTO eProto, object rParam )
	{
		return true;
	}

	protected void MakeVoyageContent()
	{
		// E_VOYAGE has one member, so only slot 0 gets a row.
		foreach( E_VOYAGE eVoyage in System.Enum.GetValues( typeof( E_VOYAGE ) ) ){
			GUILayout.BeginHorizontal();
			GUILayout.Label( eVoyage.ToString() );
			
			string strMes	= string.Empty;
			
			// 更新チェック
			strMes			= "送信";
			m_bUpdate[ (int)eVoyage ]	= GUILayout.Toggle( m_bUpdate[ (int)eVoyage ], strMes );
			
			// 値
			string strParam	= GUILayout.TextField( m_strParam[ (int)eVoyage ] );
			if ( strParam != m_strParam[ (int)eVoyage ] ){
				m_strParam[ (int)eVoyage ]	= strParam;
				m_bUpdate[ (int)eVoyage ]	= true;
			}
			GUILayout.EndHorizontal();
		}
	}

	protected void MakeGuildContent()
	{
		// Three rows, slots 0 to 2.
		foreach( E_GUILD eGuild in System.Enum.GetValues( typeof( E_GUILD ) ) ){
			GUILayout.BeginHorizontal();
			GUILayout.Label( eGuild.ToString() );
			
			string strMes	= string.Empty;
			
			// 更新チェック
			strMes			= "送信";
			m_bUpdate[ (int)eGuild ]	= GUILayout.Toggle( m_bUpdate[ (int)eGuild ], strMes );
			
			// 値
			string strParam	= GUILayout.TextField( m_strParam[ (int)eGuild ] );
			if ( strParam != m_strParam[ (int)eGuild ] ){
				m_strParam[ (int)eGuild ]	= strParam;
				m_bUpdate[ (int)eGuild ]	= true;
			}
			GUILayout.EndHorizontal();
		}
	}

	protected void MakeBoxGachaContent()
	{
		// Four rows, slots 0 to 3.
		foreach( E_BOX_LOT eBoxLot in System.Enum.GetValues( typeof( E_BOX_LOT ) ) ){
			GUILayout.BeginHorizontal();
			GUILayout.Label( eBoxLot.ToString() );
			
			string strMes	= string.Empty;
			
			// 更新チェック
			strMes			= "送信";
			m_bUpdate[ (int)eBoxLot ]	= GUILayout.Toggle( m_bUpdate[ (int)eBoxLot ], strMes );
			
			// 値
			string strParam	= GUILayout.TextField( m_strParam[ (int)eBoxLot ] );
			if ( strParam != m_strParam[ (int)eBoxLot ] ){
				m_strParam[ (int)eBoxLot ]	= strParam;
				m_bUpdate[ (int)eBoxLot ]	= true;
			}
			GUILayout.EndHorizontal();
		}
	}

	protected void MakeEventContent()
	{
		// Four rows, slots 0 to 3; EVENT_ID sits at slot 1, between the command and its two
		// parameters.
		foreach( E_EVENT eGuild in System.Enum.GetValues( typeof( E_EVENT ) ) ){
			GUILayout.BeginHorizontal();
			GUILayout.Label( eGuild.ToString() );
			
			string strMes	= string.Empty;
			
			// 更新チェック
			strMes			= "送信";
			m_bUpdate[ (int)eGuild ]	= GUILayout.Toggle( m_bUpdate[ (int)eGuild ], strMes );
			
			// 値
			string strParam	= GUILayout.TextField( m_strParam[ (int)eGuild ] );
			if ( strParam != m_strParam[ (int)eGuild ] ){
				m_strParam[ (int)eGuild ]	= strParam;
				m_bUpdate[ (int)eGuild ]	= true;
			}
			GUILayout.EndHorizontal();
		}
	}

	protected void MakeFooter()
	{
		GUILayout.BeginHorizontal();
		string strMes	= string.Empty;
		strMes			= "戻る";
		// Sets the debug index to 1 before asking for a reload of the MD_EDIT scene; the data
		// view's 2ND_DEBUG button sets 2 on the same scene.
		if( GUILayout.Button( strMes ) ){
			SceneMDEdit.DEBUG_INDEX = 1;
			MgrScene.SetNextReload( (int)E_SYS_SCENE.MD_EDIT );
		}
		
		GUILayout.EndHorizontal();
	}

	protected void Submit()
	{
		// プロトコール受信結果
		MgrGVProtcol.RegCallBack( E_PROTO.DEBUG_EDIT, CB_DEBUG_EDIT_S );

		// 送信データ作る
		S_SEND_DEBUG_EDIT_DATA rSendParam = new S_SEND_DEBUG_EDIT_DATA();
		// Mode number as a byte, 1 to 6, since this is reached only with a chosen mode.
		rSendParam.TYPE		= (byte)m_eMode;
		rSendParam.UPDATE	= new byte[ MAX_PARAM ];
		rSendParam.PARAM	= new string[ MAX_PARAM ];
		// Copies all ten slots, including ones the current mode has no row for; those still hold
		// the false and "0" set by ChangeMode.
		for ( int i = 0; i < MAX_PARAM; i++ ){
			// Flags go out as bytes of 1 or 0.
			rSendParam.UPDATE[ i ]	= ( m_bUpdate[ i ] ) ? (byte)1 : (byte)0;
			rSendParam.PARAM[ i ]	= m_strParam[ i ];
		}

		// プロトコール送信
		MgrGVProtcol.Send( E_PROTO.DEBUG_EDIT, rSendParam );
	}

	/// <summary>
	/// Returns true and ignores the reply.
	/// </summary>
	protected bool CB_DEBUG_EDIT_S( E_PROTO _proto, object _param )
	{
		return true;
	}
}
