/// <summary>
/// 상점에서 구매 가능한 쥬얼의 정보를
/// 담고 있는 클래스
/// </summary>

public class S_INFO_SHOP_JEWEL
{
	public int ID;
	public int NUM;
	public int BONUS;
	public int PRICE;

	public S_INFO_SHOP_JEWEL()
	{

	}

	/// <summary>
	/// Gems granted for one package. For example, NUM 100 and BONUS 20 give 120.
	/// </summary>
	public int GetTotalNum()
	{
		return NUM + BONUS;
	}
}
