using UnityEngine;

public class GVWndLogoExView : GVWndViewBase
{
	/// <summary>
	/// This id is drawn from MgrWnd per instance and reused by ShowLogo and HideLogo to find the
	/// sprite.
	/// </summary>
	private int ID_WND_LOGO = MgrWnd.GetNewWindowID();

    /// <summary>
    /// コピーライトの背景
    /// </summary>
    private int ID_WND_COPYRIGHT_BACK = MgrWnd.GetNewWindowID();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GVWndLogoExView()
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
		base.MakeView(GVWndViewBase.E_VIEW_TYPE.TITLE, new Rect(nX, nY, nWidth, nHeight));

		// ロゴを生成
		IWLogos logo = new IWLogos(ID_WND_LOGO, E_SYS_LOGO.LOGO_D, 0, 0, nWidth, nHeight, this);
        // The logo is created as a sprite through CreateSpr, covering the whole view from 0,0.
        MgrWnd.CreateSpr(logo);

        base.OnCreate();
    }

    /// <summary>
    /// メソッド GVWndLogoExView::CalcWidth()
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    /// <summary>
    /// メソッド GVWndLogoExView::CalcHeight()
    /// </summary>
    public static int CalcHeight()
    {
        return 600;
    }
    
    /// <summary>
    /// ロゴを表示する
    /// </summary>
    public void ShowLogo()
    {
		WndBase logo = MgrWnd.Find(ID_WND_LOGO);
		if (null != logo) { logo.Show(); }
	}

    /// <summary>
    /// ロゴを隠す
    /// </summary>
    public void HideLogo()
    {
		WndBase logo = MgrWnd.Find(ID_WND_LOGO);
		if (null != logo) { logo.Hide(); }
	}

    /// <summary>
    /// コピーライトを表示する.
    /// </summary>
    public void ShowCopyRight()
    {
		WndBase copyRightBack = MgrWnd.Find(ID_WND_COPYRIGHT_BACK);
		if (null != copyRightBack)
		{
			copyRightBack.Show();
		}
		else
		{
			CreateCopyRightInfo();
		}
	}

    /// <summary>
    /// コピーライトを隠す.
    /// </summary>
    public void HideCopyRight()
    {
		WndBase copyRightBack = MgrWnd.Find(ID_WND_COPYRIGHT_BACK);
		if (null != copyRightBack)
		{
			copyRightBack.Hide();
		}
	}

    /// <summary>
    /// コピーライトを生成する.
    /// </summary>
    public void CreateCopyRightInfo()
    {
	}
}
