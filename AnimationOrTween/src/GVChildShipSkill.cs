/*
 * Builds the child window that lists a ship's skills, one row per skill slot. OnCreate reads the
 * GVCPShipSkill parameter and picks a builder: MakePartsBorrow for a borrowed ship's skills,
 * MakeParts for everything else. Both builders walk the skill slots in order, skip empty ones, and
 * lay each row out at a growing vertical offset. A row holds a bell icon, the running total of
 * skill-point costs, a tinted name frame and a wrapped description. A bell is grayed once that
 * running total exceeds the ship's available points.
 */
using UnityEngine;
/// <summary>
/// 建造スキルウィンドウ
/// </summary>
public class GVChildShipSkill : ChildBase
{
    // タイトル画像左下アイコンの位置
    private const int X_ICON_BELL = 19;
    private const int Y_ICON_BELL = 2;

    // スキル消費数位置
    private const int X_SKILL_POINT = 43;
    private const int Y_SKILL_POINT = 3;

    // スキル名背景の位置
    private const int X_SKILL_FRAME = 70;
    private const int Y_SKILL_FRAME = 0;
    private const int W_SKILL_FRAME = 266;
    private const int H_SKILL_FRAME = 25;
    /// <summary>
    /// Vertical offset of the skill name, relative to its frame window rather than to this window.
    /// </summary>
    private const int OFFSET_Y = -1;

    // スキル説明文
    private const int X_SKILL_EXPLAIN = 75;
    private const int Y_SKILL_EXPLAIN = 30;
    private const int Y_SKILL_EXPLAIN_BORROW = 30;
    /// <summary>
    /// Passed as the first argument of GVWPTextArea for every description label.
    /// </summary>
    private const int SKILL_TEXT_AREA = 12;

    /// <summary>
    /// 初期化
    /// </summary>
    public GVChildShipSkill()
    {
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Start() { base.Start(); }

    /// <summary>
    /// 更新
    /// </summary>
    private void Update() { base.Update(); }

    /// <summary>
    /// 作成
    /// </summary>
    public override void OnCreate()
    {
        // The parts are built before base.OnCreate runs, so they already exist when the base class
        // finishes creating the window.
        GVCPShipSkill cp = GetParam<GVCPShipSkill>();
        switch (cp.MODE)
        {
            // スキル借り入れの場合
            case GVCPShipSkill.E_MODE.RENTAL_BORROW:
                MakePartsBorrow();
                break;
            default:
                MakeParts();
                break;
        }

        base.OnCreate();
    }

    /// <summary>
    /// 幅計算
    /// </summary>
    /// <returns></returns>
    public static int CalcWidth()
    {
        // The width, height and small-height values are fixed and do not depend on how many skills
        // the ship has.
        return 288;
    }

    /// <summary>
    /// 高さ計算
    /// </summary>
    /// <returns></returns>
    public static int CalcHeight()
    {
        return 196;
    }
    public static int CalcSmallHeight()
    {
        return 76;
    }

    /// <summary>
    /// ウィンドウ生成
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public static GVChildShipSkill CreateFunc(InfoWnd info)
    {
        // The window is created through MgrWnd from the caller's InfoWnd, so position, size and
        // parameter come from the caller.
        return MgrWnd.CreateWindow<GVChildShipSkill>(info);
    }
    /// <summary>
    /// 子ウィンドウ生成：パーツ部分
    /// </summary>
    protected void MakeParts()
    {
        // The ship comes from one of two places. If the parameter's UID is zero and a rental is
        // active, the rental ship and its total skill points are used. Otherwise the UID is
        // searched in every ship list, and the points come from the fleet.
        GVCPShipSkill cp = GetParam<GVCPShipSkill>();

        // ゲームデータ
        S_INFO_SHIP data_ship_list = null;

        // スキルポイント
        int nSkillPoint = 0;

        // 検索
        if (cp.UID.IsZero() && MgrGVPlayer.RENTAL.IsACTIVE)
        {
            // 使用者不在で、レンタル有効中の場合、フリートコンテナからスキルをとってくる
            data_ship_list = MgrGVPlayer.RENTAL.SHIP;

            // フリートコンテナからとってくるときは補助スキルを加味した値で表示
            nSkillPoint = MgrGVPlayer.RENTAL.GetTotalShipSkillPoint();
        }
        else
        {
            // 船リストから検索
            data_ship_list = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(cp.UID);

            // If the UID matches no ship, nothing is drawn and the window stays empty.
            if (data_ship_list == null)
            {
                return;
            }

            // フリートから補助スキル込みの値を取得
            nSkillPoint = MgrGVPlayer.FLEET.GetShipSkillPoint(data_ship_list.UID);
        }

        // 見つからなかった
        if (data_ship_list == null)
        {
            return;
        }

        // 情報
        S_FIX_SHIP_BASE data_ship_base = MgrGVFix.FindDataShipBase(data_ship_list.KIND_ID);

        // みつからなかった
        if (data_ship_base == null)
        {
            return;
        }


        // アイコンスプライト.
        E_SYS_ICON icon_spr = E_SYS_ICON.SHIP_SKILL;
        // Each row is 84 pixels tall in ORGANIZE mode and 87 in every other mode; the icon is the
        // same in both branches.
        int nHeight = 84;
        switch (cp.MODE)
        {
            case GVCPShipSkill.E_MODE.ORGANIZE:
                icon_spr = E_SYS_ICON.SHIP_SKILL_FACE;
                nHeight = 84;
                break;
            default:
                icon_spr = E_SYS_ICON.SHIP_SKILL_FACE;
                nHeight = 87;
                break;
        }

        // オフセット.
        int nOffset = 0;

        // 消費数
        int nCost = 0;

        // 全スキル表示
        for (int i = 0; i < DefsLimit.DATA_MAX_SHIP_SKILL; i++)
        {
            // スキルデータ
            S_FIX_SHIP_SKILL data_skill = MgrGVFix.FindDataShipSkill(data_ship_list.SHIP_SKILL_ID[i]);

            // データ無し
            if (data_skill == null)
            {
                // An empty or unknown slot is skipped without advancing nOffset, so the rows that
                // remain stay packed with no gaps.
                continue;
            }

            // スキルベル
            IWIconSpr icon = new IWIconSprFlex(icon_spr, X_ICON_BELL, 2 + nOffset, this);
            WndBase wnd = WndSprite.CreateFunc(icon);

            // 消費数を加算して表示
            nCost = nCost + data_skill.NEED_SKILL_POINT;

            // 消費ポイントが足りなければ、グレーにする.
            if (nSkillPoint < nCost)
            {
                // For example, with 6 points and skills costing 2, 3 and 4, the running totals are
                // 2, 5 and 9. Only the third bell is grayed, because 6 < 9.
                wnd.SetColor(DefsCol.Get(E_COL.DARK_GRAY), true);
            }

            // スキル消費数
            InfoWndLbl skill_lbl_cost = new InfoWndLbl(nCost.ToString(), DefsCol.UI,
                                                X_SKILL_POINT, 3 + nOffset, MgrSystem.FS_W16,
                                                this);
            // The label shows the running total up to this row, not the cost of this skill alone.
            WndLbl.CreateFunc(skill_lbl_cost);
        
            // スキル名背景窓
            string strFrame = string.Empty;
            strFrame = MgrWnd.PATH_SKILL_F_SP;

            // The name frame spans x 70 to 336 and has the same top as the row.
            InfoWnd info_window = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, strFrame, 
                                             X_SKILL_FRAME, Y_SKILL_FRAME + nOffset, W_SKILL_FRAME, H_SKILL_FRAME, 
                                             this);
            WndBase wnd_base = WndBase.CreateFunc(info_window);                  
            wnd_base.SetColor(DefsCol.SKILL_BTL, true);

            // スキル名
            InfoWndLblC info_lbl_skill_name = new InfoWndLblC(data_skill.SKILL_NAME, DefsCol.SYS,
                                                0, OFFSET_Y, MgrSystem.FS_W14, wnd_base);
            // The name label is parented to the frame, so its position is relative to the frame.
            WndLbl.CreateFunc(info_lbl_skill_name);
        
            // スキル説明文
            switch (cp.MODE)
            {
                default:
                    // サイズが異なる.
                    InfoWndLbl info_lbl_skill_exp_s = new InfoWndLbl(data_skill.SKILL_EXPALIN, DefsCol.UI,
                                                        X_SKILL_EXPLAIN, Y_SKILL_EXPLAIN + nOffset, MgrSystem.FS_W16,
                                                        this);
                    // The two mode branches differ only in font: FS_W16 outside ORGANIZE, FS_W14
                    // inside it.
                    info_lbl_skill_exp_s.PARAM = new GVWPTextArea(SKILL_TEXT_AREA, -20);
                    GVWndTextArea.CreateFunc(info_lbl_skill_exp_s);
                    break;
                case GVCPShipSkill.E_MODE.ORGANIZE:
                    // サイズが異なる.
                    InfoWndLbl info_lbl_skill_exp_m = new InfoWndLbl(data_skill.SKILL_EXPALIN, DefsCol.UI,
                                                        X_SKILL_EXPLAIN, Y_SKILL_EXPLAIN + nOffset, MgrSystem.FS_W14,
                                                        this);
                    info_lbl_skill_exp_m.PARAM = new GVWPTextArea(SKILL_TEXT_AREA, -20);
                    GVWndTextArea.CreateFunc(info_lbl_skill_exp_m);
                    break;
            }
            // The next row starts nHeight pixels lower. Rows at 84 pixels put the second skill at
            // y 84 and the third at y 168.
            nOffset = nOffset + nHeight;
        }
    }

    /// <summary>
    /// 子ウィンドウ生成：パーツ部分　貸し出し用のスキルを表示する
    /// </summary>
    protected void MakePartsBorrow()
    {
        // Same row layout as MakeParts, but the skill IDs and the point budget come from the
        // parameter's BORROW data instead of a ship lookup.
        GVCPShipSkill cp = GetParam<GVCPShipSkill>();

         // アイコンスプライト.
        E_SYS_ICON icon_spr = E_SYS_ICON.SHIP_SKILL_FACE;
        // Borrowed rows always use the 84-pixel height, whatever the mode.
        int nHeight = 84;

        // オフセット.
        int nOffset = 0;

        // 消費数
        int nCost = cp.BORROW.AP_SHIP_SKILL_POINT + cp.BORROW.BP_SHIP_SKILL_POINT + cp.BORROW.CP_SHIP_SKILL_POINT;

        // 全スキル表示
        int nTotalSkillPoint = 0;
        // The array initializer lists exactly three IDs, so this compiles only while
        // DATA_MAX_SHIP_SKILL equals 3.
        int[] shipSkills = new int[DefsLimit.DATA_MAX_SHIP_SKILL] { cp.BORROW.SKILL_ID1, cp.BORROW.SKILL_ID2, cp.BORROW.SKILL_ID3 };
        // In this method nCost is the available budget (the sum of the three BORROW skill-point
        // fields), and nTotalSkillPoint is the running cost.
        for (int i = 0; i < DefsLimit.DATA_MAX_SHIP_SKILL; i++)
        {
            // スキルデータ
            S_FIX_SHIP_SKILL data_skill = MgrGVFix.FindDataShipSkill(shipSkills[i]);

            // データ無し
            if (data_skill == null)
            {
                continue;
            }

            // スキルベル
            IWIconSpr icon = new IWIconSprFlex(icon_spr, X_ICON_BELL, 2 + nOffset, this);
            WndBase wnd = WndSprite.CreateFunc(icon);

            // 消費数を加算して表示
            nTotalSkillPoint = nTotalSkillPoint + data_skill.NEED_SKILL_POINT;

            // 消費ポイントが足りなければ、グレーにする.
            if (nCost < nTotalSkillPoint)
            {
                // A row is grayed once the accumulated cost goes past the borrowed budget. For
                // example, a budget of 5 with costs 3 and 3 grays the second row, because 5 < 6.
                wnd.SetColor(DefsCol.Get(E_COL.DARK_GRAY), true);
            }

            // スキル消費数
            InfoWndLbl skill_lbl_cost = new InfoWndLbl(nTotalSkillPoint.ToString(), DefsCol.UI,
                                                X_SKILL_POINT, 3 + nOffset, MgrSystem.FS_W16,
                                                this);
            WndLbl.CreateFunc(skill_lbl_cost);

            // スキル名背景窓
            string strFrame = string.Empty;
            strFrame = MgrWnd.PATH_SKILL_F_SP;

            InfoWnd info_window = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, strFrame,
                                             X_SKILL_FRAME, Y_SKILL_FRAME + nOffset, W_SKILL_FRAME, H_SKILL_FRAME,
                                             this);
            WndBase wnd_base = WndBase.CreateFunc(info_window);
            wnd_base.SetColor(DefsCol.SKILL_BTL, true);

            // スキル名
            InfoWndLblC info_lbl_skill_name = new InfoWndLblC(data_skill.SKILL_NAME, DefsCol.SYS,
                                                0, OFFSET_Y, MgrSystem.FS_W14, wnd_base);
            WndLbl.CreateFunc(info_lbl_skill_name);

            // スキル説明文
            InfoWndLbl info_lbl_skill_exp_m = new InfoWndLbl(data_skill.SKILL_EXPALIN, DefsCol.UI,
                                                X_SKILL_EXPLAIN, Y_SKILL_EXPLAIN + nOffset, MgrSystem.FS_W16,
                                                this);
            // Borrowed descriptions always use FS_W16, whatever the mode.
            info_lbl_skill_exp_m.PARAM = new GVWPTextArea(SKILL_TEXT_AREA, -20);
            GVWndTextArea.CreateFunc(info_lbl_skill_exp_m);

            nOffset = nOffset + nHeight;
        }
    }
}
