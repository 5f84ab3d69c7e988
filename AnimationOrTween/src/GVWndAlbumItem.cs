/*
 * Shows one label listing the item IDs of an S_RECV_ALBUM_ITEM_DATA at MX, MY, inside a window of
 * fixed 890 by 420 size.
 */
using UnityEngine;

public class GVWndAlbumItem : WndBase
{
    //=========================================================
    // フレームワーク
    //=========================================================
    //---------------------------------------------------------
    // 生成
    public  GVWndAlbumItem() {
    }

    public void Start() {
        base.Start ();
    }

    public void Update () {
        base.Update ();
    }

    public override void OnCreate() {
        S_RECV_ALBUM_ITEM_DATA data = GetParam<S_RECV_ALBUM_ITEM_DATA>();
        string strItemSet = string.Format("{0}{1}:", MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_ITEM), MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_ID));
        // Each ID is appended with a trailing slash, so IDs 3 and 7 give the prefix followed by
        // "3/7/"; an empty array leaves only the prefix.
        for (int i = 0; i < data.ITEM_ID.Length; ++i)
		{
			 strItemSet = strItemSet + data.ITEM_ID[i] + "/";
		}
        InfoWndLbl infoLabelItemSet = new InfoWndLbl(strItemSet, DefsCol.UI, MX, MY, MgrSystem.FS_W20, this);
        MgrWnd.CreateLbl(infoLabelItemSet);

        base.OnCreate ();
    }

    public static int CalcWidth()
    {
        return 890;
    }

    public static int CalcHeight()
    {
        return 420;
    }
}
