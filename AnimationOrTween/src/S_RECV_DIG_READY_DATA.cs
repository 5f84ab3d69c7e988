/// <summary>
/// Reply sent before digging. POINT is a byte here, while PLAYER_DIG_POINT in other replies is a
/// ushort.
/// </summary>
public class S_RECV_DIG_READY_DATA : JSONPack
{
	/// <summary>
	/// 遺跡ID
	/// </summary>
	public ushort[] RUIN_ID;

	/// <summary>
	/// 遺跡進行度
	/// </summary>
	public byte[] RUIN_PROGRESS;

	/// <summary>
	/// 遺跡状態
	/// </summary>
	public byte[] RUIN_STATE;

	/// <summary>
	/// 掘りポイント現在値
	/// </summary>
	public byte POINT;


	public S_RECV_DIG_READY_DATA ()
	{
	}

	/// <summary>
	/// Builds the ruin record from the parallel RUIN_ID, RUIN_PROGRESS and RUIN_STATE arrays. The
	/// same mapping appears in S_RECV_DIG_END_DATA.
	/// </summary>
	public S_UT_RUIN GET_RUIN ()
	{
		S_UT_RUIN ut = new S_UT_RUIN ();
		ut.ID = this.RUIN_ID;
		ut.PROGRESS = this.RUIN_PROGRESS;
		ut.STATE = this.RUIN_STATE;
		return ut;
	}

}
