/*
 * Holds the network settings and cipher keys used by the protocol layer, as a lazily created
 * singleton reached through static properties. Init reads a key=value text asset from Resources
 * once, filling the URLs, the version and the WebBundle cache settings. SetConfigNewClientServer
 * can later lay a second asset over those values and marks the client as new. CoReady in
 * MgrGVProtcol stores the send and receive keys through ENC_KEY and ENC_RCV_KEY, and SaveIV stores
 * the IV. Encrypt uses these to produce Base64 Rijndael-256 CBC text, while Decrypt reads a
 * payload that carries its own IV.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using Ionic.Zlib;
using Diagnostics = System.Diagnostics;

//----------------------------------------------------
// @return none.
//
// @brief MGR GV Net 管理クラス
//----------------------------------------------------
/// <summary>
/// MGR GV Net 管理クラス
/// </summary>
public class MgrGVNet : MonoBehaviour {
	//----------------------------------------------------
	// メンバー変数
	//----------------------------------------------------
	/// <summary>
	/// VERSION
	/// </summary>
	protected string m_strVersion = string.Empty;
	/// <summary>
	/// URL
	/// </summary>
	protected string m_strURL = string.Empty;
	/// <summary>
	/// BUNDLE_URL
	/// </summary>
	protected string m_strBundleURL = string.Empty;
	/// <summary>
	/// INFO_URL
	/// </summary>
	protected string m_strInfoURL = string.Empty;
	/// <summary>
	/// CLIENT_IP
	/// </summary>
	protected string m_strClientIP = string.Empty;
	/// <summary>
	/// 最終お知らせ取得時間
	/// </summary>
	protected int m_nLatestInformationDateTime;

	/// <summary>
	/// KEY
	/// </summary>
	protected string m_strKey = string.Empty;
	/// <summary>
	/// KEY受信
	/// </summary>
	protected string m_strKeyRecieve = string.Empty;
	/// <summary>
	/// トラックURL
	/// </summary>
	protected string m_strTrackURL = string.Empty;
	
	/// <summary>
	/// バナーURL
	/// </summary>
	protected string m_strBannerURL = string.Empty;

	/// <summary>
	/// バナーキャッシュ設定
	/// </summary>
	private CWebBundleCacheKey m_cacheKey = new CWebBundleCacheKey();

	/// <summary>
	/// 暗号化初期化値.
	/// </summary>
	public string strIV = string.Empty;

	/// <summary>
	/// 新クライアント
	/// </summary>
	protected bool m_bNewClient;

	/// <summary>
	/// 初期化済み
	/// </summary>
	protected bool m_bInitialized;

	/// <summary>
	/// Track Check
	/// </summary>
	protected bool m_bCheckTrack;

	//---------------------------------------------
	// Property
	//---------------------------------------------
	/// <summary>
	/// Singleton
	/// </summary>
	private static MgrGVNet instance = null;
	/// <summary>
	/// Lookup order is: an existing component in the scene, then the MgrNet/MgrGVNet prefab from
	/// Resources, then a bare GameObject with the component added. A newly made instance is
	/// parented under the Managers object, which is created here and marked DontDestroyOnLoad when
	/// none exists.
	/// </summary>
	public static MgrGVNet Inst{
		get{
			if(instance == null){
				instance = FindObjectOfType( typeof(MgrGVNet) ) as MgrGVNet;
				if(instance == null){
					GameObject goPrefab = Instantiate( Resources.Load("MgrNet/MgrGVNet") ) as GameObject;
					if( goPrefab != null ){
						instance = goPrefab.GetComponent<MgrGVNet>();
					}

					if( instance == null ){
						GameObject go = new GameObject("MgrGVNet");
						instance = go.AddComponent<MgrGVNet>();
					}
					
					GameObject goManagew = GameObject.Find( "Managers" );
					if( goManagew == null ){
						goManagew = new GameObject("Managers");
						DontDestroyOnLoad( goManagew );
					}
					
					// シーン切替で破棄
					instance.transform.parent = goManagew.transform;
				}

				// Runs on each lookup that sets instance, including when the component was already
				// in the scene; reading the config is separate and needs Init.
				instance.InitInternal();
			}

            return instance;
		}
	}

	/// <summary>
	/// 初期化済みか
	/// </summary>
	/// <value>true: 初期化済み</value>
	public static bool IsINIT{
		get{
			// Every static accessor goes through Inst, so reading any of them creates the manager
			// if needed, but none of them calls Init.
			return Inst.m_bInitialized;
		}
	}
	/// <summary>
	/// バージョン
	/// </summary>
	/// <value>バージョン</value>
	public static string VERSION{
		get{
			return Inst.m_strVersion;
		}
	}
	/// <summary>
	/// URL
	/// </summary>
	/// <value>URL</value>
	public static string URL{
		get{
			return Inst.m_strURL;
		}
	}
	/// <summary>
	/// bundle用URL
	/// </summary>
	/// <value>bundle用URL</value>
	public static string BUNDLE_URL{
		get{
			return Inst.m_strBundleURL;
		}
	}
	/// <summary>
	/// INFO用URL
	/// </summary>
	/// <value>INFO用URL</value>
	public static string INFO_URL{
		get{
			return Inst.m_strInfoURL;
		}
	}
	/// <summary>
	/// Client IP
	/// </summary>
	/// <value>Client IP</value>
	public static string CLIENT_IP{
		get{
			return Inst.m_strClientIP;
		}
	}
	public static int LATEST_INFORMATION_DATE{
		get{
			return Inst.m_nLatestInformationDateTime;
		}
	}

	/// <summary>
	/// track用URL
	/// </summary>
	/// <value>track用URL</value>
	public static string TRACK_URL{
		get{
			return Inst.m_strTrackURL;
		}
	}

	/// <summary>
	/// ReclamationBanner用URL
	/// </summary>
	/// <value>ReclamationBanner用URL</value>
	public static string BANNER_URL{
		get{
			return Inst.m_strBannerURL;
		}
	}

	/// <summary>
	/// キャッシュキー
	/// </summary>
	/// <value>キャッシュキー</value>
	private static CWebBundleCacheKey CACHE_KEY{
		get{
			return Inst.m_cacheKey;
		}
	}

	/// <summary>
	/// 新クライアントか判定
	/// </summary>
	/// <value>true: 新クライアント</value>
	public static bool IsNEW_CLIENT{
		get{
			return Inst.m_bNewClient;
		}
	}

	/// <summary>
	/// Track Check
	/// </summary>
	/// <value>true: track Check</value>
	public static bool IsCHECK_TRACK{
		get{
			return Inst.m_bCheckTrack;
		}
	}

	/// <summary>
	/// KEYのGetter/Setter
	/// </summary>
	public static string ENC_KEY{
		get{
			return Inst.m_strKey;
		}
		set{
			Inst.m_strKey = value;
		}
	}
	/// <summary>
	/// KEY受信のGetter/Setter
	/// </summary>
	public static string ENC_RCV_KEY{
		get{
			return Inst.m_strKeyRecieve;
		}
		set{
			Inst.m_strKeyRecieve = value;
		}
	}
	
	//----------------------------------------------------
	// メンバー関数
	//----------------------------------------------------
	#region Public methods
	/// <summary>
	/// Start
	/// </summary>
	public void Start(){
	}
	/// <summary>
	/// Update
	/// </summary>
	public void Update () {
	}
	/// <summary>
	/// 初期化
	/// </summary>
	public void Init(){
		// Init does nothing again until Reset clears the flag. The flag is set even when the
		// config asset is missing, which leaves every setting unset.
		if( m_bInitialized ){
			return;
		}

		TextAsset rAsset = GetConfig();

		if (rAsset != null) {
			ReadConfig (rAsset);
		}

		m_bInitialized = true;
	}
	/// <summary>
	/// リセット
	/// </summary>
	public void Reset(){
		m_bInitialized = false;
	}
	/// <summary>
	/// INFOの保存
	/// </summary>
	/// <param name="rRecv">INFOのデータ</param>
	public void SetInfo( S_RECV_CHECK_STATUS_DATA rRecv ){
		// rRecv must not be null; the IP and the latest information date replace whatever an
		// earlier status reply stored.
		m_strClientIP = rRecv.IP;
		m_nLatestInformationDateTime = rRecv.LATEST_INFO_DATE;
	}

	/// <summary>
	/// 通信中か
	/// </summary>
	/// <returns>通信中: true</returns>
	public bool IsConnecting(){
		// Both singletons are queried, and each is created on first use; the result is true when
		// either layer reports a request in flight.
		bool bProtocol = MgrGVProtcol.Inst.IsConnecting();
		bool bConnection = MgrGVConnection.Inst.IsConnecting();
		if( bProtocol || bConnection ){
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// 暗号化初期化値を保存.
	/// </summary>
	/// <param name="strIV">初期化値.</param>
	/// <returns>true: 初期化値変わった.</returns>
	public bool SaveIV (string strIV) {
		// Only a 32-character IV is accepted, which matches the 256-bit block when taken as ASCII
		// bytes; strIV must not be null. Passing the same IV again returns false, so the result
		// shows a real change.
		if (strIV.Length != 32) {
			return false;
		}

		if (strIV == this.strIV) {
			return false;
		}

		// キー保存.
		this.strIV = strIV;

		return true;
	}

	#region 暗号化用
	public string Encrypt (string strText) {
		// 暗号化初期化値
		if( strIV.Length == 32 ){
			// m_strKey must give 32 ASCII bytes for the 256-bit key; otherwise EncryptRJ256 logs
			// the exception and this returns an empty string.
			return EncryptRJ256( m_strKey, strIV, strText );

		} else {
			// Base64エンコードだけしておく
			byte[] pByte = System.Text.Encoding.UTF8.GetBytes(strText);
			// Without a valid IV the text is only UTF-8 encoded to Base64; for example, "ab"
			// becomes "YWI=".
			strText = Convert.ToBase64String(pByte);
			System.Array.Clear(pByte, 0, pByte.Length);
			return strText;
		}
	}
	#endregion

	#region 復号化用
	public string Decrypt (string strText) {
		// 復号化
		return DecryptReceiveData (strText, m_strKeyRecieve);
	}
	#endregion

	/// <summary>
	/// 設定自動サーバー切り替え
	/// </summary>
	public void SetConfigNewClientServer(){
		// Lays the second asset over the values Init read: keys present in it replace the old
		// values, and keys it lacks keep them.
		TextAsset rAsset = GetConfigNewClientServer();
		
		if (rAsset != null) {
			ReadConfig (rAsset);
		}
	}

	/// <summary>
	/// トラック判定
	/// </summary>
	/// <param name="nFlag">0:OFF、1:ON</param>
	public void SetCheckTracking(byte nFlag){
		// 新クライアントの場合は0
		if( IsNEW_CLIENT ){
			// A new client never tracks, whatever flag the server sent.
			nFlag = 0;
		}
		
		// Only exactly 1 turns tracking on; 0, 2 or any other value turns it off.
		m_bCheckTrack = (nFlag == 1)	// ON
					  ;
	}
	#endregion
	
	#region Protected methods
	/// <summary>
	/// 初期化(インスタンス取得と普通は重複しないのでshould)
	/// </summary>
	protected void InitInternal(){
	}

	#region 復号化用
	/// <summary>
	/// Decrypt RJ256
	/// </summary>
	/// <param name="prm_key">Prm_key.</param>
	/// <param name="prm_iv">Prm_iv.</param>
	/// <param name="prm_text_to_decrypt">Prm_text_to_decrypt.</param>
	protected string DecryptRJ256( string prm_key, string prm_iv, string prm_text_to_decrypt ){
		try{
			string sourceString = prm_text_to_decrypt;
			string destString = string.Empty;
			
			RijndaelManaged aesAlg = new RijndaelManaged();
			aesAlg.Padding = PaddingMode.Zeros;
			//モードはCBC
			aesAlg.Mode = CipherMode.CBC;
			//キーサイズ256bit
			aesAlg.KeySize = 256;
			//ブロックサイズ256bit
			aesAlg.BlockSize = 256;
			
			using(RijndaelManaged rjdl = aesAlg) {
				//キーをバイト列へ変換
				byte[] ba_key = Encoding.ASCII.GetBytes(prm_key);
				byte[] ba_IV = Encoding.ASCII.GetBytes(prm_iv);
				
				ICryptoTransform decryptor = rjdl.CreateDecryptor(ba_key,ba_IV);
				
				byte[] ba_src  = Convert.FromBase64String(sourceString);
				// The output buffer has the ciphertext's length, so the zero padding bytes stay in
				// the result and come back as trailing NUL characters after ASCII decoding.
				byte[] ba_dest = new byte[ba_src.Length];
				
				using (MemoryStream memStream = new MemoryStream(ba_src)) {
					using (CryptoStream cryptStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read)){
						cryptStream.Read(ba_dest, 0, ba_dest.Length);
						destString = Encoding.ASCII.GetString(ba_dest);
					}
				}
			}
			
			return destString;
		} catch (Exception e) {
			Debug.LogError(e.Message);
			// Any failure, such as bad Base64 or a key or IV of the wrong length, is logged and
			// returned as an empty string.
			return string.Empty;
		}
	}
	#endregion
	
	#region 暗号化用
	/// <summary>
	/// Encrypt RJ256
	/// </summary>
	/// <param name="prm_key">Prm_key.</param>
	protected static string EncryptRJ256( string prm_key, string prm_iv, string prm_text_to_encrypt ){
		try{
			string soruceString = prm_text_to_encrypt;
			string destString = string.Empty;
			
			RijndaelManaged aesAlg = new RijndaelManaged();
			// Zero padding with 32-byte blocks means a 40-byte ASCII input is written out as 64
			// bytes, then Base64-encoded to 88 characters.
			aesAlg.Padding = PaddingMode.Zeros;
			//モードはCBC
			aesAlg.Mode    = CipherMode.CBC;
			//キーサイズ256bit
			aesAlg.KeySize = 256;
			//ブロックサイズ256bit
			aesAlg.BlockSize = 256;
			
			using (RijndaelManaged rjdl = aesAlg) {
				//キーをバイト列へ変換
				byte[] ba_key = Encoding.ASCII.GetBytes(prm_key);
				byte[] ba_IV = Encoding.ASCII.GetBytes(prm_iv);
				
				ICryptoTransform decryptor = rjdl.CreateEncryptor(ba_key,ba_IV);
			
				using (MemoryStream memStream = new MemoryStream()) {
					using (CryptoStream cryptStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Write)){
						// ASCII encoding turns any non-ASCII character into '?', so only ASCII
						// text survives the round trip.
						byte[] secret = Encoding.ASCII.GetBytes(soruceString);
						
						cryptStream.Write(secret, 0, secret.Length );
						// FlushFinalBlock must run before ToArray so that the last padded block is
						// in the stream.
						cryptStream.FlushFinalBlock();
						byte[] result = memStream.ToArray();
						
						destString = Convert.ToBase64String(result);
					}
				}
			}
			
			return destString;
		} catch (Exception e) {
			Debug.LogError("TYPE:" + e.GetType().Name + ", MES:" + e.Message);
			return string.Empty;
		}
	}
	#endregion
	
	#region 復号化用
	/// <summary>
	/// Static, so it needs no instance; Decrypt passes it the receive key. Unlike the two methods
	/// above, it has no try/catch, so bad input throws to the caller.
	/// </summary>
	public static string DecryptReceiveData(string text, string pri_key)
	{
		var aes = new RijndaelManaged();

		//AES256-CBC-ZeroPaddingを選択
		aes.KeySize = 256;
		aes.BlockSize = 256;
		aes.Padding = PaddingMode.Zeros;
		aes.Mode = CipherMode.CBC;
		
		aes.Key = Encoding.Default.GetBytes(pri_key);

		string IVString = string.Empty;
		// Expected layout: 13 leading characters, then 32 characters used as the IV. The text must
		// be at least 77 characters long, or Substring or Remove throws
		// ArgumentOutOfRangeException.
		IVString = text.Substring(13, 32);
		// Removes 64 characters from index 13: the 32 IV characters and the 32 after them.
		// Everything left must be Base64 of whole 32-byte blocks.
		text = text.Remove(13,64);
		aes.IV = Encoding.Default.GetBytes(IVString);

		//デシ暗号処理生成
		var decrypter = aes.CreateDecryptor(aes.Key, aes.IV);
		//デコード（BASE64保存データなので）
		var bytes = Convert.FromBase64String(text);
		
		//複合されたJSONがバイト配列にデシリアライズ
		var json_bytes = decrypter.TransformFinalBlock(bytes, 0, bytes.Length);
		
		//バイト配列をUTF8で文字列に変換
		var data = Encoding.UTF8.GetString(json_bytes);
		
		//メモリ上のデータ削除（重要）
		Array.Clear(json_bytes, 0, json_bytes.Length);
		Array.Clear(bytes, 0, bytes.Length);
		
		//リソースリークを防ぐために掃除する。（重要）
		//AESマネージオブジェクト開放
		aes.Clear();
		//復号器を解放
		decrypter.Dispose();
		
		return data;
	}
	#endregion
	
	protected void ReadConfig(TextAsset rAsset){
		try{
			// Reads until Peek reports the end of the text; any exception, for instance from a bad
			// number, stops the whole read and keeps the values set so far.
			using (StringReader reader = new StringReader(rAsset.text)) {
				string strRead = string.Empty;
				while (reader.Peek() > -1) {
					strRead = reader.ReadLine();
					// Lines are split on every '=', and keys are matched exactly with no trimming,
					// so " URL=x" or "url=x" falls to the default branch.
					string[] strSplit = strRead.Split ('=');

					// Lines without '=', blank ones included, are skipped silently.
					if (strSplit.Length < 2) {
						continue;
					}

					string strKey = strSplit [0];
					// For every key except TRACK_URL, only the text between the first and second
					// '=' is kept as the value.
					string strVal = strSplit [1];

					switch (strKey)
					{
					case "URL":
						m_strURL = strVal;
						break;
					case "BUNDLE_URL":
						m_strBundleURL = strVal;
						break;
					case "INFO_URL":
						m_strInfoURL = strVal;
						break;
					case "ENCRYPTION_KEY":
						// 暗号鍵
						break;
					case "VERSION" :
						// バージョン
						m_strVersion = strVal;
						Debug.Log("ClientVersion : "+ m_strVersion);
						break;
					case "ENCRYPTION_KEY_RECEIVE" :
						// 受信コード暗号鍵
						break;
					case "TRACK_URL" :
						// トラック用URL
						string strCheckTrack = string.Empty;
						if (strSplit.Length > 2) {
							strCheckTrack = strSplit [2];
						}
						// Rejoins one split: "TRACK_URL=a?b=c" gives "a?b" and "c", stored as
						// "a?b=c". With no second '=' the value ends in '=', and text after a
						// third '=' is dropped.
						m_strTrackURL = strVal + "=" + strCheckTrack;
						break;
					case "BANNER_URL" :
						// バナー用URL
						m_strBannerURL = strVal;
						Debug.Log("BannerURL : " + m_strBannerURL);
						break;
					case "CACHE_NAME":
						// WebBundleキャッシュ名.
						CACHE_KEY.NAME = strVal;
						break;
					case "CACHE_DOMAIN":
						// WebBundleキャッシュドメイン.
						CACHE_KEY.DOMAIN = strVal;
						break;
					case "CACHE_SIZE":
						// WebBundleキャッシュサイズ.
						CACHE_KEY.SIZE = long.Parse( strVal );
						break;
					case "CACHE_EXPIRATION":
						// WebBundleキャッシュ期間.
						CACHE_KEY.EXPIRATION = int.Parse( strVal );
						break;
					case "CACHE_SIGNATURE":
						// WebBundleキャッシュシグニチャ.
						CACHE_KEY.SIGNATURE = strVal;
						break;
					default :
						// Unknown keys are logged, but the loop goes on.
						Debug.LogError( "No Valid Config : " + strKey );
						break;
					}
				}
			}
		} catch( Exception e ){
			Debug.LogError( e.Message );
		}
	}

	private TextAsset GetConfig() {
		// Configディレクトリ基本設定
		string strAssetName = "Conf/";
		// Assetファイル名
		strAssetName += "AndroidCayenne";
		
		Debug.Log(strAssetName);

		// The Resources.Load path has no extension, so the asset sits at
		// Resources/Conf/AndroidCayenne with any extension Unity imports as a TextAsset.
		TextAsset asset = Resources.Load(strAssetName) as TextAsset;
		if (asset == null) {
			Debug.LogError(strAssetName + " Not Exist!");
		}

		return asset;
	}

	private TextAsset GetConfigNewClientServer(){
		// Configディレクトリ基本設定
		string strAssetName = "Conf/";
		// Assetファイル名
		strAssetName += "NewClientServerCayenneAndroid";

		// Set before loading, so the client counts as new even when the asset is missing.
		m_bNewClient = true;
		Debug.Log(strAssetName);
		
		TextAsset asset = Resources.Load(strAssetName) as TextAsset;
		return asset;
	}

	/// <summary>
	/// Calls to this method are kept only when the WEB_BUNDLE symbol is defined.
	/// </summary>
	[Diagnostics.Conditional("WEB_BUNDLE")]
	private void AuthorizeCacheKey(){
		CACHE_KEY.Start();
	}

	private class CWebBundleCacheKey{
		public CWebBundleCacheKey(){
		}
		public string NAME { get; set; }
		public string DOMAIN { get; set; }
		public long SIZE { get; set; }
		public int EXPIRATION { get; set; }
		public string SIGNATURE { get; set; }

		public bool Start(){
			// Passes the five CACHE_* values read by ReadConfig to Caching.Authorize and returns
			// its result.
			return Caching.Authorize( NAME, DOMAIN, SIZE, EXPIRATION, SIGNATURE );
		}
	}
	#endregion
}
