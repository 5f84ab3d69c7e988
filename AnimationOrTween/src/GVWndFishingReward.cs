/*
 * Shows the reward earned by fishing during a sea search. OnCreate takes the search result given
 * as the window parameter, reads its fishing reward ID and builds the dialog. The dialog has a
 * fixed header, a message naming the reward and its count, an icon chosen by reward type, and a
 * centered OK button. Pressing OK releases the window lock, destroys the window and posts CLOSE.
 */
using UnityEngine;

//============================================
/// <summary>
/// 釣り報酬ウインドウ
/// </summary>
//============================================
public class GVWndFishingReward : WndBase
{
    //===================================================
    // Public enum
    //===================================================
    public enum E_COM
    {
        /// <summary>
        /// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
        /// </summary>
        INVALID = 22,
        CLOSE,
    }

    /// <summary>
    /// Fishing reward ID, copied from the search result in OnCreate.
    /// </summary>
    int m_nRewardID = 0;

    // Use this for initialization
    public void Start()
    {
        base.Start();
    }

    // Update is called once per frame
    public void Update()
    {
        base.Update();
    }

    //===================================================
    // Private Pram
    //===================================================
    S_RECV_SEA_SEARCH_DATA m_param;
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();

    //---------------------------------------------------
    // ウインドウ構築
    //---------------------------------------------------
    public override void OnCreate()
    {
        // 海域探索の結果を取得する
        m_param = GetParam<S_RECV_SEA_SEARCH_DATA>();
    
        // 探索結果から釣り報酬IDを取得
        m_nRewardID = m_param.TREASURE_DETAIL_FISHING_REWARD_ID;

        //報酬ダイアログの表示
        CreateFishingResultDialog(m_nRewardID);
        
        base.OnCreate();
    }

    //---------------------------------------------------
	/// <summary>
	/// 幅を取得
	/// </summary>
	//---------------------------------------------------
	public static int CalcWidth()
	{
		return 541;
	}

	//---------------------------------------------------
	/// <summary>
	/// 高さを取得
	/// </summary>
	//---------------------------------------------------
	public static int CalcHeight()
	{
		return 280;
	}

	//---------------------------------------------------
	/// <summary>
	/// ボタンの上下の隙間
	/// </summary>
	//---------------------------------------------------
	public static int CalcBtnMargin()
	{
		int h = MgrGVAtlas.HeightBtn( (int)E_SYS_BTN.GENERIC_SQU );
		// Generic square button height minus 4; for example, a button 60 high gives 56.
		return h - (2 * 2);
	}


    /// <summary>
    /// If the treasure entry, the item entry, or a known reward type is missing, the method returns
    /// early. In that case the OK button and its command are still created, so the window can be
    /// closed from here.
    /// </summary>
    protected void CreateFishingResultDialog(int m_nRewardID)
    {   
        // The icon goes at 46,70 and is sized 78x78; the message sits to its right at 138,96.
        int FISH_RESULT_PICT_X = 46;
        int FISH_RESULT_PICT_Y = 70;
        int FISH_RESULT_LABEL_X = 138;
        int FISH_RESULT_LABEL_Y = 96;
        int FISH_RESULT_ICON_W = 78;
        int FISH_RESULT_ICON_H = 78;

        // 釣り具のデータテーブル
        S_FIX_FISHING_TREASURE_TABLE treasure = MgrGVFix.FindDataFishingTreasureTable(m_nRewardID);
        if (null == treasure)
        {
            MakeButtons();
            return;
        }
        // Only the first entry of each reward array is used, so a treasure with several rewards
        // shows just its first.
        int rewardType = treasure.REWARD_TYPE[0];
        // This local hides the window's own ID inside this method; here ID is the reward's ID,
        // used for the name and item lookups.
        int ID = treasure.REWARD_ID[0];
        int rewardNum = treasure.REWARD_NUM[0];
        Debug.Log("nRewardType:" + rewardType);
        Debug.Log("nID:" + ID);
        // Built from the reward type and ID, this name and rewardNum fill the placeholders of the
        // present message below.
        string nRewardName = DefsReward.GetRewardName(rewardType, ID);

        //ヘッダー部分作る
        CreateHeader(this);
        //受領報酬を表示する
        string MES_REWARD_NAME = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_PRESENT, nRewardName, rewardNum);
        InfoWndLbl MES_FISH_RESULT_INFO = new InfoWndLbl(MES_REWARD_NAME, DefsCol.UI,
                                              FISH_RESULT_LABEL_X, FISH_RESULT_LABEL_Y, MgrSystem.FS_W16, this);
        MES_FISH_RESULT_INFO.PARAM = new GVWPTextArea(20, -20);                                           
        GVWndTextArea.CreateFunc(MES_FISH_RESULT_INFO);
        // Reward type 1 is an item and uses the item image. Types 12 and 7 use fixed icons 206 and
        // 208. Any other type stops here with no icon, after making the button.
        if (rewardType == 1)
        {
            S_FIX_ITEM m_fix_item = MgrGVFix.FindDataItem(ID);
	        if( null == m_fix_item ) {
		        MakeButtons();
		        return;
	        }

            int nItemImage = m_fix_item.IMAGE_ID;
            IWItemSpr FISHING_RESULT_INFO = new IWItemSpr(nItemImage,
                                               FISH_RESULT_PICT_X, FISH_RESULT_PICT_Y, FISH_RESULT_ICON_W, FISH_RESULT_ICON_H, this);
            FISHING_RESULT_INFO.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
            GVWndFStill.CreateFunc( FISHING_RESULT_INFO);
        }else if(rewardType == 12)
        {
            //魚
            IWIconSpr FISHING_RESULT_INFO = new IWIconSpr(206,
                                               FISH_RESULT_PICT_X, FISH_RESULT_PICT_Y, FISH_RESULT_ICON_W, FISH_RESULT_ICON_H, this);
            FISHING_RESULT_INFO.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
            GVWndFStill.CreateFunc( FISHING_RESULT_INFO);
        }else if(rewardType == 7)
        {
            //大宝箱
            IWIconSpr FISHING_RESULT_INFO = new IWIconSpr(208,
                                               FISH_RESULT_PICT_X, FISH_RESULT_PICT_Y, FISH_RESULT_ICON_W, FISH_RESULT_ICON_H, this);
            FISHING_RESULT_INFO.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
            GVWndFStill.CreateFunc( FISHING_RESULT_INFO);
        }else
        {
            MakeButtons();
            return;
        }

        // Every path through this method calls MakeButtons exactly once, so the OK button and its
        // command exist even when no icon or message is shown.
        MakeButtons();
    }

    /// <summary>
    /// ヘッダー部分は探索結果ダイアログの様に仕様を決め打ちです
    /// </summary>
    protected void CreateHeader(WndBase rParent)
    {
        string MES_TITLE = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TITLE);
        // Half the title width, taking 30 pixels per character. A 6-character title gives 90, so
        // with center 270 (541/2) the label starts at x 180 and both decorations are placed at x
        // 360.
        int MES_TITLE_WIDTH = MES_TITLE.Length * 30 / 2;
        int center = CalcWidth() / 2;
        int nFontSize = MgrSystem.FS_W30;
        nFontSize = MgrSystem.FS_W26;
        //  左右の装飾
        MgrWnd.CreateSpr(new IWIconSprR(MgrWnd.GetNewWindowID(), 58, center + MES_TITLE_WIDTH, 20, rParent));
        MgrWnd.CreateLbl(new InfoWndLbl(MES_TITLE, DefsCol.UI, center - MES_TITLE_WIDTH, 14, nFontSize, rParent));
        MgrWnd.CreateSpr(new IWIconSpr(MgrWnd.GetNewWindowID(), 59, center + MES_TITLE_WIDTH, 20, rParent));
    }

    //=====================================
    // ボタン生成
    //=====================================
    protected void MakeButtons()
    {
        int BTN_W = MgrGVAtlas.WidthBtn( (int)E_SYS_BTN.GENERIC_SQU );
        // Centers the button: (541 - button width)/2. Its y is ComY applied to 220, which is 60
        // above the bottom of the 280-high window.
        int BTN_X = (CalcWidth() - BTN_W) / 2;
        int BTN_Y = GVWndComBtn.ComY( CalcHeight() - 60 );
        GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, BTN_X, BTN_Y, 0, 0, this)
        {
            //OKボタン
            PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM)),
        });
        
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
    }


    //=====================================
    // OKボタン
    //=====================================
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                //ウィンドウロック解除
                MgrWnd.LockDel();

                Destroy();
                PostCommand( ID, (int)E_COM.CLOSE );
                return true;
        }
        return false;
    }
}
