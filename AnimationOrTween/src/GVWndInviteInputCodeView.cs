/*
 * Builds a full-screen view of type INPUT_INVITE and, in OnCreate, places one invite-code input
 * child window at a fixed point inside it. MakeView runs first. The child window is then created
 * through MgrWnd with this view as its parent, and base.OnCreate is called last. The static
 * CalcWidth and CalcHeight report a 960 by 600 size.
 */
using UnityEngine;

public class GVWndInviteInputCodeView : GVWndViewBase
{
	/// <summary>
    /// ウインドウの座標
	/// </summary>
	private const int INPUT_X = 208;
	/// <summary>
	/// INPUT_X and INPUT_Y are passed straight into the child window's InfoWnd as its position.
	/// </summary>
	private const int INPUT_Y = 124;
	
    /// <summary>
    /// ウインドウのID
    /// </summary>
	private int ID_WND_INVITE_INPUT_CODE = MgrWnd.GetNewWindowID();
	
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GVWndInviteInputCodeView()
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
    /// 開始時に呼ぶ関数
    /// </summary>
    public override void OnCreate()
    {
        int nX = 0;
        int nY = 0;
        int nWidth = GVWndViewBase.CalcWidth();
        int nHeight = GVWndViewBase.CalcHeight();
		
		// Viewを開始
		base.MakeView(GVWndViewBase.E_VIEW_TYPE.INPUT_INVITE, new Rect(nX, nY, nWidth, nHeight));
        
        // 入力ウインドウを生成
        InfoWnd info = new InfoWnd(ID_WND_INVITE_INPUT_CODE, INPUT_X, INPUT_Y, GVWndInviteInputCode.CalcWidth(), GVWndInviteInputCode.CalcHeight(), this);
        MgrWnd.CreateWindow<GVWndInviteInputCode>(info);
        
        base.OnCreate();
    }

    /// <summary>
    /// メソッド GVWndInviteInputCodeView::CalcWidth()
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    /// <summary>
    /// メソッド GVWndInviteInputCodeView::CalcHeight()
    /// </summary>
    public static int CalcHeight()
    {
        return 600;
    }
}
