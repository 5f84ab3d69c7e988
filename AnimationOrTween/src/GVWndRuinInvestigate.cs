/*
 * Shows the outcome of one ruin investigation as a child dialog built from the received
 * S_RECV_INVESTIGATE_EXEC_DATA, using one of three layouts. The first non-zero reward field gives
 * a small reward dialog, a discovery ID gives a large discovery dialog, and otherwise the dialog
 * shows the state of the fleet's current ruin. OnCreate builds the layout first, then reads its
 * display type back to place the retry and close buttons, and may play a text CG while the dialog
 * is hidden. Both buttons post their command with the same received data to the parent and destroy
 * this window. Update animates the progress bar one percent per frame.
 */
using UnityEngine;
using System;

public class GVWndRuinInvestigate : WndBase 
{
	//==============================================================
	//コマンド定義.
	public enum E_COM
	{
		/// <summary>
		/// Numbering starts at 22, so RETRY is 23 and CLOSE is 24; these are the values passed to
		/// PostCommand.
		/// </summary>
		INVALID = 22,
		RETRY,
		CLOSE,
	}

	//表示タイプ.
	public enum E_DISP_TYPE
	{
		/// <summary>
		/// NORMAL tags the reward layout, DISCOVERY the discovery layout and FIND_RUIN the
		/// ruin-state layout; SEARCH is only passed to header helpers. The tag is stored on the
		/// area window and selects its size in CalcTypeWidth and CalcTypeHeight.
		/// </summary>
		NORMAL,
		DISCOVERY,
		FIND_RUIN,
		SEARCH,
	}

	//ミニ調査タイプ.
	public enum E_MINI_TYPE
	{
		/// <summary>
		/// Selects the reward message and icon in CreateMiniDialog; BLANK shows a fixed message and
		/// no icon.
		/// </summary>
		NP,
		FOOD,
		MONEY,
		MATERIAL,
		BLANK,
	}

	//==============================================================
	int ID_BTN_RETRY = MgrWnd.GetNewWindowID();
	/// <summary>
	/// IDs are taken from MgrWnd when each instance is constructed, so two open dialogs never share
	/// them; RegCommand, Find and FindDestroy route clicks and replace children through them.
	/// </summary>
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	int ID_WND_PROGRESS = MgrWnd.GetNewWindowID();
	int ID_LBL_PROGRESS = MgrWnd.GetNewWindowID();
	int ID_WND_TEXT_NORMAL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Shared left offset: the progress caption sits at 115, the bar at 180 and the percent label
	/// at 330.
	/// </summary>
	int ICON_POS_X = 35;

	//==============================================================
	WndBar m_rProgBar;
	/// <summary>
	/// Set only to DISCOVERED or COMPLETE by the layout builders; OnCreate reads it to decide
	/// whether to play a text CG first.
	/// </summary>
	E_DIG_RUIN_SEARCH m_eStatus;
	/// <summary>
	/// Shown progress and target progress in percent; a bar is created only when they differ, which
	/// happens only in the SEARCH state.
	/// </summary>
	int m_nPrev;
	int m_nNext;

	//==============================================================
	//通常メンバ関数群.
	public GVWndRuinInvestigate()
		: base()
	{
	}
	
	//==============================================================================
	void	Start()
	{
	}
	
	//更新処理.
	void Update()
	{
		// Each frame moves m_nPrev one step toward m_nNext, so going from 40 to 45 takes five
		// frames, five sounds and labels 41% to 45%.
		base.Update();
		if( m_rProgBar != null )
		{
			if( m_nPrev != m_nNext )
			{
				// Stepping stops at 100, the bar's maximum.
				if( m_nPrev < 100 )
				{
					MgrGVSE.Play( E_SE.METER_UP, 1.0f );
					++m_nPrev;
					m_rProgBar.SetValue( m_nPrev );
					UpdateProgressMessage();
				}
			}
		}
	}

	public override void OnCreate()
	{
		// Reset before the layout is built, because the builders set the status that the text CG
		// choice below depends on.
		m_eStatus = E_DIG_RUIN_SEARCH.INVALID;
		
		GVWndRuinInvestigate.E_DISP_TYPE type;

		//情報.
		WndBase rAreaBase = CreateDiscoveryDialog();

		// Height of the chosen layout, for example 330 for FIND_RUIN; buttons and the progress row
		// are placed up from its bottom edge.
		int fHeight = (int)rAreaBase.INIT_SIZE.y;
		int nBtnType = 3;
		int nWidth = MgrGVAtlas.WidthBtn( nBtnType );
		int nHeight = MgrGVAtlas.HeightBtn( nBtnType );
		// Button size is enlarged by a quarter, so a 160-wide button becomes 200.
		nWidth = (int)(nWidth*(1.25f));
		nHeight = (int)(nHeight*(1.25f));
		int nPosY = (int)(fHeight-(nHeight+MHY));
							
		// Display type the builder stored with SetParam, used to centre the buttons in the
		// layout's width.
		type = (GVWndRuinInvestigate.E_DISP_TYPE)rAreaBase.PARAM;
		int size_x = CalcTypeWidth( type );
		{
			// Retry ends 10 pixels left of centre and close starts 10 pixels right of it; with
			// width 511 the centre is 255, so close sits at 265.
			GVWndComBtn rWnd = GVWndComBtn.CreateFunc( new InfoWnd
			(	ID_BTN_RETRY, size_x/2-nWidth-10, nPosY, 0, 0, rAreaBase
			) { PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_REVIEW ) ) }
			) as GVWndComBtn;
			// Retry is greyed out while any cleared quest ID is pending.
			if( MgrGVQuest.Inst.CLEAR_QUEST_ID.Count > 0 )
			{
				rWnd.SetEnable( false, true );
			}
		}

		//進捗.
		if( m_nPrev != m_nNext )
		{
			// Row placed 36 pixels above the buttons; the bar ranges 0 to 100 and starts at
			// m_nPrev.
			InfoWnd rInfo = new InfoWnd(ID_WND_PROGRESS
			,	MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, fHeight-(nHeight+MY)-36, 100, 100, rAreaBase);
			WndBase rWnd = MgrWnd.CreateWindow<WndBase>( rInfo );
			string str = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PROGRESS_RATE );
			MgrWnd.CreateLbl( new InfoWndLbl( MgrWnd.GetNewWindowID(), str, DefsCol.UI, ICON_POS_X+80, 0, MgrSystem.FS_W16, rWnd ) );
			m_rProgBar = MgrWnd.CreateBar( new InfoWndBar( MgrWnd.GetNewWindowID(), ICON_POS_X+145, 5, 135, 20, 0, m_nPrev, 100, rWnd ) );
		}

		//閉じる.
		GVWndComBtn.CreateFunc( new InfoWnd
		(	ID_BTN_CLOSE, size_x/2+10, nPosY, 0, 0, rAreaBase
		) { PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_CONFIRM ) ) }
		);


		//テキストCG演出.
		if( m_eStatus == E_DIG_RUIN_SEARCH.DISCOVERED )
		{
			// Blocks window input and hides the dialog while the text CG plays;
			// FUNC_WND_TEXT_NORMAL shows it again.
			MgrWnd.LockAdd();
			Hide();
			GVProductTextNormal.Emit( ID_WND_TEXT_NORMAL, this, 103/*さらなる調査結果】*/, 1.0f );
		}
		else
		if( m_eStatus == E_DIG_RUIN_SEARCH.COMPLETE )
		{
			MgrWnd.LockAdd();
			Hide();
			GVProductTextNormal.Emit( ID_WND_TEXT_NORMAL, this, 101/*調査報告】*/, 1.0f );
		}


		//コマンド.
		RegCommand( ID_BTN_RETRY, FUNC_BTN_RETRY );
		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );
		RegCommand( ID_WND_TEXT_NORMAL, FUNC_WND_TEXT_NORMAL );

		// Called last, after all children and command handlers exist.
		base.OnCreate();
	}

	//--------------------------------------------------------------

	//描画サイズを算出.
	public static int CalcWidth()
	{
		// Fixed screen-level size, unrelated to the per-type layout sizes below.
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}



	//--------------------------------------------------------------

	//再調査.
	protected bool FUNC_BTN_RETRY( int _type, System.Object _param )
	{
		// Runs only for button commands; other callback types return false so they pass on.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			//補給不可.
			if( MgrGVPlayer.STATUS.WATER < 5 )
			{
				// With under 5 water the retry is refused, a recharge prompt opens over this
				// dialog, and the dialog stays open.
				string str = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT );
				GVChargeVital.Create( null, null, this, str );
				return true;
			}

			// Sends the received data back unchanged with RETRY, then destroys this window, so
			// nothing may touch it afterwards.
			MgrWnd.LockDel();
			S_RECV_INVESTIGATE_EXEC_DATA data = GetParam<S_RECV_INVESTIGATE_EXEC_DATA>();
			PostCommand( ID, (int)E_COM.RETRY, data );
			Destroy();
			return true;
		}
		return false;
	}

	//終了.
	protected bool FUNC_BTN_CLOSE( int _type, System.Object _param )
	{
		// Same path as retry minus the water check, posting CLOSE.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			MgrWnd.LockDel();
			S_RECV_INVESTIGATE_EXEC_DATA data = GetParam<S_RECV_INVESTIGATE_EXEC_DATA>();
			PostCommand( ID, (int)E_COM.CLOSE, data );
			Destroy();
			return true;
		}
		return false;
	}
	

	//--------------------------------------------------------------

	//発見画面を作る.
	protected WndBase CreateDiscoveryDialog()
	{
		// Checked in a fixed order; when several reward fields are non-zero, food wins, then lot
		// points, material, money and blank.
		S_RECV_INVESTIGATE_EXEC_DATA param = GetParam<S_RECV_INVESTIGATE_EXEC_DATA>();

		//ミニ調査.
		if( param.RUIN_DETAIL_FOOD != 0 )
		{
			return CreateMiniDialog( E_MINI_TYPE.FOOD, param.RUIN_DETAIL_FOOD );
		}
		else if( param.RUIN_DETAIL_LOT_POINT != 0 )
		{
			return CreateMiniDialog( E_MINI_TYPE.NP, param.RUIN_DETAIL_LOT_POINT );
		}
		else if( param.RUIN_DETAIL_MATERIAL != 0 )
		{
			return CreateMiniDialog( E_MINI_TYPE.MATERIAL, param.RUIN_DETAIL_MATERIAL );
		}
		else if( param.RUIN_DETAIL_MONEY != 0 )
		{
			return CreateMiniDialog( E_MINI_TYPE.MONEY, param.RUIN_DETAIL_MONEY );
		}
		else if( param.RUIN_DETAIL_BLANK != 0 )
		{
			// Blank has no amount, so 0 is passed.
			return CreateMiniDialog( E_MINI_TYPE.BLANK, 0 );
		}
		else if( param.RUIN_DETAIL_DICOVERY_ID != 0 )
		{
			return CreateLargeDialog( param );
		}

		//調査拠点情報、文字列を決定.
		int PY = 20;

		int wnd_x = 226;

		//window.
		int wnd_y = 166;

		int ruinlebel_pos_x = 35;
		int ruinlebel_pos_y = 76;

		int event_pos_x = 178;
		int event_pos_y = 80;

		int found_pos_x = 178;
		int found_pos_y = 127;


		// Cleared so the bar stays hidden unless the SEARCH case fills both values.
		m_nPrev = 0;
		m_nNext = 0;

		int def_y = 0;
		// Ruin-state layout at 226,166, sized 511 by 330 from the FIND_RUIN type.
		WndBase rAreaBase = MgrWnd.CreateWindow<WndBase>
		(	new InfoWnd(wnd_x, wnd_y, CalcTypeWidth( E_DISP_TYPE.FIND_RUIN ), CalcTypeHeight( E_DISP_TYPE.FIND_RUIN )
		,	this ) );
		rAreaBase.SetParam( E_DISP_TYPE.FIND_RUIN );

		int fleet_id = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT pt_data = MgrGVFix.FindDataPoint( fleet_id );
		// Without the fleet's point data the empty area window is returned; OnCreate still adds
		// buttons to it.
		if( pt_data == null )
		{
			Debug.LogError( "critical_error." );
			return rAreaBase;//描画失敗.
		}

		// Handles only the first entry that matches the discovered ruin and lies at the fleet's
		// point; with no match the area stays empty apart from the buttons. RUIN_ID and
		// RUIN_PROGRESS are indexed in step with RUIN_STATE.
		for( int i = 0; i < param.RUIN_STATE.Length; ++i )
		{
			if( param.DISCOVER_RUIN_ID != param.RUIN_ID[i] )
			{
				continue;
			}

			S_FIX_RUIN_BASE ruin_data = MgrGVFix.FindDataRuinBase( param.RUIN_ID[i] );
			// Ruins whose base data is missing or belongs to another point are skipped.
			if( ruin_data == null || ruin_data.POINT_BASE_ID != pt_data.POINT_BASE_ID )
			{
				continue;
			}

			string ruin_name = ruin_data.NAME;

			//情報パネル.
			string info_str1 = "";
			string info_str2 = "";
			int op_time = 5;
			// Repeat wait of 5 reduced by the fleet collection effect and clamped at 0: an effect
			// of 2 gives 3, and 7 gives 0.
			if( MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL > 0 )
			{
				//パッシブ計算.
				op_time = System.Math.Max( 0, op_time-MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL );
				info_str2 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_ADV_BASE_INVEST_AGAIN_CE, op_time );
			}
			else
			{
				info_str2 = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_BASE_INVEST_AGAIN );
			}

			// States not listed get no header, an empty first text and no offset.
			switch( (E_DIG_RUIN_SEARCH)param.RUIN_STATE[i] )
			{
				case E_DIG_RUIN_SEARCH.DISCOVERED:
					def_y = PY;
					m_eStatus = E_DIG_RUIN_SEARCH.DISCOVERED;
					CreateTextHeader( rAreaBase, E_DISP_TYPE.FIND_RUIN, 103/*さらなる調査結果.*/ );
					info_str1 = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_BASE_HIT_DISCOVERY_01, ruin_name );
					info_str2 = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_BASE_HIT_DISCOVERY_02 );
					break;
				// The bar animates from the player's stored progress (0 if unknown) to the
				// received progress.
				case E_DIG_RUIN_SEARCH.SEARCH:
					def_y = PY;
					CreateHeader( rAreaBase, E_DISP_TYPE.SEARCH );
					info_str1 = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_INVESTIGATION, ruin_name, param.RUIN_PROGRESS[i].ToString() );//調査段階変更。
					S_INFO_RUIN data = MgrGVPlayer.RUIN_LIST.GetInfoRuin( param.RUIN_ID[i] );
					if( data != null )
					{
						m_nPrev = data.PROGRESS;
					}
					m_nNext = param.RUIN_PROGRESS[i];
					break;
				// All dig levels are shown as a completed investigation, with the second text
				// pushed 40 pixels lower.
				case E_DIG_RUIN_SEARCH.COMPLETE:
				case E_DIG_RUIN_SEARCH.DIG_LV2:
				case E_DIG_RUIN_SEARCH.DIG_LV3:
				case E_DIG_RUIN_SEARCH.DIG_LV4:
				case E_DIG_RUIN_SEARCH.DIG_LV5:
					def_y = PY*2;
					m_eStatus = E_DIG_RUIN_SEARCH.COMPLETE;
					CreateTextHeader( rAreaBase, E_DISP_TYPE.SEARCH, 101/*調査報告.*/ );
					info_str1 = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_RUIN_SEARCH_FINISH, ruin_name );
					break;
			}

			//遺跡画像.
			int n_id = ruin_data.CGID;
			GVWndFStill.CreateFunc( new IWDiscoverySpr( MgrWnd.GetNewWindowID(), n_id
			,	ruinlebel_pos_x, ruinlebel_pos_y, rAreaBase
			) { PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 ) } );
				
			//情報パネルテキスト(獲得イベント).
			int w = 15;
			GVWndTextArea.CreateFunc( new InfoWndLbl( info_str1, DefsCol.UI, event_pos_x, event_pos_y, MgrSystem.FS_W16, rAreaBase ) { PARAM = new GVWPTextArea( w, -20 ) } );

			//情報パネルテキスト(調査攻略).
			GVWndTextArea.CreateFunc( new InfoWndLbl( info_str2, DefsCol.UI, found_pos_x, found_pos_y+def_y, MgrSystem.FS_W16, rAreaBase ) { PARAM = new GVWPTextArea( w, -20 ) } );

			// The second text sat at 127 plus def_y, so 147 or 167; the break keeps one entry per
			// dialog.
			break;
		}
		return rAreaBase;
	}

	//テキストCG演出を閉じる.
	protected bool FUNC_WND_TEXT_NORMAL( int _type, System.Object _param )
	{
		// Only callback type 23 closes the CG; it removes the CG window, unblocks input and shows
		// the dialog again.
		if( _type == 23 )
		{
			//削除.
			MgrWnd.FindDestroy( ID_WND_TEXT_NORMAL );
			
			MgrWnd.LockDel();
			Show();
			return true;
		}
		return false;
	}
	
	//進捗テキスト更新.
	protected void	UpdateProgressMessage()
	{
		//削除.
		MgrWnd.FindDestroy( ID_LBL_PROGRESS );
		
		// The old label is removed by its fixed ID first, so each call leaves one percent label
		// under the progress row.
		WndBase rParent = MgrWnd.Find( ID_WND_PROGRESS );
		MgrWnd.CreateLbl( new InfoWndLbl( ID_LBL_PROGRESS, string.Format("{0}%",m_nPrev) , DefsCol.UI, ICON_POS_X+295, 0, MgrSystem.FS_W16, rParent ) );
	}
	
	//ミニ調査.
	protected WndBase CreateMiniDialog( E_MINI_TYPE _nType, int nVal )
	{
		//window.
		int wnd_x = 256;
		int wnd_y = 176;
		
		int ruinlebel_pos_x = 46;
		int ruinlebel_pos_y = 60;
		
		int event_pos_x = 128;
		int event_pos_y = 66;
		
		int found_pos_x = 48;
		int found_pos_y = 157;
		
		
		// Reward layout at 256,176, sized 451 by 270.
		WndBase rAreaBase = MgrWnd.CreateWindow<WndBase>
		(	new InfoWnd(wnd_x, wnd_y, CalcTypeWidth( E_DISP_TYPE.NORMAL ), CalcTypeHeight( E_DISP_TYPE.NORMAL )
		,	this ) );
		rAreaBase.SetParam( E_DISP_TYPE.NORMAL );

		//情報リストへ挿入.
		string info_title = string.Empty;
		string info_str1 = string.Empty;
		E_SYS_ICON cgid = E_SYS_ICON.INVALID;
		switch( _nType )
		{
			case E_MINI_TYPE.NP:
				info_str1 = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_NAVIGATION_POINT );
				cgid = E_SYS_ICON.AWARD_NP;
				break;
			case E_MINI_TYPE.FOOD:
				info_str1 = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_FOOD );
				cgid = E_SYS_ICON.AWARD_MILE;
				break;
			case E_MINI_TYPE.MONEY:
				info_str1 = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_GOLD );
				cgid = E_SYS_ICON.AWARD_GOLD;
				break;
			case E_MINI_TYPE.MATERIAL:
				info_str1 = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_MATERIALS );
				cgid = E_SYS_ICON.AWARD_MATERIAL;
				break;
			case E_MINI_TYPE.BLANK:
				cgid = E_SYS_ICON.AWARD_MATERIAL;
				break;
		}

		// Non-blank titles insert the reward name and amount into the hit message.
		if( _nType == E_MINI_TYPE.BLANK )
		{
			info_title = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_BASE_INVEST_BLANK );
		}
		else
		{
			info_title = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_BASE_INVEST_HIT, info_str1, nVal.ToString() );
		}

		CreateHeader( rAreaBase, E_DISP_TYPE.NORMAL );
		//遺跡アイコン.
		if( _nType != E_MINI_TYPE.BLANK )
		{
			// Reward icon chosen in the switch above.
			IWIconSpr_SP info = new IWIconSpr_SP( (int)cgid, ruinlebel_pos_x, ruinlebel_pos_y, rAreaBase );
			info.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );
			GVWndFStill.CreateFunc( info );
		}
			
		//情報パネルテキスト(獲得イベント).
		MgrWnd.CreateLbl( new InfoWndLbl( info_title, DefsCol.UI, event_pos_x, event_pos_y, MgrSystem.FS_W16, rAreaBase ) );

		//情報パネルテキスト(調査攻略).
		int op_time = 5;
		string info_str2 = "";
		// Same wait calculation as the ruin-state layout.
		if( MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL > 0 )
		{
			//パッシブ計算.
			op_time = System.Math.Max( 0, op_time-MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL );
			info_str2 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_ADV_BASE_INVEST_AGAIN_CE, op_time );
		}
		else
		{
			info_str2 = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_BASE_INVEST_AGAIN );
		}

		MgrWnd.CreateLbl( new InfoWndLbl( info_str2, DefsCol.UI, found_pos_x, found_pos_y, MgrSystem.FS_W16, rAreaBase ) );

		return rAreaBase;
	}

	//大型（発見）調査.
	protected WndBase CreateLargeDialog( S_RECV_INVESTIGATE_EXEC_DATA param )
	{
		int wnd_x = 226;
		
		//window.
		int wnd_y = 166;
		
		int ruinlebel_pos_x = 35;
		int ruinlebel_pos_y = 76;
		
		int event_pos_x = 178;
		int event_pos_y = 80;
		
		int found_pos_x = 178;
		int found_pos_y = 167;

		// Discovery layout at 226,166, sized 511 by 290.
		WndBase rAreaBase = MgrWnd.CreateWindow<WndBase>
		(	new InfoWnd(wnd_x, wnd_y, CalcTypeWidth( E_DISP_TYPE.DISCOVERY ), CalcTypeHeight( E_DISP_TYPE.DISCOVERY )
		,	this ) );
		rAreaBase.SetParam( E_DISP_TYPE.DISCOVERY );

		string str = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_TROVE );
		
		// If the discovery record is missing, the generic trove text and image 1 are used.
		int n_id = 1;
		S_FIX_DISCOVERY data = MgrGVFix.FindDataDiscovery( param.RUIN_DETAIL_DICOVERY_ID );
		if( data != null )
		{
			str = data.NAME;
			n_id = data.IMAGE_ID;
		}

		// Marks the dialog so OnCreate hides it and plays text CG 103 first.
		m_eStatus = E_DIG_RUIN_SEARCH.DISCOVERED;
		CreateTextHeader( rAreaBase, E_DISP_TYPE.DISCOVERY, 103/*さらなる調査結果】*/ );
		GVWndFStill.CreateFunc( new IWDiscoverySpr( MgrWnd.GetNewWindowID(), n_id
		,	ruinlebel_pos_x, ruinlebel_pos_y, rAreaBase
		) { PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 ) } );

		//情報パネルテキスト(獲得イベント).
		string info_str1 = string.Format( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_RUIN_SEARCH_GET, str, string.Empty ) );
		int w = 15;
		GVWndTextArea.CreateFunc( new InfoWndLbl( info_str1 , DefsCol.UI, event_pos_x, event_pos_y, MgrSystem.FS_W16, rAreaBase ) { PARAM = new GVWPTextArea( w, -20 ) } );

		//情報パネルテキスト(調査攻略).
		int op_time = 5;
		string info_str2 = "";
		if( MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL > 0 )
		{
			//パッシブ計算.
			op_time = System.Math.Max( 0, op_time-MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL );
			info_str2 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_ADV_BASE_INVEST_AGAIN_CE, op_time );
		}
		else
		{
			info_str2 = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_BASE_INVEST_AGAIN );
		}
		// Narrower wrap width (13) than the first text area (15).
		GVWndTextArea.CreateFunc( new InfoWndLbl( info_str2, DefsCol.UI, found_pos_x, found_pos_y, MgrSystem.FS_W16, rAreaBase ) { PARAM = new GVWPTextArea( 13, -20 ) } );

		return rAreaBase;
	}

	protected void	CreateHeader( WndBase rParent, E_DISP_TYPE eType )
	{
		string text1 = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_INVESTIGATE );
		if( eType == E_DISP_TYPE.DISCOVERY )
		{
			text1 = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DISCOVERY );
		}

		// Estimated half width of the title at 30 pixels per character: 4 characters give 60, so
		// on a 451-wide layout the label starts at 165 and both decoration sprites sit at 285.
		int len = text1.Length * 30/2;
		int half = CalcTypeWidth( eType )/2;

		int font = MgrSystem.FS_W26;

		MgrWnd.CreateSpr( new IWIconSprR( MgrWnd.GetNewWindowID(), 58, half+len, 20, rParent ) );
		MgrWnd.CreateLbl( new InfoWndLbl( text1, DefsCol.UI, half-len, 14, font, rParent ) );
		MgrWnd.CreateSpr( new IWIconSpr( MgrWnd.GetNewWindowID(), 59, half+len, 20, rParent ) );
	}

	protected void CreateTextHeader( WndBase rParent, E_DISP_TYPE eType, int nTextCGID )
	{
		int wmax = MgrGVAtlas.WidthTextCG( nTextCGID );
		int hmax = MgrGVAtlas.HeightTextCG( nTextCGID );

		// Centred horizontally on the layout and raised by a quarter of its height.
		IWTextCGSpr info = new IWTextCGSpr( nTextCGID, CalcTypeWidth( eType )/2-wmax/2, 5-hmax/4, rParent );
		info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		// One above the dialog's highest Z, so the title image is drawn over its siblings.
		info.Z = GetHighestZ()+1;
		WndBase window = MgrWnd.CreateSpr( info );
		window.SetScale( 0.5f );
	}

	//描画サイズを算出.
	protected int CalcTypeWidth( E_DISP_TYPE _eType )
	{
		switch( _eType )
		{
			// Only the reward layout is narrower; all other types, including unknown values, use
			// 511.
			case E_DISP_TYPE.NORMAL:
				return 451;

			case E_DISP_TYPE.DISCOVERY:
			case E_DISP_TYPE.FIND_RUIN:
			case E_DISP_TYPE.SEARCH:
			default:
				return 511;
		}
	}
	
	protected int CalcTypeHeight( E_DISP_TYPE _eType )
	{
		switch( _eType )
		{
			// Heights: reward 270, discovery 290, everything else 330.
			case E_DISP_TYPE.NORMAL:
				return 270;
				
			case E_DISP_TYPE.DISCOVERY:
				return 290;

			case E_DISP_TYPE.FIND_RUIN:
			case E_DISP_TYPE.SEARCH:
			default:
				return 330;
		}
	}
}
