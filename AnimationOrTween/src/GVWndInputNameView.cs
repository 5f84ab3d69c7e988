/*
 * Builds the name input screen. OnCreate lays out a full-size INPUT_NAME view, opens a
 * GVWndInputName child at (266, 209) under a fresh window ID, then hands over to the base class.
 */
using UnityEngine;

public class GVWndInputNameView : GVWndViewBase {

    private const int INPUT_X = 266;
    private const int INPUT_Y = 209;

    private int ID_WND_INPUT_NAME = MgrWnd.GetNewWindowID();

    public GVWndInputNameView(){}

    public void Start(){
        base.Start();
    }

    public void Update(){
        base.Update();
    }

    public override void OnCreate(){
        // 画面作成
        int x 	  = 	0;
        int y 	  = 	0;
        int width = 	GVWndViewBase.CalcWidth();
        int height= 	GVWndViewBase.CalcHeight();
        MakeView(GVWndViewBase.E_VIEW_TYPE.INPUT_NAME, new Rect(x, y, width, height));
        InfoWnd info    = new InfoWnd(ID_WND_INPUT_NAME, INPUT_X, INPUT_Y, GVWndInputName.CalcWidth(), GVWndInputName.CalcHeight(), this);
        MgrWnd.CreateWindow<GVWndInputName>(info);
        base.OnCreate();
    }
    /// <summary>
    /// Fixed 960x600 view size.
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    public static int CalcHeight()
    {
        return 600;
    }

}
