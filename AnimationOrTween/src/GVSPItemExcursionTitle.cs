/*
	初心者補助 「公開クエスト」のタイトル
*/
public class GVSPItemExcursionTitle : SelParamItemBase
{
	private int nListIndex = -1;


	// コンストラクタ
	public GVSPItemExcursionTitle( int nID, int nIndex ) : base( nID )
	{
		// nID goes to the base, while nIndex is kept separately and returned by LIST_INDEX.
		nListIndex = nIndex;
	}
	
	// 本リスト中でのインデックス
	public int LIST_INDEX { get{ return nListIndex; } }
}
