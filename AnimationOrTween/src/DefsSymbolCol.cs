/*
 * Holds a fixed table of default flag colors indexed by symbol ID and answers two questions about
 * an ID: which default color to use, and whether its flag color may be changed.
 * SailBase.InitSymbol falls back to GetDefaultColor when the parts color table gives no changeable
 * entry.
 */
using UnityEngine;

//旗デフォルト色
public class DefsSymbolCol
{
	/// <summary>
	/// Divisor that turns 0–255 channel values into Unity's 0–1 float range; for example 197/MAX is
	/// about 0.773.
	/// </summary>
	private const float MAX = 255.0f;
	/// <summary>
	/// Indexed directly by symbol ID, so entry 0 is a placeholder and valid IDs run from 1 to
	/// Length - 1, which is 49 with the 50 entries listed.
	/// </summary>
	private static Color[] DEFS_COL = new Color[] {	Color.white,									//	0がエラー

		new Color(29/MAX,	38/MAX,	159/MAX)	,										//	1	国旗:ユリアン
		new Color(38/MAX,	52/MAX,	154/MAX)	,										//	2	国旗:ユリアン改
		Color.white,																//	3	国旗:依頼
		new Color(58/MAX,	112/MAX,	22/MAX)	,										//	4	国旗:カストロ
		new Color(38/MAX,	52/MAX,	154/MAX)	,										//	5	国旗:カストロ改
		Color.white,																//	6	国旗:依頼
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	7	国旗:ドンファン
		new Color(38/MAX,	52/MAX,	154/MAX)	,										//	8	国旗:ドンファン改
		Color.white,																//	9	国旗:依頼
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	10	国旗:ジョリー・ロジャー
		new Color(197/MAX,	58/MAX,	55/MAX)	,										//	11	国旗:ジョリー・ロジャー改
		Color.white,																//	12	国旗:依頼
		new Color(197/MAX,	58/MAX,	55/MAX)	,										//	13	国旗:メルクリウス
		new Color(38/MAX,	52/MAX,	154/MAX)	,										//	14	国旗:メルクリウス改
		Color.white,																//	15	国旗:依頼
		new Color(58/MAX,	115/MAX,	27/MAX)	,										//	16	国旗:ガンダルヴァ
		new Color(197/MAX,	58/MAX,	55/MAX)	,										//	17	国旗:ガンダルヴァ改
		Color.white,																//	18	国旗:依頼
		new Color(197/MAX,	58/MAX,	55/MAX)	,										//	19	国旗:レッドガルダ
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	20	国旗:レッドガルダ改
		Color.white,																//	21	国旗:依頼
		new Color(144/MAX,	63/MAX,	169/MAX)	,										//	22
		new Color(197/MAX,	58/MAX,	55/MAX)	,										//	23
		Color.white,																//	24
		Color.white,																//	25
		Color.white,																//	26
		new Color(196/MAX,	56/MAX,	56/MAX)	,										//	27
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	28
		new Color(58/MAX,	115/MAX,	27/MAX)	,										//	29
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	30
		new Color(197/MAX,	58/MAX,	55/MAX)	,										//	31
		new Color(197/MAX,	58/MAX,	55/MAX)	,										//	32
		new Color(21/MAX,	47/MAX,	173/MAX)	,										//	33
		new Color(38/MAX,	52/MAX,	154/MAX)	,										//	34
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	35
		new Color(197/MAX,	58/MAX,	55/MAX)	,										//	36
		new Color(78/MAX,	78/MAX,	78/MAX)	,										//	37
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	38
		new Color(246/MAX,	234/MAX,	109/MAX)	,										//	39
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	40
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	41
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	42
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	43
		new Color(196/MAX,	56/MAX,	56/MAX)	,										//	44
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	45
		new Color(197/MAX,	58/MAX,	55/MAX)	,										//	46
		new Color(197/MAX,	58/MAX,	55/MAX)	,										//	47
		new Color(25/MAX,	25/MAX,	25/MAX)	,										//	48
		new Color(25/MAX,	25/MAX,	25/MAX)											//	49
	};																				

	public static Color GetDefaultColor(int nSymbolID){
		// The bounds come from the table itself, so appending entries widens the accepted range.
		// For example ID 4 yields roughly (0.227, 0.439, 0.086), while 0, negative IDs and 50 or
		// above yield white.
		int SYMBOL_IDX_MIN = 1;
		int SYMBOL_IDX_MAX = DEFS_COL.Length - 1;
		
		if(nSymbolID < SYMBOL_IDX_MIN || nSymbolID > SYMBOL_IDX_MAX){
			return Color.white;
		}
		
		return DEFS_COL[nSymbolID];
		
	}
	
	/// <summary>
	/// Lists by hand the IDs whose table entry is white and does not read the table, so adding or
	/// changing a white entry needs a matching case here. IDs above 49 fall to the default and
	/// return true.
	/// </summary>
	public static bool IsEnableChangeCol(int nSymbolID)
	{
		switch(nSymbolID)
		{
		//　白の旗は色が切り替わらない
		case 0:	//	エラー
		case 3:	//Color.white,
		case 6:	//Color.white,
		case 9:	//Color.white,
		case 12:	//Color.white,
		case 15:	//Color.white,
		case 18:	//Color.white,
		case 21:	//Color.white,
		case 24:	//Color.white,
		case 25:	//Color.white,
		case 26:	//Color.white,

			return false;
		default:
			return true;
		}
	}
}
