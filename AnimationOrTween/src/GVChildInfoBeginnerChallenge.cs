/*
 * A fixed 340×369 info panel for one beginner challenge. OnCreate calls CreateQuestInfo, which
 * reads the challenge's name, description and first reward through
 * MgrGVFix.FindDataBeginnerChallenge(param.ID). It lays these out with a WndSizer: title, line,
 * wrapped description, line, reward heading with icon and text, line, and situation heading. A
 * completion sprite is added only when COMPLETE_FLAG is positive.
 */
using UnityEngine;

public class GVChildInfoBeginnerChallenge : ChildBase
{
    //*************************************************************************
    // 公開メソッド
    //*************************************************************************

    // 初期化
    public void Start()
    {
    }

    // 更新
    public void Update()
    {
    }

    //*************************************************************************
    //  publicメソッド
    //*************************************************************************
    // サイズ取得
    public static int CalcWidth()
    {
        // The panel size is fixed and does not depend on its content.
        return 340;
    }
    public static int CalcHeight()
    {
        return 369;
    }
    //*************************************************************************
    //  overrideメソッド
    //*************************************************************************
    // クエスト情報
    public override void OnCreate()
    {

        // The parts are built before base.OnCreate runs.
        CreateQuestInfo();
        base.OnCreate();

    }
    //--------------------------------------------------------
    protected void CreateQuestInfo()
    {

        // Every field below is fetched by a separate lookup on this same param.ID.
        GVCPBeginnerChallengeInfo param = this.GetParam<GVCPBeginnerChallengeInfo>();

        // クエスト名
        InfoWndLbl pQuestName = new InfoWndLbl(
            MgrGVFix.FindDataBeginnerChallenge(param.ID).CHALLENGE_NAME,
            DefsCol.UI, MgrSystem.FS_W16, this );

        // -説明文ココから
        string strInfo = MgrGVFix.FindDataBeginnerChallenge(param.ID).CHALLENGE_INFO;				// クエスト説明文
        InfoWndLbl pQest = new InfoWndLbl(
            strInfo,
            DefsCol.UI, MgrSystem.FS_W16, this );	// 文字列
        // The description is shown in a GVWPTextArea with 15 as its length.
        int _len = 15;
        GVWPTextArea pTextArea = new GVWPTextArea(_len, -20);
        pQest.PARAM = pTextArea;
        // -説明文ここまで

        IWTextCGSprC icon = new IWTextCGSprC(86, 0, 0, this);
        icon.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        // The sprite is created only when COMPLETE_FLAG > 0, and then at half scale. With 0 or
        // less, nothing is drawn.
        if( param.COMPLETE_FLAG > 0 ){
            var tChild = MgrWnd.CreateSpr(icon);
            tChild.SetScale(0.5f,0.5f);
        }
        // 報酬表示
        InfoWndLbl LblReward = new InfoWndLbl(
            MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_REWARD),//QUEST7:クエスト報酬:FIX
            DefsCol.UI, MgrSystem.FS_W16, this );	// 文字列

        int nItem1Type = MgrGVFix.FindDataBeginnerChallenge(param.ID).ITEM1_TYPE;
        int nItem1ID   = MgrGVFix.FindDataBeginnerChallenge(param.ID).ITEM1_ID;
        InfoWndSprite spriteChild = DefsReward.GetRewardIcon(nItem1Type, nItem1ID, this);
        spriteChild.PARAM   = new GVWPFStill(GVWPFStill.E_FRAME.NONE);
        int nItem1Num = MgrGVFix.FindDataBeginnerChallenge(param.ID).ITEM1_NUM;
        // By default the reward text is the sheet-count message. For any ITEM1_TYPE other than 12,
        // it is replaced by the reward name, with a "×n" line appended when the count exceeds 1.
        // Example: a count of 3 gives the name, a newline, and ×3.
        InfoWndLbl ticketNum = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SHEETS, nItem1Num.ToString()),//OTHERS129:%s枚:FIX
            DefsCol.UI, MgrSystem.FS_W16, this );	// 文字列
        if(nItem1Type != 12){
            string _strName = DefsReward.GetRewardName(nItem1Type, nItem1ID);
            if( nItem1Num > 1 ){
                _strName += "\n" + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, nItem1Num);//OTHERS1017:×%d:FIX
            }
            ticketNum = new InfoWndLbl(_strName, DefsCol.UI, MgrSystem.FS_W16, this);
        }

        // 戦況表示
        InfoWndLbl LblCommand = new InfoWndLbl(
            MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_SITUATION),//QUEST8:戦況:FIX
            DefsCol.UI, MgrSystem.FS_W16, this );	// 文字列

        // 線を作る
        InfoWnd pInfo_line1 = new InfoWnd(320,10, this);
        InfoWnd pInfo_line2 = new InfoWnd(320,10, this);
        InfoWnd pInfo_line3 = new InfoWnd(320,10, this);

        //-----------------
        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();
        m_Sizer.Insert(WndLbl.CreateFunc,pQuestName);
        m_Sizer.Insert(GVWndHLine.CreateFunc,pInfo_line1);
        m_Sizer.InsertVBlank(8);
        m_Sizer.Insert(GVWndTextArea.CreateFunc,pQest);
        m_Sizer.InsertFlexVBlank(136);
        m_Sizer.Insert(GVWndHLine.CreateFunc,pInfo_line2);
        m_Sizer.Insert(WndLbl.CreateFunc,LblReward);
        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(GVWndFStill.CreateFunc,spriteChild);
        m_Sizer.InsertHBlank(5);
        m_Sizer.BeginVertical();
        m_Sizer.InsertVBlank(5);
        m_Sizer.Insert(WndLbl.CreateFunc,ticketNum);
        m_Sizer.EndVertical();
        m_Sizer.InsertHBlank(15);
        m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(5);
        m_Sizer.Insert(GVWndHLine.CreateFunc,pInfo_line3);
        m_Sizer.Insert(WndLbl.CreateFunc,LblCommand);
        m_Sizer.EndVertical();
        // The layout is built with 16,16 passed to Create.
        m_Sizer.Create(16,16);
    }
}
