/// <summary>
/// Reply sent for extra dig attempts. DIG_POINT is an int here, wider than the ushort and byte
/// dig-point fields in the other replies.
/// </summary>
public class S_RECV_DIG_MORE_DATA : JSONPack
{

	/// <summary>
	/// 掘りポイント
	/// </summary>
	public int DIG_POINT;

	/// <summary>
	/// アイテムID
	/// </summary>
	public ushort[] ITEM_ID;

	/// <summary>
	/// アイテム数
	/// </summary>
	public ushort[] ITEM_NUM;


	public S_RECV_DIG_MORE_DATA ()
	{
	}

	/// <summary>
	/// Index i of ID and NUM is one item.
	/// </summary>
	public S_UT_ITEM GET_ITEM ()
	{
		S_UT_ITEM ut = new S_UT_ITEM ();
		ut.ID = this.ITEM_ID;
		ut.NUM = this.ITEM_NUM;
		return ut;
	}

}
