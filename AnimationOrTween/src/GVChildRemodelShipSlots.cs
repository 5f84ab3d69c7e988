/*
 * Displays a row of eight ship-part slots, each drawn as a part picture or a blank placeholder,
 * with an optional lock mark, blinking cursor and clickable frame. OnCreate takes the part array
 * from the creation parameter, reserves window IDs per slot and builds every slot through
 * MakeParts, MakeSlot and MakeLayerButton. Rebuild repeats that construction, and ResetData swaps
 * in a new array and sets the invalidate flag. Update keeps the cursor of each blinking part
 * pulsing, and a click on a slot's frame is posted to the owner window together with that part.
 */
using UnityEngine;

//=============================================
/// <summary>
/// 船パーツ一覧群
/// </summary>
public class GVChildRemodelShipSlots : WndBase
{
    //=============================================
    // public : 
    //=============================================
	//-----------------------------------------
    public enum E_SLOTS
	{
		/// <summary>
		/// INVALID is 0, so OTHERS_4 is 8; loops over (int)OTHERS_4 visit indices 0 through 7,
		/// eight slots in all.
		/// </summary>
		INVALID = 0,
		CANNON,
		ARMOR,
		FIGURE,
		SYMBOL,
        OTHERS_1,
        OTHERS_2,
        OTHERS_3,
        OTHERS_4,
	}

    //=============================================
    // private : 
    //=============================================
	//-----------------------------------------
    const int nSlotWidth  = 0;

    const int FONT_SIZE   = 30;
    const int ICON_X      = 14 + 4;
    const int ICON_Y      = 14 + 4;
    const int ICON_WIDTH  = 82 + 5;
    const int ICON_HEIGHT = 82 + 5;
    const int BLANK_WIDTH = 60;
    const int BLANK_HEIGHT = 60;

    /// <summary>
    /// Taken from INIT_INFO.PARAM or ResetData; entries may be null (that slot is skipped), but
    /// Update and MakeParts index 0 to 7, so the array needs at least eight entries.
    /// </summary>
    GVSPItemShipPart[] m_arShipPartList = null;

    /// <summary>
    /// Each array has nine entries (OTHERS_4 + 1); OnCreate fills entries 0 through 7, and MakeSlot
    /// and MakeLayerButton look them up by part.SLOT, not by list position.
    /// </summary>
    int[] ID_LAYER_BUTTON = new int[(int)E_SLOTS.OTHERS_4 + 1];
    int[] ID_STILL = new int[(int)E_SLOTS.OTHERS_4 + 1];
    int[] ID_WND_BLINK = new int[(int)E_SLOTS.OTHERS_4 + 1];

    //===========================================
    // public : 
    //===========================================
    public GVChildRemodelShipSlots() { }
    /// <summary>
    /// 初期化
    /// </summary>
    public new void Start()
    {
        //==============================
        // ウィンドウを作成
        //==============================
        base.Start();
    }

    /// <summary>
    /// 更新
    /// </summary>
    public new void Update()
    {
        // 親のUpdateを呼ぶ
        base.Update();

        // Every frame, the cursor of each part flagged BLINK is checked and its blink restarted
        // once it has stopped, with the same parameters MakeSlot uses.
        for( int ii=0 ; ii < (int)E_SLOTS.OTHERS_4 ; ii++ )
        {
            if( m_arShipPartList[ii] != null )
            {
                if( m_arShipPartList[ii].BLINK == true )
                {
                    WndBase wnd_blink = MgrWnd.Find(ID_WND_BLINK[ii]);
                    if( !wnd_blink.IsBlink() )
                    {
                        wnd_blink.BlinkWindow( E_BLINK_TYPE.SIN, 0.5f, 0.5f, new Color(1.0f, 0.58823529f, 0.0f) );
                    }
                }
            }
        }
    }

    /// <summary>
    /// 作成時処理
    /// </summary>
    public override void OnCreate()
    {
        // 親インスタンスを実行
        base.OnCreate();

        // A PARAM that is not a GVSPItemShipPart array leaves the list null.
        m_arShipPartList = INIT_INFO.PARAM as GVSPItemShipPart[];

        for (int ii = 0; ii < (int)E_SLOTS.OTHERS_4; ii++)
        {
            ID_LAYER_BUTTON[ii] = MgrWnd.GetNewWindowID();
            ID_STILL[ii] = MgrWnd.GetNewWindowID();
            ID_WND_BLINK[ii] = MgrWnd.GetNewWindowID();

            // Every slot button shares one handler; the clicked part comes back as the button's
            // parameter set in MakeLayerButton.
            RegCommand(ID_LAYER_BUTTON[ii], FUNC_LAYER_BUTTON);
        }

        // 船パーツを生成
        MakeParts();
    }

    /// <summary>
    /// 幅計算
    /// </summary>
    public static int CalcWidth()
    {
        return 716;
    }

    public static new int CalcHeight()
    {
        return 100;
    }

    /// <summary>
    /// 再構築
    /// </summary>
    public override void Rebuild()
    {
        // 船パーツを生成
        MakeParts();

        base.Rebuild();
    }

    /// <summary>
    /// 表示リスト
    /// </summary>
    public void ResetData( GVSPItemShipPart[] arList )
    {
        // Only the list and the invalidate flag change here; no slot windows are recreated by this
        // method.
        m_arShipPartList = arList;

        m_bInvalidate = true;
    }

    #region Private Methods
    //=========================================================
	// private : 
	//=========================================================
    /// <summary>
    /// 船パーツ一覧群の作成
    /// </summary>
    protected void MakeParts()
    {
        for( int ii=0 ; ii < ( int )E_SLOTS.OTHERS_4 ; ii++ )
        {
            MakeSlot(ii);
        }
    }

    /// <summary>
    /// 船パーツ
    /// </summary>
    protected void MakeSlot(int nIndex)
    {
        GVSPItemShipPart part = m_arShipPartList[nIndex];
        if( part == null )
        {
            return;
        }
        // Windows left from an earlier build are destroyed first, so Rebuild can call this
        // repeatedly without stacking duplicates.
        MgrWnd.FindDestroy(ID_STILL[part.SLOT]);
        MgrWnd.FindDestroy(ID_WND_BLINK[part.SLOT]);

        // The stride of 87 equals ICON_WIDTH; index 2 gives x = 18 + 174 = 192, and index 7 gives
        // 627.
        int x = ICON_X + ( nIndex * 87 );
        int y = ICON_Y;

        WndBase child = null;
        S_FIX_SHIP_PARTS info = MgrGVFix.FindDataShipParts(part.FIX_ID);

        // With no fixed data for FIX_ID a blank sprite is shown instead, inset by 4 pixels and
        // sized 60 by 60.
        if( info != null )
        {
            child = GVWndFStill.CreateFunc(
                new IWShipPartSprFlex(
                        ID_STILL[ part.SLOT ],
                        (int)info.IMAGE_ID,
                        x,
                        y,
                        this
                    )
                    {
                        PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, part.UPGRADE_COUNT)
                    }
                );
        }
        else
        {
            child = MgrWnd.CreateWindow<WndBase>(new InfoWnd(
                ID_STILL[ part.SLOT ],
                MgrWnd.Inst.ATLAS,
                MgrWnd.PATH_BLANK,
                x + 4,
                y + 4,
                BLANK_WIDTH,
                BLANK_HEIGHT,
                this
                ));
        }

        // The lock mark depends on the player's own part record found by UID, not on the list
        // entry, and it is attached as a SLAVE child of the picture window.
        S_INFO_SHIP_PART part_dat = MgrGVPlayer.SHIP_PARTS_LIST.Find(part.UID);
        if( child != null &&
            part_dat != null &&
            part_dat.IsLock() == true )
        {
            MgrWnd.CreateSpr(new IWIconSpr_SP(
                MgrWnd.GetNewWindowID(),
                326,
                3,
                44,
                15,
                15,
                child
                )
                {
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
                });
        }

		// The cursor frame starts 8 pixels up and left of the icon and is 84 by 84, the same area
		// as the slot button.
		if( part.BLINK == true )
		{
            string path_cursor = MgrWnd.PATH_FRAME_CURSOR;

			WndBase child_blink = MgrWnd.CreateWindow<WndBase>( new InfoWnd(
									ID_WND_BLINK[ part.SLOT ],
									MgrWnd.Inst.ATLAS, 
									path_cursor, 
									x - 8,
									y - 8,
									84,
									84,
									this )
                                    {
                                        CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
                                    }
							   );
			child_blink.BlinkWindow( E_BLINK_TYPE.SIN, 0.5f, 0.5f, new Color(1.0f, 0.58823529f, 0.0f) );
		}
        // レイヤ一覧ボタンの生成
        MakeLayerButton(x, y, part.SLOT);
    }

    /// <summary>
    /// レイアウト一覧ボタンの生成
    /// </summary>
    protected void MakeLayerButton(int X, int Y, int SlotID)
    {
        // The old button is destroyed first, then rebuilt with a cursor frame if the entry is
        // SELECTED, or an empty frame otherwise; that flag is read from the list entry at index
        // SlotID.
        MgrWnd.FindDestroy(ID_LAYER_BUTTON[SlotID]);
        string path = MgrWnd.Inst.PATH_FRAME_NULL;

        if (m_arShipPartList[SlotID].SELECTED == true)
        {
            path = MgrWnd.PATH_FRAME_CURSOR;
        }

        InfoWnd info = new InfoWnd(
            ID_LAYER_BUTTON[SlotID],
            MgrWnd.Inst.ATLAS,
            path,
            X - 8,
            Y - 8,
            84,
            84,
            this
            );
        info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        // Attribute bit 16 is added on top of whatever ATTR the new InfoWnd already holds.
        info.ATTR |= 16;

        WndBtn btn = MgrWnd.CreateBtn(info);
        btn.EnableOffset(false);
        // The part stored here is what FUNC_LAYER_BUTTON receives as _param on a click.
        btn.SetParam(m_arShipPartList[SlotID]);
    }

    #endregion Private Methods

    #region Callbacks
    /// <summary>
    /// レイアウト一覧ボタン押下
    /// </summary>
    protected bool FUNC_LAYER_BUTTON(int _type, object _param)
    {
		GVSPItemShipPart ship_part = _param as GVSPItemShipPart;

        // Only command type 0 is forwarded, posted under this window's ID with the part; it
        // returns true when handled and false for any other type.
        switch (_type)
        {
            case 0:
                PostCommand(ID, 0, ship_part);
                return true;
        }

        return false;
    }
	#endregion Callbacks
}
