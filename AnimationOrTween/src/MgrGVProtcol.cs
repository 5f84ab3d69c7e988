/*
 * Runs protocol requests one at a time through a three-state machine whose work is done by
 * coroutines that Update starts by name. Send parks the first request in READY while the send key
 * is still empty; CoReady then downloads two asset bundles, stores their texts as the keys in
 * MgrGVNet and passes the parked request to SendInternal. SendInternal switches to SENDING, and
 * CoSending hands the request to the web layer and waits for it. It then returns to NONE and
 * dispatches the result to the callback registered for that protocol, or on failure to ErrorHandle
 * and then the error callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

using Diagnostics = System.Diagnostics;

//----------------------------------------------------
// @return none.
//
// @brief GV プロトコル 管理クラス
//----------------------------------------------------
/// <summary>
/// GV プロトコル 管理クラス
/// </summary>
public class MgrGVProtcol : MonoBehaviour {
	//----------------------------------------------------
	// 定数
	//----------------------------------------------------
	public static string[] STR_COROUTINE	= new string[]
	{
		string.Empty,
		"CoSending"
		,"CoReady"
	};

	//----------------------------------------------------
	// 構造体 定義
	//----------------------------------------------------
	/// <summary>
	/// protocolコールバック
	/// </summary>
	public delegate bool CallBackProtocol( E_PROTO _proto, object _param );
	
	//----------------------------------------------------
	// 列挙型
	//----------------------------------------------------
	/// <summary>
	/// 状態
	/// </summary>
	public enum E_STATE {
		/// <summary>
		/// Enum order is the index into STR_COROUTINE: NONE=0 maps to the empty name (no
		/// coroutine), SENDING=1 to CoSending and READY=2 to CoReady. A new state needs an entry at
		/// the same position.
		/// </summary>
		NONE,
		SENDING,
		READY
	};

	//----------------------------------------------------
	// メンバー変数
	//----------------------------------------------------
	/// <summary>
	/// Web
	/// </summary>
	private GV5WebProtocolWWW m_Web;
	/// <summary>
	/// 状態
	/// </summary>
	private E_STATE m_eState = E_STATE.NONE;
	/// <summary>
	/// 現在のコルーチン
	/// </summary>
	private string m_strCoroutine;
	/// <summary>
	/// プロトコル
	/// </summary>
	private E_PROTO m_eProtcol;
	/// <summary>
	/// 送信パラメーター
	/// </summary>
	private object m_objParam;
	/// <summary>
	/// 前回の送信結果
	/// </summary>
	private E_PROTO_RESULT m_eLastResult = E_PROTO_RESULT.SUCCESS;
	/// <summary>
	/// 通信接続用アイコン
	/// </summary>
	private int ID_CHILD_CONNECTING = MgrWnd.GetNewWindowID();
	/// <summary>
	/// ハートビートの間隔
	/// </summary>
	private float MAX_HEART_BEAT = 300f;
	/// <summary>
	/// ハートビートの経過時間
	/// </summary>
	private float m_fHeartBeatTime = 0f;

	/// <summary>
	/// コールバック
	/// </summary>
	protected Dictionary<E_PROTO, CallBackProtocol> m_htCallBack;

	/// <summary>
	/// エラー用コールバック
	/// </summary>
	protected Dictionary<E_PROTO, CallBackProtocol> m_htCallBackError;	
	
	/// <summary>
	/// エラーハンドル
	/// </summary>
	private ErrorHandle m_rErrHandle;

	/// <summary>
	/// ユーザー選択ウィンドウが開かれているか
	/// </summary>
	private bool IsWaitUserChoide;

	/// <summary>
	/// 事前取得したプロトコル
	/// </summary>
	private E_PROTO m_eProtoReady;
	/// <summary>
	/// 事前取得したパラメータ
	/// </summary>
	private object m_rParamReady;

	//---------------------------------------------
	// Property
	//---------------------------------------------
	/// <summary>
	/// Singleton
	/// </summary>
	private static MgrGVProtcol instance = null;
	/// <summary>
	/// Same lookup as MgrGVNet.Inst: a scene component, then the MgrNet/MgrGVProtcol prefab, then a
	/// new GameObject, parented under Managers.
	/// </summary>
	public static MgrGVProtcol Inst{
		get{
			if(instance == null){
				instance = FindObjectOfType( typeof(MgrGVProtcol) ) as MgrGVProtcol;
				if(instance == null){
					GameObject goPrefab = Instantiate( Resources.Load("MgrNet/MgrGVProtcol") ) as GameObject;
					if( goPrefab != null ){
						instance = goPrefab.GetComponent<MgrGVProtcol>();
					}
					
					if( instance == null ){
						GameObject go = new GameObject("MgrGVProtcol");
						instance = go.AddComponent<MgrGVProtcol>();
					}
					
					GameObject goManager = GameObject.Find( "Managers" );
					if( goManager == null ){
						goManager = new GameObject("Managers");
						DontDestroyOnLoad( goManager );
					}
					
					// シーン切替で破棄
					instance.transform.parent = goManager.transform;
				}

				// instance is assigned before this call, so the use of Inst inside InitInternal
				// returns it instead of recursing.
				instance.InitInternal();
			}

			return instance;
		}
	}

	/// <summary>
	/// 最終プロトコルの受信データ
	/// </summary>
	public string LAST_JSON{
		get{
			// Empty until InitInternal has created the web layer.
			return (m_Web != null) ? m_Web.LAST_JSON : string.Empty;
		}
	}
	
	/// <summary>
	/// メンテナンスか判定
	/// </summary>
	public bool IS_MAINTENANCE{
		get{
			return ErrorHandle.IS_MAINTENANCE;
		}
	}

	//----------------------------------------------------
	// メンバー関数
	//----------------------------------------------------
	#region Public methods
	/// <summary>
	/// Start
	/// </summary>
	void Start(){
	}
	/// <summary>
	/// Update
	/// </summary>
	void Update(){
		// The timer grows by MgrSystem.DeltaTime and SendInternal zeroes it, so any request
		// postpones the heartbeat. After a failed result no heartbeat fires until a later request
		// succeeds.
		m_fHeartBeatTime += MgrSystem.DeltaTime();
		if( m_fHeartBeatTime > MAX_HEART_BEAT 
		 && m_eLastResult == E_PROTO_RESULT.SUCCESS ){
			SendHeartBeat();
		}

		// Webの更新
		m_Web.Update();

		// Stateに変更がある場合はコルーチンの切替を行う
		string strCorutine = STR_COROUTINE[(int)m_eState];
		// ChangeState clears m_strCoroutine, so on the next Update the name differs and the
		// coroutine for the new state starts. A state change therefore takes effect one frame
		// later, and NONE starts nothing.
		if( strCorutine != string.Empty
		 && strCorutine != m_strCoroutine ){
			StopCoroutine( m_strCoroutine );
			StartCoroutine( strCorutine );
			m_strCoroutine = strCorutine;
		}
	}

	public static void RegCallBack( E_PROTO _proto, CallBackProtocol _callback, CallBackProtocol _error = null ){
		Inst.RegCallBackInternal( _proto, _callback, _error );
	}

	/// <summary>
	/// プロトコル送信
	/// </summary>
	/// <param name="_proto">プロトコル</param>
	/// <param name="_param">パラメータ</param>
	public static void Send( E_PROTO _proto, object _param ){
		// シーン切替中は送らない
		if( MgrScene.IsCHANGE ){
			// Requests made while MgrScene reports a scene change are dropped without a log.
			return;
		}

		// An empty send key means the keys have not been fetched. Only one request can wait for
		// them; a second one made during READY is logged and discarded.
		if( MgrGVNet.ENC_KEY == string.Empty ){
			// 鍵の準備中は送らない
			if( Inst.m_eState == E_STATE.READY ){
				Debug.LogError( Inst.m_eProtoReady + "の送信準備中です、プロトコルが破棄されました：" + _proto );
				return;
			}
			// 鍵を準備する
			Inst.m_eProtoReady = _proto;
			// The request is stashed before the state change so that CoReady can send it once the
			// keys arrive.
			Inst.m_rParamReady = _param;
			Inst.ChangeState( E_STATE.READY );

		} else {
			Inst.SendInternal( _proto, _param );
		}
	}

	/// <summary>
	/// 再送信
	/// </summary>
	public static void Resend(){
		// Repeats the last protocol and parameter given to SendInternal. It skips the scene-change
		// and key checks of Send, but it is still dropped while SENDING.
		Inst.SendInternal( Inst.m_eProtcol, Inst.m_objParam );
	}

	/// <summary>
	/// 通信中か判定
	/// </summary>
	/// <returns>通信中: true</returns>
	public bool IsConnecting(){
		return m_eState == E_STATE.SENDING;
	}

	public void CallBackFromJavaScriptFunction( string strParam ){
		m_Web.CallBackFromJavaScriptFunction( strParam );
	}

	/// <summary>
	/// 再取得
	/// </summary>
	public void NotifyJewelUpdate( string _skuId ) {
		m_Web.NotifyJewelUpdate(_skuId);
	}

	public void HideInput(string strParam)
	{
		m_Web.HideInput(strParam);
	}

	/// <summary>
	/// ウィンドウ表示無しで宝石情報再取得.
	/// </summary>
	public void NotifyJewelUpdateNoWnd()
	{
		m_Web.NotifyJewelUpdateNoWnd();
	}

	/// <summary>
	/// アプリ再起動.
	/// </summary>
	public void Restart () {
		m_rErrHandle.LogoutAndCheckAssert();
	}
	#endregion
	
	#region Protected methods
	/// <summary>
	/// 初期化(インスタンス取得と普通は重複しないのでshould)
	/// </summary>
	protected void InitInternal(){
		// Web通信
		m_Web = new GV5WebProtocolWWW();

		// コールバック
		m_htCallBack = new Dictionary<E_PROTO, CallBackProtocol>();

		// エラー用コールバック
		m_htCallBackError = new Dictionary<E_PROTO, CallBackProtocol>();
		
		// エラーハンドル
		m_rErrHandle = new ErrorHandle();

		// ハートビートコールバック
		Inst.RegCallBackInternal( E_PROTO.HEART_BEAT, CB_HEART_BEAT, null );
	}

	/// <summary>
	/// ハートビート
	/// </summary>
	protected void SendHeartBeat(){
		// 送信タイマー増加量初期化
		m_fHeartBeatTime = 0f;
	}

	// プロトコル種別毎のコールバック
	protected bool CB_HEART_BEAT( E_PROTO eProto, object rParam ){
		// とくになにもしない
		return true;
	}

	/// <summary>
	/// コールバック登録
	/// </summary>
	/// <param name="_proto">プロトコル</param>
	/// <param name="_callback">登録コールバック</param>
	public void RegCallBackInternal( E_PROTO _proto, CallBackProtocol _callback , CallBackProtocol _error ){
		// Both maps change together, so each protocol has an entry in each. A null error callback
		// is stored and then skipped at dispatch.
		if( m_htCallBack.ContainsKey( _proto ) ){
			m_htCallBack.Remove( _proto );
			m_htCallBackError.Remove( _proto );
		}
		m_htCallBack.Add( _proto, _callback );
		m_htCallBackError.Add( _proto, _error );
	}

	/// <summary>
	/// プロトコル送信
	/// </summary>
	/// <param name="_proto">プロトコル</param>
	public void SendInternal( E_PROTO _proto, object _param ){
		// 通信中は送らない
		if( m_eState == E_STATE.SENDING ){
			// Only one request is in flight at a time: a request made while SENDING is logged and
			// lost, not queued.
			Debug.LogError( m_eProtcol + "の送信中です、プロトコルが破棄されました：" + _proto );
			return;
		}

		// タイマーの初期化
		// 全てのリクエスト送信箇所からの呼び出しになるので初期化とする
		m_fHeartBeatTime = 0f;

		// プロトコル設定
		m_eProtcol = _proto;
		// These are what CoSending sends and what Resend repeats.
		m_objParam = _param;

		// 通信中アイコン生成
		CreateConnectingIcon();
		
		// 送信中
		ChangeState( E_STATE.SENDING );
	}

	public string GetWebError(){
		return m_Web.GetWebError();
	}

	#region Internal methods
	/// <summary>
	/// 状態変更
	/// </summary>
	/// <param name="_state">状態</param>
	protected void ChangeState( E_STATE _state ){
		m_eState = _state;
		// Stops the running named coroutine, which may be the caller itself, then clears the name
		// so that Update starts the new state's coroutine.
		if( m_strCoroutine != string.Empty ){
			StopCoroutine( m_strCoroutine );
		}
		m_strCoroutine = string.Empty;
	}

	#region CoRoutine
	/// <summary>
	/// 送受信
	/// </summary>
	/// <returns>コルーチン</returns>
	private IEnumerator CoSending(){
		// FATAL_ERROR stands when neither a timeout nor a JSON pack sets the result; a non-null
		// pack's PROTO_RESULT overrides TIME_OUT.
		E_PROTO_RESULT eResult = E_PROTO_RESULT.FATAL_ERROR;

		// 送信
		m_Web.Send( m_eProtcol, m_objParam );
		
		// 通信が終了するまで待つ
		while( !m_Web.IsDone() ){
			yield return null;
		}

		if( m_Web.IsTimeout() ){
			eResult = E_PROTO_RESULT.TIME_OUT;
		}

		// 通信中アイコン削除
		DestroyConnectingIcon();

		Debug.Log( "done protocol. => " + m_eProtcol );

		// 送信終了
		ChangeState( E_STATE.NONE );
		
		// 受信データの生成
		JSONPack rPack = null;
		// The state is already NONE here, so a callback can call Send for the next request without
		// it being dropped.
		try
		{
			rPack = m_Web.GetJSONPack();
		}
		catch( MissingMethodException e)
		{
			// Only MissingMethodException is caught; the pack stays null and the result falls back
			// to FATAL_ERROR or TIME_OUT.
			Debug.LogError("Unable to call the DoSomething method: " + e.Message);
		}

		if( rPack != null ) {
			eResult = (E_PROTO_RESULT)rPack.PROTO_RESULT;
		}

		// 結果を保存
		m_eLastResult = eResult;

		// コールバック
		if( eResult == E_PROTO_RESULT.SUCCESS ){
			// A successful result with no registered callback is only logged.
			if( m_htCallBack.ContainsKey( m_eProtcol ) ){
				m_htCallBack[m_eProtcol]( m_eProtcol, rPack );
			} else {
				Debug.LogError( "コールバックが登録されていません" );
			}
		} else {
			
			// エラー解析
			bool bHandle = m_rErrHandle.Handle( m_eProtcol, eResult );
			// ErrorHandle gets the failure first; the protocol's error callback runs only when
			// Handle returns false.
			if( bHandle == false ){
				if( m_htCallBackError.ContainsKey( m_eProtcol )
				 && m_htCallBackError[ m_eProtcol ] != null ){
					m_htCallBackError[m_eProtcol]( m_eProtcol, rPack );
				} else {
					Debug.LogError( m_eProtcol + ":コールバックが登録されていません" );
				}
			}
		}
		
		yield return null;
	}

	/// <summary>
	/// Fetches both keys before the parked request is sent. On a timeout it asks the user whether
	/// to retry, and on an error it ends by quitting the application.
	/// </summary>
	private IEnumerator CoReady(){
		// バンドルURLを取得
		string strInfoURL   = MgrGVBundle.Inst.GetPatchInfoURL( "patch_system_info"    );
		string strVersionURL = MgrGVBundle.Inst.GetPatchInfoURL( "patch_system_version" );

		// 暗号鍵を取得

		// Infoファイル
		WWW www = new WWW( strInfoURL );

		float fInfoTime = 0f;
		while( !www.isDone ){
			// Time spent while the retry dialog is open does not count toward the 5-second limit.
			if( !IsWaitUserChoide ){
				fInfoTime += MgrSystem.DeltaTime();
			}

			// After more than 5 seconds without completion the retry dialog opens. Once the user
			// chooses retry, the download restarts with the timer at 0; choosing exit quits.
			if( fInfoTime > 5f ){

				// トライアンドエラーさせる
				OpenUserChoiceWnd();
				
				while( IsWaitUserChoide ){
					yield return null;
				}
				
				// 再度通信
				www = new WWW( strInfoURL );
				fInfoTime = 0f;
				
				Debug.LogError( "再試行します:" + strInfoURL );
			}

			yield return null;
		}

		if ( www.error != null ){
			// 接続失敗したのでゲームを終了させるダイアログ
			ConnectServerFailedDialog();
			// This dialog is given only UserChoiceQuit as a handler, and nothing else clears the
			// flag, so this wait lasts until the application exits.
			while( IsWaitUserChoide ){
				yield return null;
			}

			Debug.LogError( "[ERR]URL:" + strInfoURL + ", reason:" + www.error );

			// 接続失敗したのでゲームを終了させる
			Application.Quit();
			yield break;
		}

		// Assetの取得
		AssetBundle rInfoBundle = www.assetBundle;
		// A response that is not an asset bundle also ends the application, since the key cannot
		// be read from it.
		if( rInfoBundle == null ){
			Debug.LogError( "AssetBundle is null." + strInfoURL );
			
			// 鍵を取れていないのでゲームを終了させる
			Application.Quit();
			yield break;
		}

		// Assetのロード
		TextAsset rInfoAsset = rInfoBundle.LoadAsset( "PATCH_SYSTEM_INFO", typeof(TextAsset) ) as TextAsset;



		// Versionファイル
		www = new WWW( strVersionURL );
		
		float fVersionTime = 0f;
		while( !www.isDone ){
			if( !IsWaitUserChoide ){
				fVersionTime += MgrSystem.DeltaTime();
			}

			if( fVersionTime > 5f ){

				// トライアンドエラーさせる
				OpenUserChoiceWnd();
				
				while( IsWaitUserChoide ){
					yield return null;
				}
				
				// 再度通信
				www = new WWW( strVersionURL );
				fVersionTime = 0f;
				
				Debug.LogError( "再試行します:" + strVersionURL );
			}

			yield return null;
		}

		if ( www.error != null ){
			// 接続失敗したのでゲームを終了させるダイアログ
			ConnectServerFailedDialog();
			while( IsWaitUserChoide ){
				yield return null;
			}
			
			Debug.LogError( "[ERR]URL:" + strVersionURL + ", reason:" + www.error );

			// 接続失敗したのでゲームを終了させる
			Application.Quit();
			yield break;
		}

		// Assetの取得
		AssetBundle rVersionBundle = www.assetBundle;
		if( rVersionBundle == null ){
			Debug.LogError( "AssetBundle is null." + strVersionURL );
			
			// 鍵を取れていないのでゲームを終了させる
			Application.Quit();
			yield break;
		}
		
		// Assetのロード
		TextAsset rVersionAsset = rVersionBundle.LoadAsset( "PATCH_SYSTEM_VERSION", typeof(TextAsset) ) as TextAsset;




		// キーを保存
		MgrGVNet.ENC_KEY     = rInfoAsset.text;
		// The texts are copied into MgrGVNet before Unload(true), which also destroys the
		// TextAssets loaded from the bundles.
		MgrGVNet.ENC_RCV_KEY = rVersionAsset.text;

		// バンドルを破棄
		rInfoBundle.Unload( true );
		rVersionBundle.Unload( true );

		// 再送信
		Inst.SendInternal( Inst.m_eProtoReady, Inst.m_rParamReady );

		yield return null;
	}
	#endregion

	/// <summary>
	/// 通信状態アイコン生成
	/// </summary>
	protected void CreateConnectingIcon(){
		// API至上では作らない
		if( !MgrGVApp.IsInitStatic ){
			// No icon is made before MgrGVApp reports its static init; DestroyConnectingIcon still
			// runs later and looks the window up by ID.
			return;
		}

		// ウィンドウ情報
		InfoWnd rInfo = new InfoWnd( ID_CHILD_CONNECTING,
									 0, 0,
									 GVWndNetStatus.CalcWidth(),GVWndNetStatus.CalcHeight(),
									 null );
		rInfo.PARAM_SUBUI = new WndParamSubUIC( 0, 0
											  , GVWndNetStatus.CalcWidth()
											  , GVWndNetStatus.CalcHeight() );
		
		// 通信用アイコンウィンドウの生成
		MgrWnd.CreateSubUI<GVWndNetStatus>( rInfo
										  , 75
										  );
	}
	/// <summary>
	/// 通信状態アイコン削除
	/// </summary>
	protected void DestroyConnectingIcon(){
		// ID_CHILD_CONNECTING is taken from MgrWnd once per component, so create and destroy refer
		// to the same window.
		MgrWnd.FindDestroy( ID_CHILD_CONNECTING );
	}

	/// <summary>
	/// 接続失敗ダイアログ
	/// </summary>
	private void ConnectServerFailedDialog() {

		// Set before the dialog opens so that CoReady's wait loop holds.
		IsWaitUserChoide = true;

		Debug.Log("Failed to connect server");

		string strMessage = "無法連接伺服器";

		// 確認ダイアログを生成
		WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES,
				                                  strMessage,
												  DefsCol.UI 
												  );

		GVWndYesNo.Create( rParam,
						   UserChoiceQuit,
						   null,
						   true,
						   true );
	}
	
	/// <summary>
	/// リトライ用ダイアログ
	/// </summary>
	private void OpenUserChoiceWnd()
	{
		// すでに開いていれば何もしない
		if( IsWaitUserChoide ){
			// A second timeout while the dialog is open does not open another one.
			return;
		}
		
		Debug.Log("Time out and OpenUserChoiceWnd");
		IsWaitUserChoide = true;

		string strMessage = "無法連接伺服器，請檢查網路連接並重試";
		string strButton0 = "重試";
		string strButton1 = "退出";

		// 確認ダイアログを生成
		WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CUSTOM,
												  strMessage,
												  strButton0,
												  strButton1,
												  DefsCol.UI
												  );
		
		GVWndYesNo.Create( rParam,
						   UserChoiceRetry,
						   UserChoiceQuit,
						   true,
						   true );
	}

	/// <summary>
	/// リトライ用の選択ハンドル
	/// </summary>
	/// <param name="_param"></param>
	protected void UserChoiceRetry( object _param )
	{
		// Clearing the flag releases CoReady's wait loop, which then retries the download.
		IsWaitUserChoide = false;
	}

	/// <summary>
	/// 強制終了の選択ハンドル
	/// </summary>
	/// <param name="_param"></param>
	protected void UserChoiceQuit( object _param )
	{
		Application.Quit();
	}

	#endregion
	#endregion

	/// <summary>
	/// Number of cargo slots (one per fleet ship) a trade covers; the market holds one reserve
	/// entry per slot.
	/// </summary>
	public const int TRADE_BUY_AREA = 5;
}
