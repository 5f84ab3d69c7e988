using UnityEngine;

/// <summary>
/// クエスト報酬アイテム用のパラメータ
/// </summary>
public class GVSPItemReward : SelParamItemBase
{
	/// <summary> 報酬の種類のフラグ </summary>
	private int m_nFlag;
	/// <summary> 報酬の値 </summary>
	private int m_nVal;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemReward( int nFlag, int nVal ) : base( 0 )
	{
		m_nFlag = nFlag;
		m_nVal  = nVal;
	}

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemReward( S_INFO_REWARD rInfo ) : base( 0 )
	{
		// This constructor leaves the flag at 0, so IsFlagOn is false for every flag.
		m_nVal  = rInfo.NUM;
	}

	/// <summary>
	/// プロパティ
	/// </summary>
	public int VAL
	{
		get{ return m_nVal; }
	}

	/// <summary>
	/// 報酬種別がONになっているか
	/// </summary>
	public bool IsFlagOn( E_FLAG_GR eFlag )
	{
		// The flag is a bitmask; true if any bit of eFlag is set, e.g. 0b0110 tested with 0b0010
		// is true.
		return ( m_nFlag & (int)eFlag ) > 0;
	}
}
