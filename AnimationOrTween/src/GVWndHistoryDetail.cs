/*
 * Shows one officer's history event as a modal. It contains the portrait and name, difficulty
 * stars, content-type icons, a ten-entry event chart and three reward rows. The init parameter is
 * an officer group ID. OnCreate looks up the fixed detail and the player's album entry, and builds
 * nothing if either is missing. IsLearnExSkill on the album entry chooses the button caption, the
 * extra info label and which handler is registered for ID_BTN_DECIDE. Accepting sends a quest
 * request with MoveToPort as its callback. Replaying hands the group ID to MgrGVFlashBack.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * 歴史イベント詳細.
 */
public class GVWndHistoryDetail : WndBase {
    // 一度に表示できる数.
    private const int SHOW_MAX = 4;

    // 子ウィンドウID.
    private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();

    /** コンストラクタ.*/
    public GVWndHistoryDetail() : base() {}

    /** Startイベント.*/
    private void Start() {}

    /** Updateイベント.*/
    protected new void Update() {
        // ベース処理.
        base.Update();
    }

    /** ウィンドウ作成通知.*/
    public override void OnCreate() {
        // PARAM must hold a boxed int. The same group ID is read again in MakeParts and attached
        // to the decide button.
        int nOfficerGroupID = (int)m_infoInit.PARAM;

        S_FIX_HISTORY_DETAIL rFixDetail = MgrGVFix.FindDataHistoryDetail(nOfficerGroupID);
        // With no fixed detail the window gets only base setup: no parts, no buttons and no
        // command handlers.
        if (null == rFixDetail) {
            // 武将が見つからなかった.
            base.OnCreate();
            return;
        }

        S_INFO_ALBUM_OFFICER sInfoAlbumOfficer = MgrGVPlayer.ALBUM_LIST.FindOfficer(nOfficerGroupID);
        // The album entry drives the caption and handler choice below, so a missing one also
        // leaves the window empty.
        if (null == sInfoAlbumOfficer) {
            // アルバム情報取得
            base.OnCreate();
            return;
        }

        // MakeParts returns early on its own failed lookups. MakeChart and MakeReward still run
        // afterwards.
        MakeParts(rFixDetail);
        MakeChart(rFixDetail);
        MakeReward(rFixDetail);

        // 閉じるボタン
        int nWidth = 57;
        int nHeight = 60;
        // Integer division gives offsets of -28 and -30, which shift the button back by half its
        // size.
        int nX = 0 - nWidth / 2;
        int nY = 0 - nHeight / 2;
        MgrWnd.CreateBtn(
            new IWBtnBtnR(ID_BTN_CLOSE, (int)E_SYS_BTN.CLOSE, nX, nY, nWidth, nHeight, this) {
                CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
            }
        );

        //「受注」ボタン
        int nBtnX = 510;
        int nBtnY = 488;
        var pBtnInfo = new InfoWnd(ID_BTN_DECIDE, nBtnX, nBtnY, 0, 0, this);
        string sTitle = string.Empty;
        if (sInfoAlbumOfficer.IsLearnExSkill()) {
            sTitle = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_MEMO);
        } else {
            sTitle = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_START);
        }
        pBtnInfo.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sTitle);
        var pBtn = GVWndComBtn.CreateFunc(pBtnInfo);
        // This group ID arrives as _param in FUNC_BTN_DECIDE or FUNC_BTN_FLASHBACK. Both parse it
        // back with int.Parse on its string form.
        pBtn.SetParam(nOfficerGroupID);

        // During the history tutorial an arrow points at this button.
        if ( TBL_TUTORIAL.IsHistoryTutorial() ) {
            TBL_TUTORIAL.SetArrow( pBtn, true );
        }

        if (sInfoAlbumOfficer.IsLearnExSkill()) {
            //「晴明、この流れ、もう一回！」
            int nX2 = 38;
            int nY2 = 488;
            string s = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_INFO);
            var pLblInfo = new InfoWndLbl( s, DefsCol.UI, nX2, nY2, MgrSystem.FS_W16, this );
            MgrWnd.CreateLbl( pLblInfo );
        }

        // A learned extra skill switches the button from accepting the quest to replaying it,
        // matching the caption chosen above.
        if (sInfoAlbumOfficer.IsLearnExSkill()) {
            // コマンド登録.
            RegCommand(ID_BTN_DECIDE, FUNC_BTN_FLASHBACK);
        } else {
            RegCommand(ID_BTN_DECIDE, FUNC_BTN_DECIDE);
        }

        // コマンド登録.
        RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

        // ベース処理.
        base.OnCreate();
    }

    public static int CalcWidth() { return 721; }
    public static int CalcHeight() { return 550; }

    // パーツ作成.
    protected void MakeParts (S_FIX_HISTORY_DETAIL rFixDetail) {
        // The group ID is read from PARAM again rather than passed in as an argument.
        int nOfficerGroupID = (int)m_infoInit.PARAM;

        S_FIX_CARD_GROUP rFixGroup = MgrGVFix.FindDataCardGroup(nOfficerGroupID);
        if (null == rFixGroup) {
            return;
        }

        // Only the group's first card, at index 0, decides which officer is named and drawn. A
        // missing group, card, officer or album entry ends MakeParts before any label is made.
        int nCardID = rFixGroup.GetCardID(0);
        S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(nCardID);
        if (null == rFixCard) {
            return;
        }

        S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer(rFixCard.OFFICER_ID);
        if (null == rFixOfficer) {
            return;
        }

        S_INFO_ALBUM_OFFICER sInfoAlbumOfficer = MgrGVPlayer.ALBUM_LIST.FindOfficer(nOfficerGroupID);
        if (null == sInfoAlbumOfficer) {
            return;
        }

        // 武将名.
        int nNameX = 38;
        int nNameY = 28;
        int nNameSize = MgrSystem.FS_W16;
        var pNameLblInfo = new InfoWndLbl(rFixOfficer.NAME_FULL, DefsCol.UI, nNameX, nNameY, nNameSize, this);
        MgrWnd.CreateLbl(pNameLblInfo);

        int nOfficerWndX = 45;
        int nOfficerWndY = 54;
        var pInfoOfficer = new InfoWnd(nOfficerWndX, nOfficerWndY, 260, 345, this);
        GVWPOfficer pOfficerParam = new GVWPOfficer( GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON );
        pOfficerParam.SetAlbumInfo(sInfoAlbumOfficer.GROUP_ID, sInfoAlbumOfficer.AWAKE, sInfoAlbumOfficer.HISTORY_QUEST_ID);
        pInfoOfficer.PARAM = pOfficerParam;
        // The portrait is drawn from the album entry's group, awake state and history quest ID.
        MgrWnd.CreateWindow<GVWndOfficer>(pInfoOfficer);

        int nBackX = 315 + 10;
        int nBackY = 56;
        // The width works out to 350, with the left edge at 325. The panel is passed as parent to
        // the difficulty and content widgets below.
        int nBackW = 372 - 10 - 12;
        int nBackH = 68;
        var pInfoWnd = new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, nBackX, nBackY, nBackW, nBackH, this );
        var pWndPointBase = MgrWnd.CreateWindow<WndColNull>(pInfoWnd);

        int nLevelX = 10;
        int nLevelY = 10;
        string sLevel = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_DIFFICULTY);
        var pLevelText = new InfoWndLbl( sLevel, DefsCol.UI, nLevelX, nLevelY, MgrSystem.FS_W14, pWndPointBase );
        MgrWnd.CreateLbl( pLevelText );

        int nDif = rFixDetail.DIFFICULTY;
        int nDifX = 70;
        int nDifY = 10;

        int nDifW = 18;
        int nDifH = 18;
        // One star is drawn per difficulty point, 18 apart. DIFFICULTY 3 gives stars at x 70, 88
        // and 106; zero or a negative value gives none.
        for (int i = 0; i < nDif; ++i) {
            var pSpStar = new IWIconSpr((int)E_SYS_ICON.QUEST_DIFFICULTY, nDifX + nDifW * i, nDifY, nDifW, nDifH, pWndPointBase);
            MgrWnd.CreateSpr(pSpStar);
        }

        int nContentX = 11;
        int nContentY = 38;
        string sContent = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_CONTENT);
        var pContentText = new InfoWndLbl( sContent, DefsCol.UI, nContentX, nContentY, MgrSystem.FS_W16, pWndPointBase );
        MgrWnd.CreateLbl( pContentText );

        // Each set content flag draws a 23-wide icon and moves x on by 27, so unset flags leave no
        // gap. With only battle and trade set, battle sits at 141 and trade at 168.
        int nContentTypeX = 141;
        int nContentTypeY = 25 + 10;
        int nContentTypeSpan = 4;

        if (rFixDetail.FLAG_ADV != 0)
        {
            // 冒険.
            int nTypeWidth = 23;
            var pSpType1 = new IWIconSpr((int)E_SYS_ICON.GEN_ADV, nContentTypeX, nContentTypeY, nTypeWidth, nTypeWidth, pWndPointBase);
            MgrWnd.CreateSpr(pSpType1);

            nContentTypeX += nTypeWidth + nContentTypeSpan;
        }

        if (rFixDetail.FLAG_BTL != 0)
        {
            // バトル.
            int nTypeWidth = 23;
            var pSpType2 = new IWIconSpr((int)E_SYS_ICON.GEN_BTL, nContentTypeX, nContentTypeY, nTypeWidth, nTypeWidth, pWndPointBase);
            MgrWnd.CreateSpr(pSpType2);

            nContentTypeX += nTypeWidth + nContentTypeSpan;
        }

        if (rFixDetail.FLAG_TRD != 0)
        {
            // 交渉.
            int nTypeWidth = 23;
            var pSpType3 = new IWIconSpr((int)E_SYS_ICON.GEN_TRD, nContentTypeX, nContentTypeY, nTypeWidth, nTypeWidth, pWndPointBase);
            MgrWnd.CreateSpr(pSpType3);
        }
    }

    // チャート作成.
    protected void MakeChart(S_FIX_HISTORY_DETAIL rFixDetail) {
        //「最低クリア条件」
        int nCountX2 = 335;
        int nCountY2 = 135;
        string sCount2 = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_CHART);
        var pCountText2 = new InfoWndLbl( sCount2, DefsCol.UI, nCountX2, nCountY2, MgrSystem.FS_W16, this );
        MgrWnd.CreateLbl( pCountText2 );

        int nChildX = 325;
        int nChildY = 160;

        int nLineCount = 16;
        int nChildW = GVChildListEvent.CalcWidth(nLineCount);
        int nChildH = GVChildListEvent.CalcHeight(nLineCount, 4);

        var pInfo = new InfoWnd(ID_CHILD_LIST, nChildX, nChildY, nChildW, nChildH, this);

        List<GVSPItemEvent> pInfoList = new List<GVSPItemEvent>();
        // The loop reads exactly indices 0 to 9 of SEAMAP_ID and BIT, so both arrays need at least
        // ten entries. Every entry is created disabled.
        for (int i = 0; i < 10; ++i) {
            int nSeamapID = rFixDetail.SEAMAP_ID[i];
            int nBit = rFixDetail.BIT[i];

            var pInfoEvent = new GVSPItemEvent(nSeamapID, nLineCount);
            pInfoEvent.SetBit(nBit);
            pInfoEvent.SetEnable(false);
            pInfoList.Add(pInfoEvent);
        }

        // The list receives all ten entries and shows SHOW_MAX, which is four, at once.
        pInfo.PARAM = new GVSPListEvent(SHOW_MAX, pInfoList.Count, pInfoList, nLineCount);

        MgrWnd.CreateWindow<GVChildListEvent>(pInfo);
    }

    // 報酬アイテム登録.
    protected void MakeReward(S_FIX_HISTORY_DETAIL rFixDetail) {
        // Rows are 40 tall and start at y 358, 398 and 438, so the three stack with no gap.
        int nBackSizeH = 40;

        //「奥義」
        int nArtX1 = 335;
        int nArtY1 = 333;

        string sArt = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_DETAIL_MAIN_REWARD);
        var pArtText = new InfoWndLbl(sArt, DefsCol.UI, nArtX1, nArtY1, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(pArtText);

        int nPosX = 325;//余白がすくない

        int nPosY = 358;
        int nWidth = 350;//グワっと伸びる
        int nBackTxtSpan = 7;
        var pRewardInfo = new InfoWnd(
            MgrWnd.GetNewWindowID(),
            MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE,
            nPosX, nPosY, nWidth, nBackSizeH, this);
        var pBaseReward = MgrWnd.CreateWindow<WndColNull>(pRewardInfo);

        // 奥義アイコン.
        int nSkillID = rFixDetail.AWAKE_SKILL;

        int nIconArtX = 10;
        int nIconArtY = nBackTxtSpan;
        int nSkillItemW = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.SINGLE_EXTRA);
        int nSkillItemH = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.SINGLE_EXTRA);
        var pSkill = new InfoWnd(nIconArtX, nIconArtY, nSkillItemW, nSkillItemH, pBaseReward);
        // The first row holds only the icon for AWAKE_SKILL and has no text label.
        pSkill.PARAM = new GVCPOfficerSkill(GVCPOfficerSkill.E_MODE.SINGLE_EXTRA, nSkillID);
        GVChildOfficerSkill.CreateFunc(pSkill);

        int nPosX2 = 325;//余白がすくない
        int nPosY2 = 398;
        int nWidth2 = 350;//グワっと伸びる
        var pRewardInfo2 = new InfoWnd(
            MgrWnd.GetNewWindowID(),
            MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE,
            nPosX2, nPosY2, nWidth2, nBackSizeH, this);
        var pBaseReward2 = MgrWnd.CreateWindow<WndColNull>(pRewardInfo2);
        // Only the middle row gets the SEL_ODD tint, which alternates the shading of the three
        // rows.
        pBaseReward2.SetColor(DefsCol.SEL_ODD, true);

        string sText = UtilPReward.FixToString(rFixDetail, 0);

        int nIconX = 10;
        int nIconY = 5;
        // The label starts where the icon ended. From x 10, a handled reward type returns 45,
        // while an unhandled type returns 10 so the text starts at the row's left margin.
        int nNextX = InsertRewardIcon(rFixDetail, 0, nIconX, nIconY, pBaseReward2);
        int nBackTxtSpan2 = 8;
        var pInfoText2 = new InfoWndLbl(sText, DefsCol.UI, nNextX, nBackTxtSpan2, MgrSystem.FS_W16, pBaseReward2);
        MgrWnd.CreateLbl(pInfoText2);

        int nPosX3 = 325;//余白がすくない
        int nPosY3 = 438;
        int nWidth3 = 350;//グワっと伸びる
        var pRewardInfo3 = new InfoWnd(
            MgrWnd.GetNewWindowID(),
            MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE,
            nPosX3, nPosY3, nWidth3, nBackSizeH, this);
        var pBaseReward3 = MgrWnd.CreateWindow<WndColNull>(pRewardInfo3);
        // Reward index 1 fills the third row the same way index 0 filled the second, so
        // REWARD_TYPE needs at least two entries.
        string sText2 = UtilPReward.FixToString(rFixDetail, 1);
        int nNextX2 = InsertRewardIcon(rFixDetail, 1, nIconX, nIconY, pBaseReward3);
        var pInfoText3 = new InfoWndLbl(sText2, DefsCol.UI, nNextX2, nBackTxtSpan2, MgrSystem.FS_W16, pBaseReward3);
        MgrWnd.CreateLbl(pInfoText3);
    }

    // アイコンの挿入.
    protected int InsertRewardIcon ( S_FIX_HISTORY_DETAIL rReward, int nIndex, int nX, int nY, WndBase wndParent ) {
        // Returns the x where following content may start. For the three handled types it is nX
        // plus a 30-wide icon and a 5 margin. For any other type nothing is drawn and nX comes
        // back unchanged.
        int nType = rReward.REWARD_TYPE[nIndex];

        int nNextX = nX;
        int nNextMarginX = 5;
        switch (nType) {
        case (int)E_REWARD_TYPE.ITEM://武具.
            {
            int nIDWepItem = (int)E_SYS_ICON.MENU_ITEM;
            int nWidth = 30;//横幅いっぱいよりは狭めのざらざらしない最小
            var pIconItem = new IWIconSpr(nIDWepItem, nX, nY, nWidth, nWidth, wndParent);
            MgrWnd.CreateSpr(pIconItem);
            nNextX += nWidth + nNextMarginX;
            }
            break;
        case (int)E_REWARD_TYPE.PARTS://防具.
            {
            int nIDArmItem = (int)E_SYS_ICON.MENU_ITEM;
            int nWidth = 30;//横幅いっぱいよりは狭めのざらざらしない最小
            var pIconItem = new IWIconSpr(nIDArmItem, nX, nY, nWidth, nWidth, wndParent);
            MgrWnd.CreateSpr(pIconItem);
            nNextX += nWidth + nNextMarginX;
            }
            break;
        case (int)E_REWARD_TYPE.OFFICER://図判パキ.
            {
            int nIDArmItem = (int)E_SYS_ICON.MENU_ITEM;//現状お守りアイコンしかない
            int nWidth = 30;//横幅いっぱいよりは狭めのざらざらしない最小
            var pIconItem = new IWIconSpr(nIDArmItem, nX, nY, nWidth, nWidth, wndParent);
            MgrWnd.CreateSpr(pIconItem);
            nNextX += nWidth + nNextMarginX;
            }
            break;
        default:
            //定義ミスじゃ:現状なし
            break;
        }

        return nNextX;
    }

    // クエスト受注処理.
    protected void AcceptHistoryQuest(int nGroupID) {
        S_INFO_ALBUM_OFFICER sInfoAlbumOfficer = MgrGVPlayer.ALBUM_LIST.FindOfficer(nGroupID);
        if (sInfoAlbumOfficer == null) {
            return;
        }

        // The request uses the album entry's HISTORY_QUEST_ID, not the group ID. A missing album
        // entry sends nothing.
        int nHistoryQuestID = sInfoAlbumOfficer.HISTORY_QUEST_ID;

        // クエスト受付リクエスト.
        if (TBL_TUTORIAL.IsHistoryTutorial()) {
            // Both branches pass MoveToPort as the callback, which sets the port as the next
            // scene.
            MgrGVQuest.Inst.QuestAcceptTutorial(nHistoryQuestID, MoveToPort);
        } else {
            MgrGVQuest.Inst.QuestAccept(nHistoryQuestID, MoveToPort);
        }
    }

    private void MoveToPort() {
        MgrScene.SetNext((int)E_SYS_SCENE.PORT);
    }

    // 「受注」ボタンが押された.
    protected bool FUNC_BTN_DECIDE ( int _type, object _param ) {
        // _param carries the group ID set on the button. A string form that is not an integer
        // makes int.Parse throw.
        if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            // クエスト受付リクエスト.
            int nOfficerGroupID = int.Parse( _param.ToString() );
            // A missing album entry returns false. The biography scan below runs only while this
            // officer's history quest is absent from the player's quest list; otherwise the
            // request goes straight through.
            S_INFO_ALBUM_OFFICER sInfoAlbumOfficer = MgrGVPlayer.ALBUM_LIST.FindOfficer(nOfficerGroupID);
            if (sInfoAlbumOfficer == null) {
                return false;
            }

            // 伝記クエスト受付済か.
            if (MgrGVPlayer.QUEST_LIST.Find(sInfoAlbumOfficer.HISTORY_QUEST_ID) == null) {
                // 受付済でない.

                // 全クエストインポートチェック.
                foreach (S_INFO_QUEST rInfo in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY) {
                    if (rInfo == null) {
                        continue;
                    }

                    // 伝記中.
                    if (rInfo.TYPE == E_QUEST_TYPE.BIOGRAPHY) {
                        // Any BIOGRAPHY quest in the list blocks the request: a message opens and
                        // false is returned without accepting.
                        string sMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_07);

                        // FUNC_CONFIRM has an empty body, so closing this dialog does not go on to
                        // accept the quest.
                        GVWndYesNo.Create(
                            new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sMes, DefsCol.UI),
                            FUNC_CONFIRM
                        );

                        return false;
                    }
                }
            }

            // 歴史の受付.
            AcceptHistoryQuest(nOfficerGroupID);

            return true;
        }

        return false;
    }

    // 「受注」ボタンが押された.
    protected bool FUNC_BTN_FLASHBACK(int _type, object _param) {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            //ついた武将記録

            int nCardGroupID = int.Parse(_param.ToString());
            // The group is recorded even when the manager is not active. The scene changes only
            // when IsActive is true, and the press counts as handled either way.
            MgrGVFlashBack.AddFlashBack(nCardGroupID);

            if (MgrGVFlashBack.IsActive()) {
                // SetNextScene is called before MoveToScenario and names the port as the scene to
                // follow.
                MgrGVFlashBack.SetNextScene(E_SYS_SCENE.PORT);
                MgrGVFlashBack.MoveToScenario();
            }

            return true;
        }

        return false;
    }

    // 「受注」確認コールバック.
    protected void FUNC_CONFIRM( object _param ) {}

    // 閉じる.
    protected bool FUNC_BTN_CLOSE ( int _type, object _param ) {
        // 閉じる.
        if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            // Closes the modal directly; no command is posted to a parent.
            MgrWnd.CloseModal(true);
            return true;
        }
        return false;
    }
}
