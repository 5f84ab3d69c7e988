/*
 * Builds a grid of GVSelItemBeginnerChallenge windows from the param list in row-major order.
 * FUNC_BT_SELECT is registered as the command for each filled cell's child ID before that cell's
 * window is made. Item size comes from the item class's static width and height, and Start and
 * Update do nothing.
 */
using UnityEngine;


/// <summary>
/// 初心者クリミタ切符一括交換用選択肢.
/// </summary>
public class GVSelGridBeginnerChallenge : SelGridBase
{
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVSelGridBeginnerChallenge()
	{
	}


	/// <summary>
	/// 開始.
	/// </summary>
	public void Start()
	{
	}

	/// <summary>
	/// 更新.
	/// </summary>
	public void Update()
	{
	}

	/// <summary>
	/// 選択肢作成.
	/// </summary>
	protected override void MakeSelectItem()
	{
		// パラメータを取得.
		GVSPGridBeginnerChallenge rPP = GetParam<GVSPGridBeginnerChallenge>();
		for ( int i = 0; i < m_nRow; ++i ) {
			for ( int j = 0; j < m_nCol; ++j ) {
				// Cells past the end of PARAM get neither a command nor a window.
				if ( rPP.PARAM.Count <= ( m_nCol * i ) + j ) { continue; }

				// ギルド解散と同じように、上から順に並んでほしいので、共通化はしない.				
				RegCommand( GetChildID( j, i ), FUNC_BT_SELECT );

				int nX = CalcItemWidth() * j;
				int nY = CalcItemHeight() * i;
				int nW = CalcItemWidth();
				int nH = CalcItemHeight();

				// 各選択肢ウィンドウ(ボタン)を生成.
				InfoWnd atBtnParent = new InfoWnd( GetChildID( j, i ), nX, nY, nW, nH, this );
				GVSPItemBeginnerChallenge param = rPP.PARAM[ ( m_nCol * i ) + j ];
				// The shift is row plus column, and the delay uses the same row and column.
				param.SetShift( j + i );
				SetDelay( param, i, j );
				atBtnParent.PARAM = param;
				WndBase rWnd = MgrWnd.CreateWindow<GVSelItemBeginnerChallenge>( atBtnParent );
			}
		}
	}

	/// <summary>
	/// アイテム一つの幅の取得.
	/// </summary>
	protected override int CalcItemWidth() {
		return GVSelItemBeginnerChallenge.CalcWidth();
	}

	/// <summary>
	/// アイテム一つの縦の高さ.
	/// </summary>
	protected override int CalcItemHeight() {
		return GVSelItemBeginnerChallenge.CalcHeight();
	}
}
