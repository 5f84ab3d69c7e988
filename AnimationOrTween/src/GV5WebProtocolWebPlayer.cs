using UnityEngine;
using System;
using System.Text;

/// <summary>
/// { G V 5 W e b P r o t o c o l W e b P l a y e r }
/// </summary>
public class GV5WebProtocolWebPlayer : GV5WebProtocol {
	// [M e m b e r s]
	// DONE
	protected bool m_bIsDone_JavaScriptCallBack;
	// callParam
	protected string m_strParam;

	// [C o n s t r u c t o r]
	public GV5WebProtocolWebPlayer() {
	}
	public bool IS_DONE_JAVASCRIPT_CALLBACK {
		get { return m_bIsDone_JavaScriptCallBack; }
		set { m_bIsDone_JavaScriptCallBack = value; }
	}

	/// <summary>
	/// { Send }
	/// </summary>
	public void Send(E_PROTO _proto, object _param) {
		// PROTOCOL
		m_eProto = _proto;
		// DEFAULT
		m_bIsDone_JavaScriptCallBack = false;
		// Both flag and buffer are reset, so a reply left over from an earlier request is not read
		// as this one's.
		m_strParam = string.Empty;
		// CAST
		JSONPack jsonPack = _param as JSONPack;
		// CHECK
		if (null == jsonPack) {
			Debug.LogError(m_eProto.ToString() + ": is null.");
		}
		// TO JSON
		string strJSON = DataToJSON(_proto, jsonPack);
		// ENCRYPT : Basically, All protocol encryption communication
		strJSON = GV5WebProtocolWebPlayer.EncrypteOrEncode(_proto, strJSON);

		// GET URL
		string strURL = string.Empty;
		strURL += MgrGVNet.URL;
		// The request goes out through the page's makeRequestPOST function. The reply arrives only
		// through CallBackFromJavaScriptFunction.
		Debug.Log( strURL + "?proto=" + (int)_proto 
					+ "&param=" + strJSON
					+ "&token=***");
		// REQUEST POST
		Application.ExternalCall(
			  "makeRequestPOST"
			, strURL
			, (int)_proto
			, MgrGVConnection.Inst.SESSION_TOKEN
			, strJSON);
	}

	/// <summary>
	/// { Encrypte Or Encode }
	/// 
	/// 注：　暗号化をやめる場合はEncodeを使ってください（Base64）
	/// 　　　ただ現在（2011/08/18）は、暗号化<=> base64 ともにサーバー側は対応しています。
	/// </summary>
	private static String EncrypteOrEncode(E_PROTO _proto, String strJSON) {
		// PROTO
		switch (_proto) {
		// 動作確認リストから暗号化を行わない
		case E_PROTO.CHECK_STATUS:
		// This list is shorter than the WWW one, so protocols such as CAYENNE_IOS_LOGIN_CHECK are
		// encrypted here.
		case E_PROTO.CHECK_ASSETS:
		case E_PROTO.SYNC_PLAYER_ALL:
		case E_PROTO.LOGIN:
		case E_PROTO.HEART_BEAT:
			break;
		default:
			return MgrGVNet.Inst.Encrypt(strJSON);
		}
		// DEFAULT
		return GV5WebProtocol.Encode(strJSON);
	}

	/// <summary>
	/// { Is Done }
	/// </summary>
	public override bool IsDone() {
		// There is no timeout on this path. IsDone stays false until the page script calls
		// CallBackFromJavaScriptFunction.
		return IS_DONE_JAVASCRIPT_CALLBACK;
	}

	/// <summary>
	/// { Get Web Error }
	/// </summary>
	public String GetWebError() {
		// Errors are never reported on this path.
		return null;
	}

	// CALL BACK FROM JAVASCRIPT FUNCTION
	public void CallBackFromJavaScriptFunction(String strParam) {
		m_strParam = strParam;
		m_bIsDone_JavaScriptCallBack = true;
	}

	/// <summary>
	/// 宝石購入処理とGame-API処理
	/// </summary>
	/// <param name="_skuId"></param>
	public void NotifyJewelUpdate(String _skuId) {
		S_FIX_ITEM_SHOP_JEWEL item = MgrGVFix.GetArrayItemShopJewel().FindByID(int.Parse(_skuId));
		// The sum is clamped before the ushort cast so it cannot wrap. Example: 65000 purchased +
		// 1000 contained stores 65535, not 464.
		MgrGVPlayer.STATUS.SetJewel(null, (ushort)Mathf.Clamp(MgrGVPlayer.STATUS.JEWEL_PURCHASED + item.CONTAIN, (int)ushort.MinValue, (int)ushort.MaxValue));
        GVWndPlayerStatus.NotifyUpdate();
		base.NotifyJewelUpdate(_skuId);
	}

	// HIDE INPUT
	public void HideInput(String strParam) {
	}

	/// <summary>
	/// { Update }
	/// </summary>
	public override void Update() {
	}

	/// <summary>
	/// { Get JSON Pack }
	/// </summary>
	public override JSONPack GetJSONPack() {
		// CHECK
		if (!m_bIsDone_JavaScriptCallBack) {
			// The flag is cleared right after this check, so each reply is parsed once and later
			// calls return null.
			return null;
		}
		///////////////////////////////////////////////////////////////////////////
		m_bIsDone_JavaScriptCallBack = false;
		///////////////////////////////////////////////////////////////////////////

		// GET TEXT INCLUDING PADDING.
		String strPaddingJSON = m_strParam;
		// TRIM => remove of space
		strPaddingJSON.Trim();
		// DECRYPT
		strPaddingJSON = MgrGVNet.Inst.Decrypt(strPaddingJSON);
		
		// JSON EXTRACT
		// Start content
		string strJSON = string.Empty;
		// This uses the same reply layout as the WWW version: the JSON sits between the first '{'
		// and the last '}', and the filtered tail becomes the next IV.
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
		for (int i = 0; i < strNextPaddingIV.Length; i++) {
			// Only Number, Alphabet
			if (('!' <= strNextPaddingIV[i]) && (strNextPaddingIV[i] <= 'z'))
			{
				paddingSB.Append(strNextPaddingIV[i]);
			}
		}
		strNextPaddingIV = paddingSB.ToString();
		MgrGVNet.Inst.SaveIV(strNextPaddingIV);
		
		// true data
		LAST_JSON = strJSON;
		// FROM JSON
		return JSONToData(m_eProto, strJSON);
	}
}
