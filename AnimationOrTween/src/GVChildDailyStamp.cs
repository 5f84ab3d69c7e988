/*
 * Draws one cell of a daily stamp display from a GVCPDailyStamp parameter. The cell shows the
 * stamp's index number, a check sprite when CHECK is set, and one reward icon for each non-zero
 * reward type when reward arrays are present. Cells with rewards use the wider CalcWidth(true)
 * size.
 */
using UnityEngine;

public class GVChildDailyStamp : ChildBase
{
    private const int       LBL_X   =   87;
    private const int       LBL_Y   =   12;
    private const int       SP_X    =   10;
    private const int       SP_Y    =   11;

    public GVChildDailyStamp()  {}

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
        GVCPDailyStamp      pack    =   GetParam<GVCPDailyStamp>();

        //スペシャル
        //「インデックス」
        int         nPro    =   0;
        // When rewards are present the index label moves 27 pixels left to make room for the
        // icons.
        if (pack.REWARD_TYPE != null) {
            nPro    =   -27;
        }
        string      strNum  =   pack.INDEX.ToString();
        InfoWndLblC iwlNum  =   new InfoWndLblC(strNum, DefsCol.UI, nPro, 0, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(iwlNum);
        
        //「チェック」
        if (pack.CHECK) {
            MakeCheck();
        }

        //報酬
        if (pack.REWARD_TYPE != null &&
            pack.REWARD_ID != null)
        {
            for (int nIndex = 0; nIndex < pack.REWARD_TYPE.Length; nIndex++) {
                int     nType   =   pack.REWARD_TYPE[nIndex];
                int     nID     =   pack.REWARD_ID[nIndex];

                // A type-0 slot is skipped, but its position stays reserved because X is derived
                // from nIndex: slot 0 sits at x = 52 and slot 1 at x = 104.
                if (nType == 0) {
                    continue;
                }

                InfoWndSprite   iwIcon      =   DefsReward.GetRewardIcon(nType, nID, this);

                iwIcon.SetRect(0, 0, 48, 48);

                iwIcon.PARAM    =   new GVWPFStill(
                                        GVWPFStill.E_FRAME.NONE,
                                        true,
                                        0
                                    );

                iwIcon.X        =   52 * (nIndex + 1);
                iwIcon.Y        =   4;

                GVWndFStill.CreateFunc(iwIcon);
            }
        }
		
        base.OnCreate();
    }

    public static int   CalcWidth(bool bIsSpecial = false)
    {
        // A cell with rewards is 112 wide and a plain cell is 62 wide; the height is always 62.
        if (bIsSpecial) return 112;
        return 62;
    }

    public static int   CalcHeight()
    {
        return 62;
    }

	public void	MakeCheck()
	{
		// The check sprite is attached as a SLAVE child of this cell.
		MgrWnd.CreateSpr(new IWIconSpr_SP(60, 1, 1, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
	}
}
