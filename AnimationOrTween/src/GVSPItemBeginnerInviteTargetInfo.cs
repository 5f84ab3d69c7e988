/*
 	ビギナー達成補助 招待状況
*/
public class GVSPItemBeginnerInviteTargetInfo : SelParamItemBase
{
	private int m_nCompleteNum = 0;			/* 達成数 */
	/// <summary>
	/// Only 0, 1 and 2 have a meaning here; nothing checks the range.
	/// </summary>
	private int m_nRecvFlag = 0;			/* フラグ 0.受け取り不可 1.受け取り可能 2.受け取り済み */
	private int m_nIndex = 0;				/* インデックス */

	public enum CONTENT_TYPE
	{
		TARGET_INFO,			// 達成情報
		TARGET_REWARD,			// 達成報酬
	}

	private CONTENT_TYPE m_eType = CONTENT_TYPE.TARGET_INFO;


	// コンストラクタ
	public GVSPItemBeginnerInviteTargetInfo( int nID ):base( nID )
	{
	}

	// コンストラクタ
	public GVSPItemBeginnerInviteTargetInfo( int nID, int nCompleteNum, int nRecvFlag, int nIndex, CONTENT_TYPE eType ):base( nID )
	{
		m_nCompleteNum = nCompleteNum;
		m_nRecvFlag = nRecvFlag;
		m_nIndex = nIndex;
		m_eType = eType;
	}

	public int			COMPLETE_NUM	{ get{ return m_nCompleteNum; } }			/* 達成数 */
	public int			RECV_FLAG		{ get{ return m_nRecvFlag; } }				/* フラグ 0.受け取り不可 1.受け取り可能 2.受け取り済み */
	public int			INDEX			{ get{ return m_nIndex; } }					/* インデックス */
	public CONTENT_TYPE	TYPE			{ get{ return m_eType; }}					/* タイプ */
	
	
	
}
