/*
 * Builds the ladder PvP opponent screen from MgrGVPlayer.LADDER_PVP.UT_PVP. It shows the
 * opponent's flag, team name, fleet power, order and battle rank, up to four ship and officer
 * buttons with their power, and buttons for the player's own fleet, deciding and searching for a
 * new opponent. OnCreate first fills m_arShip and m_arBPCap through CreateInfoStyle. It then
 * builds the enemy info, which creates the lists of enemy button IDs, and only after that
 * registers the handlers that loop over those lists. Decide and refresh post E_COM command codes
 * to this window's ID. A refresh goes through a yes/no dialog, a LADDER_PVP_REFRESH request, the
 * callback that reloads LADDER_PVP and the jewel counts, and a second confirm dialog before
 * REFRESH is posted.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// GVWndLadderPVPTarget
/// </summary>
public class GVWndLadderPVPTarget : WndBase {
//	定数/enum定義	-----------------------------------------------------------
	// メソッドID
	public enum E_COM {
		/// <summary>
		/// The count starts at 22, so DECIDE is 23, CANCEL is 24 and REFRESH is 25; these are the
		/// codes that PostCommand sends.
		/// </summary>
		INVALID = 22,
		DECIDE,			// 出撃決定
		CANCEL,			// 出撃キャンセル
		REFRESH,		// 再検索
	}

//	キャッシュ		-----------------------------------------------------------
	List<S_INFO_SHIP>	m_arShip;					// 艦情報
	/// <summary>
	/// Holds one officer entry per ship slot, built in CreateInfoStyle and indexed in parallel with
	/// m_arShip.
	/// </summary>
	List<S_INFO_CARD>	m_arBPCap;					// 艦長情報
	/// <summary>
	/// Holds the window IDs of the ship buttons, in slot order; slots without ship data are
	/// skipped, so there can be fewer than four.
	/// </summary>
	List<int>			LIST_BTN_ENEMY_SHIP;		// 相手の艦ボタン
	List<int>			LIST_BTN_ENEMY_OFFICER;		// 相手の艦長ボタン
	/// <summary>
	/// Sent to the enemy fleet info window as the selected index; nothing in this class assigns it,
	/// so it keeps its default of 0.
	/// </summary>
	int					m_nSelectedIndex;			// 選択中のインデックス

//	staticメンバ	-----------------------------------------------------------
	int ID_WND_MYSELF	= MgrWnd.GetNewWindowID();	// 自分の艦隊
	int ID_BTN_MYSELF	= MgrWnd.GetNewWindowID();	// 自分の艦隊ボタン
	int ID_BTN_DECIDE	= MgrWnd.GetNewWindowID();	// 出撃決定
	int ID_BTN_CANCEL	= MgrWnd.GetNewWindowID();	// 出撃キャンセル
	int ID_BTN_REFRESH	= MgrWnd.GetNewWindowID();	// 再検索

	int ID_WND_ENEMY	= MgrWnd.GetNewWindowID();	// 相手の艦隊

//	MonoBehaviourメソッド	-------------------------------------------------
	public GVWndLadderPVPTarget() {}				// コンストラクタ
	/// <summary>
	/// Y position of the decide button in MakePVPButton.
	/// </summary>
	static int BUTTON_Y	= 426;						// ボタンのＹ座標

	//----------------------------------------------
	// 開始.
	//----------------------------------------------
	void Start() {
	}

	//----------------------------------------------
	// 毎フレーム呼ばれるメソッド.
	//----------------------------------------------
	void Update() {
		base.Update();
	}

//	staticメソッド	-------------------------------------------------------
//	publicメソッド	-------------------------------------------------------

	//----------------------------------------------
	// 生成時に呼ばれるメソッド.
	//----------------------------------------------
	public override void OnCreate() {
		////////////////////////////////////////////////////////////////////////

		m_arShip	= new List<S_INFO_SHIP>();
		// Both lists must exist before MakeEnemyInfo runs, because its call to CreateInfoStyle
		// clears them and then fills them.
		m_arBPCap	= new List<S_INFO_CARD>();

		//------------------------------------------
		// 相手艦隊情報
		//------------------------------------------
		// ステータスで表示
		MakeEnemyInfo();

		//------------------------------------------
		// PVP生成
		//------------------------------------------
		// ボタン
		MakePVPButton();

		//------------------------------------------
		// 各プロトコール登録
		//------------------------------------------
		RegCommand( ID_BTN_MYSELF, FUNC_BTN_MYSELF );
		RegCommand( ID_BTN_DECIDE, FUNC_BTN_DECIDE );
		RegCommand( ID_BTN_CANCEL, FUNC_BTN_CANCEL );
		RegCommand( ID_BTN_REFRESH, FUNC_BTN_REFRESH );

		// LIST_BTN_ENEMY_SHIP and LIST_BTN_ENEMY_OFFICER are created inside MakeEnemyInfo, so
		// these loops only work after that call. All ship and officer buttons share one handler,
		// which tells them apart by the slot index stored with SetParam.
		foreach( int nWndID in LIST_BTN_ENEMY_SHIP ){
			RegCommand( nWndID, FUNC_BTN_ENEMY );
		}

		foreach( int nWndID in LIST_BTN_ENEMY_OFFICER ){
			RegCommand( nWndID, FUNC_BTN_ENEMY );
		}


		//------------------------------------------
		// PHPコールバック
		//------------------------------------------
		MgrGVProtcol.RegCallBack( E_PROTO.LADDER_PVP_REFRESH, CB_LADDER_PVP_REFRESH_S, null );


		////////////////////////////////////////////////////////////////////////
		base.OnCreate();
	}

	//----------------------------------------------
	//----------------------------------------------
	public static int CalcWidth(){
		// Fixed size of 691 by 490, used for this window's layout.
		return	691;
	}

	//----------------------------------------------
	//----------------------------------------------
	public static int CalcHeight(){
		return	490;
	}

//	protectedメソッド	-------------------------------------------------------

	//----------------------------------------------
	// 敵艦隊情報生成
	//----------------------------------------------
	protected void MakeEnemyInfo(){

		// The match target stores its fields as arrays, and only element 0 is read here and in the
		// ship loop below.
		S_UT_MATCH_TARGET	rTgt = MgrGVPlayer.LADDER_PVP.UT_PVP;

	//	相手艦隊の艦隊情報作成
		CreateInfoStyle(
					MgrGVPlayer.LADDER_PVP.UT_PVP
					, 0
					);

	//	相手艦隊の国旗
		int		nNationID	= S_FIX_NATION.GetIconID( rTgt.PLAYER_NATION[0] );

		// The flag icon is a 40 by 40 square at (91, 18).
		int		nPosX		=  91;
		int		nPosY		=  18;
		int		nSize		=  40;
		MgrWnd.CreateSpr(
					new IWIconSpr( nNationID, nPosX, nPosY, nSize, nSize, this )
					);

	//	相手チーム名
		string	szTeamName	= rTgt.PLAYER_NAME[0];

		int		nW			= 136;
		int		nH			=  26;
		int		nFont		= MgrSystem.FS_W20;

		MgrWnd.CreateLbl(
					new InfoWndLbl( szTeamName, DefsCol.UI, nW, nH, nFont, this )
					);

	//	戦力
		InfoWndLbl rLbl = null;
		InfoWnd rValLbl = null;

	//	艦隊戦力ラベル
		nPosX	=  91;
		nPosY	= 450;
		int nWS		=  65;
		int nHS		=  MgrSystem.FS_W16;
		rLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FLEET_WAR_POTENTIAL )
				, DefsCol.UI, nPosX, nWS, nHS, this );
		WndLbl.CreateFunc( rLbl );
	//	艦隊戦力の値
		int nFP = GetTotalBattlePower();
		rValLbl = new InfoWndLblR( nFP.ToString(), DefsCol.UI, nPosY, nWS, nHS, this );
		WndLbl.CreateFunc( rValLbl );
	//	バトルランクの位置
		int nGradePosX	= 462;

		// 対戦順序
		nPosX = 261;
		int nRankTitlePosX = 123;
		int nRankPosX = 254;

		StringBuilder sb = new StringBuilder();
		sb.Append(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE));
		sb.Append(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER));
		rLbl = new InfoWndLbl( sb.ToString(), DefsCol.UI, nPosX, nWS, nHS, this );
		WndLbl.CreateFunc( rLbl );

		string szTarget = MgrGVPlayer.LADDER_PVP.TARGET_RANKING.ToString();
		// A target ranking of 0 is shown as the aggregate message instead of the digit 0.
		if(MgrGVPlayer.LADDER_PVP.TARGET_RANKING == 0){
			szTarget = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RANKING_AGGREGATE);
		}
		rValLbl = new InfoWndLblR( szTarget, DefsCol.UI, nRankPosX, nWS, nHS, this );
		WndLbl.CreateFunc( rValLbl );

	// バトルランク
		rLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE )
					, DefsCol.UI
					, nGradePosX
					, nWS
					, MgrSystem.FS_W16
					, this 
					);
		MgrWnd.CreateLbl( rLbl );

		string szRankTitle = MgrGVPlayer.LADDER_PVP.GetRankTitle( MgrGVPlayer.LADDER_PVP.TARGET_RANK );
		rValLbl = new InfoWndLblR( szRankTitle, DefsCol.UI, nRankTitlePosX, nWS, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl(rValLbl);

	//	艦隊情報

		LIST_BTN_ENEMY_SHIP = new List<int> ();
		LIST_BTN_ENEMY_OFFICER = new List<int> ();

		// Builds one column per ship slot, from 0 to 3. The switch reads SHIP1 through SHIP4 for
		// slots 0 to 3, and a slot whose ship kind has no base data is skipped completely. In that
		// case it gets no ship button, no officer button and no power label.
		for(int i = 0; i < 4; ++i) {

			S_FIX_SHIP_BASE cBaseInfo = null;
			int				nBPID	= 0;
			// Called before the null check, so the BP value is read for every slot, including
			// skipped ones.
			int nBattlePowerValue = GetBPVal( i );

			switch( i ){
				case 0:  cBaseInfo = MgrGVFix.FindDataShipBase(rTgt.SHIP1_KIND[0]); nBPID = rTgt.SHIP1_BP_ID[0];  break;
				case 1:  cBaseInfo = MgrGVFix.FindDataShipBase(rTgt.SHIP2_KIND[0]); nBPID = rTgt.SHIP2_BP_ID[0];  break;
				case 2:  cBaseInfo = MgrGVFix.FindDataShipBase(rTgt.SHIP3_KIND[0]); nBPID = rTgt.SHIP3_BP_ID[0];  break;
				case 3:  cBaseInfo = MgrGVFix.FindDataShipBase(rTgt.SHIP4_KIND[0]); nBPID = rTgt.SHIP4_BP_ID[0];  break;
				
			}

			if(cBaseInfo == null) continue;
			
			int officerId = 0;
			// If no card matches the BP ID, officerId stays 0 and that is the value passed to the
			// face frame.
			S_FIX_CARD card = MgrGVFix.FindDataCard( nBPID );
			if( card != null ){
				officerId = card.IMAGE_ID;
			}

			// Columns are 100 apart, so slots 0 to 3 start at x = 102, 202, 302 and 402.
			int nShipPosX = 102 + i * 100;
			int attrX = 20;
			int attrY = 102;
			int attrSize = 40;
			int attrOfs = 31;
			int nShipPosY = 138;
			int nfSize = 76;

			int frameSize = 57;
			int fPosX = -3;
			int fPosY = 35;

			// 討伐の矢印
			int yPosX = -1;
			int yPosY = -1;
			int yPosSize = 17;

			int wPosX = 227;
			int wPosY = 82;

			// Evaluates to 82 + 233 = 315, the y position of the icon placed just above the power
			// value.
			int oPosY = wPosY + 233;

			int oPosX = 85;
			int bp = 321;

			int bpPosX = 30;

			// 艦種
			int attrIcon = cBaseInfo.GetAttrIcon();
			MgrWnd.CreateSpr( new IWIconSpr( attrIcon, nShipPosX + attrX, attrY, attrSize, attrOfs, this ) );
			// 艦船
			IWShipSpr spr = new IWShipSpr( (int)cBaseInfo.IMAGE_ID,  nShipPosX, nShipPosY, nfSize, nfSize, this );
			spr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ENEMY, true, 0);
			WndBase cBtn = GVWndFStill.CreateFunc(spr);
			
			int shipBtn = MgrWnd.GetNewWindowID();
			LIST_BTN_ENEMY_SHIP.Add( shipBtn );
			// This is an 80 by 80 clickable area parented to the ship frame, and its ID is the one
			// registered for FUNC_BTN_ENEMY.
			InfoWndC ichi = new InfoWndC(shipBtn, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0,0,80,80, cBtn );
			ichi.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase cBtn2 = MgrWnd.CreateBtn( ichi );
			// The slot index is stored as the button's parameter, and FUNC_BTN_ENEMY unboxes
			// _param as an int to get the ship slot back.
			cBtn2.SetParam( i );


			// 討伐の矢印
			IWBtnSpr cArrow = new IWBtnSpr( 85, frameSize, fPosX, fPosY, fPosY, cBtn );
			cArrow.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase spr3 = MgrWnd.CreateSpr( cArrow );
			MgrWnd.CreateSpr(
				new IWIconSprC( MgrWnd.GetNewWindowID(), bpPosX + i, yPosX, yPosY, yPosSize, yPosSize, spr3 )
			);



			// 艦長
			int officerBtn = MgrWnd.GetNewWindowID();
			LIST_BTN_ENEMY_OFFICER.Add( officerBtn );
			InfoWnd ni = new InfoWnd(officerBtn, nShipPosX, wPosX, wPosY, wPosY, this );
			ni.PARAM = new GVWPFFace( officerId, 0, 0, 0, false, true, E_BATTLE_SIDE.INVALID );
			WndBase face_btn = GVWndFFace.CreateFunc(ni);
			// The officer button carries the same slot index, so clicking it opens the same ship's
			// info as the ship button does.
			face_btn.SetParam(i);

			MgrWnd.CreateSpr( new IWIconSpr( 55, nShipPosX, oPosY, this ) );

			MgrWnd.CreateLbl( new InfoWndLbl( Util.PowVal( nBattlePowerValue ), DefsCol.UI, nShipPosX + oPosX, bp, MgrSystem.FS_W12, this, MgrWnd.E_INNER_PIVOT.RIGHT ) );

		}

	//	HR画像
		int			nHR_X	=  17;
		int			nHR_Y	= 343;
		int			nHR_W	= 650;
		InfoWnd	cInfoG	= new InfoWnd( nHR_X, nHR_Y, nHR_W, 10, this );
		GVWndHLine.CreateFunc( cInfoG );

	//	「自分の艦隊」ボタン
		int nBtn_PosX = 507;
		int nBtn_PosY = 16;
		InfoWnd cInfo	= new InfoWnd( ID_BTN_MYSELF, nBtn_PosX, nBtn_PosY, 0, 0, this );
		string	szTitle	= MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_MY_FLEET );
		cInfo.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, szTitle );
		GVWndComBtn.CreateFunc( cInfo );

	}// Enemy Info

	//----------------------------------------------
	// 各Infoにベース値をセット.
	//----------------------------------------------
	protected void CreateInfoStyle( S_UT_MATCH_TARGET rUtMatchTgt, int nID ){
		// Clearing both lists keeps them at exactly four entries, which the fixed 0..3 indexing in
		// the power methods depends on.
		m_arShip.Clear();
		m_arBPCap.Clear();

		for( int i = 0; i < 4; ++i ){
			S_INFO_SHIP cShip = new S_INFO_SHIP();
			// Both entries are built from the same target, slot index and nID, which keeps
			// m_arShip[i] and m_arBPCap[i] paired.
			cShip.Init( rUtMatchTgt, i, nID, 100 );
			m_arShip.Add( cShip );

			S_INFO_CARD cCard = new S_INFO_CARD();
			cCard.Init(  rUtMatchTgt, E_OFFICER_POW_KIND.BP, i, nID );
			
			m_arBPCap.Add( cCard );
		}
	}

	//----------------------------------------------
	// 指定した艦隊の艦隊戦力を取得する.
	//----------------------------------------------
	protected int GetTotalBattlePower(){

		int	nVal = 0;

		for( int i = 0; i < 4; ++i ){
			if( m_arShip[i].KIND_ID > 0 ){
				S_INFO_SHIP cShip	= m_arShip[i];
				int			nAtk	= cShip.GetAttack(		m_arBPCap[i], true, 0 );
				int			nDef	= cShip.GetDefense(		m_arBPCap[i], true, 0 );
				// Each ship's share is divided by 100 before it is added, so remainders are lost
				// per ship. For example, attack 1250 with defense 880 adds 21.
				nVal	+= ( nAtk + nDef ) / 100;
			}
		}

		return	nVal;
	}
//	BP
	protected int GetBPVal( int nIndex )
	{
			return m_arBPCap[nIndex].GetPower( E_OFFICER_POW_KIND.BP );
	}

	//----------------------------------------------
	// 自分の艦隊
	//----------------------------------------------
	protected bool FUNC_BTN_MYSELF( int _type, object _param ){
		// The modal created here is the same size as GVWndPVPMyFleetInfo and uses a 960 by 600
		// sub-UI area.
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
		//	画面遷移
            int nPosX		= 186;
            int nPosY		= 164;
            int nWidth		= GVWndPVPMyFleetInfo.CalcWidth();
            int nHeight		= GVWndPVPMyFleetInfo.CalcHeight();
            MgrWnd.CreateModal<GVWndPVPMyFleetInfo>(
                new InfoWnd( ID_WND_MYSELF, nPosX, nPosY, nWidth, nHeight, this ){
                    PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, true )
                }
            );
			return	true;
		}
		return	true;
	}

	//----------------------------------------------
	// PVPボタンを作成.
	//----------------------------------------------
	protected void MakePVPButton(){

		int x = 0;
		// 「戦闘を開始しますか？」
		string szTitle	= MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_START_DIALOG );
		// The x of 0 and the y of 136 are passed to the centered label type.
		MgrWnd.CreateLbl(
				new InfoWndLblC( szTitle, DefsCol.UI, x, 136, MgrSystem.FS_W16, this )
				);

		x = 257;
	//	「決定」ボタン
		InfoWnd cInfo	= new InfoWnd( ID_BTN_DECIDE, x, BUTTON_Y, 0, 0, this );
		string	szText	= MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_CONFIRM );
		cInfo.PARAM		= new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, szText );
		GVWndComBtn.CreateFunc( cInfo );

		x = 533;
	// 「再検索」ボタン
		GVWndIconLblBtn.CreateFunc(
				new IWBtnBtn( ID_BTN_REFRESH, 1, x, 419, 135, 52, this )
					{ PARAM = 47, TITLE = MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_ENEMY_CHANGE ) }
				);
	}

	//----------------------------------------------
	// 「決定」ボタン
	//----------------------------------------------
	protected bool FUNC_BTN_DECIDE( int _type, object _param ){
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			PostCommand( ID, ( int )E_COM.DECIDE, null );
			return	true;
		}
		return	false;
	}

	//----------------------------------------------
	// 「キャンセル」ボタン
	//----------------------------------------------
	protected bool FUNC_BTN_CANCEL( int _type, object _param ){
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			PostCommand( ID, ( int )E_COM.CANCEL, null );
			return	true;
		}
		return	false;
	}

	//----------------------------------------------
	// 「最新の情報に更新」ボタン
	//----------------------------------------------
	protected bool FUNC_BTN_REFRESH( int _type, object _param ){
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){

			// Free searches left are 3 minus the searches already used, never below 0. For
			// example, CHANGE_CNT 1 gives 2, and CHANGE_CNT 5 gives -2, which is clamped to 0.
			int nNum = 3 - MgrGVPlayer.LADDER_PVP.CHANGE_CNT;
			if( nNum < 0 ){
				nNum = 0;
			}
			
			// With no free searches left and no jewels, only a message is shown, and its callback
			// CB_CONFRIM does nothing. Otherwise a yes/no dialog with payment is shown, with the
			// count of free searches inserted in its text.
			if( nNum <= 0 && MgrGVPlayer.STATUS.JEWEL_TOTAL <= 0 ){
				string szErrorMes = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_WATER_RECOVER_SHORT );
				GVWndYesNo.Create(
					new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, szErrorMes, DefsCol.UI, _param ),
					CB_CONFRIM
					);
			}else{
				WndParamYesNo.E_TYPE			eType = WndParamYesNo.E_TYPE.YN_WITH_PAYMENT;
				string str = MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_ENEMY_CHANCE_YN, nNum );
				GVWndYesNo.Create(
					new WndParamYesNo( eType, str, DefsCol.UI, _param ),
					CB_REFRESH_YES
					);
			}

			return	true;
		}
		return	false;
	}

	//----------------------------------------------
	// 「最新の情報に更新」ボタン　一段階目
	//----------------------------------------------
	protected void CB_REFRESH_YES( object _param ){

		JSONPack	cPack = new JSONPack();
		
		// The request body is empty; the reply is handled by CB_LADDER_PVP_REFRESH_S, which
		// OnCreate registered.
		MgrGVProtcol.Send( E_PROTO.LADDER_PVP_REFRESH, cPack );
	}

	//----------------------------------------------
	// 「再検索できません」確認後
	//----------------------------------------------
	protected void CB_CONFRIM( object _param ){
	}

	//----------------------------------------------
	// 敵艦隊から再検索の応答
	//----------------------------------------------
	protected bool CB_LADDER_PVP_REFRESH_S( E_PROTO eProto, object rParam ){

		S_RECV_LADDER_PVP_REFRESH_DATA recv = rParam as S_RECV_LADDER_PVP_REFRESH_DATA;

		// Replaces the whole ladder PvP state with the new opponent, so anything that reads UT_PVP
		// afterwards sees the new target.
		MgrGVPlayer.LADDER_PVP.Init( recv.GET_PVP_BASIC_INFO(), recv.GET_MATCH_TARGET(), recv.WAVE_RESIST_VAL);
		MgrGVPlayer.STATUS.SetJewel( recv.JEWEL_FREE, recv.JEWEL_PURCHASED );

		// 宝石表示更新
		GVWndPlayerStatus.NotifyUpdate();

		string str = MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_ENEMY_CHANCE );
		// The callback of this second dialog is the step that posts REFRESH to this window.
		GVWndYesNo.Create(
			new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI, rParam ),
			CB_REFRESH_CONFIRM,
			null, 
			true
			);

		return	true;
	}


	//----------------------------------------------
	// 「最新の情報に更新」ボタン　二段階目
	//----------------------------------------------
	protected void CB_REFRESH_CONFIRM( object _param ){

		PostCommand( ID, ( int )E_COM.REFRESH, null );

	}

	//----------------------------------------------
	// 敵艦隊情報
	//----------------------------------------------
	protected bool FUNC_BTN_ENEMY( int _type, object _param ){
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){

			int shipIndex = (int)_param;

		//	すでに開いていれば閉じる
		//	（別の佐官／艦の情報を表示している可能性があるため）
			MgrWnd.FindDestroy( ID_WND_ENEMY );

			//	画面遷移
			int nPosX		= 147;
			int nPosY		= 204;
			int nWidth		= GVWndEnemyFleetInfo.CalcWidth();
			int nHeight		= GVWndEnemyFleetInfo.CalcHeight();

			MgrWnd.CreateModal<GVWndEnemyFleetInfo>(
					new InfoWnd( ID_WND_ENEMY, nPosX, nPosY, nWidth, nHeight, this ){
						PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, true )
						, PARAM = new GVWPEnemyFleetInfo( shipIndex, GVWndEnemyFleetInfo.E_DISP.PVP
						, MgrGVPlayer.LADDER_PVP.UT_PVP, m_nSelectedIndex, GetBattlePower( shipIndex ) )
					}, null, false );

			return	true;
		}
		return	false;
	}

	//----------------------------------------------
	// 指定艦の戦力
	//----------------------------------------------
	protected int GetBattlePower( int nShipIndex ){
		int	nVal	= 0;
		// The bound check only guards the upper end, so an index below 0 would still index the
		// list. A slot with KIND_ID 0 or less gives 0, and the value uses the same (attack +
		// defense) / 100 rule as the fleet total, but with false as the flag.
		if( nShipIndex < 4 && m_arShip[nShipIndex].KIND_ID > 0 ){

			S_INFO_SHIP	cShip	= m_arShip[ nShipIndex ];
			int			nAtk	= cShip.GetAttack( m_arBPCap[ nShipIndex ], false,	0 );
			int			nDef	= cShip.GetDefense( m_arBPCap[ nShipIndex ], false,	0 );
			nVal	= ( nAtk + nDef ) / 100;
		}
		return	nVal;

	}

//	privateメソッド	-------------------------------------------------------
}
