/*
 * Opens the asset loading screen. OnCreate starts a TITLE-type view at the 960 by 600 base size,
 * then creates one load info child window at a fixed point with this view as its parent, before
 * calling base.OnCreate.
 */
using UnityEngine;


public class GVWndLoadAssetView : GVWndViewBase
{
    /// <summary>
    /// ウインドウのID
    /// </summary>
    int ID_WND_LOAD_INFO = MgrWnd.GetNewWindowID();

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public GVWndLoadAssetView()
    {
    }

    /// <summary>
    /// 初期化関数.
    /// </summary>
    public new void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 更新時に呼ぶ関数.
    /// </summary>
    public new void Update()
    {
        base.Update();
    }

    /// <summary>
    /// 開始時の処理.
    /// </summary>
    public override void OnCreate()
    {
        int nX = 0;
        int nY = 0;
        int nWidth = GVWndViewBase.CalcWidth();
        int nHeight = GVWndViewBase.CalcHeight();

        // Viewを開始.
        base.MakeView(GVWndViewBase.E_VIEW_TYPE.TITLE, new Rect(nX, nY, nWidth, nHeight));

		// Uses the per-instance id ID_WND_LOAD_INFO, taken from MgrWnd at construction. No other
		// member here reads it, so the window is not looked up again after creation.
		InfoWnd info = new InfoWnd(ID_WND_LOAD_INFO,
                                    268,
                                    415,
                                    GVWndPatchDLInfo.CalcWidth(),
                                    GVWndPatchDLInfo.CalcHeight(), this);
        MgrWnd.CreateWindow<GVWndAssetLoadInfo>(info);

        base.OnCreate();
    }

    /// <summary>
    /// メソッド GVWndLoadAssetView::CalcWidth()
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    /// <summary>
    /// メソッド GVWndLoadAssetView::CalcHeight()
    /// </summary>
    public static int CalcHeight()
    {
        return 600;
    }
}
