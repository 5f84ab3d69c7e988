/*
 * Shows a skill-gained panel that slides in and then fades out. Emit packs the name and skill
 * strings into a GVPPGainSkill parameter for a 960x600 sub UI. OnCreate sets the product kind,
 * disables cancel, selects the GOOD sound and starts CoFunc by name. CoFunc reads that parameter
 * back and builds a 440x238 panel with a title image, a formatted message, an icon and two labels.
 * It slides the panel in while fading it up, holds, fades it out and then marks the product
 * finished. Its timings are in plain seconds.
 */
using System.Collections;
using UnityEngine;

public class GVProductGainSkill : GVProductBase//IWGVProduct.
{
    public GVProductGainSkill() : base() { }
    public void Start() { base.Start(); }
    public void Update() { base.Update(); }

    //	Initialize.	------------------------.
    public override void OnCreate()
    {
        m_eProduct = E_PRODUCT.GAIN_SKILL;
        m_eCancel = E_CANCEL.DISABLE;

        m_eSE = E_SE.GOOD;

        StartCoroutine("CoFunc");

        //	Derivation process.	------------.
        base.OnCreate();
    }

    //サイズを求めて返す--------------------.
    public static int CalcWidth() { return 960; }
    public static int CalcHeight() { return 600; }

    //	Drawing start.	------------------------------------.
    public static GVProductGainSkill Emit(int nID, WndBase wndParent, string strName,string strSkill)
    {
        int nW = CalcWidth();
        int nH = CalcHeight();
        InfoWnd infoProduct = new InfoWnd(nID, 0, 0, nW, nH, wndParent);
        {
            WndParamSubUIC param = new WndParamSubUIC(0, 0, nW, nH);  //サブUI.
            infoProduct.PARAM_SUBUI = param;
            // CoFunc reads this back with GetParam<GVPPGainSkill>, so the stored type must stay
            // the same.
            infoProduct.PARAM = new GVPPGainSkill(strName, strSkill);
        }
        GVProductGainSkill cProduct;
        cProduct = MgrWnd.CreateSubUI<GVProductGainSkill>(infoProduct, 75);
        return cProduct;
    }



    //	Stop coroutine.	----------------------------------.
    protected override void StopProductCoroutine()
    {
        StopCoroutine("CoFunc");
    }

    //	Coroutine function.	----------------------------------------------.
    IEnumerator CoFunc()
    {
        m_eState = E_STATE.PRODUCT;

        GVPPGainSkill rParam = GetParam<GVPPGainSkill>();

        int nMove = 960;
        // The panel starts 960 pixels right of its resting x of 250, just outside the 960-wide
        // area, and the entry tween translates it by -960.
        InfoWnd infoConfirm = new InfoWnd(MgrWnd.GetNewWindowID(), 250 + nMove, 220, 440, 238, this);
        WndBase wndConfirm = MgrWnd.CreateWindow<WndBase>(infoConfirm);
        IWTextCGSpr infoGain = new IWTextCGSpr(22, 149, -60, 144, 65, wndConfirm);
        MgrWnd.CreateSpr(infoGain);
        // The message comes from a fixed E_SYS_MES entry, with NAME and SKILL passed as its
        // arguments in that order.
        string strMes = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_HISTORY_GET_SKILL, rParam.NAME, rParam.SKILL);
        GVWndTextArea.CreateFunc(new InfoWndLbl(strMes, DefsCol.UI, 206, 28, MgrSystem.FS_W16, wndConfirm)
        { PARAM = new GVWPTextArea(17, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL) });
        GVWndFStill.CreateFunc(new IWIconSpr(207, 133, 128, 56, 56, wndConfirm)
        { PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true) });
        string strJewel = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GEM);
        InfoWndLbl infoJewel = new InfoWndLbl(strJewel, DefsCol.UI, 210, 128, MgrSystem.FS_W16, wndConfirm);
        MgrWnd.CreateLbl(infoJewel);
        string strJewelNum = 5.ToString();
        InfoWndLbl infoJewelNum = new InfoWndLbl(strJewelNum, DefsCol.UI, 210, 153, MgrSystem.FS_W16, wndConfirm);
        MgrWnd.CreateLbl(infoJewelNum);

        // The 0.6 second fade and the 0.5 second slide run together, and the 2 second wait leaves
        // the panel on screen after both finish.
        wndConfirm.SetAlpha(0.0f);
        wndConfirm.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.6f);
        wndConfirm.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-960f, 0.0f), 0.5f);
        yield return new WaitForSeconds(2.0f);
        wndConfirm.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.6f);
        wndConfirm.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-960f, 0.0f), 0.5f);
        // The wait matches the 0.5 second slide length before the end state is set.
        yield return new WaitForSeconds(0.5f);

        //	Product end.	----------------.
        m_eState = E_STATE.PRODUCT_END;
        yield return null;
    }
}
