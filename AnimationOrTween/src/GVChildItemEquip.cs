/*
 * Builds a horizontal row of item sprites from a list of item IDs passed as the window's
 * parameter, then finishes creation in the base class. Static helpers report a fixed 256 by 78
 * size and create the window through MgrWnd.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildItemEquip : ChildBase {
    public GVChildItemEquip() {
    }

    // Use this for initialization
    public void Start() {
        base.Start();
    }

    // Update is called once per frame
    public void Update() {
        base.Update();
    }

    public override void OnCreate() {

        List<int> rData = this.GetParam<List<int>>();
        // With no list, no sprites are made, but base creation still runs.
        if (rData == null) {

            base.OnCreate();
            return;
        }

        int nNum = 0;

        for (int i = 0; i < rData.Count; i++) {

            int nItemID = rData[i];

            S_FIX_ITEM rItem = MgrGVFix.FindDataItem(nItemID);
            // Unknown IDs are skipped without using a slot, so the next found item fills the gap.
            if (rItem == null) {
                continue;
            }

            int nLeft = 5;

            // 画像幅
            int nWidth = 40;

            // Each found item steps 45 px to the right, so the third one sits at x = 90.
            int nX = (nLeft + nWidth) * nNum;

            IWItemSpr iwItemSpr = new IWItemSpr(rItem.IMAGE_ID, nX, 0, nWidth, nWidth, this);
            MgrWnd.CreateSpr(iwItemSpr);

            nNum++;
        }


        base.OnCreate();
    }

    public static int CalcWidth() {

        return 256;
    }

    public static int CalcHeight() {

        return 78;
    }

    public static WndBase CreateFunc(InfoWnd rInfo) {

        return MgrWnd.CreateWindow<GVChildItemEquip>(rInfo);
    }
}
