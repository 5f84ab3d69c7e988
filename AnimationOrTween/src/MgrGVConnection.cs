using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// { Mgr GV Connection }
/// </summary>
public class MgrGVConnection : MonoBehaviour {

	/// <summary>
	/// { E S T A T E }
	/// </summary>
	public enum E_STATE {
		LOGOUT,
		SENDING,
		LOGIN
	}

	// 状態
	private E_STATE m_eState;
	// ログインID
	protected 	uint		m_nLoginID;

	/// <summary>
	/// { C a l l B a c k C o n n e c t i o n }
	/// </summary>
	public delegate bool CallBackConnection(E_CONNECT _connect, object _param);
	// コールバック
	protected Dictionary<E_CONNECT, CallBackConnection>		m_htCallBack;
	// コールバックエラー
	protected Dictionary<E_CONNECT, CallBackConnection>		m_htCallBackError;

	// @ S E T S U G A N
	// An AUTH Session Token.
	protected String m_strSessionToken = string.Empty;
	// @ SESSION TOKEN
	public String SESSION_TOKEN {
		get { return m_strSessionToken; }
		set { m_strSessionToken = value; }
	}

	// インスタンス
	private static MgrGVConnection instance = null;
	public static MgrGVConnection Inst { 
		get {
			if (null == instance) {
				instance = FindObjectOfType(typeof(MgrGVConnection)) as MgrGVConnection;
				if (null == instance) {
					// プレハブをロードする
					GameObject objMgrNet = (GameObject)Instantiate(Resources.Load("MgrNet/MgrGVConnection"));
					if (null != objMgrNet) {
						instance = objMgrNet.GetComponent<MgrGVConnection>();
					}
					
					if (null == instance) {
						objMgrNet = new GameObject("MgrGVConnection");
						instance = objMgrNet.AddComponent<MgrGVConnection>();
					}

					GameObject objMgr = GameObject.Find("Managers");
					if (null == objMgr) {
						objMgr = new GameObject("Managers");
						GameObject.DontDestroyOnLoad(objMgr);
					}
					instance.transform.parent = objMgr.transform;
				}
				instance.InitInternal();
			}

			return instance;
		}
	}

	// ログインIDを取得
	public uint LOGIN_ID { get{ return m_nLoginID; } }


	/// <summary>
	/// { S t a r t }
	/// </summary>
	void Start() {
	}

	/// <summary>
	/// { R e g C a l l B a c k }
	/// </summary>
	public void RegCallBack(E_CONNECT _connect, CallBackConnection _callback, CallBackConnection _error) {
		// コールバック登録済みなら移行しない
		if (m_htCallBack.ContainsKey(_connect)) {
			return;
		}
		// コールバックを登録
		m_htCallBack.Add(_connect, _callback);
		// エラーコールバックを登録
		m_htCallBackError.Add(_connect, _error);
	}

	/// <summary>
	/// { L o g i n }
	/// </summary>
	public void Login(uint nLoginID) {
		MgrGVProtcol.RegCallBack(E_PROTO.LOGIN, new MgrGVProtcol.CallBackProtocol(CB_LOGIN_SUCCESS), new MgrGVProtcol.CallBackProtocol(CB_LOGIN_FAILED));
		m_nLoginID = nLoginID;
		CayenneLoginCheck();
	}

	/// <summary>
	/// Send Login Protocol
	/// </summary>
	private void SendLoginProtocol() {
		S_SEND_LOGIN_DATA data = new S_SEND_LOGIN_DATA();
		data.DERIVATION = MgrGVPlayer.SYSTEM.DERIVATION;
		
		MgrGVProtcol.Send(E_PROTO.LOGIN, data);
	}
	
	/// <summary>
	/// Cayenne Login Check
	/// </summary>
	public void CayenneLoginCheck(){
		if(CayenneSDK.Inst.LOGIN_USER_ID == null || CayenneSDK.Inst.ACCESS_TOKEN == null){
			Debug.LogError("CayenneLoginCheck: No Cayenne IOS MemberID or No Cayenne IOS Token");
			CB_LOGIN_FAILED(E_PROTO.LOGIN, null);
			return;
		}

		S_SEND_CAYENNE_IOS_LOGIN_CHECK_DATA data = new S_SEND_CAYENNE_IOS_LOGIN_CHECK_DATA();
		data.ACCOUNT_ID = CayenneSDK.Inst.LOGIN_USER_ID;
		data.SESSION_TOKEN = CayenneSDK.Inst.ACCESS_TOKEN;
		MgrGVProtcol.RegCallBack(E_PROTO.CAYENNE_IOS_LOGIN_CHECK, new MgrGVProtcol.CallBackProtocol(CALLBACK_CAYENNE_IOS_LOGIN_CHECK), new MgrGVProtcol.CallBackProtocol(CALLBACK_CAYENNE_IOS_LOGIN_CHECK_ERROR));
		MgrGVProtcol.Send(E_PROTO.CAYENNE_IOS_LOGIN_CHECK, data);
	}
	
	/// <summary>
	/// Callback Cayenne Login Check
	///  for 2010/07/05
	/// </summary>
	bool CALLBACK_CAYENNE_IOS_LOGIN_CHECK(E_PROTO _proto, object _param) {
		S_RECV_CAYENNE_IOS_LOGIN_CHECK_DATA resp = _param as S_RECV_CAYENNE_IOS_LOGIN_CHECK_DATA;
		
		Debug.Log("CALLBACK_CAYENNE_IOS_LOGIN_CHECK:" + resp.RESULT_CODE);
		if (string.Empty != resp.SYS_ERROR) {
			Debug.LogError("CALLBACK_CAYENNE_IOS_LOGIN_CHECK Sys Error:" + resp.SYS_ERROR);
			CB_LOGIN_FAILED(E_PROTO.LOGIN, null);
			return false;
		}
		if (1 != resp.RESULT_CODE) {
			Debug.LogError("CALLBACK_CAYENNE_IOS_LOGIN_CHECK Failed Error Code:");
			CB_LOGIN_FAILED(E_PROTO.LOGIN, null);
			return false;
		}
		CayenneSDK.Inst.tokenCheckSuccess();

		SendLoginProtocol();
		return true;
	}
	
	/// <summary>
	/// Callback Cayenne Login Check Error
	///  for 2010/07/05
	/// </summary>
	bool CALLBACK_CAYENNE_IOS_LOGIN_CHECK_ERROR(E_PROTO _proto, object _param) {
		CB_LOGIN_FAILED(E_PROTO.LOGIN, null);
		return true;
	}
	/// <summary>
	/// { L o g o u t }
	/// </summary>
	public void LogOut() {
		// 切断状態に移行
		m_eState = E_STATE.LOGOUT;
		// ログインIDを変更
		m_nLoginID = 0;

		// コールバックをクリア
		m_htCallBack.Clear();
		m_htCallBackError.Clear();
	}

	/// <summary>
	/// { S w i t c h  A c c o u n t }
	/// </summary>
	public void SwitchAccount() {
		// 切断状態に移行
		m_eState = E_STATE.LOGOUT;
		// ログインIDを変更
		m_nLoginID = 0;
	}

	/// <summary>
	/// { I s  C o n n e c t i n g }
	/// </summary>
	public bool IsConnecting() {
		return (m_eState == E_STATE.SENDING)? true:false;
	}

	/// <summary>
	/// { I s  C o n n e c t }
	/// </summary>
	public bool IsConnect() {
		return (m_eState == E_STATE.LOGIN)? true:false;
	}

	/// <summary>
	/// { S D K  L o g o u t }
	/// </summary>
	public void SDKLogout() {
	}


	#region PRIVATE
	// MONO ------------------------------
	/// <summary>
	/// { U p d a t e }
	/// </summary>
	void Update() {
	}

	/// <summary>
	/// { I n i t I n t e r n a l }
	/// </summary>
	protected void InitInternal() {
		m_htCallBack = new Dictionary<E_CONNECT, CallBackConnection>();
		m_htCallBackError = new Dictionary<E_CONNECT, CallBackConnection>();
	}

	/// <summary>
	/// { C B  L O G I N  S U C C E S S }
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	protected bool CB_LOGIN_SUCCESS(E_PROTO _proto, object _param) {
		// 成功
		m_eState = E_STATE.LOGIN;
			
		// ログイン成功コールバックを呼び出す
		m_htCallBack[E_CONNECT.LOGIN](E_CONNECT.LOGIN, _param);
		return true;
	}

	/// <summary>
	/// { C B  L O G I N  F A I L E D }
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	protected bool CB_LOGIN_FAILED(E_PROTO _proto, object _param) {
		// ログイン失敗コールバックを呼び出す
		m_htCallBackError[E_CONNECT.LOGIN](E_CONNECT.LOGIN, _param);
		return true;
	}
	#endregion // PRIVATE

}
