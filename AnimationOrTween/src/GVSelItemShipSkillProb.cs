/*
 * Builds one list row showing a ship skill's icon, required skill points, name and probability as
 * child windows placed at fixed offsets. Rebuild and MakeContents both route to MakeParts, which
 * looks up the skill by the parameter's SKILL_ID and recreates each child. Replace swaps in a new
 * parameter and only sets the invalidate flag.
 */
using UnityEngine;/// <summary>
/// GV選択アイテム船スキル確率
/// </summary>
public class GVSelItemShipSkillProb : SelItemBase
{
    private const int X_SKILL_ICON = 12;
    private const int Y_SKILL_ICON = 9;
    private const int X_SKILL_POINT = 36;
    private const int Y_SKILL_POINT = 10;
    private const int X_SKILL_PROB = 10;
    private const int Y_SKILL_PROB = 10;
    private const int X_SKILL_NAME = 75;
    private const int Y_SKILL_NAME = 10;

    /// <summary>
    /// Each instance reserves four window IDs when it is created, and MakeParts reuses them on
    /// every call.
    /// </summary>
    int ID_SHIP_SKILL_ICON = MgrWnd.GetNewWindowID();     //スキルアイコンWindowID
    int ID_SHIP_SKILL_POINT = MgrWnd.GetNewWindowID();    //スキルポイントWindowID
    int ID_SHIP_SKILL_NAME = MgrWnd.GetNewWindowID();     //スキル名WindowID
    int ID_SHIP_SKILL_PROB = MgrWnd.GetNewWindowID();     //スキル率WindowID

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GVSelItemShipSkillProb()
    {
    }

    /// <summary>
    /// 開始
    /// </summary>
    private void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 更新
    /// </summary>
    private void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 幅計算
    /// </summary>
    public static int CalcWidth()
    {
        // The size is fixed and does not depend on the skill shown.
        return 400;
    }

    /// <summary>
    /// 高さ計算
    /// </summary>
    public static int CalcHeight()
    {
        return 40;
    }

    /// <summary>
    /// 再構築
    /// </summary>
    public override void Rebuild()
    {
        // The children are recreated before the base rebuild runs.
        MakeParts();
        base.Rebuild();
    }

    /// <summary>
    /// 変更
    /// </summary>
    public void Replace(GVSPItemShipSkillProb rParam)
    {
        // The parts are not rebuilt here; this only stores the parameter and marks the row
        // invalid.
        m_infoInit.PARAM = rParam;
        SetParam(rParam.ID);
        m_bInvalidate = true;
    }

    /// <summary>
    /// コンテンツ生成
    /// </summary>
    protected override void MakeContents()
    {
        MakeParts();
    }

    /// <summary>
    /// パーツ生成
    /// </summary>
    protected void MakeParts()
    {
        GVSPItemShipSkillProb rParam = GetParam<GVSPItemShipSkillProb>();
        S_FIX_SHIP_SKILL rDataShipSkill = MgrGVFix.FindDataShipSkill(rParam.SKILL_ID);
        // If the skill ID is not found, the method returns early and leaves any existing children
        // as they were.
        if (rDataShipSkill == null)
        {
            return;
        }

        // Destroying by the same ID before creating keeps one child per slot when MakeParts runs
        // again.
        MgrWnd.FindDestroy(ID_SHIP_SKILL_ICON);
        IWIconSpr_SP rInfoIcon = new IWIconSpr_SP(
            ID_SHIP_SKILL_ICON, 321, X_SKILL_ICON, Y_SKILL_ICON, this
            );
        MgrWnd.CreateSpr(rInfoIcon);

        MgrWnd.FindDestroy(ID_SHIP_SKILL_POINT);
        string strSKillPt = rDataShipSkill.NEED_SKILL_POINT.ToString();
        InfoWndLbl rInfoSkillPt = new InfoWndLbl(ID_SHIP_SKILL_POINT, strSKillPt, DefsCol.UI,
            X_SKILL_POINT, Y_SKILL_POINT, MgrSystem.FS_W16, this
            );
        WndLbl.CreateFunc(rInfoSkillPt);

        MgrWnd.FindDestroy(ID_SHIP_SKILL_NAME);
        InfoWndLbl rInfoSkillName = new InfoWndLbl(ID_SHIP_SKILL_NAME, rDataShipSkill.SKILL_NAME, DefsCol.UI,
            X_SKILL_NAME, Y_SKILL_NAME, MgrSystem.FS_W16, this
            );
        WndLbl.CreateFunc(rInfoSkillName);

        MgrWnd.FindDestroy(ID_SHIP_SKILL_PROB);
        // PROB is divided by 100, so a value of 1234 gives 12.34, which is formatted as "12.34"
        // followed by the percent message.
        float Prob = rParam.PROB / 100.0f;
        string strProb = Prob.ToString("0.00") + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PERCENT);
        InfoWndLblR rInfoSkillProb = new InfoWndLblR(ID_SHIP_SKILL_PROB, strProb, DefsCol.UI,
            X_SKILL_PROB, Y_SKILL_PROB, MgrSystem.FS_W16, this
            );
        WndLbl.CreateFunc(rInfoSkillProb);
    }

}
