/*
 * Shows an officer collection as a panel: one card per group in the collection, three to a row, a
 * name under each card, then the collection's effect heading and explanation. MakeContents fills
 * per-slot arrays recording which cards the player owns and their group IDs. MakeLayerChild reads
 * those arrays to lay transparent buttons over the owned cards, so it relies on running after
 * MakeContents. Clicking such a button opens a modal officer detail for that group, replacing any
 * detail already open.
 */
using UnityEngine;

public class GVSelItemOfficerCollectionInfo : SelItemBase
{
    private const int CARD_Y = 18;
    /// <summary>
    /// These arrays are indexed by slot position in fix.GID, not by the count of cards shown. Slots
    /// that were skipped keep false and 0.
    /// </summary>
    private int[] ID_WND_CARD_LIST = new int[S_FIX_OFFICER_COLLECTION.GID_MAX];
    private int[] ID_WND_CARD_LIST_2 = new int[S_FIX_OFFICER_COLLECTION.GID_MAX];
    private bool[] bShowCardCover = new bool[S_FIX_OFFICER_COLLECTION.GID_MAX];
    private int[] nCardGroupID = new int[S_FIX_OFFICER_COLLECTION.GID_MAX];

    private int FS_NAME = MgrSystem.FS_W14;
    private int FS_EFFECT_LABEL = MgrSystem.FS_W16;
    private int FS_EFFECT = MgrSystem.FS_W14;
    
    private const int EFFECT_NAME_X = 30;
    private const int EFFECT_NAME_Y = 290;
    private const int EFFECT_EXPLAIN_X = 40;
    private const int EFFECT_EXPLAIN_Y_OFFSET = 30;

    private const int CMD_BTN_ON = 0;

    private int ID_CHILD_DETAIL = MgrWnd.GetNewWindowID();

    public GVSelItemOfficerCollectionInfo()
    {
    }
    public void Start()
    {
        base.Start();
    }
    public void Update()
    {
        base.Update();
    }

    //
    // --------------------------------------------------
    //
    public static int CalcWidth()
    {
        return 560;
    }

    public static int CalcHeight(int _cardNum)
    {
        // More than three cards need a second row, so 4 cards give 600 and 3 or fewer give 420.
        if (_cardNum > 3)
        {
            return CalcHeight();
        }
        else
        {
            return CalcShowHeight();
        }
    }
    public static int CalcHeight()
    {
        return 600;
    }
    public static int CalcShowHeight()
    {
        return 420;
    }

    protected override void  MakeContents()
    {
        GVSPItemOfficerCollectionInfo om = GetParam<GVSPItemOfficerCollectionInfo>();
        SetParam(om.ID);

        // If the collection is missing, nothing is drawn and the cover flags stay false, so
        // MakeLayerChild adds no buttons.
        S_FIX_OFFICER_COLLECTION fix = MgrGVFix.FindDataOfficerCollection((int)om.ID);
        if(fix == null)
        {
            return;
        }

        bool bCheck = true;
        int nPosX = 0;
        int nPosY = 0;
        int nCardNum = 0;

        // カード
        for (int i = 0; i < S_FIX_OFFICER_COLLECTION.GID_MAX; ++i)
        {
            // An empty slot, or a group, card or officer that does not resolve, is skipped without
            // moving the layout position.
            if (fix.GID[i] == 0)
            {
                continue;
            }
            S_FIX_CARD_GROUP group = MgrGVFix.FindDataCardGroup(fix.GID[i]);
            if (group == null)
            {
                continue;
            }

            // The first card of the group stands for the whole group.
            int nCardID = group.GetCardID(0);
            S_FIX_CARD card = MgrGVFix.FindDataCard(nCardID);
            if (card == null)
            {
                continue;
            }

            S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer(card.OFFICER_ID);
            if (officer == null)
            {
                continue;
            }

            ++nCardNum;

            // カードの作成
            {
                ID_WND_CARD_LIST[i] = MgrWnd.GetNewWindowID();                                          // カードのID登録
                bCheck = true;

                // 自身がすでにカードをひいている？
                S_INFO_ALBUM_OFFICER albumData = MgrGVPlayer.ALBUM_LIST.FindOfficer(fix.GID[i]);
                // A group with no album entry counts as not owned. Its card is drawn grey and gets
                // no detail button.
                if (albumData == null)
                {
                    bCheck = false;
                }

                // With width 560 and three cards 150 wide, the margin is (560 - 450) / 4 = 27. The
                // cards go at x = 27, 204 and 381, and a fourth card wraps back to x = 27 at y =
                // 18 + 240 = 258.
                int nMargeX = (CalcWidth() - (150 * 3)) / 4;                                  // 150：カード横幅
                if (nPosX >= 3)
                {
                    nPosX = 0;
                    nPosY = 200 + 40;                                                         // ウィンドウの縦大きさがデフォルトのものの場合
                }

                int XParam = nMargeX + nPosX * (150 + nMargeX);                               // カードの横位置
                int YParam = CARD_Y + nPosY;                                                  // カードの縦位置
                nPosX++;

                InfoWnd cardInfo = new InfoWnd(ID_WND_CARD_LIST[i],
                                               XParam,
                                               YParam,
                                               150,
                                               200,
                                               this);

                GVWPOfficer cardParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
                cardParam.SetScoutInfo(card.ID);
                cardInfo.PARAM = cardParam;

                // カードの作成
                WndBase cardObj = MgrWnd.CreateWindow<GVWndOfficer>(cardInfo);

                // カードの下にラベル追加
                InfoWndLbl cardName = new InfoWndLbl(officer.NAME,
                                                     DefsCol.UI,
                                                     XParam,
                                                     YParam + 200 +5,
                                                     FS_NAME,
                                                     this);
                MgrWnd.CreateLbl(cardName);

                // 自身がカードを引いてない場合
                if (bCheck == false)
                {
                    cardObj.SetColor(Color.gray, true);
                    bShowCardCover[i] = false;
                }
                else
                {
                    bShowCardCover[i] = true;
                }
            }

            // カードIDはボタンではないので登録はしない
            nCardGroupID[i] = fix.GID[i];
        }

        // Without effect data, the effect heading and text are left out, though the cards are
        // already drawn.
        S_FIX_OFFICER_COLLECTION_EFFECT effectData = MgrGVFix.FindDataOfficerCollectionEffect(fix.EFFECT_ID);
        if (effectData == null)
        {
            return;
        }

        // The heading sits at y = 290 for one row, or 290 + 245 = 535 when a second row is
        // present. The explanation goes 30 below it.
        int nParamY = EFFECT_NAME_Y;

        // 3枚縦かさなるときの修正
        if (nCardNum > 3)
        {
            nParamY += 200 + 45;
        }

        // エフェクト
        InfoWndLbl effectLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_COLLECTION_EFFECT),
                                                DefsCol.UI,
                                                EFFECT_NAME_X,
                                                nParamY,
                                                FS_EFFECT_LABEL,
                                                this);
        MgrWnd.CreateLbl(effectLabel);

        nParamY += EFFECT_EXPLAIN_Y_OFFSET;

        // The explanation text comes from the collection record; effectData only decides whether
        // this section is shown.
        string sExplain = fix.getCollectionExplain();

        InfoWndLbl effectExplain = new InfoWndLbl(sExplain,
                                                  DefsCol.UI,
                                                  EFFECT_EXPLAIN_X,
                                                  nParamY,
                                                  FS_EFFECT,
                                                  this);
        MgrWnd.CreateLbl(effectExplain);
	}

    protected override void  MakeLayerButton()
	{
		// The base layer button is kept but its hover callbacks are cleared.
		base.MakeLayerButton();

        // 他からもらった名前のとおり、ここではボタンにしないので、削除しておく
        WndBtn subObj = MgrWnd.Find(ID_LAYER_BUTTON) as WndBtn;
        if (subObj != null)
        {
            subObj.m_rFuncOver = null;
            subObj.m_rFuncOverOut = null;
        }
    }

    protected override void MakeLayerChild()
    {
        // Walks every slot and advances the position counter for each one. An invisible
        // FRONT-layer button is placed only where bShowCardCover is set, which is where the card
        // is owned.
        int nMargeX = (CalcWidth() - (150 * 3)) / 4;                                  // 150：カード横幅
        int nPosX = 0;
        int nPosY = 0;

        for (int i = 0; i < S_FIX_OFFICER_COLLECTION.GID_MAX; ++i)
        {
            if (nPosX >= 3)
            {
                nPosX = 0;
                nPosY = 200 + 40;                                                         // ウィンドウの縦大きさがデフォルトのものの場合
            }

            int XParam = nMargeX + nPosX * (150 + nMargeX);                               // カードの横位置
            int YParam = CARD_Y + nPosY;                                                  // カードの縦位置
            nPosX++;

            if (bShowCardCover[i] == true)
            {
                ID_WND_CARD_LIST_2[i] = MgrWnd.GetNewWindowID();

                InfoWnd cardInfo2 = new InfoWnd(ID_WND_CARD_LIST_2[i], 
                                                MgrWnd.Inst.ATLAS, 
                                                MgrWnd.Inst.PATH_FRAME_NULL,
                                                XParam,
                                                YParam,
                                                150,
                                                200,
                                                this,
                                                MgrWnd.Inst.ATLAS,
                                                MgrWnd.Inst.PATH_FRAME_NULL);
                cardInfo2.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT;
                WndBtn cardButton = MgrWnd.CreateBtn(cardInfo2);

                // カード情報をボタンに設定しておく
                cardButton.SetParam(nCardGroupID[i]);
                RegCommand(ID_WND_CARD_LIST_2[i], FUNC_SHOW_DETAIL);
            }

        }
         
    }

    public int GetCollectionID() { GVSPItemOfficerCollectionInfo om = GetParam<GVSPItemOfficerCollectionInfo>(); return (int)om.ID; }

    protected bool FUNC_SHOW_DETAIL(int _type, object _param)
    {
        // Every command type returns true. Only CMD_BTN_ON opens the detail, and int.Parse throws
        // if the param text is not an integer.
        if (_type == CMD_BTN_ON)
        {
            int nGroupID = int.Parse(_param.ToString());
            OpenDetail(nGroupID);

            return true;
        }
        return true;
    }

    protected void OpenDetail(int nGroupID)
    {
        // Any open detail is destroyed first, so at most one is shown. If the group has no album
        // entry, nothing opens.
        MgrWnd.FindDestroy(ID_CHILD_DETAIL);
        S_INFO_ALBUM_OFFICER rInfo = MgrGVPlayer.ALBUM_LIST.FindOfficer(nGroupID);
        if(rInfo == null)
        {
            return;
        }

        int nType = 0x10000000 | 0x2;
        int nWidth = GVChildOfficerDetail.CalcWidth();
        int nHeight = GVChildOfficerDetail.CalcHeight();

        InfoWnd rChildInfo = new InfoWnd(ID_CHILD_DETAIL, 130, 69, nWidth, nHeight, this);
        GVCPOfficerDetail rParam = new GVCPOfficerDetail(nType);
        rParam.SetAlbumData(nGroupID);
        rChildInfo.PARAM = rParam;

        // モーダルにする
        rChildInfo.PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600, null, true);
        MgrWnd.CreateModal<GVChildOfficerDetail>(rChildInfo, null, false);
    }
    
}
