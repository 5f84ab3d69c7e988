/*
 * List entry wrapping one block record; the empty form passes index 0, the other uses the record's
 * PLAYER_ID.
 */
using UnityEngine;


/*
	ブロックアイテム
*/
public class GVSPItemBlock : SelParamItemBase
{
	protected S_INFO_BLOCK m_rBlock;

	// コンストラクタ
	public GVSPItemBlock()									// 空データ 
	:base(0)
	{
	}

	// コンストラクタ
	public GVSPItemBlock( S_INFO_BLOCK rBlock )
	:base(rBlock.PLAYER_ID)
	{
		m_rBlock = rBlock;
	}

	// プロパティ
	public S_INFO_BLOCK BLOCK { get {return(m_rBlock);} }
}
