/*
 * Shows an officer collection's name as a selectable list item with a fixed 180 x 70 size.
 * MakeContents stores the collection ID and adds the title label only when the collection's fixed
 * data exists. Check draws or clears the selection frame, depending on a boolean read from its
 * argument's text.
 */
using System;
using UnityEngine;

public class GVSelItemOfficerCollection : SelItemBase
{
    private const int X_TITLE = 18;
    private const int Y_TITLE = 25;

    private int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();

    public GVSelItemOfficerCollection()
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
        return 180;
    }

    public static int CalcHeight()
    {
        return 70;
    }

    protected override void MakeContents()
    {
        GVSPItemOfficerCollection om = GetParam<GVSPItemOfficerCollection>();
        // The ID is stored before the lookup, so GetCollectionID works even when the fixed data is
        // missing and no title is drawn.
        SetParam(om.ID);

        S_FIX_OFFICER_COLLECTION fix = MgrGVFix.FindDataOfficerCollection((int)om.ID);
        if(fix == null)
        {
            return;
        }
        
        InfoWndLbl info = new InfoWndLbl(om.NAME,
                                         DefsCol.UI,
            						     X_TITLE,
                                         Y_TITLE,
            						     MgrSystem.FS_W16,
            						     this);
        MgrWnd.CreateLbl(info);
    }

    public int GetCollectionID() { GVSPItemOfficerCollection om = GetParam<GVSPItemOfficerCollection>(); return (int)om.ID; }

    public override bool Check(object rParam)
    {
        GVSPItemOfficerCollection om = GetParam<GVSPItemOfficerCollection>();

        // rParam is read through its text. "True" or "false" in any letter case parse; any other
        // text, or a null rParam, falls into the empty catch and counts as false.
        bool isCheck = false;
        try
        {
            isCheck = Boolean.Parse(rParam.ToString());
        }
        catch { /*nop*/ }       
        
        // The old frame is always removed first, so a disabled item or a false value leaves the
        // item with no frame and the result false.
        MgrWnd.FindDestroy(ID_CHECK_FRAME);
        if (om.ENABLE == false)
        {
            return false;  
        }

        if (isCheck == true)
        {
            InfoWnd cap = new InfoWnd(ID_CHECK_FRAME,
                                          MgrWnd.Inst.ATLAS,                           // 常に今選択枝になっているかを示すフレーム
                                          MgrWnd.PATH_SELECT,
                                          0,
                                          0,
                                          m_infoInit.WIDTH,
                                          m_infoInit.HEIGHT,
                                          this);

            MgrWnd.CreateWindow<WndColNull>(cap);
        }

        return isCheck;
    }

}
