/*
 * Builds the album screen. S_INFO_SCENE only holds a view window ID. Once SceneBase startup
 * reaches BuildScene, SceneAlbum creates the player status window, switches the port-info window
 * to ALBUM, opens the album view under its own ID, registers that ID with MgrGVApp as transition
 * info and then finishes the build.
 */
using UnityEngine;

/// <summary>
/// アルバムシーン情報
/// </summary>
public class S_INFO_SCENE  {
    int m_nViewID;
    //-----------------------------------
    public S_INFO_SCENE(){
        m_nViewID = 0;
    }
    //-----------------------------------
    /// <summary>
    /// ビューウィンドウのID
    /// </summary>
    public int VIEW_ID {
        get    { return m_nViewID; }
        set    { m_nViewID = value; }
    }
}

public class SceneAlbum : SceneBase {
    /// <summary>
    /// Taken from MgrWnd.GetNewWindowID when the component is constructed, and used both for the
    /// album window and for VIEW_ID, so the two always match.
    /// </summary>
    int ID_WND_ALBUM_VIEW = MgrWnd.GetNewWindowID();
    //-----------------------------------
    public SceneAlbum () : base () {}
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
    /// <summary>
    /// シーン作成
    /// </summary>
    public override void BuildScene()
    {
        //プレイヤー資源
        GVWndPlayerStatus.Create();
        //パート情報
        GVWndPortInfo pPortWnd = MgrWnd.Find( 6 ) as GVWndPortInfo;
        pPortWnd.Change( GVWndPortInfo.E_INFO_TYPE.ALBUM );

        //アルバム
        InfoWnd pInfo = new InfoWnd(ID_WND_ALBUM_VIEW, 0, 0, GVWndAlbumView.CalcWidth(), GVWndAlbumView.CalcHeight());
        MgrWnd.CreateWindow<GVWndAlbumView>(pInfo);
        
        //遷移情報
        var pSceneInfo = new S_INFO_SCENE();
        pSceneInfo.VIEW_ID = ID_WND_ALBUM_VIEW;
        MgrGVApp.RegSceneInfo( pSceneInfo );

        //完了
        MgrScene.FinishBuild();
    }
}
