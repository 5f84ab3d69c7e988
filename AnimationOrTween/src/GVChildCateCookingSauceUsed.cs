/*
 * Draws one slot of a used-seasoning list: it reads a list of ints from its parameter and, when
 * the entry at the KIND position is nonzero, shows an icon, the seasoning name and a count label;
 * otherwise it shows a blank frame. OnCreate and Rebuild both call MakeParts before their base
 * call. MakeParts first destroys its three child windows by ID, so each rebuild replaces the old
 * parts instead of stacking new ones on top. The slot's outer size is fixed at 213 by 68.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 消費済み調味料リスト
/// </summary>
public class GVChildCateCookingSauceUsed : ChildBase
{

    /** ステ画像 */
    private const int SIZE_STILL  = 48;     // サイズ
    /// <summary>
    /// Offset of the icon inside the slot, shared by both icon branches and by the blank frame.
    /// </summary>
    private const int X_STILL     = 3;      // spriteの位置X
    private const int Y_STILL     = 6;      // sppriteの位置Y

    /** アイテム名 */
    private const int X_LBL_NAME  = 76;     // アイテム名位置X
    private const int Y_LBL_NAME  = 10;     // アイテム名位置Y

    /** 数量 */
    private const int X_NUM    = 76;        // 数量位置X
    private const int Y_NUM    = 35;        // 数量位置Y

    /** 調味料アイコンID */
    private int ID_SPR_STILL = MgrWnd.GetNewWindowID();

    /** 調味料名ラベルID */
    private int ID_LBL_NAME = MgrWnd.GetNewWindowID();
    
    /** 個数ラベルID */
    private int ID_LBL_CNT = MgrWnd.GetNewWindowID();

    /** 文字のサイズ */
    private int FONT_SIZE = MgrSystem.FS_W16;

    // Use this for initialization
    public void Start ()
    {
        base.Start();
    }
    
    // Update is called once per frame
    public void Update ()
    {
        base.Update();
    }

    /// <summary>
    /// Parts are built before the base call, in the same order Rebuild uses.
    /// </summary>
    public override void OnCreate()
    {
        MakeParts();
        base.OnCreate();
    }

    public override void Rebuild()
    {
        MakeParts();
        base.Rebuild();
    }

    /// <summary>
    /// 幅取得.
    /// </summary>
    public static int CalcWidth()
    {
        return 213;
    }

    /// <summary>
    /// 高取得.
    /// </summary>
    public static int CalcHeight()
    {
        return 68;
    }

    /// <summary>
    /// パーツ作成.
    /// </summary>
    protected void MakeParts()
    {
        // The list is indexed by GVChildCateCookingDetail.E_SAUCE_ID values; a 0 in the KIND entry
        // marks an empty slot.
        List<int> arList = GetParam<List<int>>();

        // The icon and the blank frame share ID_SPR_STILL, so whichever was drawn last time is
        // removed here before the branch below picks what to draw.
        MgrWnd.FindDestroy(ID_SPR_STILL);
        MgrWnd.FindDestroy(ID_LBL_NAME);
        MgrWnd.FindDestroy(ID_LBL_CNT);

        if (arList[(int)GVChildCateCookingDetail.E_SAUCE_ID.KIND] != 0)
        {
            int nSpriteID = GVChildCateCookingDetail.GetSauceImageID((GVChildCateCookingDetail.E_SAUCE_KIND)arList[(int)GVChildCateCookingDetail.E_SAUCE_ID.KIND]);
            // Sprite ID 218 is not drawn as a plain icon: it is looked up as fixed item data and
            // drawn through IWItemBtn with that item's IMAGE_ID. Every other ID goes straight to
            // an icon sprite.
            if (nSpriteID != 218)
            {
                //調味料アイコン
                GVWndFStill.CreateFunc(new IWIconSpr(ID_SPR_STILL, nSpriteID, X_STILL, Y_STILL, SIZE_STILL, SIZE_STILL, this) { PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0) });
            }
            else
            {
                //アイコンを入れる
                S_FIX_ITEM rFiX = MgrGVFix.FindDataItem(nSpriteID);

                //空いたアイコンを入れる
                IWItemBtn item = new IWItemBtn(ID_SPR_STILL, rFiX.IMAGE_ID, X_STILL, Y_STILL, this);
                // The item button is moved 3 pixels lower than the plain icon: with Y_STILL 6 its
                // rect starts at y 9, 48 by 48.
                item.SetRect(X_STILL, Y_STILL + 3, SIZE_STILL, SIZE_STILL);
                item.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
                GVWndFStill.CreateFunc(item);
            }

            //調味料名
            string pStrName = GVChildCateCookingDetail.GetSauceName((GVChildCateCookingDetail.E_SAUCE_KIND)arList[(int)GVChildCateCookingDetail.E_SAUCE_ID.KIND]);
            MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_NAME, pStrName, DefsCol.UI, X_LBL_NAME, Y_LBL_NAME, FONT_SIZE, this));

            //数量
            string pStrCnt = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, 1);
            // The count text is always built from the fixed message with argument 1, not from the
            // list data.
            MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_CNT, pStrCnt, DefsCol.UI, X_NUM, Y_NUM, FONT_SIZE, this));
        }
        else
        {
            // 空
            InfoWnd pInfo = new InfoWnd(ID_SPR_STILL, MgrWnd.Inst.ATLAS, MgrWnd.PATH_BLANK, X_STILL, Y_STILL, 62, 62, this);
            // The blank frame is 62 by 62 at the icon offset. It reuses ID_SPR_STILL, so the next
            // MakeParts destroys it too.
            MgrWnd.CreateWindow<WndBase>(pInfo);
        }
    }
}
