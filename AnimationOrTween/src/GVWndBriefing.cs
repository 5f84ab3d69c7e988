/// <summary>
/// Shows an event briefing screen: a header carrying the event's briefing title slides down, a
/// full-screen background sprite is placed, and an NPC speaks messages chosen by how often the
/// player has entered the current event. All three parts look up the event record for the current
/// event ID. When it is missing, the header and background fall back to a default title and image,
/// while the NPC step logs an error and returns, leaving m_rNPCTop null. Update watches the NPC and
/// creates the login bonus window once its narration reaches the last string, or on the first frame
/// when no NPC exists.
/// </summary>
public class GVWndBriefing : WndBase
{
    /// <summary>
    /// Stays null when the event record is missing, which Update treats as narration already
    /// finished.
    /// </summary>
    private GVChildNPCTop m_rNPCTop;
    private bool m_bExistLoginBonusWnd;

    private int ID_WND_HEADER = MgrWnd.GetNewWindowID();
    private int ID_WND_BG = MgrWnd.GetNewWindowID();
    private int ID_WND_LOGINBONUS = MgrWnd.GetNewWindowID();

    public GVWndBriefing()
    {
    }

    private void Start()
    {
    }

    private void Update() 
    {
        // ログインボーナス窓がまだ存在しない && ナレーションが終了したら出現
        if(!m_bExistLoginBonusWnd && (m_rNPCTop == null || m_rNPCTop.IsLastString()))
        {
            CreateEventLoginBonusWnd();
            // The flag ensures the login bonus window is created only once after the narration
            // ends.
            m_bExistLoginBonusWnd = true;
        }

        base.Update();
    }

    public override void OnCreate()
    {
        // Base creation runs first here, unlike the other windows, which call it last.
        base.OnCreate();

        CreateHeader();
        CreateBackGround();
        CreateCharaStill();
    }

    protected void CreateHeader()
    {
        MgrWnd.FindDestroy(ID_WND_HEADER);

        // タイトル
        string _title = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_LOGIN_ROOM);
        // Without an event record, the generic login-room message stays as the title.
        S_FIX_EVENT_EXP _eventExp = MgrGVFix.FindDataEventExp(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
        if(_eventExp != null)
        {
            _title = _eventExp.BRIEFING_TITLE;
        }

        int nWidth = GVWndPlaneHeader.CalcWidth();
        int nHeight = GVWndPlaneHeader.CalcHeight();
        // The header starts one height above the screen and tweens down by the same height into
        // place.
        var info = new InfoWnd(ID_WND_HEADER, 0, -nHeight, 
                               nWidth, nHeight, this);
        info.PARAM = _title;

        var wnd = MgrWnd.CreateWindow<GVWndPlaneHeader>(info);
        wnd.SetTweenTrans(
            S_INFO_TWEEN_BASE.E_TWEEN.SIN,
            new UnityEngine.Vector2(0, nHeight),
            GVWndViewBase.CUTIN_TIME,
            null, 0.0f);
    }

    protected void CreateBackGround()
    {
        MgrWnd.FindDestroy(ID_WND_BG);

        int imgID = 1; // とりあえず。失敗時はデフォ画像
        S_FIX_EVENT_EXP _eventExp = MgrGVFix.FindDataEventExp(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
        if(_eventExp != null)
        { 
            imgID = _eventExp.BRIEFING_BG_IMG;
        }

        // The sprite covers a 960 by 600 area from the origin and is put on the back layer.
        var info = new IWViewFacilitySprC(ID_WND_BG, imgID, 0, 0, 960, 600, this);
        info.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK;
        MgrWnd.CreateSpr(info);
    }

    protected void CreateCharaStill()
    {
        int _eventID = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
        S_FIX_EVENT_EXP _eventExp = MgrGVFix.FindDataEventExp(_eventID);
        if(_eventExp == null)
        {
            UnityEngine.Debug.LogError("unkhown_event_ID:" + _eventID);
            return;
        }

        // NPC作成
        int npcid = _eventExp.NPC_ID;
        m_rNPCTop = GVChildNPCTop.Create(npcid, this, GVCPNPCTop.E_MODE.NPC, false);

        // 最初のメッセージ 
        // バトルイベントからログイン者数からから参照するデータを判断
        System.Collections.Generic.List<string> arText = new System.Collections.Generic.List<string>();

        int btlEnterCount = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().ENTER_COUNTER;
        S_FIX_ARRAY_EVENT_BRIEFING _aev= MgrGVFix.GetArrayEventBriefing();
        // With no briefing table or MAX_BRIEFING 0 the NPC gets an empty message list.
        if(_aev != null && _eventExp.MAX_BRIEFING != 0)
        {
            // The period is the enter count capped at MAX_BRIEFING. With a maximum of 5, 7 entries
            // give period 5 and 3 entries give 3, and a count of 0 passes 0.
            int periodID = 1;

            // 現在の挑戦回数がマスタレコード数を上回っていたら一番最後のメッセージIDを選択
            if(btlEnterCount > _eventExp.MAX_BRIEFING)
            {
                periodID = _eventExp.MAX_BRIEFING;
            }
            else
            {
                periodID = btlEnterCount;
            }

            // The period is cast to byte, so it must stay at 255 or below.
            var data = _aev.GetMsgArrayFromIDAndDate(_eventID, (byte)periodID);
            // Message strings are copied in order into arText, so an empty result leaves the NPC
            // with no lines.
            for(int i = 0; i < data.Count; ++i)
            {
                arText.Add(data[i]);
            }
        }

        m_rNPCTop.SetMessage(arText);
    }

    protected void CreateEventLoginBonusWnd()
    {
        int imgX = 436;
        int imgY = 77;
        
        // Placed at 436, 77 with the SLIDE_R_ALPHA opening animation, and called from Update once
        // narration ends.
        MgrWnd.CreateWindow<GVWndEventLoginBonus>( new InfoWnd(
                ID_WND_LOGINBONUS, imgX, imgY, 
                GVWndEventLoginBonus.CalcWidth(), GVWndEventLoginBonus.CalcHeight(), this)
            {ANIME_TYPE = InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA} 
        );

    }
}
