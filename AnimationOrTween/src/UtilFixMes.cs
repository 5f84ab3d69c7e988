/*
 * Returns fixed message text by enum value; INVALID yields empty, and enum order must match table
 * order.
 */
using UnityEngine;

public class UtilFixMes {
	public UtilFixMes () {
		
	}

	public static string GetMes( E_FIX_MES eMes ) {
		if (eMes == E_FIX_MES.INVALID) {
			return string.Empty;
		}
		return STR_FIX_MES [(int)eMes];
	}

	static string[] STR_FIX_MES = new string[]{
		string.Empty,
		"網路連接失敗。",
		"已有新版本提供。\n請更新至最新版本。",
		"開始資料下載。\n請在通訊良好的環境下進行。",
		"因現正進行維護故無法連接。",
		"音量設定",
		"ＢＧＭ",
		"效果音",
		"+",
		"-",
		"確定",
	};
	
}
