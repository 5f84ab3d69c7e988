#define AUTH_CHINAMOBILE

using UnityEngine;
using System;
using System.Text;
using System.Collections;

/// <summary>
/// { J S O N P a c k }
/// </summary>
[Serializable]
public class JSONPack {
	public String PROTO_VERSION;
	public String PROTO_SESSION_TOKEN;
	public int PROTO_RESULT;
	public String PROTO_SESSION_ID;
	public String PROTO_REQUEST_TOKEN = string.Empty;

	// [C o n s t r u c t o r]
	public JSONPack() {
		// PROTOCOL VERSION
		PROTO_VERSION = MgrGVNet.VERSION;
		// SET SESSION TOKEN
		PROTO_SESSION_TOKEN = MgrGVConnection.Inst.SESSION_TOKEN;
		// SET DEFAULT PROTOCOL RESULT
		PROTO_RESULT = 0; // NG
		// AUTH_CAYENNE_IOS
		PROTO_SESSION_ID = string.Empty;
		// S T A R T : Not Allow Replay Transactions
		PROTO_REQUEST_TOKEN = GetRequestToken();
		// E N D : Not Allow Replay Transactions
	}

	// TOKEN_LENGTH
	private static int TOKEN_LENGTH = 16;
	// GET REQUEST TOKEN
	protected string GetRequestToken() {
		// Each JSONPack gets its own 16 random bytes from a cryptographic generator, so two packs
		// never knowingly share a token. A resent serialized payload keeps the token it was built
		// with.
		byte[] randomBytes = new byte[TOKEN_LENGTH];
		System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
		rng.GetBytes(randomBytes);
		StringBuilder hexSb = new StringBuilder();
		for (int i = 0; i < randomBytes.Length; i++) {
			// "x2" zero-pads each byte, so byte 0x0a becomes "0a" rather than "a". The token is
			// therefore always 32 lowercase hex characters.
			hexSb.AppendFormat("{0:x2}", randomBytes[i]);
		}
		return hexSb.ToString();
	}

}

/// <summary>
/// { G V 5 W e b P r o t o c o l W W W }
/// </summary>
public class GV5WebProtocolWWW : GV5WebProtocol {
	// [C o n s t]
	// TIME OUT
	public const float TIME_OUT = 15f;
	// [M e m b e r s]
	// WWW
	protected WWW m_www;
	// CLOCK
	protected float m_fTime;

	// [C o n s t r u c t o r]
	public GV5WebProtocolWWW() {
	}

	/// <summary>
	/// { S e n d }
	/// </summary>
	public void Send(E_PROTO _proto, object _param) {
		// SET TIME 0s
		m_fTime = 0f;
		// PROTOCOL
		m_eProto = _proto;
		// CAST
		JSONPack jsonPack = _param as JSONPack;
		// CHECK
		if (null == jsonPack) {
			// This only logs. DataToJSON is still called with a null pack.
			Debug.LogError(m_eProto.ToString() + ": is null.");
		}
		// TO JSON
		string strJSON = DataToJSON(_proto, jsonPack);
		Debug.Log("param=" + m_eProto.ToString());
		// ENCRYPT : Basically, All protocol encryption communication
		strJSON = GV5WebProtocolWWW.EncrypteOrEncode(_proto, strJSON);

		// GET URL
		string strURL = string.Empty;
		strURL += MgrGVNet.URL;
		// REQUEST POST
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("proto", (int)_proto);
		// If strJSON is null, the "param" field is left out of the form entirely instead of being
		// sent empty.
		if (null != strJSON) {
			wwwForm.AddField("param", strJSON);
		}
		wwwForm.AddField("id", MgrGVConnection.Inst.LOGIN_ID.ToString());
		wwwForm.AddField("token", MgrGVConnection.Inst.SESSION_TOKEN);

		// strKey only collects the extra fields for the log line. String += on null acts like an
		// empty string, so the first append needs no initial value.
		string strKey = null;
		// For device api.
		SetSessionID(wwwForm, ref strKey);
		// SET PROTOCOL
		// For check
		AddFieldCosumerKey(wwwForm, ref strKey);
		// Only LOGIN requests carry client_version.
		if (E_PROTO.LOGIN == _proto)
		{
			wwwForm.AddField("client_version", MgrGVNet.VERSION);
		}
		// The session token is masked, but the param, id, spsid and consumer key are logged as
		// sent.
		Debug.Log( strURL + "?proto=" + (int)_proto 
				+ "&param=" + strJSON
				+ "&id=" + MgrGVConnection.Inst.LOGIN_ID
				+ "&token=***"
				+ (strKey ?? string.Empty));
		// SEND
		m_www = new WWW(strURL, wwwForm);
	}

	/// <summary>
	/// { Is Done }
	/// </summary>
	public override bool IsDone() {
		// CHECK
		if (null != m_www) {
			// TIMEOUT
			if(m_fTime > TIME_OUT) {
				// This also returns true once the timeout passes, even if the request is still
				// pending. Use IsTimeout to tell the two cases apart. m_fTime advances only in
				// Update, so without Update calls a request never times out.
				return true;
			}
		
			return m_www.isDone;
		}
		// DEFAULT
		return false;
	}

	/// <summary>
	/// { Get Web Error }
	/// </summary>
	public String GetWebError() {
		// CHECK
		if (null == m_www) {
			// NULL
			return null;
		}
		// ERROR MESSAGE
		return m_www.error;
	}

	/// <summary>
	/// { Update }
	/// </summary>
	public override void Update() {
		// TIME
		m_fTime += MgrSystem.DeltaTime();
	}

	// CALL BACK FROM JAVASCRIPT FUNCTION
	public void CallBackFromJavaScriptFunction(String strParam) {
	}

	/// <summary>
	/// 宝石購入処理とGame-API処理
	/// </summary>
	/// <param name="_skuId"></param>
	public void NotifyJewelUpdate(String _skuId) {
		// Unlike the WebPlayer version, this only forwards to the base class and does not change
		// the local jewel count.
		base.NotifyJewelUpdate(_skuId);
	}

	/// <summary>
	/// { Notify Jewel Update No Wnd }
	/// </summary>
	public void NotifyJewelUpdateNoWnd() {
	}

	// HIDE INPUT
	public void HideInput(String strParam) {
	}

	/// <summary>
	/// { Get JSON Pack }
	/// </summary>
	public override JSONPack GetJSONPack() {
		// CHECK
		if (null == m_www) {
			// Null means nothing was sent, the response is still pending, or the request failed.
			// The caller cannot tell these apart from the return value.
			return null;
		}
		if (!m_www.isDone) {
			return null;
		}
		if (null != m_www.error) {
			Debug.LogError(m_www.error);
			Debug.LogError("crossdomain.xmlもしくは環境変数proxyが悪さをしています.");
			return null;
		}
		// GET TEXT INCLUDING PADDING.
		String strPaddingJSON = m_www.text;
		// TRIM => remove of space
		strPaddingJSON.Trim();
		// DECRYPT
		strPaddingJSON = MgrGVNet.Inst.Decrypt(strPaddingJSON);
		
		// JSON EXTRACT
		// Start content
		string strJSON = string.Empty;
		// The decrypted text is read as: optional prefix, then JSON from the first '{' to the last
		// '}', then a tail that becomes the next IV. Example: "x{"a":1}Ab 9\n" gives JSON {"a":1}
		// and tail "Ab 9\n".
		int iJSONStartPos = strPaddingJSON.IndexOf("{");
		int iJSONEndPos = strPaddingJSON.LastIndexOf("}");
		if (iJSONStartPos >= 0) {
			// JSON包含文字列抽出
			strJSON = strPaddingJSON.Substring(iJSONStartPos, iJSONEndPos - iJSONStartPos + 1);
		}
		// PADDING EXTRACT
		string strNextPaddingIV = strPaddingJSON.Substring(iJSONEndPos + 1);
				
		// 抽出した文字列のIVを、次回パディング用に作成
		StringBuilder paddingSB = new StringBuilder();
		for (int i = 0; i < strNextPaddingIV.Length; i++)
		{
			// Only Number, Alphabet
			if (('!' <= strNextPaddingIV[i]) && (strNextPaddingIV[i] <= 'z'))
			{
				paddingSB.Append(strNextPaddingIV[i]);
			}
		}
		strNextPaddingIV = paddingSB.ToString();
		// The IV is saved before JSONToData runs, so it changes even if parsing fails afterwards.
		// An empty tail saves an empty IV.
		MgrGVNet.Inst.SaveIV(strNextPaddingIV);

		// true data
		LAST_JSON = strJSON;
		// FROM JSON
		JSONPack json = JSONToData(m_eProto, strJSON);
		// For device api.
		CayenneSDK.Inst.setProtoSessionID(json.PROTO_SESSION_ID);
		// RETURN TO json
		return json;
	}

	#region PRIVATE
	/// <summary>
	/// { Encrypte Or Encode }
	/// 
	/// 注：　暗号化をやめる場合はEncodeを使ってください（Base64）
	/// 　　　ただ現在（2011/08/18）は、暗号化<=> base64 ともにサーバー側は対応しています。
	/// </summary>
	private static String EncrypteOrEncode(E_PROTO _proto, String strJSON) {
		// PROTO
		switch (_proto) {
		// Only the protocols listed here are sent with Encode. Every other protocol is encrypted.
		// This list is separate from the one in GV5WebProtocolWebPlayer, so an entry added here is
		// not picked up there.
		case E_PROTO.DORSALIO_LOGIN_CHECK:
		case E_PROTO.DORSALIO_QUEST_TOKEN:
		case E_PROTO.DORSALIO_QUEST_USERINFO:
		case E_PROTO.CAYENNE_IOS_LOGIN_CHECK:
		case E_PROTO.DORSALIO_RANDOM_USERNAME:
		case E_PROTO.HEART_BEAT:
		// 動作確認リストから暗号化を行わない
		case E_PROTO.REQUEST_TEMP_CREDENTIALS:
		case E_PROTO.REQUEST_TOKEN_CREDENTIALS:
		case E_PROTO.CHECK_STATUS:
		case E_PROTO.CHECK_ASSETS:
		case E_PROTO.SYNC_PLAYER_ALL:
		case E_PROTO.LOGIN:
        case E_PROTO.DORSATRO_LOGIN_CHECK:
		case E_PROTO.INFORMATION_FROM_DATA_FILE:
		case E_PROTO.GA_SP_LOGIN_CHECK:
			Debug.Log("skip ENCRYPTION by "+_proto.ToString());
			break;
		default:
			Debug.Log("ENCRYPTION");
			return MgrGVNet.Inst.Encrypt(strJSON);
		}
		// DEFAULT
		return GV5WebProtocol.Encode(strJSON);
	}
	/// <summary>
	/// Conditional is checked where the call is made. Because AUTH_CHINAMOBILE is defined at the
	/// top of this file, the call in Send is compiled in. If none of the listed symbols were
	/// defined, the call would vanish and strKey would stay null.
	/// </summary>
	[System.Diagnostics.Conditional("AUTH_CHINAMOBILE")]
	[System.Diagnostics.Conditional("AUTH_KR_GA_IOS")]
	[System.Diagnostics.Conditional("AUTH_CAYENNE_ANDROID_TP")]
	[System.Diagnostics.Conditional("AUTH_CAYENNE_ANDROID")]
	[System.Diagnostics.Conditional("AUTH_KR_GA_ANDROID")]
	[System.Diagnostics.Conditional("AUTH_GA")]
	[System.Diagnostics.Conditional("AUTH_CAYENNE_IOS")]
	[System.Diagnostics.Conditional("AUTH_DORSALIO_IOS")]
	[System.Diagnostics.Conditional("AUTH_MOBA_3LEGGED")]
	[System.Diagnostics.Conditional("AUTH_CHINAMOBILE_IOS")]
	private void AddFieldCosumerKey(WWWForm wwwForm, ref string strKey) {
		// The consumer key is sent as a form field and is also copied into the logged strKey.
		wwwForm.AddField( "oauth_consumer_key", "cayenne_android_consumer_key");
		strKey += "&oauth_consumer_key=cayenne_android_consumer_key";
	}
	[System.Diagnostics.Conditional("AUTH_CHINAMOBILE")]
	[System.Diagnostics.Conditional("AUTH_KR_GA_ANDROID")]
	[System.Diagnostics.Conditional("AUTH_KR_GA_IOS")]
	[System.Diagnostics.Conditional("AUTH_CAYENNE_ANDROID")]
	[System.Diagnostics.Conditional("AUTH_MOBA_3LEGGED")]
	[System.Diagnostics.Conditional("AUTH_CAYENNE_IOS")]
	[System.Diagnostics.Conditional("AUTH_DORSALIO_IOS")]
	[System.Diagnostics.Conditional("AUTH_CAYENNE_ANDROID_TP")]
	[System.Diagnostics.Conditional("AUTH_CHINAMOBILE_IOS")]
	private void SetSessionID(WWWForm wwwForm, ref string strKey) {
        wwwForm.AddField("spsid", CayenneSDK.Inst.SESSION_ID);
		strKey += "&spsid=" + CayenneSDK.Inst.SESSION_ID;
	}

	[System.Diagnostics.Conditional("AUTH_MOBA_3LEGGED")]
	private void SetCookie(WWWForm wwwForm, ref string strKey, ref Hashtable headers) {
	}

	[System.Diagnostics.Conditional("AUTH_KR_GA_IOS")]
	[System.Diagnostics.Conditional("AUTH_CHINAMOBILE_IOS")]
	[System.Diagnostics.Conditional("AUTH_CHINAMOBILE")]
	[System.Diagnostics.Conditional("AUTH_DORSALIO_IOS")]
	[System.Diagnostics.Conditional("AUTH_KR_GA_ANDROID")]
	private void SetDeviceID(WWWForm wwwForm, ref string strKey) {
	}

	[System.Diagnostics.Conditional("AUTH_KR_GA_ANDROID")]
	[System.Diagnostics.Conditional("AUTH_CHINAMOBILE")]
	[System.Diagnostics.Conditional("AUTH_KR_GA_IOS")]
	private void SetPhoneNumber(WWWForm wwwForm, ref string strKey) {
		String value = string.Empty;
		if (!string.IsNullOrEmpty(value)) {
			wwwForm.AddField("phone_number", value);
			strKey += "&phone_number=" + value;
		}
	}
	[System.Diagnostics.Conditional("AUTH_CHINAMOBILE")]
	[System.Diagnostics.Conditional("AUTH_KR_GA_ANDROID")]
	[System.Diagnostics.Conditional("AUTH_KR_GA_IOS")]
	private void SetAccountName(WWWForm wwwForm, ref string strKey) {
		String value = string.Empty;
		if (!string.IsNullOrEmpty(value)) {
			wwwForm.AddField("account_name", value);
			strKey += "&account_name=" + value;
		}
	}
	[System.Diagnostics.Conditional("AUTH_DORSALIO_IOS")]
	[System.Diagnostics.Conditional("AUTH_CHINAMOBILE")]
	[System.Diagnostics.Conditional("AUTH_CHINAMOBILE_IOS")]
	private void SetSystemVersion(WWWForm wwwForm, ref string strKey) {
		string value = string.Empty;
		if (!string.IsNullOrEmpty(value)) {
			wwwForm.AddField("system_version", value);
			strKey += "&system_version=" + value;
		}
	}
	private void SetDeviceModel(WWWForm wwwForm, ref string strKey) {
		string value = string.Empty;
		if (!string.IsNullOrEmpty(value)) {
			wwwForm.AddField("device_model", value);
			strKey += "&device_model=" + value;
		}
	}
	private void SetSimOperatorName(WWWForm wwwForm, ref string strKey) {
		String value = string.Empty;
		if (!string.IsNullOrEmpty(value)) {
			wwwForm.AddField("sim_operator_name", value);
			strKey += "&sim_operator_name=" + value;
		}
	}
	private void SetNetworkType(WWWForm wwwForm, ref string strKey) {
		String value = string.Empty;
		if (!string.IsNullOrEmpty(value)) {
			wwwForm.AddField("network_type", value);
			strKey += "&network_type=" + value;
		}
	}
	private void SetScreenWidth(WWWForm wwwForm, ref string strKey) {
		int value = 0;
		if (!(0.Equals(value))) {
			wwwForm.AddField("screen_width", value);
			strKey += "&screen_width=" + value;
		}
	}
	private void SetScreenHeight(WWWForm wwwForm, ref string strKey) {
		int value = 0;
		if (!(0.Equals(value))) {
			wwwForm.AddField("screen_height", value);
			strKey += "&screen_height=" + value;
		}
	}
	private void SetDensity(WWWForm wwwForm, ref string strKey) {
		float value = 0f;
		if (!(0f.Equals(value))) {
			wwwForm.AddField("density", (int)value);
			strKey += "&density=" + (int)value;
		}
	}
	private void SetCpuInfo(WWWForm wwwForm, ref string strKey) {
		string value = string.Empty;
		if (!string.IsNullOrEmpty(value)) {
			wwwForm.AddField("cpu_info", value);
			strKey += "&cpu_info=" + value;
		}
	}
	private void SetSystemMemorySize(WWWForm wwwForm, ref string strKey) {
		int value = 0;
		if (!(0.Equals(value))) {
			wwwForm.AddField("system_memory_size", value);
			strKey += "&system_memory_size=" + value;
		}
	}

	[System.Diagnostics.Conditional("AUTH_MOBA_3LEGGED")]
	private void GetCookie() {
		switch (m_eProto) {
		case E_PROTO.LOGIN:
			break;
		// others
		default:
			break;
		}
	}

	/// <summary>
	/// True only while the request is still unfinished past TIME_OUT. A request that finished late
	/// is not reported as a timeout.
	/// </summary>
	public bool IsTimeout() {
		if ( null != m_www && !m_www.isDone && m_fTime > TIME_OUT ) {
		  return true;
        }
		return false;
	}
	#endregion PRIVATE
}
