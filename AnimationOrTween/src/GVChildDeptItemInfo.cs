/*
 * Shows an item panel from an S_INFO_ITEM parameter: an icon with the item quantity overlaid, a
 * name label and two detail labels. Skill-card items get a face graphic through GVWndFFace, using
 * the fixed-data image and power; other items get a plain item sprite from the parameter's
 * IMAGE_ID. With a null parameter only base.OnCreate runs. If the item is missing from the fixed
 * item data, the method returns before base.OnCreate.
 */
using UnityEngine;

public class GVChildDeptItemInfo : ChildBase
{
    //SPの計算
    private const int   X_SPR    =  5 +  5;
    private const int   X_ITEM_NUM = 5 + 43;
    private const int   X_ITEM_NAME = 5 + 75;
    private const int   X_ITEM_DETAIL = 5 + 75;
    private const int   Y_SPR    =  5 +  5;
    private const int   Y_ITEM_NUM = 5 + 59;
    private const int   Y_ITEM_NAME = 5 - 1;
    private const int   Y_ITEM_DETAIL_1 = 5 +  25;
    private const int   Y_ITEM_DETAIL_2 = 5 +  50;
    private const int   W_SPR    =  60;
    private const int   H_SPR    =  60;

    public GVChildDeptItemInfo()  {}

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

	public override void OnCreate()
	{
        S_INFO_ITEM     sEvodece    =   GetParam<S_INFO_ITEM>();

        //--------------------------------------------------------
        // パラメータが無い場合は、何も表示せずに終了
        //--------------------------------------------------------
        if (sEvodece != null) {

            //--------------------------------------------------------
            // アイテム情報が取れるかどうかをチェック
            //--------------------------------------------------------
            S_FIX_ITEM      fitem   =   MgrGVFix.FindDataItem(sEvodece.ID);
            if (fitem == null) {
                // This early return also skips base.OnCreate.
                return;
            }
            
            //--------------------------------------------------------
            // 飛行石であれば、顔グラを表示
            //--------------------------------------------------------
            InfoWnd     bgItemSpr           =   null;
            // Holds whichever icon window the branch below creates, so the quantity display can be
            // parented to it in both cases.
            WndBase     sprItemSpr          =   null;

            // Items are split by fixed-data category: skill cards draw a face from IMAGE_ID and
            // POWER, and everything else uses an item sprite.
            if (fitem.CATEGORY == (int)E_ITEM_KIND.SKILL_CARD) {
                bgItemSpr          =   new InfoWnd(X_SPR, Y_SPR, W_SPR, H_SPR, this);
                bgItemSpr.PARAM    =   new GVWPFFace(fitem.IMAGE_ID, fitem.POWER, 0, 0,
                                            true, false, E_BATTLE_SIDE.INVALID);
                sprItemSpr         =   MgrWnd.CreateWindow<GVWndFFace>(bgItemSpr);
            } else {
                bgItemSpr          =   new IWItemSpr(MgrWnd.GetNewWindowID(), sEvodece.IMAGE_ID, X_SPR, Y_SPR, W_SPR, H_SPR, this);
                // The quantity display created next covers this icon and shows NUM cast to int.
                sprItemSpr          =   MgrWnd.CreateSpr(bgItemSpr);
            }
		    
            // 数字
            MgrWnd.CreateWindow<GVChildNumberDisplay>(
			    new InfoWndRB(
				    MgrWnd.GetNewWindowID(), 0, 0, 
				    WndBase.CalcWidth(),
				    WndBase.CalcHeight(),
                    sprItemSpr
			    )
			    {
				    PARAM	=	(int)sEvodece.NUM
			    }
		    );

            // The name label sits at y = 4, and the two detail labels sit at y = 30 and y = 55 in
            // the smaller font.
            string      strItemName     =   MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ITEM_NAME);
            string      strItemDetail   =   MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ITEM_DETAIL);

            //ラベル
            MgrWnd.CreateLbl(
		        new InfoWndLbl(strItemName, DefsCol.UI,
                    X_ITEM_NAME,
                    Y_ITEM_NAME,
                    MgrSystem.FS_W20,
                    this
                )
            );

            MgrWnd.CreateLbl(
                new InfoWndLbl(strItemDetail, DefsCol.UI,
                    X_ITEM_DETAIL,
                    Y_ITEM_DETAIL_1,
                    MgrSystem.FS_W14,
                    this
                )
            );

            MgrWnd.CreateLbl(
                new InfoWndLbl(strItemDetail, DefsCol.UI,
                    X_ITEM_DETAIL,
                    Y_ITEM_DETAIL_2,
                    MgrSystem.FS_W14,
                    this
                )
            );
        }

        base.OnCreate();
    }

    public static int   CalcWidth()
    {
        // Fixed panel size: width 210 + 60 + 5 + 5 = 280 and height 60 + 20 + 20 = 100.
        return 210 + 60 + 5 + 5;
    }

    public static int   CalcHeight()
    {
        return 60 + 20 + 20;
    }

}
