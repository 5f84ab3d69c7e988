/*
 * Builds the login screen. When MgrGVNet.CLIENT_IP is still empty, BuildScene sends a CHECK_STATUS
 * request with empty tokens, an empty OS and platform 0, and both its success and error callbacks
 * go on to MakeLoginView. Otherwise MakeLoginView runs at once. MakeLoginView is the only place
 * this scene calls MgrScene.FinishBuild, so the build completes only once the login view exists.
 */
using UnityEngine;

public class SceneLogin : SceneBase
{
    int ID_WND_LOGIN_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneLogin () : base () {}
    //-----------------------------------
	void Start () {
        base.Start();

        //画面，カメラの初期化
        MgrGVCamera.Inst.SetCurrentCamera( MgrGVCamera.E_KIND.MAIN );
        MgrGVCamera.Inst.GetCurrentCamera().InitPos();
	}
    //-----------------------------------
    void Update () {
        base.Update();
	}
    //-----------------------------------
    void OnGUI () {
        DisplayProgressOfCacheLoad();
    }
    //-----------------------------------
    /// <summary>
    /// シーン作成
    /// </summary>
    public override void BuildScene()
    {
        // An empty CLIENT_IP takes the request path; any other value skips the network round trip.
        if( MgrGVNet.CLIENT_IP == string.Empty )
        {
            S_SEND_CHECK_STATUS_DATA pStatusData = new S_SEND_CHECK_STATUS_DATA();
            pStatusData.TOKEN_FORMER = string.Empty;
            pStatusData.TOKEN_NEW = string.Empty;
            pStatusData.OS = string.Empty;
            pStatusData.PLATFORM = 0;
            MgrGVProtcol.Send( E_PROTO.CHECK_STATUS, pStatusData );
            MgrGVProtcol.RegCallBack( E_PROTO.CHECK_STATUS, CB_CHECK_STATUS_S, CB_CHECK_STATUS_E );
        }
        else
        {
            MakeLoginView();
        }
    }
    //-----------------------------------
    //-----------------------------------
    public bool CB_CHECK_STATUS_S( E_PROTO _proto, object _param )
    {
        S_RECV_CHECK_STATUS_DATA pDataRecv = _param as S_RECV_CHECK_STATUS_DATA;
        // The received status is handed to MgrGVNet before the view is built; the param must be an
        // S_RECV_CHECK_STATUS_DATA, because `as` yields null otherwise.
        MgrGVNet.Inst.SetInfo( pDataRecv );
        MakeLoginView();
        return true;
    }
	/// <summary>
	/// On error the login view is still built, so the build completes.
	/// </summary>
	public bool CB_CHECK_STATUS_E( E_PROTO _proto, object _param )
    {
        MakeLoginView();
        return true;
    }
    //-----------------------------------
    private void MakeLoginView()
    {
        //ログイン情報
       InfoWnd pInfo = new InfoWnd(ID_WND_LOGIN_VIEW, 0, 0, GVWndLoginView.CalcWidth(), GVWndLoginView.CalcHeight());
       // The login view uses this scene's generated ID and a size from GVWndLoginView.CalcWidth
       // and CalcHeight.
       MgrWnd.CreateWindow<GVWndLoginView>( pInfo );

       //シーン作成完了
       MgrScene.FinishBuild();
    }
    //-----------------------------------
    private void DisplayProgressOfCacheLoad() {
    }
}
