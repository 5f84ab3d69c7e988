/*
 * Builds and runs the player status bar across the top of the screen, with its level, vital, gem,
 * silver and star counters, the officer-limit panel, the menu buttons and a single notice button.
 * OnCreate and Rebuild make the child windows under per-instance IDs that the refresh, lookup and
 * disable methods later find again through MgrWnd. A small state machine in ShowSpecialInfo
 * re-arms itself through a zero-distance tween, so it cycles the fever display every WAIT_TIME
 * seconds while gold rush or victory chance is active. Buttons either open a panel at once on the
 * main view, or reserve a command and switch to the port scene for Update to replay. Others send a
 * protocol request whose success callback fills player data and changes scene.
 */
using UnityEngine;
using LitJson;

public partial class GVWndPlayerStatus : WndBase{
    //--------------------------------------------------------
    //CONST
    //--------------------------------------------------------
    //リソースサイズ
    public const int Y_INFO_SP = 65;
    /// <summary>
    /// Horizontal pixel offsets of the status parts inside this window; the X_CHILD_LV offset is
    /// taken relative to the special-info host in ShowSpecialInfo.
    /// </summary>
    const int X_LSTAR		= 0;
    const int X_FLAG		= 60;
    const int X_SHADOW      = 32;
    const int X_NAME		= 38;
    const int X_ATTENSION	= 553;
    const int X_SOUND		= 532;
    const int X_CHILD_LV	= 65;
    const int X_CHILD_OFFICER= 380;
    const int X_CHILD_VITAL	= 34;
    const int X_CHILD_GEM	= 150;
    const int X_CHILD_GOLD	= 258;
    const int X_CHILD_STAR	= 410;
    const int X_ATTENSION_CNT= 617;
    
    /// <summary>
    /// Vertical pixel offsets matching the X constants above; Y_INFO is also the gap that Create
    /// and OnCreate place above the port info panel.
    /// </summary>
    const int Y_INFO        = 65;
    const int Y_LSTAR		= 4;
    const int Y_FLAG        = 5;
    const int Y_NAME        = 13;
    const int Y_SHADOW		= 10;
    const int Y_ATTENSION   = 4;
    const int Y_SOUND       = 8;
    const int Y_CHILD_LV	= 42;
    const int Y_CHILD_OFFICER= 6;
    const int Y_CHILD_VITAL = 10;
    const int Y_CHILD_GEM	= 40;
    const int Y_CHILD_GOLD	= 40;
    const int Y_CHILD_STAR	= 40;
    const int Y_ATTENSION_CNT= 23;
	
	/// <summary>
	/// Size of the special-info host window that is created at (X_SHADOW, Y_SHADOW).
	/// </summary>
	const int WIDTH_SHADOW  = 166;
	const int HEIGHT_SHADOW = 22;
    
    /// <summary>
    /// Position of the icon button used when the notice slot shows bundle rewards rather than the
    /// normal notice button.
    /// </summary>
    const int X_BUNDLE_REWARD = 553;
    const int Y_BUNDLE_REWARD = 4;
    
    /// <summary>
    /// FADE_TIME is the length of every alpha fade in the special-info cycle; WAIT_TIME is how long
    /// each phase stays before ShowSpecialInfo runs again.
    /// </summary>
    const float FADE_TIME   = 0.3f;
    const float WAIT_TIME   = 2.0f;
    //--------------------------------------------------------
    //MEMBER
    //--------------------------------------------------------
    //メニューボタン
    int ID_BTN_SYSTEM_NOTICE_FREE_GACHA   = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each ID comes from MgrWnd.GetNewWindowID in a field initializer, so every instance of this
    /// window holds its own set, and lookups must go through the instance that made the windows.
    /// </summary>
    int ID_BTN_SYSTEM_NOTICE_FRIEND       = MgrWnd.GetNewWindowID();
    int ID_BTN_SYSTEM_NOTICE_PRESENT      = MgrWnd.GetNewWindowID();
    int ID_BTN_SYSTEM_NOTICE_GUILD        = MgrWnd.GetNewWindowID();
    int ID_BTN_SYSTEM_NOTICE_BUNDLE_REWARD= MgrWnd.GetNewWindowID();
    int ID_BTN_SYSTEM_NOTICE_CHAT_PRIVATE = MgrWnd.GetNewWindowID();

    int ID_BTN_SYSTEM_MENU	= MgrWnd.GetNewWindowID();
    int ID_BTN_SYSTEM_STATE	= MgrWnd.GetNewWindowID();
    int ID_BTN_SYSYEM_COVER	= MgrWnd.GetNewWindowID();
    int ID_BTN_SYSTEM_BRING	= MgrWnd.GetNewWindowID();
    int ID_BTN_SYSTEM_LOTTERY = MgrWnd.GetNewWindowID();
    int ID_BTN_SYSTEM_SHOP	= MgrWnd.GetNewWindowID();
    
    //コンテンツ
    int ID_CHILD_GOLD	    = MgrWnd.GetNewWindowID();
    int ID_CHILD_SILVER	    = MgrWnd.GetNewWindowID();
    int ID_CHILD_LOTTERY	= MgrWnd.GetNewWindowID();
    int ID_CHILD_VITAL	    = MgrWnd.GetNewWindowID();
    int ID_CHILD_LEVEL	    = MgrWnd.GetNewWindowID();
    int ID_CHILD_OFFICER_MAX	= MgrWnd.GetNewWindowID();
    int ID_LBL_NOTICE_CNT	= MgrWnd.GetNewWindowID();
    int ID_CHILD_SP_INFO	= MgrWnd.GetNewWindowID();
    
	//情報表示
	enum E_FEVER_STATUS {
		/// <summary>
		/// Phases of the special-info cycle: INIT builds the level panel and then acts as NAME;
		/// NAME, STILL and LIMIT then follow one another in a loop.
		/// </summary>
		INIT,
		NAME,
		STILL,
		LIMIT,
	};
	/// <summary>
	/// The current phase, read and advanced by ShowSpecialInfo; OnCreate and RefreshSpecialInfo
	/// reset it to INIT before the first call.
	/// </summary>
	E_FEVER_STATUS m_eFeverStatus = E_FEVER_STATUS.NAME;
	
    /// <summary>
    /// IDs of the parts that ShowSpecialInfo fades in and out; each is looked up with MgrWnd.Find
    /// and is skipped when absent.
    /// </summary>
    int ID_DISP_SHADOW	= MgrWnd.GetNewWindowID();
    int ID_DISP_NAME    = MgrWnd.GetNewWindowID();
    int ID_DISP_STILL   = MgrWnd.GetNewWindowID();
    int ID_DISP_LIMIT   = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Prefix of the remaining-time label in the LIMIT phase when only gold rush is active; a
	/// victory chance replaces it with a fixed message.
	/// </summary>
	string m_strFeverPointName = string.Empty;
	/// <summary>
	/// The text image that the current still sprite was built with; STILL rebuilds the sprite only
	/// when this differs from the newly chosen image or the sprite is gone. It starts equal to the
	/// default that STILL picks.
	/// </summary>
	int m_nFeverTextCG = 102;
    //--------------------------------------------------------
    //FUNCTION
    //--------------------------------------------------------
    void Start() {
        base.Start();
    }

    /// <summary>
    /// Each frame, after the view exists and is built, replays a command that a button stored with
    /// MgrGVApp.ReserveCom before switching scene.
    /// </summary>
    new void Update() {
        base.Update();
        GVWndViewBase view = MgrGVApp.GetView();
        // Without this guard a reserve could be acted on while the new scene is still building;
        // the reserve stays set and is tried again next frame.
        if (view == null || view.IsBuild() == false) {
            return;
        }

        if (MgrGVApp.IsReserveReady()) {
            // STATE and MENU break out without clearing while a chat is open, so they stay pending
            // and retry on later frames until the chat type returns to INVALID.
            switch (MgrGVApp.RESERVE_COM) {
            //トレード
            case E_COM_RESERVE.OFFICER_LOTTERY_PREMIUM: //仲間プレゼント
                break;
            case E_COM_RESERVE.STATE: //クエスト状況
                //チャット中は待つ
                if (MgrGVChat.Inst.TYPE != E_CHAT_TYPE.INVALID) { break; }
                // The reserve is cleared even when the view is not the main view, so the command
                // is dropped rather than retried.
                if (MgrGVApp.GetView().IsMainView()) { //表示中
                    OpenState();
                }
                MgrGVApp.ClearReserve();
                break;
            case E_COM_RESERVE.MENU: //メニュー
                //チャット中は待つ
                if (MgrGVChat.Inst.TYPE != E_CHAT_TYPE.INVALID) { break; }
                if (MgrGVApp.GetView().IsMainView()) { //表示中
                    OpenMenu();
                }
                MgrGVApp.ClearReserve();
                break;
            case E_COM_RESERVE.PIER_ORGANIZATION: //港編成
                break;
            case E_COM_RESERVE.PRESENT: //プレゼントボックス
                // Unlike STATE and MENU, the present box does not wait for chat to close.
                if (MgrGVApp.GetView().IsMainView()) { //表示中
                    OpenPresent();
                }
                MgrGVApp.ClearReserve();
                break;
            // Only reserve kinds listed above are handled here; any other kind logs an error.
            default:
                Debug.LogError("INVALID RESERVE");
                break;
            }
        }
    }

    public override void OnCreate(){
        // Reads the player status once and uses it for the initial counter values; the order below
        // sets the drawing order of the parts and leaves base.OnCreate for last.
        S_INFO_STATUS info = MgrGVPlayer.STATUS;
        //カウンター情報の作成
        int width = GVWndPortInfo.CalcWidth();
        int height = GVWndPortInfo.CalcHeight();
        int posX = 0;
        int posY = Y_INFO;
        // The port info panel is placed just below this bar at y = Y_INFO, and its ID is the one
        // DestroyOtherWindow later switches to PORT mode.
        MgrWnd.CreateWindow<GVWndPortInfo>(
            new InfoWnd((int)E_USER_CTRL.WND_PLACE_INFO,posX,posY,width,height,this){
                                        CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL,
										Z           = GetZ(),
										LAYER_TYPE	= InfoWnd.E_LAYER_TYPE.MIDDLEBACK
                                        });

        //アイコン
        IWIconSpr iwSpr = new IWIconSpr(
            (int)E_SYS_ICON.GEN_LARGESTAR,0,Y_LSTAR,this);
        // The large star icon is drawn at the left edge, at (0, Y_LSTAR).
        MgrWnd.CreateSpr(iwSpr);
		
		//発表中のイベント情報
		NotifyNation();
		
		// Starting at INIT makes the first ShowSpecialInfo call create the level panel before
		// entering the NAME phase.
		m_eFeverStatus = E_FEVER_STATUS.INIT;
	
		// This host uses ID_CHILD_SP_INFO, which RefreshSpecialInfo destroys, so a refresh
		// removes the host created here.
		InfoWnd iwShade = new InfoWnd(
			ID_CHILD_SP_INFO,
			MgrWnd.Inst.ATLAS,
			MgrWnd.Inst.PATH_FRAME_NULL,
			X_SHADOW,Y_SHADOW,
			WIDTH_SHADOW,HEIGHT_SHADOW,
			this);
		WndBase wndShade = MgrWnd.CreateWindow<WndBase>(iwShade);
        // The first call starts the cycle at once; the float is not read by ShowSpecialInfo and
        // only fits the tween callback signature.
        ShowSpecialInfo(wndShade, 0.0f);

        // Builds the single notice button; UpdateInfoChild calls it again to swap the button when
        // counts change.
        CreateAttensionBtn();

        //仲間２人目まで開放されて、船コードのチュートリアルが終わってから
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.CHILD_OFFICER_NUM)) {
            // The officer-limit panel is made only once the CHILD_OFFICER_NUM tutorial step is
            // open, so UpdateInfoChild may not find it.
            posX = X_CHILD_OFFICER;
            posY = Y_CHILD_OFFICER;
            width = GVChildOfficerMax.CalcWidth();
            height = GVChildOfficerMax.CalcHeight();
            InfoWnd wndInfoOfficer = new InfoWnd(
                ID_CHILD_OFFICER_MAX,
                posX, posY,
                width, height, this);
            MgrWnd.CreateWindow<GVChildOfficerMax>(wndInfoOfficer);            
        }
        

        //ヴァイタルゲージの作成
        posX = X_CHILD_VITAL;
        // The vital gauge is always created; GetPlayerStatusCurVital and SetDisableBtn find it by
        // ID_CHILD_VITAL.
        posY = Y_CHILD_VITAL;
        width = GVChildVital.CalcWidth();
        height = GVChildVital.CalcHeight();
        InfoWnd wndInfoVital = new InfoWnd(
            ID_CHILD_VITAL,
            posX, posY,
            width, height, this);
        MgrWnd.CreateWindow<GVChildVital>(wndInfoVital);

        //宝石
        //発見チュートリアル終了まで開放しない
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.CHILD_LOTTERY)) {
            // The gem panel uses ID_CHILD_GOLD, and UpdateInfoChild refreshes that ID with
            // JEWEL_TOTAL.
            posX = X_CHILD_GEM;
            posY = Y_CHILD_GEM;
            width = GVChildMoney.CalcWidth();
            height = GVChildMoney.CalcHeight();
            InfoWnd cMoney = new InfoWnd(
                ID_CHILD_GOLD,
                posX, posY,
                width, height, this);
            // The same PARAM object is handed to whichever gem window type is chosen below.
            cMoney.PARAM = new GVCPMoney(GVCPMoney.E_KIND.GEM, info.JEWEL_TOTAL);
            //装飾版
            if (MgrGVPlayer.STATUS.m_bShowJewelDlg == true) {
                // The decorated version also registers FUNC_WND_CHK_JEWEL, which opens the shop
                // when the panel raises JEWEL_SHOP_JUMP.
                MgrWnd.CreateWindow<GVChildJewel>(cMoney);
                RegCommand(ID_CHILD_GOLD, FUNC_WND_CHK_JEWEL);
            } else { //通常版
                MgrWnd.CreateWindow<GVChildMoney>(cMoney);
            }
        }

        //お金
        //一脱出チュートリアル終了まで開放しない
         if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.CHILD_MONEY)) {
            // Silver uses ID_CHILD_SILVER with the GOLD money kind and is refreshed from
            // info.SILVER.
            posX = X_CHILD_GOLD;
            posY = Y_CHILD_GOLD;
            width = GVChildMoney.CalcWidth();
            height = GVChildMoney.CalcHeight();
            InfoWnd cMoney = new InfoWnd(
                ID_CHILD_SILVER,
                posX, posY,
                width, height, this);
            cMoney.PARAM = new GVCPMoney(GVCPMoney.E_KIND.GOLD, info.SILVER);
            MgrWnd.CreateWindow<GVChildMoney>(cMoney);
        }

        //クレストポイント
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.CHILD_LOTTERY)) {
             // The star counter is gated on the same CHILD_LOTTERY step as the gem panel and shows
             // LOTTERY_POINT.
             posX = X_CHILD_STAR;
             posY = Y_CHILD_STAR;
             width = GVChildMoney.CalcWidth();
             height = GVChildMoney.CalcHeight();
             InfoWnd cMoney = new InfoWnd(
                 ID_CHILD_LOTTERY,
                 posX, posY,
                 width, height, this);
             cMoney.PARAM = new GVCPMoney(GVCPMoney.E_KIND.STAR, info.LOTTERY_POINT);
             MgrWnd.CreateWindow<GVChildMoney>(cMoney);
         }

        //メニューボタン
        CreateSystemBtn();

        // The base class runs after all children exist.
        base.OnCreate();
    }

    /// <summary>
    /// Restarts the special-info cycle from scratch, for example when fever or victory state
    /// changes outside the normal timer.
    /// </summary>
    public void RefreshSpecialInfo() {
        // Removing the host also drops any pending timer tween on it, since the timer runs on the
        // host itself.
        MgrWnd.FindDestroy(ID_CHILD_SP_INFO);
		
		m_eFeverStatus = E_FEVER_STATUS.INIT;
	
		InfoWnd iwShade = new InfoWnd(
			ID_CHILD_SP_INFO,
			MgrWnd.Inst.ATLAS,
			MgrWnd.Inst.PATH_FRAME_NULL,
			X_SHADOW,Y_SHADOW,
			WIDTH_SHADOW,HEIGHT_SHADOW,
			this);
		WndBase wndShade = MgrWnd.CreateWindow<WndBase>(iwShade);
        ShowSpecialInfo(wndShade, 0.0f);
    }

    /// <summary>
    /// One step of the fever display loop: runs the current phase, sets the next phase and
    /// schedules the next call WAIT_TIME seconds later by tweening wndTarget a zero distance with
    /// this method as the end callback. The loop stops only when a phase finds neither gold rush
    /// nor victory chance active.
    /// </summary>
    protected void ShowSpecialInfo(WndBase wndTarget, float fParam) {
		// Cancels any timer still pending on the host so that an early call from
		// RefreshSpecialInfo does not leave a second step waiting.
		wndTarget.ClearTweenTrans();
		
		// Stops running fades on every part so the fades started below do not compete with ones
		// left over from the previous step.
		ShowSpecialInfoClear();
		
		// Child windows here are placed under wndTarget, which sits at (X_SHADOW, Y_SHADOW), so
		// these two values are subtracted from positions given in status-bar coordinates.
		int width = X_SHADOW;
		int height = Y_SHADOW;
		
		// Each case ends either in ShowSpecialInfoEnd with no timer, or with the phase advanced
		// and a new timer set.
		switch (m_eFeverStatus) {
		case E_FEVER_STATUS.INIT:
            //レベルの作成
                int posX = X_CHILD_LV-width;
                // Example: the level panel goes at 65 − 32 = 33 and 42 − 10 = 32 inside the host.
                int posY = Y_CHILD_LV-height;
                int aWidth = GVChildLevel.CalcWidth();
                int aHeight = GVChildLevel.CalcHeight();

                InfoWnd wndLineup = new InfoWnd(
                    ID_CHILD_LEVEL,
                    posX, posY,
                    aWidth, aHeight, wndTarget);
                MgrWnd.CreateWindow<GVChildLevel>(wndLineup);
			// INIT only adds the level panel and then runs the NAME logic in the same call.
			goto case E_FEVER_STATUS.NAME;
		case E_FEVER_STATUS.NAME:
			// With neither fever active the normal look is restored and no timer is set, so the
			// cycle ends until RefreshSpecialInfo starts it again.
			if (MgrGVPlayer.STATUS.IsGoldRash(false)==false && MgrGVPlayer.STATUS.IsVictoryChance()==false) {
				ShowSpecialInfoEnd();
				return;	
			}
			//ゴールラッシュ or 勝利の祝福終了
			WndBase wndLimit = MgrWnd.Find(ID_DISP_LIMIT);
			if (wndLimit!=null) {
				// The remaining-time label fades out and is destroyed when the fade ends; the next
				// LIMIT phase creates a fresh one.
				wndLimit.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, FADE_TIME, S_INFO_TWEEN_BASE.EndDestroy);
			}
			WndBase wndName = MgrWnd.Find(ID_DISP_NAME);
			if (wndName!=null) {
				wndName.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, FADE_TIME, null);
			}
            WndBase wndLevel = MgrWnd.Find(ID_CHILD_LEVEL);
            if (wndLevel != null) {
                wndLevel.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, FADE_TIME, null);
            }
			
			// The name and level stay visible for WAIT_TIME, then the next call shows the fever
			// image.
			m_eFeverStatus = E_FEVER_STATUS.STILL;
			// A zero vector means the host does not move; the tween serves only as a timer that
			// calls ShowSpecialInfo(wndTarget, …) when it ends.
			wndTarget.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, Vector2.zero, WAIT_TIME, ShowSpecialInfo);
			break;
		case E_FEVER_STATUS.STILL:
			// Victory chance is read once and also decides below whether an event-specific image
			// is chosen.
			bool isWingScore = MgrGVPlayer.STATUS.IsVictoryChance();
			if (MgrGVPlayer.STATUS.IsGoldRash(false)==false && isWingScore==false) {
				ShowSpecialInfoEnd();
				return;	
			}
			// Shadow, name and level fade out together while the fever image fades in.
			WndBase wndShadow = MgrWnd.Find(ID_DISP_SHADOW);
			if (wndShadow!=null) {
				wndShadow.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, FADE_TIME, null);
			}
			WndBase wndName2 = MgrWnd.Find(ID_DISP_NAME);
			if (wndName2!=null) {
				wndName2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, FADE_TIME, null);
			}
            WndBase wndLevel2 = MgrWnd.Find(ID_CHILD_LEVEL);
            if (wndLevel2 != null) {
                wndLevel2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, FADE_TIME, null);
            }
            WndBase wndStill = MgrWnd.Find(ID_DISP_STILL);

            // Gold rush alone keeps this default image; with a victory chance each active event
            // kind may override it. The checks run in order, so if several event kinds are active
            // the last matching one sets the final value.
            int feverCGID = 102;
            if (isWingScore) {
                // An unknown battle fever kind logs an error and leaves the previous value.
                if (MgrGVPlayer.EVENT_LIST.IsBattleEvent()) {
                    switch (MgrGVPlayer.STATUS.EVENT_BTL_FERVER) {
                    case E_EVENT_BTL_FEVER.DOUBLE_CHANCE: feverCGID = 110; break;
                    case E_EVENT_BTL_FEVER.ATTACK_CHANCE: feverCGID = 122; break;
                    case E_EVENT_BTL_FEVER.HEAL_CHANCE: feverCGID = 120; break;
                    default:
                        Debug.LogError("undifined_type:" + MgrGVPlayer.STATUS.EVENT_BTL_FERVER);
                        break;
                    }
                }

                if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
                    switch (MgrGVPlayer.STATUS.EVENT_MATCH_FERVER) {
                    case E_EVENT_MATCH_FEVER.ECONOMY_CHANCE: feverCGID = 136; break;
                    case E_EVENT_MATCH_FEVER.SKILL_CHANCE: feverCGID = 140; break;
                    case E_EVENT_MATCH_FEVER.ASTRAL_CHANCE: feverCGID = 134; break;
                    case E_EVENT_MATCH_FEVER.DOUBLE_CHANCE: feverCGID = 112; break;
                    case E_EVENT_MATCH_FEVER.GUILD_CHANCE: feverCGID = 138; break;
                    default:
                        Debug.LogError("undifined_type:" + MgrGVPlayer.STATUS.EVENT_MATCH_FERVER);
                        break;
                    }
                }

                if (MgrGVPlayer.EVENT_LIST.IsTradeEvent()) {
                    switch (MgrGVPlayer.STATUS.EVENT_INVEST_FERVER) {
                    case E_EVENT_INVEST_FEVER.NEXT_CHANCE: feverCGID = 114; break;
                    case E_EVENT_INVEST_FEVER.THREE_CHANCE: feverCGID = 116; break;
                    case E_EVENT_INVEST_FEVER.ZERO_CHANCE: feverCGID = 118; break;
                    case E_EVENT_INVEST_FEVER.DOUBLE_CHANCE: feverCGID = 112; break;
                    }
                }

                if (MgrGVPlayer.EVENT_LIST.IsDigEvent()) {
                    switch (MgrGVPlayer.STATUS.EVENT_DIG_FERVER) {
                    case E_EVENT_DIG_FEVER.DOUBLE_CHANCE: feverCGID = 112; break;
                    case E_EVENT_DIG_FEVER.ECONOMY_CHANCE: feverCGID = 136; break;
                    case E_EVENT_DIG_FEVER.POINT_CHANCE: feverCGID = 146; break;
                    case E_EVENT_DIG_FEVER.COLORFUL_CHANNCE: feverCGID = 144; break;
                    }
                }

                if (MgrGVPlayer.EVENT_LIST.IsCateEvent()) {
                    switch (MgrGVPlayer.STATUS.EVENT_CATE_FERVER) {
                    case E_EVENT_CATE_FEVER.DOUBLE_CHANCE: feverCGID = 112; break;
                    case E_EVENT_CATE_FEVER.ECONOMY_CHANCE: feverCGID = 136; break;
                    }
                }
            }
            

			// The still sprite is rebuilt only when missing or showing a different image;
			// otherwise the existing one is faded back in.
			if (wndStill == null || m_nFeverTextCG!=feverCGID) {
				m_nFeverTextCG = feverCGID;
				MgrWnd.FindDestroy(ID_DISP_STILL);
				IWTextCGSpr iwStill = new IWTextCGSpr(
					ID_DISP_STILL,
					feverCGID,
					X_SHADOW-width+17,
					Y_SHADOW-height-5,
					wndTarget);
				wndStill = MgrWnd.CreateSpr(iwStill);
				// A new sprite starts transparent so the fade below brings it in rather than
				// popping in.
				wndStill.SetAlpha(0.0f);
			}
			wndStill.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, FADE_TIME, null);
			
			// The fever image stays for WAIT_TIME, then the next call shows the remaining time.
			m_eFeverStatus = E_FEVER_STATUS.LIMIT;
			wndTarget.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, Vector2.zero, WAIT_TIME, ShowSpecialInfo);
			break;
		case E_FEVER_STATUS.LIMIT:
			bool isWingScore2 = MgrGVPlayer.STATUS.IsVictoryChance();
			if (MgrGVPlayer.STATUS.IsGoldRash(false)==false && isWingScore2==false) {
				ShowSpecialInfoEnd();
				return;	
			}
			// The image fades out and the shadow fades back in behind the time label.
			WndBase wndStill2 = MgrWnd.Find(ID_DISP_STILL);
			if (wndStill2!=null) {
				wndStill2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, FADE_TIME, null);
			}
			WndBase wndShadow2 = MgrWnd.Find(ID_DISP_SHADOW);
			// The label is placed one step above the shadow in Z so it draws over it; with no
			// shadow it uses Z 0.
			int iBuildz = 0;
			if (wndShadow2!=null) {
				wndShadow2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, FADE_TIME, null);
				iBuildz = wndShadow2.GetZ()+1;
			}
			// Any label left from a previous cycle is removed before a new one is built.
			MgrWnd.FindDestroy(ID_DISP_LIMIT);

			// Gold rush counts down to FEVER_END_DATE; a victory chance takes priority and counts
			// down to VICTORY_END_DATE with its own prefix.
			string stLimit = m_strFeverPointName;
			System.TimeSpan ts = MgrGVPlayer.STATUS.FEVER_END_DATE - MgrGVPlayer.SYSTEM.SERVER_TIME;
			if (isWingScore2 == true) {
				stLimit = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_REST);
				ts = MgrGVPlayer.STATUS.VICTORY_END_DATE - MgrGVPlayer.SYSTEM.SERVER_TIME;
			}
			// Above one minute the whole minutes are shown, e.g. 5 min 40 s gives 5; otherwise the
			// seconds component is shown, e.g. 45 s gives 45.
			if (ts.TotalMinutes > 1) {
				stLimit += ((int)ts.TotalMinutes).ToString() + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_MINUTE);
			} else {
				stLimit += ts.Seconds.ToString() + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_SECOND);
			}
			InfoWndLbl iwLbvl = new InfoWndLbl(
                ID_DISP_LIMIT,				//コモン_ウィンドウ番号
                stLimit,					//表示文字列
                DefsCol.HEADER,				//文字色
                X_NAME-width, Y_NAME-height,//X座標 Y座標
                MgrSystem.FS_W16, wndTarget);
			// MANUAL child type and the explicit Z keep the label above the shadow instead of
			// taking a default order.
			iwLbvl.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			iwLbvl.Z = iBuildz;
			WndBase winLbl = MgrWnd.CreateLbl(iwLbvl);
			winLbl.SetAlpha(0.0f);
			winLbl.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, FADE_TIME, null);

			// Setting NAME loops back so the name and level show again on the next call.
			m_eFeverStatus = E_FEVER_STATUS.NAME;
			wndTarget.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, Vector2.zero, WAIT_TIME, ShowSpecialInfo);
			break;
		}
	}
	
	/// <summary>
	/// Stops alpha fades on all five special-info parts and leaves each at its current alpha;
	/// missing parts are skipped.
	/// </summary>
	protected void ShowSpecialInfoClear() {
		WndBase wndClear1 = MgrWnd.Find(ID_DISP_SHADOW);
		if (wndClear1!=null) {
			wndClear1.ClearTweenAlpha();
		}
		
		WndBase wndClear2 = MgrWnd.Find(ID_DISP_NAME);
		if (wndClear2!=null) {
			wndClear2.ClearTweenAlpha();
		}

        WndBase wndClear3 = MgrWnd.Find(ID_CHILD_LEVEL);
        if (wndClear3 != null) {
            wndClear3.ClearTweenAlpha();
        }

		WndBase wndClear4 = MgrWnd.Find(ID_DISP_STILL);
		if (wndClear4!=null) {
			wndClear4.ClearTweenAlpha();
		}
		
		WndBase wndClear5 = MgrWnd.Find(ID_DISP_LIMIT);
		if (wndClear5!=null) {
			wndClear5.ClearTweenAlpha();
		}
	}
	
	/// <summary>
	/// Restores the idle look when no fever is active: shadow, name and level fade to opaque, while
	/// still image and time label fade to transparent but are not destroyed.
	/// </summary>
	protected void ShowSpecialInfoEnd() {
		WndBase wndClear1 = MgrWnd.Find(ID_DISP_SHADOW);
		if (wndClear1!=null) {
			wndClear1.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, FADE_TIME, null);
		}
		
		WndBase wndClear2 = MgrWnd.Find(ID_DISP_NAME);
		if (wndClear2!=null) {
			wndClear2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, FADE_TIME, null);
		}

        WndBase wndClear3 = MgrWnd.Find(ID_CHILD_LEVEL);
        if (wndClear3 != null) {
            wndClear3.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, FADE_TIME, null);
        }

		WndBase wndClear4 = MgrWnd.Find(ID_DISP_STILL);
		if (wndClear4!=null) {
			wndClear4.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, FADE_TIME, null);
		}
		
		WndBase wndClear5 = MgrWnd.Find(ID_DISP_LIMIT);
		if (wndClear5!=null) {
			wndClear5.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, FADE_TIME, null);
		}
	}


    /// <summary>
    /// After the base rebuild, refreshes the counters and notice button and recreates the menu
    /// buttons; CreateSystemBtn destroys each button before recreating it, so repeated rebuilds do
    /// not duplicate them.
    /// </summary>
    public override void Rebuild() {
        base.Rebuild();

        //ウィンドウ情報をもう一度取得
        UpdateInfoChild();
        CreateSystemBtn();
    }

    /// <summary>
    /// Called by OnCreate; the body is empty.
    /// </summary>
    public void NotifyNation() {
    }

    /// <summary>
    /// Marks the status window for refresh; if it is hidden the children are refreshed at once, and
    /// if it is shown only the flag is set. Does nothing when no status window exists.
    /// </summary>
    public static void NotifyUpdate() {
        GVWndPlayerStatus wnd = Find();
        if (wnd != null) {
            wnd.m_bInvalidate = true;
            if (wnd.IsShow() == false) {
                wnd.UpdateInfoChild();
            }
        }
    }

    /// <summary>
    /// Looks up the single status window by its fixed ID; returns null when absent or of another
    /// type.
    /// </summary>
    public static GVWndPlayerStatus Find() {
        return MgrWnd.Find((int)E_USER_CTRL.WND_PLAYER_STATUS) as GVWndPlayerStatus;
    }

    /// <summary>
    /// Returns 0 both when the status window or gauge is missing and when the vital really is 0, so
    /// callers cannot tell these apart.
    /// </summary>
    public static int GetPlayerStatusCurVital() {
        GVWndPlayerStatus player = MgrWnd.Find((int)E_USER_CTRL.WND_PLAYER_STATUS) as GVWndPlayerStatus;
        if (player == null) {
            return 0;
        }
        GVChildVital gage = MgrWnd.Find(player.ID_CHILD_VITAL) as GVChildVital;
        if (gage == null) {
            return 0;
        }
        return gage.GetVital();
    }

    /// <summary>
    /// Returns an empty string when the status window or vital gauge is missing; otherwise the
    /// gauge supplies the text.
    /// </summary>
    public static string GetPlayerStatusVitalRecoveryTime() {
        GVWndPlayerStatus player = MgrWnd.Find((int)E_USER_CTRL.WND_PLAYER_STATUS) as GVWndPlayerStatus;
        if (player == null) {
            return string.Empty;
        }
        GVChildVital gage = MgrWnd.Find(player.ID_CHILD_VITAL) as GVChildVital;
        if (gage == null) {
            return string.Empty;
        }
        return gage.GetRecoveryTime();
    }

    //----------------------------------------
    // WndCreate
    public static int CalcWidth()	{ return 960; }	
    /// <summary>
    /// Fixed size of the status bar: 960 by 82.
    /// </summary>
    public static int CalcHeight()	{ return 82; }
    
	/// <summary>
	/// Creates the status bar with no parent and slides it into view; it must exist before Find,
	/// NotifyUpdate or the static vital getters can return anything.
	/// </summary>
	public static WndBase Create(){
        //カウンター情報の作成
        int posX = 0;
        int width = CalcWidth();
        int height = CalcHeight();
		
        InfoWnd wInfoC = new InfoWnd(
            (int)E_USER_CTRL.WND_PLAYER_STATUS,
            posX, -Y_INFO-GVWndPortInfo.CalcHeight(),
            width, height, null);
        wInfoC.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.MIDDLEBACK;
        WndBase wndBase = MgrWnd.CreateWindow<GVWndPlayerStatus>(wInfoC);
		// The start y is −(Y_INFO + info panel height) and the tween vector is +(Y_INFO + info
		// panel height), the same distance, eased with SIN over CUTIN_TIME.
		wndBase.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 
			new Vector2(0.0f,Y_INFO+GVWndPortInfo.CalcHeight()), 
			GVWndViewBase.CUTIN_TIME);
		
		return wndBase;
    }
    //----------------------------------------
    /// <summary>
    /// 各通信終了時呼ばれる
    /// ボタンを無効状態にする
    /// </summary>
    public void SetDisableBtn() {
        int[] wndIDs = new int[]{ 
            ID_BTN_SYSTEM_LOTTERY,
            ID_BTN_SYSTEM_BRING,
            ID_BTN_SYSTEM_SHOP,
            ID_BTN_SYSTEM_STATE,
            ID_BTN_SYSTEM_MENU,
            ID_BTN_SYSTEM_NOTICE_FRIEND,
            ID_BTN_SYSTEM_NOTICE_GUILD,
            ID_BTN_SYSTEM_NOTICE_PRESENT,
            ID_BTN_SYSTEM_NOTICE_BUNDLE_REWARD,
            ID_BTN_SYSTEM_NOTICE_CHAT_PRIVATE,
        };
		
        // Missing buttons are skipped, so this can run whatever subset of buttons the tutorial has
        // opened.
        for (int i = 0; i < wndIDs.Length; i++) {
            WndBase wnd = MgrWnd.Find(wndIDs[i]);
            if (wnd != null) {
                wnd.SetEnable(false, true);
            }
        }
        //ヴァイタル回復ボタンのみ特殊
        GVChildVital vital = MgrWnd.Find(ID_CHILD_VITAL) as GVChildVital;
        if (vital != null) {
            vital.SetEnableVitalBtn(false);
        }
    }
    /// <summary> ステータスの更新処理
    /// </summary>	
    protected void UpdateInfoChild() {       
        // Pushes current player status values into the existing child panels; panels not created
        // because of tutorial gates are skipped.
        S_INFO_STATUS info = MgrGVPlayer.STATUS;

        // Found by ID_CHILD_GOLD, the ID OnCreate gives the gem panel, and refreshed with
        // JEWEL_TOTAL.
        GVChildMoney gem = MgrWnd.Find(ID_CHILD_GOLD) as GVChildMoney;
        if (gem != null) {
            gem.UpdateValue(info.JEWEL_TOTAL);
        }

        GVChildMoney s = MgrWnd.Find(ID_CHILD_SILVER) as GVChildMoney;
        if (s != null) {
            s.UpdateValue(info.SILVER);
        }

        GVChildMoney sta = MgrWnd.Find(ID_CHILD_LOTTERY) as GVChildMoney;
        if (sta != null) {
            sta.UpdateValue(info.LOTTERY_POINT);
        }

        GVChildLevel level = MgrWnd.Find(ID_CHILD_LEVEL) as GVChildLevel;
        if (level != null) {
            level.UpdateValue();
        }

        GVChildVital vital = MgrWnd.Find(ID_CHILD_VITAL) as GVChildVital;
        if (vital != null) {
            vital.UpdateValue();
        }

        GVChildOfficerMax officer = MgrWnd.Find(ID_CHILD_OFFICER_MAX) as GVChildOfficerMax;
        if (officer != null) {
            officer.UpdateValue();
        }

        //お知らせ
        CreateAttensionBtn();
    }

    /// <summary> メニューアクションボタンの作成
    /// </summary>
    protected void CreateSystemBtn() {
        // Buttons are laid left to right starting at MCX; only opened buttons take space, so a
        // locked button leaves no gap.
        int x = MCX;

        //メニュー
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.MENU)) {
            // Destroy-then-create keeps one button per ID when this runs again from Rebuild.
            MgrWnd.FindDestroy(ID_BTN_SYSTEM_MENU);
            IWBtnBtnR iwMenu = new IWBtnBtnR(ID_BTN_SYSTEM_MENU, (int)E_SYS_BTN.MENU, x, MCY, this);
            WndBase btnMenu = MgrWnd.CreateBtn(iwMenu);
            if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.MENU)) {
                TBL_TUTORIAL.SetArrow(btnMenu, true, 0);
            }
            // Next x is this button's right edge plus the MCX gap; e.g. with MCX 8 and width 100
            // the next button starts at 116.
            x += iwMenu.WIDTH + MCX;
        }

        //状況
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.QUEST_STATE)) {
            MgrWnd.FindDestroy(ID_BTN_SYSTEM_STATE);
            IWBtnBtnR iwState = new IWBtnBtnR(ID_BTN_SYSTEM_STATE, (int)E_SYS_BTN.STATUS, x, MCY, this);
            WndBase btnState = MgrWnd.CreateBtn(iwState);
            // A missing status button is only logged; the cover below would then get a null
            // parent.
            if (btnState == null) { Debug.LogError("window is null."); }

            //航海の作法画面に遷移可能になったタイミングで状況ボタンを点滅
            if (TBL_TUTORIAL.IsVoyage2Tutorial()) {
                // During this tutorial step a pressed-state image is laid over the status button
                // as a blinking cover.
                int nBup = (int)E_SYS_BTN.STATUS_PUSH;
                InfoWnd iwCover = new InfoWnd(
                    ID_BTN_SYSYEM_COVER,
                    MgrGVAtlas.AtlasBtn(nBup),
                    MgrGVAtlas.PathBtn(nBup),
                    0, 0,
                    MgrGVAtlas.WidthBtn(nBup),
                    MgrGVAtlas.HeightBtn(nBup),
                    btnState, null, null);
                iwCover.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.NORMAL;
                iwCover.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
                iwCover.Z = 0;
                WndBase wndCover = MgrWnd.CreateWindow<WndBase>(iwCover);
                wndCover.SetColTransparent(true);
                // SIN_RETURN_LOOP repeats the fade toward 0 over 2.0 s, so the cover blinks until
                // the button is rebuilt.
                wndCover.SetTweenAlpha(
                    S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP,
                    0.0f, 2.0f);
            }
            x += iwState.WIDTH + MCX;
        }

        //発見
        if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.LOTTERY)) {
            MgrWnd.FindDestroy(ID_BTN_SYSTEM_LOTTERY);
            IWBtnBtnR iwLottery = new IWBtnBtnR(ID_BTN_SYSTEM_LOTTERY, (int)E_SYS_BTN.SCOUT, x, MCY, this);
            WndBase btnLottery = MgrWnd.CreateBtn(iwLottery);
            if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.CHILD_LOTTERY)) {
                TBL_TUTORIAL.SetArrow(btnLottery, true, 0);
            }
            x += iwLottery.WIDTH + MCX;
        }
        // Commands are registered for every ID whether or not its button was created above, so
        // buttons built elsewhere under these IDs get handlers too.
        RegCommand(ID_BTN_SYSTEM_LOTTERY, FUNC_BTN_SYS_LOTTERY);
        RegCommand(ID_BTN_SYSTEM_BRING, FUNC_BTN_SYS_BRING);
        RegCommand(ID_BTN_SYSTEM_SHOP, FUNC_BTN_SYS_SHOP);
        RegCommand(ID_BTN_SYSTEM_STATE, FUNC_BTN_SYS_QUEST);
        RegCommand(ID_BTN_SYSTEM_MENU, FUNC_BTN_SYS_MENU);
        //  フリーガチャアップデート
        RegCommand(ID_BTN_SYSTEM_NOTICE_FREE_GACHA, FUNC_BTN_SYS_LOTTERY);
        RegCommand(ID_BTN_SYSTEM_NOTICE_FRIEND, FUNC_BTN_NOTICE_FRIEND);
        RegCommand(ID_BTN_SYSTEM_NOTICE_GUILD, FUNC_BTN_NOTICE_GUILD);
        RegCommand(ID_BTN_SYSTEM_NOTICE_PRESENT, FUNC_BTN_NOTICE_PRESENT);
        // Bundle-reward notices share the present handler, so both open the present box.
        RegCommand(ID_BTN_SYSTEM_NOTICE_BUNDLE_REWARD, FUNC_BTN_NOTICE_PRESENT);
        RegCommand(ID_BTN_SYSTEM_NOTICE_CHAT_PRIVATE, FUNC_BTN_NOTICE_CHAT_PRIVATE);

        // The shop response handler is registered here, so both the shop button and the decorated
        // gem panel rely on this method having run before SHOP_READY replies arrive.
        MgrGVProtcol.RegCallBack(E_PROTO.SHOP_READY, CB_SHOP_READY_S);
    }

    /// <summary>
    /// Shows at most one notice button, chosen by priority: guild news, friend requests, private
    /// chat, bundle rewards, then presents. All old notice buttons and the counter are destroyed
    /// first, so each call rebuilds the slot from current counts.
    /// </summary>
    public void CreateAttensionBtn() {
        // 初期化
        MgrWnd.FindDestroy(ID_BTN_SYSTEM_NOTICE_FREE_GACHA);
        // Every notice ID is destroyed because the chosen kind may differ from the previous
        // call's.
        MgrWnd.FindDestroy(ID_BTN_SYSTEM_NOTICE_FRIEND);
        MgrWnd.FindDestroy(ID_BTN_SYSTEM_NOTICE_GUILD);
        MgrWnd.FindDestroy(ID_BTN_SYSTEM_NOTICE_PRESENT);
        MgrWnd.FindDestroy(ID_BTN_SYSTEM_NOTICE_BUNDLE_REWARD);
        MgrWnd.FindDestroy(ID_BTN_SYSTEM_NOTICE_CHAT_PRIVATE);
        MgrWnd.FindDestroy(ID_LBL_NOTICE_CNT);

        int nBupID = 0;
        int nBtnWndID = 0;
        int nNewsCnt = 0;
        bool bNews = false;
        bool bBundleReward = false;
        // The notice image used for every kind except bundle rewards, which use the present menu
        // icon.
        int nNewsBupID = 31;
        
        // マーク決定
        if (MgrGVPlayer.GUILD.GetNews() > 0 && TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.STATUS_INFO)) { // 仲間情報公開より下位扱いのチュートリアル公開条件
            // Guild news and friend requests also need the STATUS_INFO tutorial step; chat and
            // bundle rewards need no tutorial step.
            nBupID = nNewsBupID;
            nBtnWndID = ID_BTN_SYSTEM_NOTICE_GUILD;
            nNewsCnt = MgrGVPlayer.GUILD.GetNews();
            bNews = true;
        }
        else if (MgrGVPlayer.STATUS.FRIEND_REQUEST_NUM > 0 && TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.STATUS_INFO)) { // 仲間情報公開より下位扱いのチュートリアル公開条件
            nBupID = nNewsBupID;
            nBtnWndID = ID_BTN_SYSTEM_NOTICE_FRIEND;
            nNewsCnt = MgrGVPlayer.STATUS.FRIEND_REQUEST_NUM;
            bNews = true;
        }
        else if (MgrGVChatSystem.Inst.NEW_CHAT_PRIVATE_NUM > 0) {
            nBupID = nNewsBupID;
            nBtnWndID = ID_BTN_SYSTEM_NOTICE_CHAT_PRIVATE;
            nNewsCnt = MgrGVChatSystem.Inst.NEW_CHAT_PRIVATE_NUM;
            bNews = true;
        }
        else if (MgrGVPlayer.STATUS.BUNDLE_REWARD_NUM > 0) {
            nBupID = (int)E_SYS_ICON.MENU_PRESENT;
            nBtnWndID = ID_BTN_SYSTEM_NOTICE_BUNDLE_REWARD;
            nNewsCnt = MgrGVPlayer.STATUS.BUNDLE_REWARD_NUM;
            bNews = true;
            bBundleReward = true;
            
        }
        else if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.PRESENT)) {
            // Presents are the fallback whenever their tutorial step is open, even with a count of
            // 0; that case is handled by disabling the button below.
            nBupID = nNewsBupID;
            nBtnWndID = ID_BTN_SYSTEM_NOTICE_PRESENT;
            nNewsCnt = MgrGVPlayer.STATUS.PRESENT_NUM;
            bNews = true;
        }

        // お知らせ表示
        if (bBundleReward) {
            // ボタンを作成する
            IWIconBtn iwPresent = new IWIconBtn(nBtnWndID, nBupID, X_BUNDLE_REWARD, Y_BUNDLE_REWARD, this);
            iwPresent.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            WndBase btnPresent = MgrWnd.CreateBtn(iwPresent);
            // カットインを作成する
            IWIconSprC iwCutImg = new IWIconSprC((int)E_SYS_ICON.GEN_NEW, 0, 0, btnPresent);
            WndSprite winCutin = MgrWnd.CreateSpr(iwCutImg);
            // A zero count shows no number rather than "0".
            string stCnt = (nNewsCnt == 0) ? string.Empty : nNewsCnt.ToString();
            MgrWnd.CreateLbl( // ラベル生成
                new InfoWndLbl(
                ID_LBL_NOTICE_CNT,
                stCnt,
                DefsCol.HEADER,
                X_ATTENSION_CNT, Y_ATTENSION_CNT,
                MgrSystem.FS_W16,
                this));
        } else if (bNews) {
            // ボタンを作成する
            IWBtnBtn iwPresent = new IWBtnBtn(nBtnWndID, nBupID, X_ATTENSION, Y_ATTENSION, this);
            iwPresent.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            WndBase btnPresent = MgrWnd.CreateBtn(iwPresent);
            //タップ有効範囲を通常の２倍に設定
            float ev_w = btnPresent.INIT_INFO.WIDTH * 2;
            float ev_h = btnPresent.INIT_INFO.HEIGHT * 2;
            // The touch area is widened to twice the button size and centred on the button; the
            // offset is half the extra size, with y negated because the vertical axis points the
            // opposite way.
            float new_x = (ev_w - btnPresent.INIT_INFO.WIDTH) / 2.0f;
            float new_y = -(ev_h - btnPresent.INIT_INFO.HEIGHT) / 2.0f;
            btnPresent.SetColInfo(new Vector3(new_x, new_y, 0.0f), new Vector3(ev_w, ev_h, 0.0f));
            //カウンターを生成
            string stCnt = (nNewsCnt == 0) ? string.Empty : nNewsCnt.ToString();
            MgrWnd.CreateLbl(
                new InfoWndLbl(
                ID_LBL_NOTICE_CNT,
                stCnt,
                DefsCol.HEADER,
                X_ATTENSION_CNT, Y_ATTENSION_CNT,
                MgrSystem.FS_W16,
                this));
            // A zero count happens only in the present fallback; the button stays visible but
            // cannot be pressed.
            if (nNewsCnt == 0) {
                btnPresent.SetEnable(false, true);
            }
        }
    }

    /// <summary>
    /// クエスト状況画面表示
    /// </summary>
    protected void OpenState() {
        // Opens the quest status list on the current view; returns early when it is already open
        // so a second press does not rebuild it.
        GVWndViewBase view = MgrGVApp.GetView();
        if (view == null) { return; }
        if (MgrWnd.Find((int)E_USER_CTRL.WND_QUEST_LIST)!=null){
            return;
        }
        // Port parts are hidden and every other listed panel is closed before the quest list is
        // created.
        view.HidePortParts();
        DestroyOtherWindow((int)E_USER_CTRL.WND_QUEST_LIST);
        GVWndQuest.Create(view);
        
        //画面が開いた時点でマーカーが表示されていた場合は仕事内容配下の
        //メニューボタンにマーカーを表示する
        if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.MENU)) {
            // The arrow is set again on the menu button because it is still on screen while the
            // quest list is open.
            WndBase btnMenu = MgrWnd.Find(ID_BTN_SYSTEM_MENU);
            if (btnMenu!=null) {
                TBL_TUTORIAL.SetArrow(btnMenu, true, 0);
            }
        }
    }   

    /// <summary>
    /// Opens the menu panel; if a menu window exists but is not yet shown it is destroyed and built
    /// again.
    /// </summary>
    protected void OpenMenu() {
        GVWndViewBase view = MgrGVApp.GetView();
        if (view == null) { return; }
        //メニュー画面が表示中なら何もしない
        WndBase menu = MgrWnd.Find(GVWndMenu.WND_ID);
        // A shown menu means nothing to do; a hidden one is treated as still building.
        if (menu != null) {
            if (menu.IsShow()) { return; }
            //ビルド中の場合は破棄
            MgrWnd.FindDestroy(GVWndMenu.WND_ID);
        }
        view.HidePortParts();
        DestroyOtherWindow(GVWndMenu.WND_ID);        
        GVWndMenu.CreateMenu(view);
        
        // The footer is rebuilt in MENU mode to match the panel now open.
        MgrWnd.FindDestroy((int)E_USER_CTRL.WND_FOOTER);
        GVWndViewBase.CreateFooter(GVWndViewBase.E_VIEW_TYPE.MENU, null);
    }

    /// <summary>
    /// Closes other panels and requests present data; the present box itself is built in
    /// CB_PRESENT_READY_S when the reply arrives.
    /// </summary>
    protected void OpenPresent() {
        GVWndViewBase view = MgrGVApp.GetView();
        if (view == null) { return; }
        //プレゼント画面が表示中なら何もしない
        WndBase present = MgrWnd.Find((int)E_USER_CTRL.WND_PRESENTBOX);
        if (present != null) {
            if (present.IsShow()) { return; }
            //ビルド中の場合は破棄
            MgrWnd.FindDestroy((int)E_USER_CTRL.WND_PRESENTBOX);
        }

        view.HidePortParts();
        DestroyOtherWindow((int)E_USER_CTRL.WND_PRESENTBOX);
        // The callback is registered before Send so the reply finds it.
        MgrGVProtcol.RegCallBack(E_PROTO.PRESENT_SYNC, CB_PRESENT_READY_S);
        MgrGVProtcol.Send(E_PROTO.PRESENT_SYNC, new JSONPack());
    }


    /// <summary> 他のウィンドウを非表示
    /// </summary>
    protected void DestroyOtherWindow(int nIgnore) {
        // Closes the listed panels with their close animation, except the one passed in, switches
        // the port info to PORT mode and removes event parts. Passing an ID not in the list closes
        // them all.
        int[] destroyWindowIDs = new int[]{
            GVWndMenu.WND_ID,
            (int)E_USER_CTRL.WND_QUEST_LIST,
            23,
            (int)E_USER_CTRL.WND_PRESENTBOX,
            25,
            27,
            29,
            14,
            13,
            49,
            30,
            31,
            52,
            32,
            74,
            78,
            80,
            81,
            82,
        };
        //ポートインフォをミニ状態に変更
        GVWndPortInfo p = MgrWnd.Find((int)E_USER_CTRL.WND_PLACE_INFO) as GVWndPortInfo;
        if(p!=null)
        {
            // Done before the panels close so the info panel changes along with them.
            p.Change(GVWndPortInfo.E_INFO_TYPE.PORT);
        }
        //引数以外を削除
        for (int i = 0; i < destroyWindowIDs.Length; i++) {
            // The panel about to open is skipped so an existing one is not closed with animation.
            if (destroyWindowIDs[i] == nIgnore) { continue; }
            MgrWnd.FindDestroyWithAnime(destroyWindowIDs[i]);
        }

        S_INFO_EVENT evd = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
        // Event parts are removed only when a current event has an ID above 0 and the view is a
        // port view.
        if (evd != null && evd.EVENT_ID > 0) {
            GVWndPortViewBase port = MgrGVApp.GetView() as GVWndPortViewBase;
            if (port != null) {
                port.DeleteEventParts() ;
            }
        }
    }

    /// <summary> 
    /// 発見
    /// </summary>
    protected bool FUNC_BTN_SYS_LOTTERY(int _type, object _param) {
        // Handles COMMAND only; returns true when it stops early because there is no view or the
        // lottery view is already shown, and false otherwise, including after sending.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            // Registered before the view checks, so the callback is in place even when no request
            // is sent.
            MgrGVProtcol.RegCallBack(E_PROTO.LOTTERY_READY, CB_LOTTERY_READY_S);
            GVWndViewBase vView = MgrGVApp.GetView();
            if (vView == null) { return true; }                
            // 既に発見の場合は処理しない
            if (vView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.LOT) { return true; }
            // EVENT_ID 0 requests the lottery screen without an event.
            S_SEND_LOTTERY_READY_DATA snd = new S_SEND_LOTTERY_READY_DATA();
            snd.EVENT_ID = 0;
            MgrGVProtcol.Send(E_PROTO.LOTTERY_READY, snd);
        }
        return false;
    }

    /// <summary>
    /// 船員　仲間
    /// </summary>
    protected bool FUNC_BTN_SYS_BRING(int _type, object _param) {
        // The tutorial variant uses a separate protocol and callback; both the registration and
        // the send check IsCharaReadyTutorial so they always match.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            //  チュートリアル用のコールバックを設定
            if (TBL_TUTORIAL.IsCharaReadyTutorial()) {
                MgrGVProtcol.RegCallBack(E_PROTO.CHARA_BRING_READY_TUTORIAL, CB_CHARA_BRING_READY_TUTORIAL_S);
            } else {
                MgrGVProtcol.RegCallBack(E_PROTO.CHARA_BRING_READY, CB_CHARA_BRING_READY_S);
            }
            GVWndViewBase vView = MgrGVApp.GetView();
            if (vView == null) { return true; }                
            // 既に仲間情報の場合は処理しない
            if (vView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.CHARACTER) { return true; }
            //  チュートリアル用の処理へ変更
            if (TBL_TUTORIAL.IsCharaReadyTutorial()) {
                // Sends the request; the reply callback registered above changes to the character
                // scene.
                MgrGVProtcol.Send(E_PROTO.CHARA_BRING_READY_TUTORIAL, new JSONPack());
            } else {
                MgrGVProtcol.Send(E_PROTO.CHARA_BRING_READY, new JSONPack());
            }
            return true;
        }
        return false;
    }

    /// <summary> 
    /// 装飾版宝石の確認チェック
    /// </summary>
    protected bool FUNC_WND_CHK_JEWEL(int _type, object _param) {
        // The decorated gem panel reacts to its JEWEL_SHOP_JUMP command rather than a plain touch.
        if (_type == (int)GVChildJewel.E_COM.JEWEL_SHOP_JUMP) {
            // Needs a view and does nothing when already in the shop; otherwise it uses the
            // SHOP_READY handler registered in CreateSystemBtn.
            GVWndViewBase vView = MgrGVApp.GetView();            
            if (vView == null) { return true; }                
            // 既に交易の場合は処理しない
            if (vView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.SHOP) { return true; }
            // Returns false after sending, the same as the shop button.
            MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
        }
        return false;
    }

    /// <summary>
    /// 交易ボタンが押された場合の処理
    /// </summary>
    protected bool FUNC_BTN_SYS_SHOP(int _type, object _param) {
        // Same flow as the decorated gem panel, triggered by a plain COMMAND instead.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            GVWndViewBase vView = MgrGVApp.GetView();            
            if (vView == null) { return true; }                
            // 既に交易の場合は処理しない
            if (vView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.SHOP) { return true; }
            // The reply goes to CB_SHOP_READY_S, which loads shop data and changes scene.
            MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
        }
        return false;
    }
    
    /// <summary>
    /// 状況ボタンが押された場合の処理
    /// </summary>
    protected bool FUNC_BTN_SYS_QUEST(int _type, object _param) {
        // On the main view the quest list opens directly; elsewhere STATE is reserved and the game
        // moves to the port scene, where Update opens it once the view is built.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            GVWndViewBase view = MgrGVApp.GetView();
            if (view == null) { return true; }
            
            if (view.IsMainView()) { //表示中
                OpenState();
            } else {
                // Reserve before the scene change so Update finds it after the switch.
                MgrGVApp.ReserveCom(E_COM_RESERVE.STATE);
                MgrScene.SetNext((int)E_SYS_SCENE.PORT);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// メニューボタンが押された場合の処理
    /// </summary>
    protected bool FUNC_BTN_SYS_MENU(int _type, object _param) {
        // Same direct-or-reserve pattern as the status button, reserving MENU.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            GVWndViewBase view = MgrGVApp.GetView();
            if (view == null) { return true; }                
            if (view.IsMainView()) { //表示中 
                OpenMenu();
            } else {
                MgrGVApp.ReserveCom(E_COM_RESERVE.MENU);
                MgrScene.SetNext((int)E_SYS_SCENE.PORT);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// フレンド仲間ボタンが押された場合の処理
    /// </summary>
    protected bool FUNC_BTN_NOTICE_FRIEND(int _type, object _param) {
        // Does nothing when the friend view is already shown; otherwise one of two requests is
        // sent, and both replies lead to the FRIEND scene.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            GVWndViewBase view = MgrGVApp.GetView();
            if (view != null && view.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.FRIEND) { return true; }
            // With rental active the friend list is requested; otherwise rental data is requested.
            if (MgrGVPlayer.RENTAL.IsACTIVE) {
                //お断りを送っていたらフレンド一覧にいく
                MgrGVProtcol.RegCallBack(E_PROTO.FRIEND_LIST, CB_FRIEND_LIST_S);
                MgrGVProtcol.Send(E_PROTO.FRIEND_LIST, new JSONPack());
            } else {
                MgrGVProtcol.RegCallBack(E_PROTO.RENTAL_READY, CB_RENTAL_READY_S);
                MgrGVProtcol.Send(E_PROTO.RENTAL_READY, new JSONPack());
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// ギルド
    /// </summary>
    protected bool FUNC_BTN_NOTICE_GUILD(int _type, object _param) {
        // Skips the request when the guild view is already shown.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            GVWndViewBase view = MgrGVApp.GetView();
            if (view != null && view.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.GUILD) { return true; }
            MgrGVProtcol.RegCallBack(E_PROTO.GUILD_READY, CB_GUILD_READY_S);
            MgrGVProtcol.Send(E_PROTO.GUILD_READY, new JSONPack());

            return true;
        }
        return false;
    }

    /// <summary>
    /// プレゼントボタンが押された場合の処理
    /// </summary>
    protected bool FUNC_BTN_NOTICE_PRESENT(int _type, object _param) {
        // Direct-or-reserve pattern again; the reserved PRESENT is replayed by Update without
        // waiting for chat.
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            GVWndViewBase view = MgrGVApp.GetView();
            if (view == null) { return true; }                
            if (view.IsMainView()) { //表示中 
                OpenPresent();
            } else {
                MgrGVApp.ReserveCom(E_COM_RESERVE.PRESENT);
                MgrScene.SetNext((int)E_SYS_SCENE.PORT);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// 個チャボタンが押された場合の処理
    /// </summary>
    protected bool FUNC_BTN_NOTICE_CHAT_PRIVATE(int _type, object _param) {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            // Opens the private chat window and always returns false.
            MgrGVChatSystem.Inst.CallChatSystemWindow(E_CHATSYSTEM_TYPE.CHAT_PRIVATE);
        }
        return false;
    }



    /// <summary>
    /// 船員のデータ受取成功処理
    /// </summary>
    protected bool CB_CHARA_BRING_READY_S(E_PROTO _proto, object _param) {
        // Loads cards, skill cards, items and silver from the reply, then moves to the character
        // scene if not already there.
        S_RECV_CHARA_BRING_READY_DATA data = _param as S_RECV_CHARA_BRING_READY_DATA;
        MgrGVPlayer.CARD_LIST.Init(data.GET_CARD());
        MgrGVPlayer.CARD_LIST.SetBringRatio(data.CP_RATIO);

        // スキルカード格納
        for (int j = 0; j < data.SKILL_CARD_ID.Length; j++) {
            // Entries with a zero ID or zero count are skipped; the two arrays are read at the
            // same index.
            if (data.SKILL_CARD_ID[j] != 0 && data.SKILL_CARD_NUM[j] != 0) {
                Debug.Log("SkillCard[" + j + "]:" + data.SKILL_CARD_ID[j] + "," + data.SKILL_CARD_NUM[j]);
                MgrGVPlayer.CARD_LIST.AddSkillCard(data.SKILL_CARD_ID[j], data.SKILL_CARD_NUM[j]);
            }
        }

        MgrGVPlayer.ITEM_LIST.Init(data.GET_ITEM());

        //フレーム固定
        MgrGVPlayer.CARD_LIST.AddNPCard(1348, MgrGVPlayer.STATUS.LOTTERY_POINT/100);

        // The card added just above takes LOTTERY_POINT / 100 by integer division, e.g. 250 points
        // give 2.
        MgrGVPlayer.STATUS.SetSilver(data.SILVER);

        // The scene is set only when it differs from the current scene, so a reply received inside
        // the character scene does not reload it.
        if (MgrScene.Inst.NOW != (int)E_SYS_SCENE.CHARACTER) {
            MgrScene.SetNext((int)E_SYS_SCENE.CHARACTER);
        }
        return true;
    }

    /// <summary>
    /// 船員のデータ受取成功処理（チュートリアル用）
    /// </summary>
    protected bool CB_CHARA_BRING_READY_TUTORIAL_S(E_PROTO _proto, object _param) {
        //  チュートリアル用だと先方でやるので、動的cast可能オブジェクトに直接Cast
        string  rStrJSON = MgrGVProtcol.Inst.LAST_JSON;
        // The reply object is rebuilt from the last raw JSON rather than taken from _param; unlike
        // the normal path no skill cards or extra card are added.
        S_RECV_CHARA_BRING_READY_DATA  data  = JsonMapper.ToObject<S_RECV_CHARA_BRING_READY_DATA>(rStrJSON);
        
        MgrGVPlayer.CARD_LIST.Init(data.GET_CARD());
        MgrGVPlayer.CARD_LIST.SetBringRatio(data.CP_RATIO);

        MgrGVPlayer.ITEM_LIST.Init(data.GET_ITEM());

        MgrGVPlayer.STATUS.SetSilver(data.SILVER);

        if (MgrScene.Inst.NOW != (int)E_SYS_SCENE.CHARACTER) {
            MgrScene.SetNext((int)E_SYS_SCENE.CHARACTER);
        }
        return true;
    }

    /// <summary>
    /// 発見シーンのデータ受取成功処理
    /// </summary>
    protected bool CB_LOTTERY_READY_S(E_PROTO _proto, object _param)
    {
        // Copies currencies, counts and sale data from the reply into player state, stores the
        // reply for the lottery scene and moves there.
        S_RECV_LOTTERY_READY_DATA data = _param as S_RECV_LOTTERY_READY_DATA;
        
        MgrGVPlayer.STATUS.SetJewel(data.JEWEL_FREE, data.JEWEL_PURCHASED);
        MgrGVPlayer.STATUS.SetLottery(data.LOTTERY_POINT);
        MgrGVPlayer.STATUS.SetPresentNum(data.PRESENT_NUM);
        MgrGVPlayer.SHIP_PARTS_LIST.SetNum(data.SHIP_PARTS_NUM);
        MgrGVPlayer.SHIP_BLUEPRINT_LIST.SetNum(data.BLUEPRINTS_NUM);
        MgrGVPlayer.CARD_LIST.SetNum(data.CARD_NUM);
        MgrGVPlayer.PAYMENT.InitSale(data.SCOUT_SALE, data.SCOUT_SALE_PRICE, data.LOT_SALE, data.LOT_SALE_PRICE,data.PRIVILEGE_SCOUT,data.PRIVILEGE_SCOUT_PRICE);
        
        //New系を更新
        NotifyUpdate();
        // NotifyUpdate runs before SYSTEM and STATUS are re-initialised, so a hidden status window
        // refreshes from the values set just above.
        MgrGVPlayer.SYSTEM.Init(data.GET_SYSTEM());
        MgrGVPlayer.STATUS.Init(data.GET_PLAYER());

        //レアだが、どこかの拍子に空っぽになる可能性があるので念の為
        MgrGVPlayer.ITEM_LIST.Init(data.GET_ITEM());

        //レスポンスを保存
        MgrGVRecv.SetData(E_PROTO.LOTTERY_READY, data);

        //チャージ/月間スカウト数の初期化
        MgrGVPlayer.CHARGE_SCOUT.Init(data.GET_CHARGE_SCOUT());

        // The stored reply under LOTTERY_READY is what the next scene can read back from
        // MgrGVRecv.
        MgrScene.SetNext((int)E_SYS_SCENE.LOT);
        return true;
    }

    /// <summary>
    /// 交易シーンのデータ受取成功処理
    /// </summary>
    protected bool CB_SHOP_READY_S(E_PROTO _proto, object _param)
    {
        // Loads payment, gem, item, campaign, account and point-mall data, then moves to the shop
        // scene.
        S_RECV_SHOP_READY_DATA data = _param as S_RECV_SHOP_READY_DATA;
        MgrGVPlayer.PAYMENT.Init(data.LIMIT_FEE, data.MONTH_FEE, data.PORTAL_POINT, data.SALE_ID, data.JEWELPACK_REMAIN_DAYS, data.JEWPACK_STATUS, data.JEWPACK_TYPE);
        MgrGVPlayer.STATUS.SetJewel(data.JEWEL_FREE, data.JEWEL_PURCHASED);
        // Items are cleared first so ones missing from this reply do not stay from before.
        MgrGVPlayer.ITEM_LIST.Clear();
        MgrGVPlayer.ITEM_LIST.Init(data.ITEM_ID, data.ITEM_NUM);
        MgrGVPlayer.SYSTEM.Init(data.GET_SYSTEM());
        MgrGVPlayer.PAYMENT.InitJewel(data.GET_JEWEL_SHOP());
        MgrGVPlayer.PAYMENT.InitLimitItem(data.LIMIT_ITEM_LIST, data.LIMIT_ITEM_COUNT);
        MgrGVPlayer.CAMPAIGN_LIST.Init(data.GET_TOOLCAMPAIGN());
        MgrGVPlayer.ACCOUNT.Init(data.GET_ACCOUNT());
        MgrGVPlayer.PAYMENT.InitPointMall(data.GET_POINTMALL(), data.GET_REWARD_INFO());
        MgrGVPlayer.STATUS.SALVAGE_PT = data.POINTMALL_SALVAGE_PT;
        //New系を更新
        NotifyUpdate();
        // The status window is flagged for refresh before the scene changes.
        MgrScene.SetNext((int)E_SYS_SCENE.SHOP);

        return true;
    }

    /// <summary> フレンド仲間通信成功時
    /// </summary>
    protected bool CB_FRIEND_LIST_S(E_PROTO _proto, object _param)
    {
        // Fills the friend list from the reply, then moves to the FRIEND scene.
        S_RECV_FRIEND_LIST_DATA data = _param as S_RECV_FRIEND_LIST_DATA;
        MgrGVPlayer.FRIEND_LIST.Init(data.GET_FRIEND());

        MgrScene.SetNext((int)E_SYS_SCENE.FRIEND);

        return true;
    }

    /// <summary> ギルド取得成功
    /// </summary>
    protected bool CB_GUILD_READY_S(E_PROTO _proto, object _param) {
        // Loads guild standard data, ranking, board log and boss info from the reply.
        S_RECV_GUILD_READY_DATA data = _param as S_RECV_GUILD_READY_DATA;
        MgrGVPlayer.GUILD.InitSTD(data.GET_GUILD_STD());
        MgrGVPlayer.GUILD.InitRanking(data.GET_GUILD_RANKING());
        MgrGVPlayer.GUILD.InitBBSLog(data.GET_GUILD_BBS());
        MgrGVPlayer.GUILD.InitGuildBoss(data.GOLDEN_LEAF, data.GUILD_BOSS_RANK);
        // GUILD is reserved before the scene change so it is already set when the guild scene
        // starts.
        MgrGVApp.ReserveCom(E_COM_RESERVE.GUILD);
        MgrScene.SetNext((int)E_SYS_SCENE.GUILD);
        return true;
    }

    /// <summary> レンタル取得成功
    /// </summary>
    protected bool CB_RENTAL_READY_S(E_PROTO _proto, object _param) {
        // The raw reply is stored under RENTAL_READY for the FRIEND scene to read back.
        MgrGVRecv.SetData(E_PROTO.RENTAL_READY, _param);
        MgrScene.SetNext((int)E_SYS_SCENE.FRIEND);
        return true;
    }

    /// <summary> プレゼント
    /// </summary>
    protected bool CB_PRESENT_READY_S(E_PROTO _proto, object _param) {
        // With no view the reply is dropped and no present box is built.
        GVWndViewBase view = MgrGVApp.GetView();
        if (view == null) { return true; }                

        S_RECV_PRESENT_SYNC_DATA data = _param as S_RECV_PRESENT_SYNC_DATA;
        MgrGVPlayer.PRESENT_LIST.Init(data.GET_PRESENT());
        // The present count is taken from the length of the ID list in the reply.
        MgrGVPlayer.STATUS.SetPresentNum(data.PRESENT_ID.Length);
        MgrWnd.FindDestroy((int)E_USER_CTRL.WND_FOOTER);
        GVWndViewBase.CreateFooter(GVWndViewBase.E_VIEW_TYPE.MENU, null);
        // bDel tells the present box whether the server reported any deleted presents.
        bool bDel = (data.DEL_COUNT>0);
        int posX = 0;
        int posY = 26;//フッターの高さ分ずらす

        InfoWndC iwBox = new InfoWndC(
            (int)E_USER_CTRL.WND_PRESENTBOX,
            posX, posY,
            GVWndPresentBox.CalcWidth(), GVWndPresentBox.CalcHeight(), view);
        // Opens with the EXPAND animation; the PARAM records that the box was opened from the
        // status bar.
        iwBox.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
        iwBox.PARAM = new GVWPPresentBox(GVWndPresentBox.E_MAKE_FROM.PLAYER_STATUS, bDel);
        MgrWnd.CreateWindow<GVWndPresentBox>(iwBox);
        return true;
    }

}
