/*
 * Builds a panel that shows one quest's details. OnCreate takes an S_FIX_QUEST from the window
 * parameters and passes it to MakeQuestInfo. MakeQuestInfo lays out caption-and-value rows in a
 * vertical WndSizer: name, type, progress step, description, completion condition and reward ID.
 * The progress step is looked up in the player's quest list by the quest's ID, so a quest with no
 * entry there is shown as NONE. When no parameter is present, a single error label is created
 * instead. CalcWidth and CalcHeight give a fixed 400 by 300 size.
 */
using UnityEngine;

public class GVMDChildEditQuest : ChildBase
{
  public GVMDChildEditQuest()
    : base()
  {
  }

  private void Start()
  {
    base.Start();
  }

  private void Update()
  {
    base.Update();
  }

  public override void OnCreate()
  {
    // When GetParam yields null, only the error label is created; base.OnCreate runs in both
    // branches.
    S_FIX_QUEST stFixQuest = this.GetParam<S_FIX_QUEST>();
    if (stFixQuest != null)
    {
      this.MakeQuestInfo(stFixQuest);
    }
    else
    {
      InfoWndLblC stLBL = new InfoWndLblC(MgrWnd.GetNewWindowID(), "クエスト情報が正しくありません", DefsCol.SYS, 20, 20, MgrSystem.FS_W16, this);
      MgrWnd.CreateLbl(stLBL);
    }

    base.OnCreate();
    return;
  }

  /// <summary>
  /// Returns a constant 400 that does not depend on the quest text, so long names or descriptions
  /// do not widen the panel.
  /// </summary>
  public static int CalcWidth()
  {
    int iWidth = 0;
    iWidth = 400;
    return iWidth;
  }

  public static int CalcHeight()
  {
    int iHeight = 0;
    iHeight = 300;
    return iHeight;
  }


  protected void MakeQuestInfo(S_FIX_QUEST _param)
  {
    // Starts at NONE, so when Find returns null the status row shows the NONE text.
    E_QUEST_STEP eStep = E_QUEST_STEP.NONE;

    S_INFO_QUEST stInfoQuest = MgrGVPlayer.QUEST_LIST.Find(_param.ID);
    if (stInfoQuest != null)
    {
      // The step is copied only when the found entry's ID equals the requested ID; otherwise NONE
      // is kept.
      if (stInfoQuest.ID == _param.ID){

        eStep = stInfoQuest.PROC;
      }
    }

    string strNAME = "依頼名：";
    string strTYPE = "種類：";
    string strSTEP = "状況：";
    string strSTEP_VALUE = string.Empty;

    // A step not listed in this switch leaves strSTEP_VALUE empty, which gives a blank status
    // cell. CONTRACT and ACHIEVE read their text from the message table through MgrGVFix.GetMes,
    // while the other cases use literals.
    switch (eStep)
    {
      case E_QUEST_STEP.INVALID:  strSTEP_VALUE = "破棄";      break;
      case E_QUEST_STEP.NONE:     strSTEP_VALUE = "未請負";     break;
      case E_QUEST_STEP.CONTRACT: strSTEP_VALUE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CONTRACTOR); break;
      case E_QUEST_STEP.FINISH:   strSTEP_VALUE = "説明終了";    break;
      case E_QUEST_STEP.ACHIEVE:  strSTEP_VALUE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ACHEIVEMENT); break;
      case E_QUEST_STEP.COMPLETE: strSTEP_VALUE = "全終了";     break;
    }

    string strQUEST = "内容：";
    string strKIND = "達成条件：";
    string strRWD = "報酬ID：";
    //============================================
    //============================================
    var STR_WND = new InfoWndLbl(
        Util.ReplaceMsg(_param.QUEST_INFO),
        DefsCol.UI,
        MgrSystem.FS_W12,
        this);
    // The description is passed through Util.ReplaceMsg and shown in a decorated, left-pivoted
    // GVWndTextArea rather than a plain label like the other rows.
    var param = new GVWPTextArea(20, GVWPTextArea.E_DECO_TYPE.DECO, -20);
    param.SetPivot(MgrWnd.E_INNER_PIVOT.LEFT);
    STR_WND.PARAM = param;
    //============================================
    this.m_Sizer = new WndSizer();
    // Each row is a BeginHorizontal/EndHorizontal pair holding a caption and a value, stacked
    // inside this one vertical group, with InsertVBlank(10) gaps around the description row.
    this.m_Sizer.BeginVertical();
    //依頼名　行
    this.m_Sizer.BeginHorizontal();
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          strNAME,
                          DefsCol.UI, MgrSystem.FS_W12, this));
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          _param.QUEST_NAME,
                          DefsCol.UI, MgrSystem.FS_W12, this));
    this.m_Sizer.EndHorizontal();
    //種別　行
    this.m_Sizer.BeginHorizontal();
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          strTYPE,
                          DefsCol.UI, MgrSystem.FS_W12, this));
    // TYPE, and later KIND and REWARD_ID, are shown as their ToString text.
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          _param.TYPE.ToString(),
                          DefsCol.UI, MgrSystem.FS_W12, this));
    this.m_Sizer.EndHorizontal();
    //状況　行
    this.m_Sizer.BeginHorizontal();
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          strSTEP,
                          DefsCol.UI, MgrSystem.FS_W12, this));
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          strSTEP_VALUE,
                          DefsCol.UI, MgrSystem.FS_W12, this));
    this.m_Sizer.EndHorizontal();
    //この行 空
    this.m_Sizer.InsertVBlank(10);
    //内容　行
    this.m_Sizer.BeginHorizontal();
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          strQUEST,
                          DefsCol.UI, MgrSystem.FS_W12, this));
    this.m_Sizer.Insert(GVWndTextArea.CreateFunc, STR_WND);
    this.m_Sizer.EndHorizontal();
    //この行 空
    this.m_Sizer.InsertVBlank(10);
    //条件　行
    this.m_Sizer.BeginHorizontal();
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          strKIND,
                          DefsCol.UI, MgrSystem.FS_W12, this));
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          _param.KIND.ToString(),
                          DefsCol.UI, MgrSystem.FS_W12, this));
    this.m_Sizer.EndHorizontal();
    //報酬　行
    this.m_Sizer.BeginHorizontal();
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          strRWD,
                          DefsCol.UI, MgrSystem.FS_W12, this));
    this.m_Sizer.Insert(WndLbl.CreateFunc,
                        new InfoWndLbl(
                          _param.REWARD_ID.ToString(),
                          DefsCol.UI, MgrSystem.FS_W12, this));
    this.m_Sizer.EndHorizontal();
    //終わり
    this.m_Sizer.EndVertical();
    // Create runs only after EndVertical has closed the outer group, and it places the whole
    // layout at WndBase.MX, WndBase.MY.
    this.m_Sizer.Create(WndBase.MX, WndBase.MY);
  }
}
