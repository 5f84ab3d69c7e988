// Stand-in for the UniWebView plugin: a web view with no screen of its own. It keeps the url, the
// insets (its frame inside the screen), the options set and whether it is shown. Load fetches the
// url over HTTP (or from a file) and calls OnLoadComplete with the outcome on the next frame.
// Pages run no script here, so no page sends OnReceivedMessage.
// It takes the plugin types the game holds (UniWebViewEdgeInsets, UniWebViewMessage), so it is
// compiled into the game: see UniWebView.projitems.
using System;
using System.Net;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
	public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);

	public event LoadCompleteDelegate OnLoadComplete;
	public event ReceivedMessageDelegate OnReceivedMessage;

	public string url;
	public UniWebViewEdgeInsets insets = new UniWebViewEdgeInsets(0, 0, 0, 0);
	public bool backButtonEnable = true;

	bool mShown;
	bool mUseWideViewPort;
	bool mLoadWithOverviewMode;
	string mContent;

	readonly object mLock = new object();
	bool mLoadDone;
	bool mLoadSuccess;
	string mLoadResult;
	WebClient mClient;

	/// <summary>True between Show and Hide.</summary>
	public bool shown { get { return mShown; } }

	/// <summary>The page last loaded, or null.</summary>
	public string content { get { return mContent; } }

	public bool useWideViewPort { get { return mUseWideViewPort; } }

	public bool loadWithOverviewMode { get { return mLoadWithOverviewMode; } }

	public void SetUseWideViewPort(bool use)
	{
		mUseWideViewPort = use;
	}

	public void LoadWithOverviewMode(bool overview)
	{
		mLoadWithOverviewMode = overview;
	}

	public void Show()
	{
		mShown = true;
	}

	public void Hide()
	{
		mShown = false;
	}

	/// <summary>Starts loading url; a load still running is cancelled.</summary>
	public void Load()
	{
		CancelLoad();
		lock (mLock) { mLoadDone = false; }

		Uri uri;
		if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
		{
			Finish(false, "Bad url: " + url);
			return;
		}

		WebClient client = new WebClient();
		client.Encoding = System.Text.Encoding.UTF8;
		client.DownloadStringCompleted += (sender, e) =>
		{
			if (e.Cancelled) return;
			if (e.Error != null) Finish(false, e.Error.Message);
			else Finish(true, e.Result);
		};
		mClient = client;
		client.DownloadStringAsync(uri);
	}

	void Finish(bool success, string result)
	{
		lock (mLock)
		{
			mLoadDone = true;
			mLoadSuccess = success;
			mLoadResult = result;
		}
	}

	void CancelLoad()
	{
		if (mClient != null)
		{
			mClient.CancelAsync();
			mClient = null;
		}
	}

	void Update()
	{
		bool done, success;
		string result;
		lock (mLock)
		{
			done = mLoadDone;
			success = mLoadSuccess;
			result = mLoadResult;
			mLoadDone = false;
		}
		if (!done) return;

		mClient = null;
		if (success) mContent = result;
		if (OnLoadComplete != null) OnLoadComplete(this, success, success ? null : result);
	}

	void OnDestroy()
	{
		CancelLoad();
	}
}
