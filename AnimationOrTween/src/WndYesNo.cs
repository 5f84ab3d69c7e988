/*
 * Runs a modal dialog with a title, a message, and either Yes/No buttons or a single confirm
 * button. The static Create sizes the window from its text, creates it through MgrWnd.CreateSubUI
 * and stores the callbacks; OnCreate then builds the labels and buttons and registers the two
 * button handlers. When a button is pressed, the dialog either closes and calls the matching
 * callback or, if no callback was set at all, posts a command under its own ID instead.
 */
using UnityEngine;
using System;

/// <summary>
/// WndYesNo.
/// </summary>

public class WndYesNo : WndBase
{
    #region define

    private const int WIDTH_BUTTON = 100;
    private const int HEIGHT_BUTTON = 60;

    /// <summary>
    /// Taken per instance at construction, and used both for the buttons and for the handler table.
    /// </summary>
    protected int ID_BTN_YES = MgrWnd.GetNewWindowID();
    protected int ID_BTN_NO = MgrWnd.GetNewWindowID();

	protected YesNoCallBack m_FuncYes = null;
    protected YesNoCallBack m_FuncNo = null;

    public delegate void YesNoCallBack(object _param);

    #endregion
    public WndYesNo()
    {

    }

    // Use this for initialization
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        base.Update();
    }

    #region Implementation of WndBase
    /// <summary>
    /// ウィンドウ生成時の処理を受け取る
    /// 生成時に行わせたい処理はこの関数に書く
    /// </summary>
    public override void OnCreate()
    {
        // パーツをなどの生成
        MakeParts();

        // Registered after MakeParts, which has already created the buttons under these IDs.
        m_htCommand.Add(ID_BTN_YES, new CmdTable(FUNC_BTN_YES));
        m_htCommand.Add(ID_BTN_NO, new CmdTable(FUNC_BTN_NO));

        base.OnCreate();
    }

    #endregion


    public void SetCallBack(YesNoCallBack _yes, YesNoCallBack _no)
    {
        m_FuncYes = _yes;
        m_FuncNo = _no;
    }

    #region Static
    /// <summary>
    /// Fixed values, independent of the size that Create computes from the text.
    /// </summary>
    public static int CalcWidth()
    {
        return 300;
    }

    public static int CalcHeight()
    {
        return 200;
    }
    public static WndYesNo Create(WndParamYesNo objParam, YesNoCallBack _yes, YesNoCallBack _no)
    {
        return Create(MgrWnd.GetNewWindowID(), null, objParam, _yes, _no);
    }

    public static WndYesNo Create(int _id, WndBase _parent, WndParamYesNo objParam, YesNoCallBack _yes, YesNoCallBack _no)
    {
        MgrWnd.LockAdd();

        // The x of each size is taken as width and the y as height; a text of zero width adds no
        // height.
        Vector2 charSizeTitle = MgrWnd.CalcTextSize(objParam.TITLE, MgrSystem.FS_W16);
        Vector2 charSizeMes = MgrWnd.CalcTextSize(objParam.MES, MgrSystem.FS_W16);

        //sizeの計算用テキストかける数
        int nCharNumTitle = charSizeTitle.x == 0 ? 0 : (int)charSizeTitle.y;
        int nCharNumMes = charSizeMes.x == 0 ? 0 : (int)charSizeMes.y;

        int nWidthMax = charSizeTitle.x > charSizeMes.x ? (int)charSizeTitle.x : (int)charSizeMes.x;

        // Example: a title 180 wide and 24 high and a message 240 wide and 48 high give width 240
        // + 2·MX and height 72 + 3·MY + 60; width is then raised to at least 200 + 3·MX so both
        // buttons and their gaps fit.
        int nHeightMax = nCharNumTitle + nCharNumMes;

        // ウィンドウの大きさ
        nWidthMax += WndBase.MX * 2;
        nHeightMax += WndBase.MY * 2 + HEIGHT_BUTTON + WndBase.MY;

        int nMin = WIDTH_BUTTON * 2 + WndBase.MX * 3;
        if (nWidthMax < nMin)
            nWidthMax = nMin;

        InfoWnd infoInit = new InfoWnd(_id, 0, 0, nWidthMax, nHeightMax, _parent);
		infoInit.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
        infoInit.PARAM = objParam;
		infoInit.PARAM_SUBUI = new WndParamSubUIC(0, 0, nWidthMax, nHeightMax, _parent);
        WndYesNo wndRoot = MgrWnd.CreateSubUI<WndYesNo>(infoInit, 2);
        wndRoot.SetParam(objParam.PARAM);
        wndRoot.SetCallBack(_yes, _no);

        return wndRoot;
    }

    /// <summary>
    /// true disables Yes and false disables No; the other button is left as it is, and a button
    /// that is not found is skipped.
    /// </summary>
    public void SetDisableSelect(bool _yes)
    {
        if (_yes)
        {
            WndLblBtn WndBtnYes = MgrWnd.Find(ID_BTN_YES) as WndLblBtn;
            if (WndBtnYes != null)
            {
                WndBtnYes.SetEnable(false, true);
            }
        }
        else
        {
            WndLblBtn WndBtnNo = MgrWnd.Find(ID_BTN_NO) as WndLblBtn;
            if (WndBtnNo != null)
            {
                WndBtnNo.SetEnable(false, true);
            }
        }
    }
    #endregion

    #region utility
    /// <summary>
    /// Makes the parts.
    /// </summary>
    protected virtual void MakeParts()
    {
        //-------パラメータセット------
        WndParamYesNo param = GetParam<WndParamYesNo>();

        // Labels are stacked from the top, each placed at the y reached by the one before.
        int nOffsetY = WndBase.MY;

        // make Lbl
        switch (param.TYPE)
        {
            case WndParamYesNo.E_TYPE.CONFIRM_TITLE_MES:
                {
                    WndBase wndTitle = MgrWnd.CreateLbl(new InfoWndLbl(param.TITLE, param.COL, WndBase.MX, nOffsetY, MgrSystem.FS_W16, this));
                    nOffsetY += wndTitle.INIT_INFO.HEIGHT;
                    break;
                }
        }

        // make "/n" char
        string[] aryPresetWinList = param.MES.Split("\n"[0]);
        // "\n"[0] is the newline char, so each line of MES gets its own label.
        foreach (string MES in aryPresetWinList)
        {
            WndBase wndLabel = MgrWnd.CreateLbl(new InfoWndLbl(MES, param.COL, WndBase.MX, nOffsetY, MgrSystem.FS_W16, this));
            nOffsetY += wndLabel.INIT_INFO.HEIGHT;
        }

        // make button
        switch (param.TYPE)
        {
            case WndParamYesNo.E_TYPE.YN_MES:
                {
                    MgrWnd.CreateLblBtn(new InfoWndLblBtnB(ID_BTN_YES, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES), param.COL, WndBase.MX, WndBase.MY, WIDTH_BUTTON, HEIGHT_BUTTON, this));
                    MgrWnd.CreateLblBtn(new InfoWndLblBtnRB(ID_BTN_NO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO), param.COL, WndBase.MX, WndBase.MY, WIDTH_BUTTON, HEIGHT_BUTTON, this));
                    break;
                }
            case WndParamYesNo.E_TYPE.CONFIRM_TITLE_MES:
            case WndParamYesNo.E_TYPE.CONFIRM_MES:
                {
                    // A 100-wide button at WIDTH / 2 - 50 is centred: in a 300-wide dialog it
                    // spans x 100 to 200.
                    MgrWnd.CreateLblBtn(new InfoWndLblBtnB(ID_BTN_YES, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM), param.COL, m_infoInit.WIDTH / 2 - 50, WndBase.MY, WIDTH_BUTTON, HEIGHT_BUTTON, this));
                    break;
                }
        }
    }

    /// <summary>
    /// コールバックが未設定ならコマンドを投げる
    /// </summary>
    /// <returns></returns>
    protected bool IsNeedPost()
    {
        // Setting either callback is enough to switch from posting commands to closing and calling
        // back; if the pressed button's callback is null, the dialog only closes.
        return (m_FuncYes == null && m_FuncNo == null);
    }

    protected void Close()
    {
        MgrWnd.CloseModal(false);
    }
    #endregion

    #region callback
    protected bool FUNC_BTN_YES(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            WndParamYesNo param = GetParam<WndParamYesNo>();
            // The decision sound plays only for YN_MES dialogs with PLAY_SE_YES set.
            if (param.TYPE == WndParamYesNo.E_TYPE.YN_MES)
                if (param.PLAY_SE_YES)
                    MgrGVSE.Play(E_SE.DECISION,1f);

            // コマンドを投げる or メッセージを受けるケース
            if (!IsNeedPost())
            {
                // The modal is closed before the callback runs, and the callback receives
                // m_objParam.
                Close();

                if (m_FuncYes != null)
                {
                    m_FuncYes(m_objParam);
                }
            }
            else
            {
                Debug.Log("POST!");
                // The posted code is 1 << 4 = 16 for Yes; No posts 17.
                PostCommand(ID, 0x00000001 << 4, m_objParam);
            }

            return true;
        }

        return false;
    }

    protected bool FUNC_BTN_NO(int _type, object _param)
    {

        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            WndParamYesNo param = GetParam<WndParamYesNo>();
            // The cancel sound uses the same YN_MES and PLAY_SE_YES check as Yes.
            if (param.TYPE == WndParamYesNo.E_TYPE.YN_MES)
                if (param.PLAY_SE_YES)
                    MgrGVSE.Play(E_SE.CANCEL,1f);

            // コマンドを投げる or メッセージを受けるケース
            if (!IsNeedPost())
            {
                Close();

                if (m_FuncNo != null)
                {
                    m_FuncNo(m_objParam);
                }
            }
            else
            {
                Debug.Log("POST!");
                PostCommand(ID, (0x00000001 << 4) + 1, m_objParam);
            }

            return true;
        }

        return false;
    }

    #endregion
}
