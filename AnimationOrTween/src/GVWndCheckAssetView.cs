/*
 * Shows the title-screen view with a download-info dialog and feeds that dialog progress every
 * frame. While MgrGVBundle reports a build, the dialog shows which MgrGVFix kind is being built;
 * otherwise it shows the bundle's step and progress values. If every kind reports built during a
 * build, ProgressBuild destroys the dialog.
 */
using UnityEngine;
using System;
/// <summary>
/// 【シーン】データ更新チェック確認画面
/// </summary>

public class GVWndCheckAssetView : GVWndViewBase
{
    int ID_WND_DL_INFO = MgrWnd.GetNewWindowID();

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
        // The dialog is looked up by ID each frame, and nothing is updated when no
        // GVWndPatchDLInfo is found under that ID.
        GVWndPatchDLInfo _wndDLInfo = MgrWnd.Find(ID_WND_DL_INFO) as GVWndPatchDLInfo;
        if (_wndDLInfo != null)
        {
            if (MgrGVBundle.IsBuilding())
            {
                ProgressBuild(_wndDLInfo);
            }
            else
            {
                _wndDLInfo.SetStep(MgrGVBundle.STEP_NOW, MgrGVBundle.STEP_MAX);
                _wndDLInfo.SetProgress(MgrGVBundle.CURRENT_PROG);
            }
        }
    }
    /// <summary>
    /// Activeになったときの１回だけを呼ばれる処理
    /// </summary>
    public override void OnCreate()
    {
        int _nX = 0;
        int _nY = 0;
        int _nW = GVWndViewBase.CalcWidth();
        int _nH = GVWndViewBase.CalcHeight();

        MakeView(E_VIEW_TYPE.TITLE, new Rect(_nX, _nY, _nW, _nH));

        int _nWndDLInfoX = 268;
        int _nWndDLInfoY = 415;
        int _nWndDLInfoW = GVWndPatchDLInfo.CalcWidth();
        int _nWndDLInfoH = GVWndPatchDLInfo.CalcHeight();
        InfoWnd wndDLInfo = new InfoWnd(ID_WND_DL_INFO, _nWndDLInfoX, _nWndDLInfoY, _nWndDLInfoW, _nWndDLInfoH, this);
        MgrWnd.CreateWindow<GVWndPatchDLInfo>(wndDLInfo);

        base.OnCreate();
    }

    /// <summary>
    /// このViewの幅
    /// ウィンドウに指定するときなどに使用する
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    /// <summary>
    /// このViewの高さ
    /// ウィンドウに指定するときなどに使用する
    /// </summary>
    public static int CalcHeight()
    {
        return 600;
    }
    /// <summary>
    /// プログレスダイアログ更新
    /// </summary>
    /// <param name="_wndDLInfo"></param>
    void ProgressBuild(GVWndPatchDLInfo _wndDLInfo)
    {
        MgrGVFix.E_KIND[] _ekinds = Enum.GetValues(typeof(MgrGVFix.E_KIND)) as MgrGVFix.E_KIND[];
        // This is the index of the first kind not yet built; -1 means all are built.
        int _nIndex = Array.FindIndex(_ekinds, (MgrGVFix.E_KIND _kind) =>
        {
            return !MgrGVFix.Inst.IsBuild(_kind);
        });
        if (_nIndex == -1)
        {
            _wndDLInfo.Destroy();
            return;
        }
        int _cur = _nIndex;
        // With 4 kinds and first unbuilt index 1: step 2 of 4, progress 100*2/4 = 50, and the
        // label is the name of the kind whose value is min(2, 3) = 2. Integer division truncates,
        // so 3 kinds at index 0 give progress 33.
        MgrGVFix.E_KIND _eKind = (MgrGVFix.E_KIND)(Mathf.Min(1 + _cur, _ekinds.Length - 1));
        string _strLabel = _eKind.ToString();
        _wndDLInfo.SetLabel(_strLabel);
        _wndDLInfo.SetStep(1 + _cur, _ekinds.Length);
        _wndDLInfo.SetProgress(100 * (1 + _cur) / _ekinds.Length);
    }
}
