using UnityEngine;

/// <summary>
/// ログイン画面.
/// </summary>
public class GVWndLoginView : GVWndViewBase
{
	/// <summary>
    /// ウインドウのID
    /// </summary>
	private int ID_WND_LOGIN = MgrWnd.GetNewWindowID();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GVWndLoginView()
    {
    }

    /// <summary>
    /// 初期化関数
    /// </summary>
    public new void Start()
    {
        base.Start();
    }

    /// <summary>
    /// 更新時に呼ぶ関数
    /// </summary>
    public new void Update()
    {
        base.Update();
	}

    /// <summary>
    /// 開始時の処理
    /// </summary>
    public override void OnCreate()
    {
        int nX = 0;
        int nY = 0;
        int nWidth = GVWndViewBase.CalcWidth();
        int nHeight = GVWndViewBase.CalcHeight();
		
		// Viewを開始
		base.MakeView(GVWndViewBase.E_VIEW_TYPE.LOGIN, new Rect(nX, nY, nWidth, nHeight));

        // ログイン画面ウインドウを生成
		MgrWnd.CreateWindow<GVWndLogin>(new InfoWndC(ID_WND_LOGIN, 0, 0, GVWndLogin.CalcWidth(), GVWndLogin.CalcHeight(), null));

        base.OnCreate();
    }

    /// <summary>
    /// メソッド GVWndLoginView::CalcWidth()
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    /// <summary>
    /// メソッド GVWndLoginView::CalcHeight()
    /// </summary>
    public static int CalcHeight()
    {
        return 600;
    }
}
