/*
 * Builds the invite code entry screen. After the main camera is reset, BuildScene opens only the
 * code input view, with no status or port-info window, registers its generated ID as transition
 * info and finishes the build.
 */
using UnityEngine;

public class SceneInviteInputCode : SceneBase
{
	//------------------------------------------
	int ID_WND_INVITE_INPUT_CODE_VIEW = MgrWnd.GetNewWindowID();

	//------------------------------------------
	public SceneInviteInputCode () : base () {
	}
	//------------------------------------------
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
		InfoWnd pInfo = new InfoWnd(ID_WND_INVITE_INPUT_CODE_VIEW, 0, 0,
			GVWndInviteInputCodeView.CalcWidth(), GVWndInviteInputCodeView.CalcHeight());
		MgrWnd.CreateWindow<GVWndInviteInputCodeView>( pInfo );

		//遷移情報
		var pSceneInfo = new S_INFO_SCENE();
		pSceneInfo.VIEW_ID = ID_WND_INVITE_INPUT_CODE_VIEW;
		// VIEW_ID matches the window created above because both use the same field.
		MgrGVApp.RegSceneInfo( pSceneInfo );

		//完了
		MgrScene.FinishBuild();
	}
}
