/*
 * Places a UniWebView over a 256 by 96 banner area at (16, 16) in image coordinates and loads
 * MgrGVNet.BANNER_URL into it. The view is shown once loading succeeds, hidden while the app is
 * paused and hidden again on quit. Messages the page sends are split on "://" and rebuilt into a
 * URL, which is opened outside the app when it starts with http.
 */
using System;
using UnityEngine;

public class GVWndLinkBanner : WndBase
{
    //====================================================================
    // Mess.
    //====================================================================
	private const int BANNER_X = 16;
	private const int BANNER_Y = 16;
	private const int BANNER_W = 256;
	private const int BANNER_H = 96;
	/// <summary>
	/// MSG_TRIM is removed from a message's second part, and MSG_SPLIT separates the parts.
	/// </summary>
	private const string MSG_TRIM = "banner?";
    private const string MSG_SPLIT = "://";

    //====================================================================
    // 変数.
    //====================================================================
    private UniWebView m_webViewObject = null;

    //====================================================================
    // Use this for initialization.
    //====================================================================
	public GVWndLinkBanner()
	{
		
	}
	
    //====================================================================
    // Use this for initialization.
    //====================================================================
    public void Start()
    {
        base.Start();
    }

    //====================================================================
    // Update is called once per frame
    //====================================================================
    public void Update()
    {
        base.Update();
    }

    //====================================================================
    //====================================================================
	public override void OnCreate()
	{
        // バナーをブラウザで開く.
        m_webViewObject = gameObject.AddComponent<UniWebView>();
        // Both handlers are attached before Load, so the load result and any page message reach
        // this window.
        m_webViewObject.OnReceivedMessage += OnReceivedMessage;
        m_webViewObject.OnLoadComplete += OnLoadComplete;
        m_webViewObject.backButtonEnable = false;
        m_webViewObject.SetUseWideViewPort(true);
        var rc = new Rect(BANNER_X, BANNER_Y, BANNER_W, BANNER_H);
        // The banner rect is converted to screen pixels, and width and height then hold the screen
        // space left to its right and below it. For example, a converted rect at x 32 with width
        // 512 on a 1920-wide screen leaves 1920 - 544 = 1376.
        rc = MgrSystem.Inst.ImageToReal(rc);
        int width = UniWebViewHelper.screenWidth - ((int)rc.x + (int)rc.width);
        int height = UniWebViewHelper.screenHeight - ((int)rc.y + (int)rc.height);
        // UniWebViewEdgeInsets takes top, left, bottom and right, so the view fills only the
        // banner rect.
        m_webViewObject.insets = new UniWebViewEdgeInsets((int)rc.yMin, (int)rc.xMin, height, width);
        m_webViewObject.url = MgrGVNet.BANNER_URL;
        m_webViewObject.Load();

        base.OnCreate();
	}

    //====================================================================
    // Sizeを計算する.
    //
    // @return 幅
    //====================================================================
    public static int CalcWidth()
    {
        return BANNER_W;
    }

    //====================================================================
    // Sizeを計算する.
    //
    // @return 高さ
    //====================================================================
    public static int CalcHeight()
    {
        return BANNER_H;
    }

    //====================================================================
    // アプリケーションのポーズ状態が変わったら呼ばれる .
    //
    // @param _bPauseStatus アプリケーションのポーズ状態
    //====================================================================
    private void OnApplicationPause(bool _bPauseStatus)
    {
        // Unity passes true when the app pauses, hiding the view, and false on resume, showing it
        // again.
        if (false == _bPauseStatus) { m_webViewObject.Show(); }
        else                        { m_webViewObject.Hide(); }
    }

    //====================================================================
    // アプリケーションの終了直前に呼ばれる.
    //====================================================================
    private void OnApplicationQuit()
    {
        m_webViewObject.Hide();
    }

    //====================================================================
    // ページの読み込みが終了したら呼ばれる.
    //
    // @param webView WebViewObjectのインスタンス
    // @param success 読み込みの成否.
    //                ※本当に読み込みが成功したかはHTTPステータスコードで確認するべき
    // @param errorMessage 読み込み失敗時のエラーメッセージ. 成功時は空の文字列
    //====================================================================
    private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        // The view is shown only after a successful load; on failure the error is logged and
        // nothing else changes.
        if (success)
        {
            webView.Show();
        }
        else
        {
            Debug.Log("Something wrong in webview loading: " + errorMessage);
        }
    }

    //====================================================================
    // JSから通知を受け取ったら呼ばれる.
    //
    // @param webView WebViewObjectのインスタンス
    // @param message スキーム情報を含んだデータ伝達用オブジェクト
    //====================================================================
    private void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        var rawMessage = message.rawMessage;

        // スキーム情報を分析.
        var kvs = rawMessage.Split(new string[] { MSG_SPLIT }, StringSplitOptions.None);
        if (3 <= kvs.Length)
        {
            // 前処理済みのスキーマ情報へ変換させる.
            var scheme      = kvs[1].Replace(MSG_TRIM, string.Empty);
            // The rest, from the third part on, is joined back with its separators.
            var value       = string.Join(MSG_SPLIT, kvs, 2, kvs.Length - 2);
            var absoluteURL = string.Format("{0}://{1}", scheme, value);

            // ウィンドウを開く.
            if (absoluteURL.StartsWith("http")) { Application.OpenURL(absoluteURL); }
        }
    }
}
