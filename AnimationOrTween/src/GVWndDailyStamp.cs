/*
 * Draws the daily stamp card in OnCreate: two side sprites and a title, then a 10-column grid of
 * 60 GVChildDailyStamp cells. Each cell is marked as got by comparing its stamp number with the
 * player's DAILY_STAMP count. Reward items are attached by walking STAMP_FIX_ID in step with the
 * grid.
 */
using UnityEngine;

/// <summary>
/// ウィンドウ. デイリークエスト受取. 日割り.
/// </summary>
public class GVWndDailyStamp : WndBase
{
    /** 参照先ウィンドウ. GVChildDailyStamp */

    /// <summary>
    /// 定数.
    /// </summary>
    /** 一列に並ぶ数. */
    private const int COLUMN = 10;

    private const int WING_L_X = 168;
    private const int WING_R_X = 552;
    private const int WING_Y = 23;

    private const int TITLE_X = 304;
    private const int TITLE_Y = 18;

    /** スタンプの開始位置. */
    private const int STAMP_X = 100;
    private const int STAMP_Y = 68;

    public GVWndDailyStamp()
    {

    }

    private void Start()
    {

    }

    private void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 汎用メソッド.
    /// </summary>
    /** 描画. */
    public override void OnCreate()
    {
        int indexSpr = 0;

        /** 題:ごほうび. */
        indexSpr = 58;
        IWIconSpr sprAccL = new IWIconSpr(indexSpr, WING_L_X, WING_Y, this);
        MgrWnd.CreateSpr(sprAccL);
        indexSpr = 59;
        IWIconSpr sprAccR = new IWIconSpr(indexSpr, WING_R_X, WING_Y, this);
        MgrWnd.CreateSpr(sprAccR);

        int fontSizeTitle = MgrSystem.FS_W24;
        InfoWndLbl wiLblTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_STAMP),
                                               DefsCol.UI,
                                               TITLE_X, TITLE_Y,
                                               fontSizeTitle,
                                               this);
        MgrWnd.CreateLbl(wiLblTitle);

        /** スタンプ. */
        int globalIndex = 0;

        int gotIndexStampPeriod = 0;
        // Builds exactly 60 cells, six full rows of COLUMN.
        while (globalIndex < 60)
        {
            int indexStamp_1to60 = Util.IDXtoID(globalIndex);

            bool isRowHead = false;
            // A row-head cell gets its own width from CalcWidth(true), but the grid spacing below
            // always uses the non-head width.
            if ((indexStamp_1to60 % COLUMN) == 0)
            {
                isRowHead = true;
            }

            bool isGot = false;
            // A cell counts as got when its stamp number does not exceed the player's DAILY_STAMP
            // value.
            if (indexStamp_1to60 <= MgrGVPlayer.QUEST_LIST.DAILY_STAMP)
            {
                isGot = true;
            }

            int width = GVChildDailyStamp.CalcWidth(isRowHead);
            int height = GVChildDailyStamp.CalcHeight();

            /** 初期座標. */
            int x = STAMP_X;
            int y = STAMP_Y;

            int rowWindow = 0;
            int columnWindow = 0;
            if (globalIndex != 0)
            {
                rowWindow = (int)((globalIndex) / COLUMN);
                columnWindow = (int)((globalIndex) % COLUMN);
            }
            // Cells step by width minus 1 and height minus 1, so neighbours share a one-pixel
            // border: globalIndex 23 gives row 2, column 3, x = 100 + 3 * (w - 1), y = 68 + 2 * (h
            // - 1).
            x += (columnWindow * GVChildDailyStamp.CalcWidth(false)) + (-1 * columnWindow);
            y += (rowWindow * height) + (-1 * rowWindow);
            // gotIndexStampPeriod points at the next reward to place, so STAMP_FIX_ID must be
            // non-empty and ordered by STAMP_COUNT. An entry whose count has already passed blocks
            // every entry after it.
            int idFix = MgrGVPlayer.QUEST_LIST.STAMP_FIX_ID[gotIndexStampPeriod];
            S_FIX_DAILY_STAMP_REWARD fix = MgrGVFix.FindDataDailyStampReward(idFix);

            InfoWnd wi = new InfoWnd(x, y, width, height, this);
            // A cell gets reward items only when the pending reward's STAMP_COUNT equals its
            // one-based position: rewards at counts 7 and 28 land on globalIndex 6 and 27.
            if ((null != fix) &&
                (fix.STAMP_COUNT == (globalIndex + 1)))
            {
                wi.PARAM = new GVCPDailyStamp(indexStamp_1to60, isGot, fix.ITEM_TYPE_ARRAY, fix.ITEM_ID_ARRAY);
                // The pointer stops at the last entry; since globalIndex only rises, that final
                // reward cannot match a second cell.
                if (gotIndexStampPeriod < (MgrGVPlayer.QUEST_LIST.STAMP_FIX_ID.Length - 1))
                {
                    /** 次の期間報酬. */
                    gotIndexStampPeriod += 1;
                }
            }
            else
            {
                wi.PARAM = new GVCPDailyStamp(indexStamp_1to60, isGot, null, null);
            }

            MgrWnd.CreateWindow<GVChildDailyStamp>(wi);

            ++globalIndex;
        }

        base.OnCreate();
    }
    /** 静的数値. */
    /** 幅算出. */
    public static int CalcWidth()
    {
        return
            851;
    }
    /** 高さ算出. */
    public static int CalcHeight()
    {
        return
            460;
    }
}
