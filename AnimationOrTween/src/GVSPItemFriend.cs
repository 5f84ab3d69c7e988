/*
 * List entry wrapping one friend record, using the record's PLAYER_ID as its index; the block flag
 * defaults to false, and the empty form uses index 0.
 */
using UnityEngine;


/*
	フレンドアイテム
*/
public class GVSPItemFriend : SelParamItemBase
{
	protected S_INFO_FRIEND	m_rFriend;
	protected bool m_bBlockFlag;

	// コンストラクタ
	public GVSPItemFriend()									// 空データ 
	:base(0)
	{
	}

	// コンストラクタ
	public GVSPItemFriend( S_INFO_FRIEND rFriend, bool bBlockFlag = false )
	:base(rFriend.PLAYER_ID)
	{
		m_rFriend = rFriend;
		m_bBlockFlag = bBlockFlag;
	}

	// プロパティ
	public S_INFO_FRIEND FRIEND { get {return(m_rFriend);} }
	public bool BLOCK_FLAG { get {return(m_bBlockFlag);} }
}
