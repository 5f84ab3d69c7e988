/*
 * A fixed-size row for one treasure-unlock bonus. It looks up the bonus by BONUS_ID and shows the
 * count-based description with the explanation 30 below it, plus a completion stamp once the bonus
 * is received. If the parameter or the bonus entry is missing, the row draws nothing.
 */
using UnityEngine;

public class GVSelItemTreasureUnlockBonus : SelItemBase
{
    public GVSelItemTreasureUnlockBonus()
	{
	}

	public void Start()
	{ 
	}

	public void Update()
	{
		base.Update();
	}

	public static int CalcWidth()
	{
		// Fixed row size of 520 by 70, used for every bonus row.
		return 520;
    }

	public static int CalcHeight()
	{
		return 70;
	}


    protected override void MakeContents()
    {
        GVSPItemTreasureUnlockBonus rParam = GetParam<GVSPItemTreasureUnlockBonus>();
        if (rParam == null)
        {
            return;
        }

        // マスタから情報とる
        S_FIX_TREASURE_UNLOCK_BONUS rBonus = MgrGVFix.FindDataTreasureUnlockBonus(rParam.BONUS_ID);
        // An unknown BONUS_ID leaves the row blank instead of showing partial text.
        if (rBonus == null)
        {
            return;
        }



        int nX = 20;
        int nY = 10;
        int nFont = MgrSystem.FS_W16;
        // NEED_CNT is converted to text and formatted into the bonus description message.
        string strDesc = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BONUS_TRESURE_NUMBER, rBonus.NEED_CNT.ToString());
        InfoWndLbl rDesc = new InfoWndLbl(strDesc, DefsCol.UI, nX, nY, nFont, this);
        MgrWnd.CreateLbl(rDesc);

        nX = 20;
        // The explanation line sits 30 below the first label, at the same x of 20.
        nY = 10 + 30;
        nFont = MgrSystem.FS_W16;
        InfoWndLbl rDescDetail = new InfoWndLbl(rBonus.EXPLAIN, DefsCol.UI, nX, nY, nFont, this);
        MgrWnd.CreateLbl(rDescDetail);

        //----------
        // 終了
        //----------
        if (rParam.IS_RECVED)
        {
            // The stamp spans x 407 to 510 inside the 520-wide row, from y 9 to 61 in the 70-high
            // row.
            int nIconX = 407;
            int nIconY = 9;
            int nIconW = 103;
            int nIconH = 52;


            // 名称フレーム
            IWIconSpr SprName = new IWIconSpr(
                    (int)E_SYS_ICON.QUEST_COMPLETE,
                    nIconX, nIconY, nIconW, nIconH, this
                )
            { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE };

            MgrWnd.CreateSpr(SprName);
        }
    }
}
