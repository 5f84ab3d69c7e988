/*
 * On creation, reads a GVSPItemShipPart param and, when present, looks up its fixed part data and
 * creates a framed part sprite showing the param's UPGRADE_COUNT; without a param only base setup
 * runs.
 */
using UnityEngine;

public class GVChildShipPartMove : ChildBase
{
    private int ID_CHILD_SPR = MgrWnd.GetNewWindowID();

    public GVChildShipPartMove()
    {
    }
    private void Start()
    {
        base.Start();
    }
    private void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        GVSPItemShipPart target = this.GetParam<GVSPItemShipPart>();
        // The fixed data lookup is done only when a param exists; otherwise info stays null.
        S_FIX_SHIP_PARTS info = (target != null) ? MgrGVFix.FindDataShipParts(target.FIX_ID) : null;

        if (target != null)
        {
            GVWndFStill.CreateFunc(new IWShipPartSpr(ID_CHILD_SPR, (int)info.IMAGE_ID, this)
            {
                PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, target.UPGRADE_COUNT)
            });
        }

        base.OnCreate();
    }
}
