/*
 * Shows one officer as a selectable list item, in a layout chosen by the bit flags in its
 * GVSPItemOfficer parameter: a scout or reward box, a small officer window, a face-only icon, an
 * info box, or a row with name and odds. The static CalcWidth and CalcHeight map the same flags to
 * the item's size, so a caller can size the slot before the item is built. MakeContents reads the
 * flags, creates the matching child window, stores an ID through SetParam and may add a tutorial
 * arrow or a marker on the created window. Replace, Check, SetBlink and the event-icon swap later
 * find those children through the window IDs held in fields, so they depend on the layout
 * MakeContents built.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVSelItemOfficer : SelItemBase
{
    /// <summary>
    /// These bits are combined in GVSPItemOfficer.FLAG and several can be set at once. Each method
    /// tests them in a fixed order, so the first matching test decides what is built or measured.
    /// </summary>
    private const int FLAG_SCOUT = 1;
    private const int FLAG_WND = 2;
    private const int FLAG_ONLY_FACE = 4;
    private const int FLAG_INFO = 8;
    private const int FLAG_COMMISSION = 16;
    private const int FLAG_ORGANIZE = 32;
    private const int FLAG_ALBUM = 64;
    private const int FLAG_CHECK = 256;
    private const int FLAG_MARKER = 512;
    private const int FLAG_ARROW = 1024;
    private const int FLAG_REWARD = 2048;
    private const int FLAG_ONLY_NAME = 65536;
    private const int FLAG_STOCK = 1048576;
    private const int FLAG_HOMEBASE = 2097152;
    private const int FLAG_UR_SCOUT = 4194304;

    /// <summary>
    /// These are the command types that FUNC_BTN_OFFICER accepts from the officer window. All
    /// except CMD_BTN_ORG_SHIP are posted on with their parameter unchanged.
    /// </summary>
    private const int CMD_BTN_ON = 0;
    private const int CMD_BTN_SHIP = 5;
    private const int CMD_BTN_SOLDIER = 7;
    private const int CMD_BTN_ORG_SHIP = 21;

    /// <summary>
    /// MakeContentsStock compares S_INFO_CARD.STATE with this value, and a match gives the item a
    /// grey background.
    /// </summary>
    private const int CARD_STATE_NOT_OPEN = 3;

    /// <summary>
    /// SwapFlipEventSP inverts this on each call. When true, the bell icon and its count are shown;
    /// when false, the event icon is shown.
    /// </summary>
    private bool m_bFlipEventSP = false;

    public GVSelItemOfficer()
    {
    }
    public void Start()
    {
    }
    public void Update()
    {
        base.Update();
    }


    // ========================================

    public static int CalcWidth(int _flag)
    {
        // The order of the tests picks the result when several bits are set. For example,
        // FLAG_WND|FLAG_COMMISSION (2|16 = 18) passes over the scout and reward tests and returns
        // GVWndOfficerSmall.CalcWidth(18). A scout or reward flag returns 420 whatever else is
        // set.
        if (((_flag & FLAG_SCOUT) > 0))
        {
            return 420;
        }
        if (((_flag & FLAG_REWARD) > 0))
        {
            return 420;
        }
        if (((_flag & FLAG_WND) > 0))
        {
            return GVWndOfficerSmall.CalcWidth(_flag);
        }
        // The two combined face cases have to come before the plain FLAG_ONLY_FACE test, or they
        // would take its 85. For example, 4|32 = 36 returns 104.
        if (((_flag & FLAG_ONLY_FACE) > 0) &&
            ((_flag & FLAG_ORGANIZE) > 0))
        {
            return 104;
        }
        if (((_flag & FLAG_ONLY_FACE) > 0) &&
            ((_flag & FLAG_HOMEBASE) > 0))
        {
            return 83;
        }
        if (((_flag & FLAG_ONLY_FACE) > 0))
        {
            return 85;	// SelItem用の調整
        }
        // An info item gets the BRING_TARGET_LIST box width whatever other bits are set.
        if (((_flag & FLAG_INFO) > 0))
        {
            return GVChildOfficerBox.CalcWidth(GVChildOfficerBox.E_SHAPE.BRING_TARGET_LIST);
        }
        if (((_flag & FLAG_ONLY_NAME) > 0))
        {
            return 590;
        }

        // This is reached when no tested bit is set, for example with flag 0 or with only
        // FLAG_CHECK (256). The error is logged and a width of 0 is returned.
        Debug.LogError("Invalid Flag:" + _flag);

        return 0;
    }

    public static int CalcHeight(int _flag)
    {
        // Uses the same branch order as CalcWidth, so a given flag gets a matching pair of values.
        // For example, a scout flag gives 420 x 198 and FLAG_ONLY_FACE|FLAG_HOMEBASE gives 83 x
        // 84.
        if (((_flag & FLAG_SCOUT) > 0))
        {
            return 198;
        }
        if (((_flag & FLAG_REWARD) > 0))
        {
            return 198;
        }
        if (((_flag & FLAG_WND) > 0))
        {
            return GVWndOfficerSmall.CalcHeight(_flag);
        }
        if (((_flag & FLAG_ONLY_FACE) > 0) &&
            ((_flag & FLAG_ORGANIZE) > 0))
        {
            return 104;
        }
        if (((_flag & FLAG_ONLY_FACE) > 0) &&
            ((_flag & FLAG_HOMEBASE) > 0))
        {
            return 84;
        }
        if (((_flag & FLAG_ONLY_FACE) > 0))
        {
            return 85;	// SelItem用の調整
        }
        if (((_flag & FLAG_INFO) > 0))
        {
            return GVChildOfficerBox.CalcHeight(GVChildOfficerBox.E_SHAPE.BRING_TARGET_LIST);
        }
        if (((_flag & FLAG_ONLY_NAME) > 0))
        {
            return 40;
        }

        Debug.LogError("Invalid Flag:" + _flag);

        return 0;
    }


    // ========================================

    protected override void OnAppear()
    {
        // Only the scout layout reacts when the item appears: the officer box pulses to 1.15 scale
        // over 0.5 and the GOOD sound plays. The sound still plays if the box is not found.
        GVSPItemOfficer om = GetParam<GVSPItemOfficer>();

        if ((om.FLAG & FLAG_SCOUT) > 0)
        {
			GVChildOfficerBox ch = MgrWnd.Find(ID_CHILD) as GVChildOfficerBox;
	        if (ch != null)
	        {
		        ch.ScaleAnime(1.15f, 0.5f);
	        }
            MgrGVSE.Play(E_SE.GOOD, 1.0f);
        }
    }


    // ========================================

    protected override void MakeContents()
    {
        // btn collects the window that gets an arrow or marker. It stays null for the scout,
        // reward and name-only layouts and for a disabled organize or face item, and those get
        // neither.
        GVSPItemOfficer om = GetParam<GVSPItemOfficer>();
        WndBase btn = null;

        // The scout layout builds an officer box under ID_CHILD, which OnAppear and Replace look
        // up later, and the item's param becomes om.ID.
        if ((om.FLAG & FLAG_SCOUT) > 0)
        {
            int nWidth = GVChildOfficerBox.CalcWidth(GVChildOfficerBox.E_SHAPE.SCOUT);
            int nHeight = GVChildOfficerBox.CalcHeight(GVChildOfficerBox.E_SHAPE.SCOUT);
            InfoWnd rChildInfo = new InfoWnd(ID_CHILD, 0, 0, nWidth, nHeight, this);
            GVCPOfficerBox rCP = new GVCPOfficerBox(GVChildOfficerBox.E_SHAPE.SCOUT);
            rCP.SetScoutInfo(om.CHARA_ID, om.LV, om.NEW);
            rChildInfo.PARAM = rCP;
            MgrWnd.CreateWindow<GVChildOfficerBox>(rChildInfo);
            SetParam(om.ID);
            ChangeBack();
        }
        else if ((om.FLAG & FLAG_WND) > 0)
        {
            // Inside the small-window layout, the sub-flags are checked in this order: commission,
            // organize, album, UR scout, stock. If none is set, nothing is built.
            if ((om.FLAG & FLAG_COMMISSION) > 0)
            {
                InfoWnd itemInfo = new InfoWnd(MgrWnd.GetNewWindowID(),
                                               0,
                                               0,
                                               GVWndOfficerSmall.CalcWidth(om.FLAG),
                                               GVWndOfficerSmall.CalcHeight(om.FLAG),
                                               this);

                GVWPOfficer rParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
                rParam.SetCommissionInfo(new S_INFO_UID(om.UID), om.LV, om.CHARA_ID);
                itemInfo.PARAM = rParam;
                btn = MgrWnd.CreateWindow<GVWndOfficerSmall>(itemInfo);
                // A commission item is keyed by its UID rather than its ID. A UID of 0 clears
                // ENABLE_CHECK, which blocks both the marker below and the check toggle in
                // onCommandLayer.
                SetParam(om.UID);
                if (om.UID == 0UL)
                {
                    om.ENABLE_CHECK = false;
                }
                ChangeBack();
            }
            else if ((om.FLAG & FLAG_ORGANIZE) > 0)
            {
                // A disabled organize item builds no window and keeps its current background,
                // because ChangeBack is not called on this path.
                if (om.ENABLE == true)
                {
                    InfoWnd itemInfo = new InfoWnd(MgrWnd.GetNewWindowID(),
                                                   0,
                                                   0,
                                                   GVWndOfficerSmall.CalcWidth(om.FLAG),
                                                   GVWndOfficerSmall.CalcHeight(om.FLAG),
                                                   this);

                    GVWPOfficer rParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
                    rParam.SetOrganizeInfo(new S_INFO_UID(om.UID), om.LV, om.CHARA_ID, GVWPOfficer.E_OFFICER_TYPE.NONE);
                    itemInfo.PARAM = rParam;
                    btn = MgrWnd.CreateWindow<GVWndOfficerSmall>(itemInfo);
                    SetParam(om.ID);
                }
            }
            else if ((om.FLAG & FLAG_ALBUM) > 0)
            {
                InfoWnd itemInfo = new InfoWnd(MgrWnd.GetNewWindowID(),
                                               0,
                                               0,
                                               GVWndOfficerSmall.CalcWidth(om.FLAG),
                                               GVWndOfficerSmall.CalcHeight(om.FLAG),
                                               this);

                GVWPOfficer param = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
                param.SetAlbumInfo(om.GROUP_ID, om.AWAKE, om.QUEST_ID);
                itemInfo.PARAM = param;
                btn = MgrWnd.CreateWindow<GVWndOfficerSmall>(itemInfo);
                SetParam(om.ID);
                ChangeBack();
            }
			else if((om.FLAG & FLAG_UR_SCOUT) > 0)
			{
				// A CHARA_ID of zero or less builds no window, but the background is still
				// changed. When a window is built, the param is the CHARA_ID.
				if(0 < om.CHARA_ID)
				{
					InfoWnd itemInfo = new InfoWnd(MgrWnd.GetNewWindowID(),
					                               0,
					                               0,
					                               GVWndOfficerSmall.CalcWidth(om.FLAG),
					                               GVWndOfficerSmall.CalcHeight(om.FLAG),
					                               this);

					GVWPOfficer param = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
					param.SetURScoutInfo(om.LV, om.CHARA_ID);
					itemInfo.PARAM = param;
					btn = MgrWnd.CreateWindow<GVWndOfficerSmall>(itemInfo);
					SetParam(om.CHARA_ID);
				}
				ChangeBack();
			}
			else if((om.FLAG & FLAG_STOCK) > 0)
			{
				// MakeContentsStock builds the stock window, sets the param and greys out unopened
				// cards.
				btn = MakeContentsStock();
			}
        }
        else if ((om.FLAG & FLAG_ONLY_FACE) > 0)
        {
            // A face item is built only when it is enabled. Otherwise btn stays null and no arrow
            // or marker is added.
            if (om.ENABLE == true)
            {
                btn = MakeContentsOnlyFace();
            }
        }
        else if ((om.FLAG & FLAG_INFO) > 0)
        {
            // The reward box takes priority within the info layout. It returns no window, so it
            // never gets an arrow or marker.
            if ((om.FLAG & FLAG_REWARD) > 0)
            {
                MakeContentsReward();
            }
            else
            {
                btn = MakeContentsInfo();
            }
        }
        else if ((om.FLAG & FLAG_ONLY_NAME) > 0)
        {
            MakeContentsOnlyName();
        }

        // MakeArrow draws an arrow only during the bring tutorial, even when this flag is set.
        if (((btn != null) && ((om.FLAG & FLAG_ARROW) > 0)))
        {
            MakeArrow();
        }

        // ENABLE_CHECK may already have been cleared above for a UID of 0, which suppresses the
        // marker.
        if (((btn != null) && ((om.FLAG & FLAG_MARKER) > 0)) && (om.ENABLE_CHECK == true))
        {
            MgrWnd.CreateSpr(new IWIconSpr(ID_WND_MARKER, 1, 50, 0, btn));
        }
    }

    /// <summary>
    /// Field initialisers run when the item is constructed, so each instance has its own window IDs
    /// from MgrWnd before MakeContents uses them.
    /// </summary>
    private int ID_WND_CHK = MgrWnd.GetNewWindowID();
    private int ID_WND_MARKER = MgrWnd.GetNewWindowID();
    private int ID_CHILD = MgrWnd.GetNewWindowID();
    private int ID_WND_OFFICER = MgrWnd.GetNewWindowID();
    private int ID_SPR_CURSOR = MgrWnd.GetNewWindowID();
    private int ID_SPR_BELL = MgrWnd.GetNewWindowID();
    private int ID_LBL_BELL_NUM = MgrWnd.GetNewWindowID();
    private int ID_SPR_EVSP = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Swaps the shown officer in place without rebuilding. The result is false when the current
    /// layout is neither info nor face, when the face item is disabled, or when the child is
    /// missing. Even then, the stored param, the item's ID and the layer button's ID are rewritten
    /// and the selection frame is removed.
    /// </summary>
    public bool Replace(GVSPItemOfficer rParam)
    {
        bool result = true;
        GVSPItemOfficer form = GetParam<GVSPItemOfficer>();

        // The branch follows the flags of the item's current param, not those of rParam.
        if ((form.FLAG & FLAG_INFO) > 0)
        {
            GVChildOfficerBox bch = MgrWnd.Find(ID_CHILD) as GVChildOfficerBox;
            if (bch != null)
            {
                GVCPOfficerBox cp = new GVCPOfficerBox(GVChildOfficerBox.E_SHAPE.BRING_TARGET_LIST);
                cp.SetCommissionInfo(new S_INFO_UID(rParam.UID), rParam.LV, rParam.CHARA_ID, 0);
                bch.Replace(cp);
            }
            else
            {
                result = false;
            }
        }
        else if ((form.FLAG & FLAG_ONLY_FACE) > 0)
        {
            // ID_WND_OFFICER is the window that MakeContentsOnlyFace creates, so this lookup finds
            // nothing for other layouts.
            GVWndOfficerSmall wos = MgrWnd.Find(ID_WND_OFFICER) as GVWndOfficerSmall;
            if ((form.ENABLE == true) && (wos != null))
            {
                GVWPOfficer wp = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
                wp.SetOrganizeInfo(new S_INFO_UID(rParam.UID), rParam.LV, rParam.CHARA_ID, GVWPOfficer.E_OFFICER_TYPE.NONE);
                wos.Replace(wp);
            }
            else
            {
                result = false;
            }

        }
        else
        {
            Debug.LogError("再配置対象を追加してください");
            result = false;
        }

        // プロパティ書き換え
        m_infoInit.PARAM = rParam;
        SetParam(rParam.ID);
        // The layer button, if present, is given the new ID as well, so its commands report the
        // replaced officer.
        WndBase obj = MgrWnd.Find(ID_LAYER_BUTTON);
        if (obj != null)
        {
            obj.SetParam(rParam.ID);
        }
        DelSelFrame();

        return result;
    }
    // ========================================

    protected override void MakeLayerButton()
    {
        // Commission, album, reward, stock, homebase and UR scout items use the base layer button.
        // A name-only item gets its own frameless button. Any other combination, such as a plain
        // organize face or a scout box, gets no layer button here.
        GVSPItemOfficer om = GetParam<GVSPItemOfficer>();

        if ((om.FLAG & FLAG_COMMISSION) > 0)
        {
            base.MakeLayerButton();
        }
        else if ((om.FLAG & FLAG_ALBUM) > 0)
        {
            base.MakeLayerButton();
        }
        else if ((om.FLAG & FLAG_REWARD) > 0)
        {
            base.MakeLayerButton();
        }
		else if((om.FLAG & FLAG_STOCK) > 0)
		{
			base.MakeLayerButton();
		}
        else if ((om.FLAG & FLAG_HOMEBASE) > 0)
        {
            base.MakeLayerButton();
        }
        else if ((om.FLAG & FLAG_UR_SCOUT) > 0)
        {
            base.MakeLayerButton();
        }
		else if((om.FLAG & FLAG_ONLY_NAME) > 0)
		{
			// The button covers the whole item at its initial width and height. Being a SLAVE
			// child, it is tied to this item.
			InfoWnd iconInfo = new InfoWnd(ID_LAYER_BUTTON,
			                               MgrWnd.Inst.ATLAS,
			                               MgrWnd.Inst.PATH_FRAME_NULL,
			                               0,
			                               0,
			                               m_infoInit.WIDTH,
			                               m_infoInit.HEIGHT,
			                               this);
			
			iconInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBtn iconBorder = MgrWnd.CreateBtn(iconInfo);
            // The button is given the item's current param, so its clicks carry the same ID as the
            // item.
            iconBorder.EnableOffset(false);
            iconBorder.SetParam(m_objParam);
		}
    }

    public override bool Check(object rParam)
    {
        // Only organize items answer this. The old cursor is destroyed first, so there is at most
        // one cursor per item.
        GVSPItemOfficer om = GetParam<GVSPItemOfficer>();
        if ((om.FLAG & FLAG_ORGANIZE) > 0)
        {
            MgrWnd.FindDestroy(ID_SPR_CURSOR);
            // Any rParam that is not an S_INFO_UID leaves the cursor removed and returns false.
            S_INFO_UID uid = rParam as S_INFO_UID;
            GVWndOfficerSmall obj = MgrWnd.Find(ID_WND_OFFICER) as GVWndOfficerSmall;
            if (obj == null)
            {
                return false;
            }

            if (uid != null)
            {
                if (obj.GetUID() == uid.ID)
                {
                    // 104 matches the face-plus-organize size from CalcWidth and CalcHeight, so
                    // the cursor frames the whole icon.
                    int nIconSize = 104;

                    InfoWndC info = new InfoWndC(ID_SPR_CURSOR,
                                                MgrWnd.Inst.ATLAS,
                                                MgrWnd.PATH_FRAME_CURSOR,
                                                0,
                                                0,
                                                nIconSize,
                                                nIconSize,
                                                this);
                    info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
                    WndBase frame = MgrWnd.CreateWindow<WndBase>(info);
                    frame.SetColTransparent(false);
                    return true;
                }
            }
        }
        return false;        
    }
    public void SetBlink(bool isBlink)
    {
        // Does nothing unless the item is an organize item and its officer window exists.
        GVSPItemOfficer om = GetParam<GVSPItemOfficer>();
        if ((om.FLAG & FLAG_ORGANIZE) == 0)
        {
            return;
        }
        GVWndOfficerSmall obj = MgrWnd.Find(ID_WND_OFFICER) as GVWndOfficerSmall;
        if (obj == null)
        {
            return;
        }
        obj.SetBlink(isBlink);
    }

    protected override void onCommandLayer()
    {
        GVSPItemOfficer om = GetParam<GVSPItemOfficer>();
        // Each click on the layer button flips CHECK. The old check sprite is removed first and
        // recreated only when the item is now checked, so clicks alternate between showing and
        // hiding it.
        if ( (((om.FLAG & FLAG_CHECK) > 0) && (om.ENABLE_CHECK == true)))
        {
            MgrWnd.FindDestroy(ID_WND_CHK);

            om.CHECK = (om.CHECK == true) ? false : true;

            if (om.CHECK == true)
            {
                // 大きさはWPOfficerCheckerを参照のこと
                MgrWnd.CreateSpr(new IWIconSpr_SP(ID_WND_CHK, 60, 50, 34, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
            }
        }
    }

    protected void MakeArrow()
    {
        // The arrow is set only while the bring tutorial is active.
        if (TBL_TUTORIAL.IsCharaBringTutorial() == true)
        {
            TBL_TUTORIAL.SetArrow(this, true, 0);
        }
    }

    /// <summary>
    /// Registered on the officer window for homebase and organize face items. Commands are
    /// re-posted under this item's ID m_nID.
    /// </summary>
    private bool FUNC_BTN_OFFICER(int _type, object _param)
    {
        switch (_type)
        {
            case CMD_BTN_ON:
                PostCommand(m_nID, _type, _param);
                return true;

            case CMD_BTN_SOLDIER:
                PostCommand(m_nID, CMD_BTN_SOLDIER, _param);
                return true;

            case CMD_BTN_SHIP:
                PostCommand(m_nID, CMD_BTN_SHIP, _param);
                return true;

            case CMD_BTN_ORG_SHIP:
                // For the ship-organize command, the UID is wrapped in a GVSPItemOrgShip. If
                // _param is not an S_INFO_UID, AP ends up null. Unknown types return false.
                GVSPItemOrgShip param = new GVSPItemOrgShip(0);
                param.AP = _param as S_INFO_UID;
                PostCommand(m_nID, _type, param);
                return true;
        }

        return false;
    }
    
    protected void MakeContentsOnlyName()
    {
        GVSPItemOfficer om = GetParam<GVSPItemOfficer>();

        // The card and officer lookups are used without null checks, so CHARA_ID has to resolve to
        // a card whose officer exists.
        S_FIX_CARD card = MgrGVFix.FindDataCard(om.CHARA_ID);
        S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer(card.OFFICER_ID);

        // 必要なSP
        int COL_16 = 15;
        int nY_16 = 9; 
        int nX_icon = 43;
        int nY_icon = 22;

        // 名前
        int nLblX = 73;
        int nLblY = 10;

        // 確率
        int nLblRightX = 583;
        int nLblRightY = nLblY;

        // ローカルコイン
        int nBellX = 437;
        int nBellY = nLblY;

        // ローカルコイン数
        int nBellNumX = 458;
        int nBellNumY = nLblY;

        // The frame sprite index goes up by one per rare rank, so rank 1 uses the base index and
        // rank 3 uses base + 2.
        IWIconSpr_SP spr = new IWIconSpr_SP(305 + card.GetRareRank() - 1, COL_16, nY_16, nX_icon, nY_icon, this);    // フレーム種別
        Color nameColor = DefsCol.UI;
        // The name and odds turn blue only when this scout is a pick-up scout and this card's ID
        // is in its pick-up list. Otherwise they stay DefsCol.UI.
        if (MgrGVPlayer.CAMPAIGN_LIST.IsPickUpScout(om.SCOUT_ID))
        {
            List<int> kindList = MgrGVPlayer.CAMPAIGN_LIST.GetPickUpOfficerList(om.SCOUT_ID);
            if (kindList.Count > 0)
            {
                for (int i = 0; i < kindList.Count; ++i)
                {
                    if (kindList[i] == card.ID)
                    {
                        nameColor = DefsCol.UI_BLUE;
                        break;
                    }
                }
            }
        }
        InfoWndLbl infoName = new InfoWndLbl(officer.NAME_FULL,
                                             nameColor,
											 nLblX,
                                             nLblY,
                                             MgrSystem.FS_W16,
                                             this);
        // The odds are formatted with two decimals and then followed by the percent text. For
        // example, 1.5 becomes "1.50" plus that text.
        InfoWndLbl infoProb = new InfoWndLbl(om.SCOUT_PROB.ToString("0.00") + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PERCENT),
                                             nameColor,
                                             nLblRightX,
                                             nLblRightY,
                                             MgrSystem.FS_W16,
                                             this,
                                             MgrWnd.E_INNER_PIVOT.RIGHT);


        IWIconSpr_SP iconBell = new IWIconSpr_SP(ID_SPR_BELL, 320, nBellX, nBellY, this);        // 他では10だが適当にアイコンを選ぶと絵柄がおかしい
        InfoWndLbl infoLabel = new InfoWndLbl(ID_LBL_BELL_NUM, om.SKILL_POINT.ToString(), DefsCol.UI, nBellNumX, nBellNumY, MgrSystem.FS_W16, this);
        // Only the bell icon and its count are kept as objects, because the event branch below has
        // to hide them.
        WndSprite.CreateFunc(spr);
        WndLbl.CreateFunc(infoName);
        WndBase bellSprObj = MgrWnd.CreateSpr(iconBell);
        WndBase bellLblObj = WndLbl.CreateFunc(infoLabel);
        WndLbl.CreateFunc(infoProb);

        // 最重要機密情報(EID_218_kimitsujouhou)の討滅結果のプレゼン用にイベント情報アイコン用表示追加
        if (MgrGVPlayer.EVENT_LIST.IsDesignatedKillerOfficer(card.ID))
        {
            // The event icon takes the bell's position and starts visible while the bell and count
            // are hidden. Unity's InvokeRepeating then calls SwapFlipEventSP by name after 3
            // seconds and every 3 seconds after that, alternating the two.
            IWIconSpr iconEvSPSpr = new IWIconSpr(ID_SPR_EVSP, 365, nBellX, nBellY, this);        
            MgrWnd.CreateSpr(iconEvSPSpr);
            bellSprObj.Hide();
            bellLblObj.Hide();

            InvokeRepeating("SwapFlipEventSP", 3.0f, 3.0f);
        }

        ChangeBack();

        // If no scout record is found, the greying below is skipped.
        S_FIX_SCOUT_MANAGE scout = MgrGVFix.FindDataScoutManage(om.SCOUT_ID);
        // In a multiple-sequence scout (option kind 8, the UR box scout), an entry with zero or
        // negative odds is greyed out.
        if ((scout != null) && (scout.OPTION_KIND == 8) && (om.SCOUT_PROB <= 0.0f))
        {
            //全て表研_ボタングレーアウト.jpeg参照
            SetColor(DefsCol.INACTIVE, false);
        }
    }

    protected WndBase MakeContentsOnlyFace()
    {
        // The officer window uses the fixed ID_WND_OFFICER, so Replace, Check and SetBlink can
        // find it later.
        GVSPItemOfficer om = GetParam<GVSPItemOfficer>();
        
        InfoWnd itemInfo = new InfoWndC(ID_WND_OFFICER,
                                        0,
                                        0,
                                        GVWndOfficerSmall.CalcWidth(om.FLAG),
                                        GVWndOfficerSmall.CalcHeight(om.FLAG),
                                        this);
        

        GVWPOfficer rParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
        // Homebase items pass the break count and always get the officer command handler. Other
        // face items use organize info.
        if ((om.FLAG & FLAG_HOMEBASE) > 0)
        {
            rParam.SetHomebaseInfo(new S_INFO_UID(om.UID), om.LV, om.CHARA_ID, om.BREAK_COUNT);
            // 拠点で固定されるのでそのままの状態で問題ない?
            RegCommand(ID_WND_OFFICER, FUNC_BTN_OFFICER);
        }
        else
        {
            rParam.SetOrganizeInfo(new S_INFO_UID(om.UID), om.LV, om.CHARA_ID, GVWPOfficer.E_OFFICER_TYPE.NONE);
        }
        // Only items with the organize flag are marked swappable. Those items, like homebase
        // items, also get FUNC_BTN_OFFICER registered; a plain face item gets no handler.
        rParam.SWAPPABLE = ((om.FLAG & FLAG_ORGANIZE) > 0);
        itemInfo.PARAM = rParam;

        WndBase resultBase = MgrWnd.CreateWindow<GVWndOfficerSmall>(itemInfo);
        SetParam(om.ID);

        if ((om.FLAG & FLAG_ORGANIZE) > 0)
        {
            // 編成に関してはそのままの状態で問題ない
            RegCommand(ID_WND_OFFICER, FUNC_BTN_OFFICER);
        }

        return resultBase;
    }

    protected void MakeContentsReward()
    {
        GVSPItemOfficer om = GetParam<GVSPItemOfficer>();

        // Builds the same kind of box as the scout layout but in the REWARD shape, and keys the
        // item by CHARA_ID instead of ID.
        GVChildOfficerBox.E_SHAPE rShape = GVChildOfficerBox.E_SHAPE.REWARD;

        int nWidth = GVChildOfficerBox.CalcWidth(rShape);
        int nHeight = GVChildOfficerBox.CalcHeight(rShape);
        InfoWnd rChildInfo = new InfoWnd(ID_CHILD, 0, 0, nWidth, nHeight, this);
        GVCPOfficerBox rCP = new GVCPOfficerBox(rShape);
        rCP.SetScoutInfo(om.CHARA_ID, om.LV, om.NEW);
        rChildInfo.PARAM = rCP;
        MgrWnd.CreateWindow<GVChildOfficerBox>(rChildInfo);
        SetParam(om.CHARA_ID);

        ChangeBack();
	}

    protected WndBase MakeContentsInfo()
    {
        GVSPItemOfficer om = GetParam<GVSPItemOfficer>();

        // Homebase info items use the conquest list shape; all other info items use the bring list
        // shape. The box goes under ID_CHILD, where Replace finds it.
        GVChildOfficerBox.E_SHAPE rShape = GVChildOfficerBox.E_SHAPE.BRING_TARGET_LIST;
        if ((om.FLAG & FLAG_HOMEBASE) > 0)
        {
            rShape = GVChildOfficerBox.E_SHAPE.CONQUEST_TARGET_LIST;
        }

        int nWidth = GVChildOfficerBox.CalcWidth(rShape);
        int nHeight = GVChildOfficerBox.CalcHeight(rShape);
        InfoWnd rChildInfo = new InfoWnd(ID_CHILD, 0, 0, nWidth, nHeight, this);
        GVCPOfficerBox rCP = new GVCPOfficerBox(rShape);
        rCP.SetCommissionInfo(new S_INFO_UID(om.UID), om.LV, om.CHARA_ID, 0);
        rChildInfo.PARAM = rCP;
        WndBase resultBase = MgrWnd.CreateWindow<GVChildOfficerBox>(rChildInfo);
        SetParam(om.ID);
        return resultBase;

    }


	/// <summary>
	/// 武将情報(ストック用)の作成
	/// </summary>
	protected WndBase MakeContentsStock()
	{
		// Like the commission window, a UID of 0 clears ENABLE_CHECK, so the item gets no marker
		// and no check toggle.
		GVSPItemOfficer  om = GetParam<GVSPItemOfficer>();

		InfoWnd itemInfo = new InfoWnd(MgrWnd.GetNewWindowID(),
		                                 0,
		                                 0,
		                                 GVWndOfficerSmall.CalcWidth(om.FLAG),
		                                 GVWndOfficerSmall.CalcHeight(om.FLAG),
		                                 this);
		
		GVWPOfficer param = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
		param.SetStockInfo(new S_INFO_UID(om.UID), om.LV, om.CHARA_ID);
        itemInfo.PARAM = param;
		WndBase resultBase = MgrWnd.CreateWindow<GVWndOfficerSmall>(itemInfo);
		SetParam(om.UID);
        if (om.UID == 0UL)
        {
            om.ENABLE_CHECK = false;
        }

		// ステータスによって色を変更する
		S_INFO_CARD cardInfo = MgrGVPlayer.CARD_LIST.FindStock(om.UID);
		// If the UID is not in the stock list, the UR key-man list is tried. A card found in
		// either list with state CARD_STATE_NOT_OPEN gets a grey background; a card that is not
		// found, or any other state, gets the normal one.
		if(cardInfo == null)
		{
			cardInfo = MgrGVPlayer.CARD_LIST.FindURKeyMan(om.UID);
		}
		if(cardInfo != null && cardInfo.STATE == CARD_STATE_NOT_OPEN )
		{
			ChangeBackGray();
		}
		else
		{
			ChangeBack();			
		}

		return resultBase;
	}

    protected void SwapFlipEventSP()
    {
        // Any of the three windows may be missing, and each is shown or hidden only if it is
        // found. The first call sets the flag to true, which brings the bell back.
        m_bFlipEventSP = !m_bFlipEventSP;

        WndBase sprEvSP  = MgrWnd.Find(ID_SPR_EVSP);
        WndBase sprBell  = MgrWnd.Find(ID_SPR_BELL);
        WndBase lblBell  = MgrWnd.Find(ID_LBL_BELL_NUM);
        
        if (m_bFlipEventSP == true)
        {
            if (sprEvSP != null)
            {
                sprEvSP.Hide();
            }
            if (sprBell != null)
            {
                sprBell.Show();
            }
            if (lblBell != null)
            {
                lblBell.Show();
            }
        }
        else
        {
            if (sprEvSP != null)
            {
                sprEvSP.Show();
            }
            if (sprBell != null)
            {
                sprBell.Hide();
            }
            if (lblBell != null)
            {
                lblBell.Hide();
            }
        }
    }

}
