public static class Util {
	/// <summary>
	/// Enum values index into COL_TAG and COL_TABLE, so both arrays must keep the same order as
	/// these members.
	/// </summary>
	public enum E_COL {
		PLAYER,   // 0 プレイヤー名
		RED,      // 1 赤
		GREEN,    // 2 緑
		BLUE,     // 3 青
		PURPLE,   // 4 紫
		DELIMITER,// 5 デリミタ
	};
	/// <summary>
	/// Each placeholder pairs by index with the COL_TABLE entry that ReplaceMsg substitutes for it.
	/// </summary>
	public static string[] COL_TAG = new string[] {
		"{NONE}",	// プレイヤー名
		"{CR}",
		"{CG}",
		"{CB}",
		"{CP}",
		"{CE}"		// デリミタ
	};
	// リストの色指定に使用する名称とタグ名
	public static string[] COL_TABLE = new string[] {
		"[2A5DD2]",	// プレイヤー名
		"[C92A2A]",
		"[1C7C0C]",
		"[2A5DD2]",
		"[BF4ACD]",
		"[-]"		// デリミタ
	};
	// index to id
	public static int IDXtoID(int nIndex) {
		// Maps a zero-based index to a one-based id, e.g. index 0 becomes id 1.
		return nIndex + 1;
	}

	// id to index
	public static int IDtoIDX(int nID) {
		// Zero and negative ids clamp to index 0, so ids 0 and 1 both give index 0.
		if (nID <= 0)
			return 0;

		return nID - 1;
	}

	public static int MAX_NAME_LENGTH {
		get { return 6; }
	}

	public static int MAX_GUILD_NAME_LENGTH {
		get { return 6; }
	}

	// 0を除いて、配列の中に重複した値があるかどうか
	public static bool IsDupliExceptZero( object[] _array ) {
		for (int i = 0; i < _array.Length; i++) {
			// Only a boxed int equal to 0 is skipped; zeros boxed as another numeric type are
			// compared like any other value.
			if (object.Equals(_array[i], 0))
				continue;
			// Every pair is checked in both orders, so {1,2,1} returns true on i=0, while {0,0,3}
			// returns false because the zeros are skipped as the outer value.
			for (int ii = 0; ii < _array.Length; ii++) {
				if (i == ii)
					continue;
				if (object.Equals(_array[i], _array[ii]))
					return true;
			}
		}
		return false;
	}

	public static System.DateTime StrToDate(string strDate) {
		try {
			return System.DateTime.Parse(strDate);

		} catch {
			UnityEngine.Debug.LogError("文字列⇒日付の変換に失敗:" + strDate);
			// On a parse failure the error is logged and the current local time is returned
			// instead of throwing.
			return System.DateTime.Now;
		}
	}
	public static int DateToSecond(System.DateTime rDate) {
		// Ticks are 100-nanosecond units, measured here in UTC so they line up with the UTC epoch
		// from GetBaseTick.
		long milsec = rDate.ToUniversalTime().Ticks;
		long start_milsec = GetBaseTick();
		long dif_milsec = milsec - start_milsec;
		if (dif_milsec < 0)
			return 0;
		// 10,000,000 ticks make one second, e.g. 1970-01-01 00:01:00 UTC gives 600,000,000 ticks
		// and so 60.
		int sec = (int)(dif_milsec / 10000000);
		return sec;
	}
	public static System.DateTime GetBaseDate() {
		return new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
	}
	public static long GetBaseTick() {
		return GetBaseDate().Ticks;
	}
	public static string DateToBonus(System.DateTime rDate) {
		// 月/日 時:分
		return rDate.ToString("MM/dd HH:mm");
	}
	public static string DateForLimit(System.DateTime rDate) {
		// 年/月/日 時:分
		return rDate.ToString("yyyy/MM/dd HH:mm");
	}
	// 数値を3桁づつコンマ区切りの文字列に変換.
	public static string NumToFormatedString(int num) {
		// The "#,0" pattern inserts group separators and always prints at least one digit, e.g.
		// 1234567 becomes "1,234,567" and 0 becomes "0".
		return string.Format("{0:#,0}",num);
	}
	// 数値を3桁づつコンマ区切りの文字列に変換.
	public static string NumToFormatedString(ulong num) {
		return string.Format("{0:#,0}", num);
	}
	// 戦闘力算出
	public static string PowVal(int nPow) {
		return NumToFormatedString(nPow);
	}
	// 型の違う受信データを相手専用のデータに変換する
	public static T Pack2Pack<T>( object rData, JSONPack rBase) where T : JSONPack {
		// Round-trips through JSON so fields with matching names carry over between unrelated
		// types.
		string json = LitJson.JsonMapper.ToJson (rData);
		T pack = (T)LitJson.JsonMapper.ToObject<T> (json);

		// The three protocol fields come from rBase and overwrite whatever the JSON round trip
		// produced.
		pack.PROTO_RESULT = rBase.PROTO_RESULT;
		pack.PROTO_SESSION_TOKEN = rBase.PROTO_SESSION_TOKEN;
		pack.PROTO_VERSION = rBase.PROTO_VERSION;

		return pack;
	}

	// チュートリアルの為のメッセージタグの時の文字列内容置き換え
	public static string ReplaceMsg(string strMsg) {
		string strForReplace = strMsg;
		// The player name is wrapped in the PLAYER colour code and the closing DELIMITER code so
		// it renders coloured.
		if (strMsg.Contains ("{P}")) {
			string strTemp = "";
			strTemp += COL_TABLE [(int)E_COL.PLAYER];
			strTemp += MgrGVPlayer.STATUS.NAME;
			strTemp += COL_TABLE [(int)E_COL.DELIMITER];
			strForReplace = strForReplace.Replace ("{P}", strTemp);
		}

		// 色指定タグを置き換え
		for (E_COL e = E_COL.RED; e <= E_COL.DELIMITER; ++e) {
			// The loop starts at RED because the PLAYER tag is never written in messages; the
			// player name arrives through {P} instead.
			strForReplace = strForReplace.Replace (COL_TAG [(int)e], COL_TABLE [(int)e]);
		}

		return strForReplace;
	}
	// メッセージタグの不要な文字列を削除
	public static string ReplaceForCount(string strMsg){
		string strForReplace = strMsg;
		for(E_COL e = E_COL.PLAYER; e <= E_COL.DELIMITER; ++e){
			// Strips every colour code, e.g. "[C92A2A]abc[-]" becomes "abc", leaving only the text
			// between the codes.
			strForReplace = strForReplace.Replace(COL_TABLE[(int)e], string.Empty);
		}
		return strForReplace;
	}
	// ビットフラグを弄る
	public static bool BitFunc( ref byte[]_array, int _index, bool _on) {
		return _on ? BitON(ref _array, _index) : BitOFF(ref _array, _index);
	}
	public static bool BitFunc( ref int[] _array, int _index, bool _on) {
		return _on ? BitON(ref _array, _index) : BitOFF(ref _array, _index);
	}
	public static bool BitFunc( ref System.Collections.Generic.List<int> _array, int _index, bool _on ) {
		return _on ? BitON(ref _array, _index) : BitOFF(ref _array, _index);
	}
	// ビットを立てる
	public static bool BitON( ref byte[]_array, int _index ) {
		// Eight bits per byte: index 10 selects byte 1, bit 2.
		int nIdx = _index/8;
		int bitIdx = _index%8;
		// An index past the end logs an error and returns false without changing the array.
		if( nIdx >= _array.Length ){
			UnityEngine.Debug.LogError("Invalid Index of Byte Array :" + _index);
			return false;
		}
		_array[nIdx] |= (byte)(1<<bitIdx);
		return true;
	}
	public static bool BitON( ref int[]_array, int _index ) {
		// Thirty-two bits per element: index 37 selects element 1, bit 5.
		int nIdx = _index/32;
		int bitIdx = _index%32;
		if( nIdx >= _array.Length ){
			UnityEngine.Debug.LogError("Invalid Index of Int Array :" + _index);
			return false;
		}
		_array[nIdx] |= 1<<(bitIdx);
		return true;
	}
	public static bool BitON( ref System.Collections.Generic.List<int>_array, int _index ) {
		int nIdx = _index/32;
		int bitIdx = _index%32;
		if( nIdx >= _array.Count ){
			UnityEngine.Debug.LogError("Invalid Index of Int List<int> :" + _index);
			return false;
		}
		_array[nIdx] |= 1<<(bitIdx);
		return true;
	}
	// ビットを拭く
	public static bool BitOFF( ref byte[]_array, int _index ) {
		int nIdx = _index/8;
		int bitIdx = _index%8;
		if( nIdx >= _array.Length ){
			UnityEngine.Debug.LogError("Invalid Index of Byte Array :" + _index);
			return false;
		}
		_array[nIdx] &= (byte)~(1<<bitIdx);
		return true;
	}
	public static bool BitOFF( ref int[]_array, int _index ) {
		int nIdx = _index/32;
		int bitIdx = _index%32;
		if( nIdx >= _array.Length ){
			UnityEngine.Debug.LogError("Invalid Index of Int Array :" + _index);
			return false;
		}
		_array[nIdx] &= ~(1<<bitIdx);
		return true;
	}
	public static bool BitOFF( ref System.Collections.Generic.List<int>_array, int _index ) {
		int nIdx = _index/32;
		int bitIdx = _index%32;
		if( nIdx >= _array.Count ){
			UnityEngine.Debug.LogError("Invalid Index of Int Array :" + _index);
			return false;
		}
		_array[nIdx] &= ~(1<<bitIdx);
		return true;
	}
	// ビットが立っているか
	public static bool IsBitOn( ref byte[]_array, int _index ) {
		int nIdx = _index/8;
		int bitIdx = _index%8;
		if( nIdx >= _array.Length ){
			UnityEngine.Debug.LogError("Invalid Index of Byte Array :" + _index);
			return false;
		}
		// Masking keeps the result within a byte, so > 0 is enough here.
		return (_array[nIdx] & (byte)(1<<bitIdx)) > 0;
	}
	public static bool IsBitOn( ref int[]_array, int _index ) {
		int nIdx = _index/32;
		int bitIdx = _index%32;
		if( nIdx >= _array.Length ){
			UnityEngine.Debug.LogError("Invalid Index of Byte Array :" + _index);
			return false;
		}
		// The int versions test != 0 because bit 31 makes the masked value negative.
		return (_array[nIdx] & 1<<bitIdx) != 0;
	}
	public static bool IsBitOn( ref System.Collections.Generic.List<int>_array, int _index ) {
		int nIdx = _index/32;
		int bitIdx = _index%32;
		if( nIdx >= _array.Count ){
			UnityEngine.Debug.LogError("Invalid Index of Byte Array :" + _index);
			return false;
		}
		return (_array[nIdx] & 1<<bitIdx) != 0;
	}
}

/// <summary>
/// 報酬情報
/// </summary>
public class S_INFO_REWARD{
	public byte			TYPE;		// 報酬タイプ
	public ushort		ID;			// マスターテーブルのID
	public int			NUM;		// さ数

	public ushort		PROB;		// 確率
	public int			PRICE;		// 商品価格(ACのみ)
	public ushort		MAX_CHANGE_NUM;		// 最大交換数(スタンプのみ)
	public ushort		CURRENT_CHANGE_NUM;	// 交換済み数(スタンプのみ)

	/// <summary>
	/// PRICE and the two change counts stay 0 from this constructor and are set only through
	/// SetParam.
	/// </summary>
	public S_INFO_REWARD( byte nType, ushort nID, int nNum, ushort nProb = 0 )
	{
		TYPE 	= nType;
		ID 		= nID;
		NUM 	= nNum;
		PROB	= nProb;
	}

	/// <summary>
	/// The int arguments are cast down to byte and ushort, so values outside those ranges keep only
	/// their low bits; PROB is left unchanged.
	/// </summary>
	public void	SetParam(int nType, int nID, int nNum, int nPrice = 0, int nMaxChangeNum = 0, int nCurrentChangeNum = 0) {
		TYPE 		= (byte)nType;
		ID 			= (ushort)nID;
		NUM 		= nNum;
		PRICE 		= nPrice;
		MAX_CHANGE_NUM = (ushort)nMaxChangeNum;
		CURRENT_CHANGE_NUM = (ushort)nCurrentChangeNum;
	}
};
