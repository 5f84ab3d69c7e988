/*
 * Shows the news page in a UniWebView attached to this window's GameObject. OnCreate wires the
 * load and message callbacks, reserves a bottom inset for the menu, loads INFO_URL and adds a
 * return button. The page becomes visible only after a successful load. The return button and a
 * "close" message from the page both go through CloseWebView. Window Show/Hide and application
 * pause or quit are mirrored onto the web view.
 */
using UnityEngine;
using System;

public class GVWndNews : WndBase {

	//定数
	private const string MSG_PATH = "close";

	//UniWebView
	private UniWebView m_webViewObject;

	//ボタン
	private int ID_BTN_RETURN = MgrWnd.GetNewWindowID();

	//処理

	//コンストラクタ
	public GVWndNews()
	{
	}

	//Use this for initialization
	void Start () {
		//親のスタートを読んで終了
		base.Start();
	}

	//Update is called once per frame
	void Update () {
		//親のアップデート
		base.Update();
	}

	//作成（継承して共通で作る事もできます）
	public override void OnCreate()
	{
		m_webViewObject = gameObject.AddComponent<UniWebView>();
		m_webViewObject.OnReceivedMessage += OnReceivedMessage;
		m_webViewObject.OnLoadComplete += OnLoadComplete;

		// バックキーを無効に
		m_webViewObject.backButtonEnable = false;

		// スケールに合わせます
		m_webViewObject.SetUseWideViewPort(true);

		// ズームインズームアウトを有効に
		m_webViewObject.LoadWithOverviewMode(true);

		// 下メニューの高さの追加（画面横幅(近似値)*割合+スワイプ領域=実質高さ）
		int height = MgrSystem.GetRealOffsetY() + UniWebViewHelper.screenHeight * 15 / 100;
		// For example, a screen height of 1000 and a real Y offset of 20 give a bottom inset of 20
		// + 150 = 170.
		m_webViewObject.insets = new UniWebViewEdgeInsets(0, 0, height, 0);

		m_webViewObject.url = MgrGVNet.INFO_URL;
		m_webViewObject.Load();

		//閉じるボタン
		IWBtnBtnRB cBtnReturn = new IWBtnBtnRB(ID_BTN_RETURN, 7, 80, 25, this);
		string capRetrun = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME);
		cBtnReturn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, capRetrun);
		GVWndComBtn.CreateFunc(cBtnReturn);
		RegCommand(ID_BTN_RETURN, new CmdTable(FUNC_BTN_RETURN));

		//親のクリエイトを読んで終了
		base.OnCreate();
	}
	
	//計算幅・高さ
	public static int CalcWidth()
	{
		return 960;
	}
	public static int CalcHeight()
	{
		return 600;
	}

	public void CloseWebView()
	{
		// Posts a COMMAND addressed to this window's own ID instead of closing anything directly.
		PostCommand(ID, (int)E_COMMAND_TYPE.COMMAND, null);
	}

	public override void Show()
	{
		base.Show();
		// The null check covers Show/Hide calls that arrive before OnCreate has created the web
		// view.
		if(m_webViewObject != null){
			m_webViewObject.Show();
		}
	}
	public override void Hide()
	{
		base.Hide();
		if(m_webViewObject != null){
			m_webViewObject.Hide();
		}
	}

	void OnApplicationPause(bool _bPauseStatus)
	{
		if(!_bPauseStatus){
			m_webViewObject.Show();
		} else {
			m_webViewObject.Hide();
		}
	}

	void OnApplicationQuit(){
		m_webViewObject.Hide();
	}

	protected bool FUNC_BTN_RETURN(int _type, System.Object _param)
	{
		switch(_type){
		case (int)E_COMMAND_TYPE.COMMAND:
			CloseWebView();
			return true;
		}
		// Command types other than COMMAND are reported as not handled.
		return false;
	}

	void OnLoadComplete(UniWebView webView, bool success, string errorMessage) {
		if (success) {
			webView.Show();
		} else {
			// A failed load is only logged, so the web view stays hidden while the return button
			// remains usable.
			Debug.Log("Something wrong in webview loading: " + errorMessage);
		}
	}

	void OnReceivedMessage(UniWebView webView, UniWebViewMessage message) {
		// The comparison is exact and case-sensitive, so only the path "close" triggers closing.
		if (string.Equals(message.path, MSG_PATH)) {
			CloseWebView();
		}
	}
}
