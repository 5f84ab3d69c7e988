/*
 * Draws one match list entry: an allied ship still, the ship's name and type, the other player's
 * name and level, and a friend icon when the entry is flagged. Each element is placed at a fixed
 * offset inside a 375x90 cell, using data from the GVSPItemMatch parameter. Check toggles a
 * selection frame over the whole cell, and the frame is tracked by a window id reserved when the
 * item is constructed.
 */
using UnityEngine;

public class GVSelItemMatch : SelItemBase
{
    /// <summary>
    /// The id is reserved per instance, so each entry destroys and recreates only its own selection
    /// frame.
    /// </summary>
    int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();

    int X_STILL = 10;
    int Y_STILL = 10;
    int SIZE_STILL = 62;

    /// <summary>
    /// Text lines sit 25 apart in one column to the right of the 62-wide still, and the level
    /// shares the third line at x 278.
    /// </summary>
    int X_TEXT = 88;
    int Y_LINE1 = 10;
    int Y_LINE2 = 35;
    int Y_LINE3 = 60;

    int X_LV = 278;

    int X_FRIEND_ICON = 328;
    int Y_FRIEND_ICON = 23;

    public GVSelItemMatch()
    {
    }
    public void Start() { }
    public void Update()
    {
        base.Update();
    }
 
 	public static int CalcWidth()
	{
		return 375;
	}

	public static int CalcHeight()
	{
		return 90;
	}

    protected override void MakeContents()
    {
        var param = GetParam<GVSPItemMatch>();

        // The item id is set before the ship lookup, so the entry keeps it even when no ship data
        // is found and nothing is drawn.
        SetParam(param.ID);

        S_FIX_SHIP_BASE work;
        work = MgrGVFix.FindDataShipBase(param.SHIP_KIND);
        if (work == null) { return; }

        GVWndFStill.CreateFunc( 
            new IWShipSpr(work.IMAGE_ID,
                X_STILL, Y_STILL,
                SIZE_STILL, SIZE_STILL,
                this
            ){
                PARAM = new GVWPFStill(
                        GVWPFStill.E_FRAME.SHIP_ALLY,
                        true
                    )
            } 
        );

        InfoWndLbl lblName;
        lblName = new InfoWndLbl(
            param.SHIP_NAME, DefsCol.UI,
            X_TEXT, Y_LINE1,
            MgrSystem.FS_W16, this
        );
        MgrWnd.CreateLbl(lblName);

        InfoWndLbl lblType;
        lblType = new InfoWndLbl(
            work.NAME, DefsCol.UI,
            X_TEXT, Y_LINE2,
            MgrSystem.FS_W16, this
        );
        MgrWnd.CreateLbl(lblType);

        var sName = param.PLAYER_NAME;
        InfoWndLbl lblOtherPlayerName;
        {
            lblOtherPlayerName = new InfoWndLbl(
                sName, DefsCol.UI,
                X_TEXT, Y_LINE3,
                MgrSystem.FS_W16, this
            );
            MgrWnd.CreateLbl(lblOtherPlayerName);
        }

        int nLv = param.PLAYER_LV;
        var sLv = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, nLv.ToString() );
        InfoWndLbl lblLv;
        lblLv = new InfoWndLbl(
            sLv, DefsCol.UI,
            X_LV, Y_LINE3,
            MgrSystem.FS_W16, this
        );
        MgrWnd.CreateLbl(lblLv);

        if (param.FRIEND)
        { 
            var spr = new IWIconSpr_SP(
                (int)E_SYS_ICON.FRIEND, 
                X_FRIEND_ICON, Y_FRIEND_ICON,
                this
            );
            MgrWnd.CreateSpr(spr);
        }
    }

    public int GetPlayerID()
    {
        var param = GetParam<GVSPItemMatch>();
        return param.PLAYER_ID;
    }

    public override bool Check(object rParam)
    {
        var param = GetParam<GVSPItemMatch>();
        var bSelect = false;
        // A null or non-boolean parameter makes the parse throw; the exception is swallowed and
        // the entry stays unselected.
        try
		{
			bSelect = bool.Parse(rParam.ToString());
		}
		catch { }

        // The old frame is removed first, so a deselected or disabled entry always ends with no
        // frame shown.
        MgrWnd.FindDestroy( ID_CHECK_FRAME );

        if(param.ENABLE == false) {
            return false;
        }

        if(bSelect)
        {
            var create = new InfoWnd(
                ID_CHECK_FRAME,
                MgrWnd.Inst.ATLAS,
                MgrWnd.PATH_SELECT,
                0, 0,
                m_infoInit.WIDTH,
                m_infoInit.HEIGHT,
                this, null, null
            );

            MgrWnd.CreateWindow<WndColNull>(create);
        }

        return bSelect;
    }
}
