/*
 * Shows an officer card in a movable window that does not accept drag-and-drop drops. A
 * GVChildOfficer fills the window. For cards that need a frame, an invisible slave button covering
 * the whole card flips it: a half-second 180-degree Y rotation with a scale pulse, glitter
 * removed, and a FRONT or BACK command posted. Reflesh swaps the parameter and invalidates the
 * window; Rebuild recreates the parts.
 */
using UnityEngine;
using System;

public class GVWndOfficer : WndMovable {

	//コマンド
	public enum E_COM
	{
		/// <summary>
		/// Starting at 22 makes FRONT 23 and BACK 24.
		/// </summary>
		INVALID = 22,
		FRONT,
		BACK,
	}

	//ウィンドウ
	private int ID_CHILD_CARD = MgrWnd.GetNewWindowID();
	private int ID_BTN_ROTATE = MgrWnd.GetNewWindowID();

	//処理

	//コンストラクタ
	public GVWndOfficer()
	{
	}
	
	//Use this for initialization
	void Start () {
	}
	
	//Update is called once per frame
	void Update () {
		//親のアップデート
		base.Update();
	}

	//作成（継承して共通で作る事もできます）
	public override void OnCreate()
	{
		MakeParts();
		m_htCommand.Add(ID_BTN_ROTATE, new CmdTable(FUNC_BTN_ROTATE));
		
		//親のクリエイトを読んで終了
		base.OnCreate();
	}

	public static WndBase CreateFunc(InfoWnd _info)
	{
		return MgrWnd.CreateWindow<GVWndOfficer>(_info);
	}
	
	//計算幅・高さ
	public static int CalcWidth()
	{
		return GVChildOfficer.CalcWidth();
	}
	public static int CalcHeight()
	{
		return GVChildOfficer.CalcHeight();
	}

	//情報ウィンドの場合はD&Dの受け取りを除外（一個のウィンドで表示と動くのとリリースの受け取りもやるとダメ）
	public override bool IsReceiver()
	{
		return false;
	}

	public override void Rebuild()
	{
		MakeParts();
		base.Rebuild();
	}

	public void Reflesh(GVWPOfficer data)
	{
		m_infoInit.PARAM = data;
		// Setting the invalidate flag lets a later rebuild call MakeParts with the new data.
		m_bInvalidate = true;
	}

	protected void MakeParts()
	{
		GVWPOfficer param = GetParam<GVWPOfficer>();

		//リビルト対応
		MgrWnd.FindDestroy(ID_CHILD_CARD);
		MgrWnd.FindDestroy(ID_BTN_ROTATE);

		//パーツ作成
		MgrWnd.CreateWindow<GVChildOfficer>(new InfoWnd(ID_CHILD_CARD, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this){PARAM = param});

		//回転ボタン作成（フレームがあるカードのみとする）
		if(param.IsNeedFrame()){
			MgrWnd.CreateBtn(new InfoWnd(ID_BTN_ROTATE, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this, null, null){CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});
		}
	}

	protected bool FUNC_BTN_ROTATE(int _type, System.Object _param)
	{
		GVChildOfficer pChild = MgrWnd.Find(ID_CHILD_CARD) as GVChildOfficer;
		// Taps are ignored while a rotation is running, so a flip cannot restart mid-turn.
		if(pChild != null && !pChild.IsActiveTweenRot()){
			pChild.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0, 180, 0), 0.5f);
			pChild.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2(1.2f, 1.2f), 0.5f);
			pChild.DeleteGliter();

			switch(pChild.GetMode()){
			// The posted command names the side being turned to: a card now showing FRONT posts
			// BACK.
			case GVChildOfficer.E_MODE.FRONT: PostCommand(ID, (int)E_COM.BACK, _param); break;
			case GVChildOfficer.E_MODE.BACK:  PostCommand(ID, (int)E_COM.FRONT, _param); break;
			}
		}
		return true;
	}
}
