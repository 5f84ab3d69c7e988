/*
 * Runs an NPC chat panel that types text out one character at a time. SetChatInfo resets state,
 * copies the given lines and builds the face and text frame. It then starts CoReadText, which
 * grows m_nLength about every 0.033 s, while Update writes the first m_nLength characters of the
 * current line to the label each frame. A left trigger either finishes the current line, starts
 * the next line with a restarted coroutine, or ends a plain chat. On a choice chat, the coroutine
 * opens a Yes/No window after the last line, and its handlers act according to m_eChatType.
 * ChatEnd does its main work once per chat, guarded by m_bCallFlag.
 */
using System.Collections ;
using System.Collections.Generic ;

public class GVChildChatSys : ChildBase
{
    /// <summary>
    /// Command codes sent to the owner through PostCommand: CHAT from ChatEnd, and YES or NO from
    /// the FASHION_INTERVENTION choice.
    /// </summary>
    public	enum	E_COM
    {
        CHAT = 0,			// メッセージ送り.
        YES,				// はい.
        NO,					// いいえ.
    }

    ////////////////////////////////////////
    // メンバ変数.
    private	WndSprite				m_rMsgEnter ;					// 「次の文へ」アイコン.
    /// <summary>
    /// IDs are reserved once per instance, so each rebuild can find or destroy the previous face,
    /// cheek, frame, labels and icon by the same ID. The cheek uses ID_WND_TILE_BASE to find its
    /// parent.
    /// </summary>
    private int						ID_WND_TILE_BASE = MgrWnd.GetNewWindowID() ;
    private int						ID_SPR_CHEEK	 = MgrWnd.GetNewWindowID() ;
    private	int						ID_WND_TEXT		 = MgrWnd.GetNewWindowID() ;
    private	int						ID_LBL_NAME		 = MgrWnd.GetNewWindowID() ;
    private	int						ID_LBL_TEXT		 = MgrWnd.GetNewWindowID() ;
    private int						ID_SPR_ENTER	 = MgrWnd.GetNewWindowID() ;
    /// <summary>
    /// Local position of the rotating next icon inside the 519x141 text frame.
    /// </summary>
    private	int						POS_X_ENTER		 = 480 ;
    private	int						POS_Y_ENTER		 = 100 ;
    private WndSprite				m_sprFace = null ;				// 顔.
    private	WndBase					m_rBack   = null ;				// 背景.
    private	WndLbl					m_LblText = null ;				// テキスト.
    private List<string>			m_strMsg  = new List<string>();	// 読み込んだテキストを格納.
    /// <summary>
    /// Index into m_strMsg; m_nLength counts the leading characters of that line already shown.
    /// </summary>
    private	int						m_nLineNum ;					// 表示中の行数.
    private	int						m_nLength ;						// 描画文字数.
    private	bool					m_bSelectFlag ;					// 終了時の選択肢.
    /// <summary>
    /// While true, ChatEnd skips its main block. SetChatInfo clears it only after it confirms there
    /// is at least one line.
    /// </summary>
    private bool					m_bCallFlag		= true ;		// チャット終了時に呼ばれる処理(1回のみ呼ばれる).
    private	E_CHAT_TYPE				m_eChatType		= E_CHAT_TYPE.INVALID ;	// 現在のチャットコール(クエスト受諾か依頼か).

    private	int						m_nMenuID ;						// クエストの場合クエストID.

    /// <summary>
    /// Bit 0x2 requests the face slide-in that ExecSprIn runs, and ExecSprIn clears the bit when
    /// the slide is done.
    /// </summary>
    private	int						m_nEffectID ;					// チャット時に使用するエフェクトID(UIチャットなどから流用).
    private	float					m_fMsgEnterRotate ;				// チャット記号の回転.
    /// <summary>
    /// Set when a line starts. Update shows the icon once that line is fully revealed, then clears
    /// the flag so the icon is shown only once per line.
    /// </summary>
    private	bool					m_bNextCall ;					// 「次の文へ」アイコンの表示フラグ.
    private	string					m_strDlgStr = string.Empty ;	// 終了時の選択肢の文字列.
    private	string					m_strNPCName ;					// NPCの名前.

    // Use this for initialization
    /// <summary>
    /// 初期化.
    /// </summary>
    public void Start()
    {
        base.Start();
    }
    
    // Update is called once per frame
    /// <summary>
    /// 更新.
    /// </summary>
    public void Update()
    {
        //文字表示
        if (m_LblText != null
        &&	0 < m_strMsg.Count) {
            // The coroutine only changes m_nLength, and this per-frame call turns it into visible
            // text; the Count check keeps the indexing valid.
            m_LblText.SetText(m_strMsg[m_nLineNum].Substring(0, m_nLength)) ;

            if (MgrInput.Inst.IsTrigLeft()) {
                FUNC_BTN_SCREEN() ;
            }
        }

        //クォートアイコン回転
        if (m_rMsgEnter != null) {
            //アイコンが見ていなくて、文字列が送り終わったら表示する
            if (m_bNextCall
            && 	m_strMsg[m_nLineNum].Length <= m_nLength) {
                // Clearing the flag stops later frames from calling Show again on the same line.
                m_rMsgEnter.Show() ;
                m_bNextCall = false ;
            }

            // Spins at 180 degrees per second and wraps past 360. For example, 350 + 180 * 0.1 =
            // 368 becomes 8. The angle is applied negated on Z.
            m_fMsgEnterRotate += 180.0f * MgrSystem.DeltaTime() ;
            if (360.0f < m_fMsgEnterRotate) {
                m_fMsgEnterRotate -= 360.0f ;
            }
            m_rMsgEnter.SetRotLocal(0.0f, 0.0f, -m_fMsgEnterRotate) ;
        }

        base.Update();
    }
    
    //チャットコルーチン
    private static	string	strCoName = "CoReadText" ;

    // 生成.
    public override void OnCreate()
    {
        // The backdrop goes one layer above the current front layer.
        int nLayer = MgrWnd.Inst.FindFrontLayer() ;

        // 背景.
        InfoWndSpriteC infoBack = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", -10, -10, 980, 620, this) ;
        infoBack.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL ;
        infoBack.Z = nLayer + 1 ;

        // 背景のアルファ値を変えてボタンを押したことの確認
        m_rBack = MgrWnd.CreateSpr(infoBack) ;
        // Starts transparent. ChatShow raises it to 0.4 only for choice chats, dimming the screen
        // while a decision is pending.
        m_rBack.SetAlpha(0.0f) ;

        //テスト描画
        UpdateNPCStill(0) ;
        // Builds the frame once with NPC ID 0, so m_LblText and m_rMsgEnter exist before any chat.
        // If ID 0 has no NPC data, no face is built.
        UpdateNPCName(0) ;

        m_bNextCall = false ;
        InitMember() ;

        // Stays hidden until ChatShow.
        Hide();

        base.OnCreate();
    }

    /// <summary>
    /// チャットセット.
    /// 選択系(Yes/No)の場合は【_select】をtrueにしてください.
    /// Yes時には「OnPost(コマンドでCHILD_COM.YES」、Noの時は「OnPost(コマンドでCHILD_COM.NO」がされます.
    /// </summary>
    /// <param name="_type">チャットの種類(救助依頼など).</param>
    /// <param name="_menu_id">メニューID(クエストの場合クエストID).</param>
    /// <param name="_npc_id">NPC ID.</param>
    /// <param name="_effect_id">演出ID.</param>
    /// <param name="_msg">メッセージ郡の入った配列.</param>
    /// <param name="_select">はい・いいえを用いるならtrue、通常のチャットならfalse.</param>
    /// <param name="_dlg_msg">選択肢が出たときのメッセージ.</param>
    /// <param name="_str_name">名前（NPC情報から固有情報のみを抜き出したい場合）.</param>
    public void SetChatInfo(E_CHAT_TYPE _type, int _menu_id, int _npc_id, int _effect_id, List<string> _msg, bool _select = false, string _dlg_msg = null, string _str_name = null)
    {
        //初期化
        InitMember();

        // These assignments follow InitMember, so they replace the reset values for the new chat.
        m_eChatType		= _type ;
        m_nMenuID		= _menu_id ;
        m_nEffectID		= _effect_id ;
        m_bSelectFlag	= _select ;
        m_strDlgStr		= _dlg_msg ;
        m_strNPCName	= _str_name ;

        //引数メッセージがあったら上書き
        if (_msg != null) {
            // The list was just cleared, so it holds only this call's lines.
            for (int i = 0; i < _msg.Count; i++) {
                m_strMsg.Add(_msg[i]) ;
            }
        }

        // 各文章の設定.
        SetChatMsg(m_eChatType, _menu_id) ;

        // メッセージ無しならば終了
        if (m_strMsg.Count == 0) {
            // With no lines, the panel hides and returns while m_bCallFlag is still true, so no
            // coroutine starts and ChatEnd stays inert.
            UnityEngine.Debug.Log("-----------------------------------------") ;
            UnityEngine.Debug.Log("not_found_chat_message in [NPC_Chat.xls]") ;
            UnityEngine.Debug.Log("-----------------------------------------") ;

            MgrGVChat.Inst.Hide() ;
            return ;
        }

        // Arms ChatEnd for one run in this chat.
        m_bCallFlag = false ;

        m_bSelectFlag = _select ;
        ChatShow(_npc_id) ;

        //テキストの送りコルーチン
        StartCoroutine(strCoName) ;
    }



    /// <summary>
    /// 画面ボタン.
    /// </summary>
    protected void FUNC_BTN_SCREEN()
    {
        //次に送ってみて、最後だったらテキスト表示を削除して次に送る
        if (m_strMsg[m_nLineNum].Length > m_nLength) {
            // A tap while text is still typing reveals the whole line. The running coroutine then
            // finds nothing left, leaves its loop and calls SelectShow, so a choice appears right
            // away.
            m_nLength = m_strMsg[m_nLineNum].Length ;
            m_LblText.SetText(m_strMsg[m_nLineNum].Substring(0, m_nLength)) ;
        } else if (m_strMsg.Count-1 > m_nLineNum) {		// シーン.
            m_LblText.SetText(string.Empty) ;
            m_nLength = 0 ;

            m_nLineNum++ ;

            // コルーチンの停止と再呼出し.
            StopCoroutine(strCoName) ;
            StartCoroutine(strCoName) ;

            // 「次の文へ」アイコンの削除.
            if (m_rMsgEnter != null) {
                m_rMsgEnter.Hide() ;
            }
            m_bNextCall = true ;
        } else if (!m_bSelectFlag) {
            // On the last, fully shown line, a tap ends a plain chat. In a choice chat the tap
            // does nothing, and the Yes/No window handles the end.
            ChatEnd() ;
        }
    }

    /// <summary>
    /// はい.
    /// </summary>
    protected void FUNC_BTN_YES(object _param)
    {
        // Records the answer on the shared chat manager before dispatching.
        MgrGVChat.Inst.SELECT = true ;

        switch (m_eChatType) {
        case E_CHAT_TYPE.QUEST_ACCEPT :	// クエスト受諾.
            if (TBL_TUTORIAL.IsRequestTutorial()) {
                // MoveToPort is passed as a callback and switches the scene to the port.
                MgrGVQuest.Inst.QuestAcceptTutorial(m_nMenuID, MoveToPort) ;
            } else {
                MgrGVQuest.Inst.QuestAccept(m_nMenuID, MoveToPort) ;
            }
            ChatEnd() ;
            break ;

        case E_CHAT_TYPE.DAILY_CONFIRM :		// デイリー受諾.
            MgrGVQuest.Inst.DailyQuestAccept(m_nMenuID) ;
            ChatEnd() ;
            break ;

        case E_CHAT_TYPE.DAILY_CANCEL :		// デイリー棄却.
            MgrGVQuest.Inst.DailyQuestAccept(0) ;
            ChatEnd() ;
            break ;

        case E_CHAT_TYPE.QUEST_CLEAR :	// クエスト完了
            // The clear and cancel branches do not call ChatEnd here.
            MgrGVQuest.Inst.QuestAchieve(m_nMenuID) ;
            break ;

        case E_CHAT_TYPE.QUEST_CANCEL :	// クエスト破棄
            // 宮殿クエスト.
            S_FIX_QUEST	DataQuest = MgrGVFix.FindDataQuest(m_nMenuID) ;
            // Mission quests are not cancelled at once. A new one-line choice chat of type
            // QUEST_CANCEL_CAREFUL opens with NPC 2001 and effect 2, and its Yes branch below
            // performs the cancel.
            if (DataQuest != null		// データあり.
            &&	DataQuest.TYPE == E_QUEST_TYPE.MISSION) {	// イベントクエスト.
                    // チャットのメッセージリストに項目が入っていないと再表示時に不具合発生.
                    List<string>	strLine = new List<string>() ;
                    string	strMesCansel= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_TITLE_CANCEL) ;
                    strLine.Add(string.Format(strMesCansel)) ;

                    // もう一度確認.
                    string	strMesCO    = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_TITLE_CANCEL_DIALOG) ;
                    MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CANCEL_CAREFUL, m_nMenuID, 2001, 2, strLine, true, strMesCO) ;
                break ;
            }

            MgrGVQuest.Inst.QuestCancel(m_nMenuID) ;
            break ;
    
        case E_CHAT_TYPE.QUEST_CANCEL_CAREFUL :	// クエスト破棄 確実に破棄する.
            MgrGVQuest.Inst.QuestCancel(m_nMenuID) ;
            break ;
        
        case E_CHAT_TYPE.DIG_END :	// 魔宝地　掘り当て完了.
            ChatEnd() ;
            break ;

        case E_CHAT_TYPE.FASHION_INTERVENTION :	// 衣装お取り次ぎ　Yes.
            // Sends the answer to the owner and destroys this child instead of going through
            // ChatEnd.
            PostCommand(ID, (int)E_COM.YES) ;
            Destroy() ;
            break ;

        default :
            ChatEnd() ;
            break ;
        }
    }

    /// <summary>
    /// いいえ.
    /// </summary>
    protected void FUNC_BTN_NO(object _param)
    {
        MgrGVChat.Inst.SELECT = false ;

        switch (m_eChatType)
        {
        case E_CHAT_TYPE.DAILY_CONFIRM :
            ChatEnd() ;
            break;

        case E_CHAT_TYPE.QUEST_ACCEPT :	// クエスト受諾.
            ChatEnd() ;
            break ;
    
        case E_CHAT_TYPE.QUEST_CANCEL :	// クエスト破棄.
            // ロックを解除削除した場合はクエスト一覧のみ.
            UnlockQuestBtn(true) ;
            ChatEnd() ;
            break ;

        case E_CHAT_TYPE.FASHION_INTERVENTION :	// 衣装お取り次ぎ　No.
            PostCommand(ID, (int)E_COM.NO) ;
            Destroy() ;
            break ;

        default :
            ChatEnd() ;
            break ;
        }
    }

    /// <summary>
    /// クエスト台帳ロック解除.
    /// </summary>
    /// <param name="bDelete">true:削除からの呼出し.</param>
    protected void UnlockQuestBtn(bool bDelete)
    {
        if (bDelete) {
            // Finds window ID 17 and acts only when it is a GVWndQuestDeleteList.
            GVWndQuestDeleteList	wndQuestList = MgrWnd.Find(17) as GVWndQuestDeleteList ;
            if (wndQuestList != null) {
                wndQuestList.UnlockQuestBtn() ;
            }
        }
    }

    /// <summary>
    /// チャット表示.
    /// </summary>
    protected void ChatShow(int nNPCID)
    {
        //表示する
        Show() ;

        if (m_bSelectFlag) {
            m_rBack.SetAlpha(0.4f) ;
        } else {
            m_rBack.SetAlpha(0.0f) ;
        }

        UpdateNPCStill(nNPCID) ;
        UpdateNPCName(nNPCID) ;

        if (m_rMsgEnter != null) {
            m_rMsgEnter.Hide() ;
        }

        //クォートを表示しても良い
        m_bNextCall = true ;

        // The footer stays hidden during the chat. ChatEnd restores it only when its view check
        // passes.
        GVWndFooter.TempHide() ;
    }

    /// <summary>
    /// 選択肢表示.
    /// </summary>
    protected void SelectShow()
    {
        // まだ選択肢表示の準備が出来ていない.
        if (m_strMsg.Count-1 > m_nLineNum) {
            // The choice waits until the last line is current.
            return ;
        }

        // 選択肢を表示しない.
        if (!m_bSelectFlag) {
            return ;
        }

        // Defaults to No; FUNC_BTN_YES sets it to true.
        MgrGVChat.Inst.SELECT = false ;

        // タイトル削除.
        string	strMes = m_strDlgStr ;
        WndParamYesNo	wpFrame = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI) ;
        // The Yes/No window is created at (200, 0) as a child of this panel, with the two button
        // handlers as callbacks.
        GVWndYesNo.CreateWin(MgrWnd.GetNewWindowID(), 200, 0, this, wpFrame, FUNC_BTN_YES, FUNC_BTN_NO) ;
    }

    /// <summary>
    /// 画像更新.
    /// </summary>
    /// <param name="nNPCID">NPC ID.</param>
    protected void UpdateNPCStill(int nNPCID)
    {
        // 表示されていたら削除しておく.
        if (m_sprFace != null) {
            // The old face is destroyed first because the new one reuses ID_WND_TILE_BASE.
            m_sprFace.Destroy() ;
        }

        int nStillID = 0 ;
        // In BTL_ESCAPE chats, any ID other than 2001 is looked up in card data; every other case
        // uses NPC data. If no data is found, the method returns before building a face or cheek.
        if (nNPCID != 2001
        &&	m_eChatType == E_CHAT_TYPE.BTL_ESCAPE) {		// 戦闘時のNPCの場合.
            S_FIX_CARD data = MgrGVFix.FindDataCard(nNPCID) ;
            if (data == null) {
                return ;
            }
            nStillID = data.IMAGE_ID ;
        } else {
            S_FIX_NPC data = MgrGVFix.FindDataNPC(nNPCID) ;
            if (data == null) {
                return ;		// データが無い場合は何もしない.
            }
            nStillID = data.IMAGE_ID ;
        }
        
        int	nLayer = MgrWnd.Inst.FindFrontLayer() ;
        IWOfficer	wpOf = new IWOfficer(ID_WND_TILE_BASE, nStillID, MgrGVChat.STILL_X, MgrGVChat.STILL_Y, this) ;
        wpOf.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL ;
        wpOf.Z = nLayer + 1 ;
        m_sprFace = MgrWnd.CreateSpr(wpOf) ;

        // The cheek is parented to the face by ID, so it must be created after the face.
        SetCheek(nNPCID) ;
    }

    /// <summary>
    /// 頬染め設定.
    /// </summary>
    protected void SetCheek(int nNPCID)
    {
        // 任務NPC以外は落とす.
        MgrWnd.FindDestroy(ID_SPR_CHEEK) ;
        // The old cheek is always removed first, so changing NPC clears it. Only IDs 1001 to 2000
        // go on: 1500 passes, while 1000 and 2001 return.
        if (nNPCID <= 1000
        ||	nNPCID >  2000) {
            return ;
        }

        // 頬染めチェック.
        bool	bCheek = false ;
        int		nIdleID = MgrGVPlayer.IDLE.ID ;
        // The cheek shows only when the idle ID is nonzero, equals NOW_IDLE, and INTIMACY is at
        // least 230.
        if (0 != nIdleID
        &&	nIdleID == MgrGVPlayer.IDLE.NOW_IDLE) {		// 現在装備中の場合のみチェック.
            if (MgrGVPlayer.IDLE.INTIMACY >= 230) {		// [HIGH]230 付近になったら表示する.
                bCheek = true ;
            }
        }

        if (bCheek) {
            S_FIX_IDLE data = MgrGVFix.FindDataIdle(nIdleID) ;
            if (data != null) {
                WndBase wndParent = MgrWnd.Find(ID_WND_TILE_BASE) as WndBase ;
                // The resource ID is offset from CHEEK_ID: CHEEK_ID 1 gives 371, and 3 gives 373.
                int nResID = (371 + data.CHEEK_ID) - 1 ;
                MgrWnd.CreateSpr(new IWIconSpr(ID_SPR_CHEEK, nResID, (int)data.CHEEK_X, (int)data.CHEEK_Y, wndParent)) ;
            }
        }
    }

    /// <summary>
    /// NPC名表示更新.
    /// </summary>
    /// <param name="nNPCID">NPC ID.</param>
    protected void UpdateNPCName(int nNPCID)
    {
        int		nLayer = MgrWnd.Inst.FindFrontLayer() ;
        nLayer = MgrWnd.Inst.FindFrontLayer() ;

        // The whole frame is rebuilt on every call. The name label, text label and next icon are
        // its children.
        MgrWnd.FindDestroy(ID_WND_TEXT) ;
        InfoWnd		wpTexta = new InfoWnd(ID_WND_TEXT, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, MgrGVChat.TEXT_X, MgrGVChat.TEXT_Y, 519, 141, this) ;
        wpTexta.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL ;
        wpTexta.Z = nLayer + 1 ;
        WndBase	wndFrameta = MgrWnd.CreateWindow<WndBase>(wpTexta) ;		// 表示物.
        MgrWnd.CreateSpr(new IWIconSpr(MgrWnd.GetNewWindowID(),139,33,-25,wndFrameta){CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE}) ;

        string	strNpcName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_NO_SETTING_NAME) ;	// 名無し
        if (nNPCID != 2001
        &&	m_eChatType == E_CHAT_TYPE.BTL_ESCAPE) {		// 戦闘時のNPCの場合.
            S_FIX_CARD data = MgrGVFix.FindDataCard(nNPCID) ;
            if (data != null) {
                strNpcName = data.GetName() ;
            }
        } else {
            S_FIX_NPC data = MgrGVFix.FindDataNPC(nNPCID) ;
            if (data != null) {
                strNpcName = data.NAME ;
            }
        }
        // デイリークエストの場合は、依頼人の獲得が難しいので、直接名前を設定する.
        if (m_strNPCName != null) {
            // A name passed to SetChatInfo overrides the looked-up name. SetChatInfo assigns this
            // field on every call, so it does not carry over between chats.
            strNpcName = m_strNPCName ;
        }

        MgrWnd.FindDestroy(ID_LBL_NAME) ;
        MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_NAME, strNpcName, DefsCol.MSG_NAME, 17, 9, MgrSystem.FS_W16, wndFrameta)) ;

        InfoWndLbl	wpLblMsg = new InfoWndLbl(ID_LBL_TEXT, string.Empty, DefsCol.UI, 17, 37, MgrSystem.FS_W16, wndFrameta) ;
        wpLblMsg.PIVOT = MgrWnd.E_INNER_PIVOT.TOPLEFT ;
        // Update and FUNC_BTN_SCREEN write to this new label after each rebuild.
        m_LblText = MgrWnd.CreateLbl(wpLblMsg) ;

        IWIconSpr	wpSprm = new IWIconSpr(ID_SPR_ENTER, 138, POS_X_ENTER, POS_Y_ENTER, wndFrameta);
        m_rMsgEnter = MgrWnd.CreateSpr(wpSprm);
        // Hidden until Update sees the line fully revealed.
        m_rMsgEnter.Hide();
    }

    /// <summary>
    /// チャット終了.
    /// </summary>
    protected void ChatEnd()
    {
        // Later calls in the same chat skip this block.
        if (!m_bCallFlag) {
            //コルーチン抜ける
            StopCoroutine(strCoName);

            MgrGVChat.Inst.Hide() ;

            //次のフラグ立てる
            m_bCallFlag = true ;

            if (m_rMsgEnter != null) {
                m_rMsgEnter.Hide() ;
            }

            // 次に呼ばれるクエスト出題タイミング用に、一時的に戻しておく.
            GVWndViewBase	wndView = MgrGVApp.GetView() ;
            // With no view, it returns with the footer still hidden and no CHAT command posted.
            if (wndView == null) {
                return ;
            }

            // A request view continues only when its TRANSIT is REQUEST; otherwise it returns
            // before restoring the footer or posting.
            if (wndView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.REQUEST) {
                GVWndRequestView	cView = wndView as GVWndRequestView ;
                if (cView.TRANSIT != GVWndRequestView.E_TRANSIT.REQUEST) {
                    return;
                }
            }
            GVWndFooter.TempRestore() ;

            // 終了判断.
            PostCommand(ID, (int)E_COM.CHAT) ;
        }

        // For DAILY_CONFIRM, LockDel runs on every call, even when the guarded block was skipped.
        if (m_eChatType == E_CHAT_TYPE.DAILY_CONFIRM) {
            MgrWnd.LockDel() ; 
        }
    }

    /// <summary>
    /// 顔演出移動.
    /// </summary>
    /// <returns></returns>
    protected bool ExecSprIn()
    {
        // Each step moves the face 40 units right. Once the top-left x reaches 0 or more, the face
        // is shifted back by that amount and the bit is cleared. For example, -20 moves to 20, is
        // shifted back by 20, and lands at 0. The method returns true on every active step,
        // including the last.
        if ((m_nEffectID & 0x00000002) != 0) {
            m_sprFace.MoveTo(new UnityEngine.Vector2(40.0f, 0.0f)) ;		// 加算.
            if (m_sprFace.GetTopLeftLocal().x >= 0) {
                m_sprFace.MoveTo(new UnityEngine.Vector2(-m_sprFace.GetTopLeftLocal().x, 0.0f)) ;
                m_nEffectID ^= 0x00000002 ;			// フラグ解除.
            }
            return true ;
        }
        return false ;
    }

    /// <summary>
    /// テキストを動かすコルーチン.
    /// </summary>
    /// <returns>コルーチンリスト.</returns>
    private System.Collections.IEnumerator CoReadText()
    {
        // フェードの終了まで待つ.
        if (MgrScene.Inst.FADE.IsDuring()) {
            // Waits one frame when a fade is in progress.
            yield return null ;
        }
        //文字送り
        while (true) {
            bool bReflesh = false ;
            // Each step reveals one more character. A backslash pulls in the next character as
            // well. A "[" extends to the matching "]" plus one, capped at the line length. For
            // "ab[c]d" at length 2, the step reaches "[" at 3, grows to 5 at "]", then becomes
            // min(6, 6) = 6.
            if (m_strMsg[m_nLineNum].Length > m_nLength) {
                bReflesh = true ;
                m_nLength++ ;
                if (m_strMsg[m_nLineNum].Substring(m_nLength - 1, 1).Equals("\\")) {
                    m_nLength += 1 ;
                }
                if (m_strMsg[m_nLineNum].Substring(m_nLength - 1, 1).Equals("[")) {
                    while (!m_strMsg[m_nLineNum].Substring(m_nLength - 1, 1).Equals("]")) {
                        m_nLength += 1 ;
                    }
                    m_nLength = System.Math.Min(m_nLength + 1, m_strMsg[m_nLineNum].Length) ;
                }
            }
            // Loops while text grew or the slide-in is active. When both are done, it exits and
            // calls SelectShow.
            bool bExec = ExecSprIn() ;
            if (!bExec
            &&	!bReflesh) {
                break ;		// 終了判定.
            }
            // About 0.033 s per step, roughly 30 steps per second.
            yield return new UnityEngine.WaitForSeconds(0.033f) ;
        }

        SelectShow() ;

        yield return null ;
    }

    /// <summary>
    /// ポート移動.
    /// </summary>
    private void MoveToPort()
    {
        MgrScene.SetNext((int)E_SYS_SCENE.PORT) ;
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    private void InitMember()
    {
        // The menu ID, effect ID, dialog text and name are not reset here; SetChatInfo assigns
        // them right after. Setting m_bCallFlag true disarms ChatEnd.
        m_strMsg.Clear() ;
        m_nLineNum		= 0 ;
        m_nLength		= 0 ;
        m_bSelectFlag	= false ;
        m_bCallFlag		= true ;
        m_eChatType		= E_CHAT_TYPE.INVALID ;
    }

    /// <summary>
    /// メッセージ設定.
    /// </summary>
    private void SetChatMsg(E_CHAT_TYPE _category, int _menu_id)
    {
        // Every case breaks without touching m_strMsg, so the lines come only from the _msg
        // argument.
        switch(_category) {
        // Menu_info.
        case E_CHAT_TYPE.QUEST_ACCEPT :			// クエスト受諾.
        case E_CHAT_TYPE.QUEST_CLEAR :			// クエスト達成.
            // クエスト関係の場合は、メニュークラスにて設定済み.
            break ;

        // 固定値.
        case E_CHAT_TYPE.QUEST_CANCEL :			// クエスト破棄.
        case E_CHAT_TYPE.QOEST_CANCEL_YES:
        case E_CHAT_TYPE.QUEST_TARGET :			// ターゲット決定時.
        case E_CHAT_TYPE.OFFICER :				// お役目発生時.
        case E_CHAT_TYPE.DIRECT :				// 直接指定.
        default :
            break ;
        }
    }
}
