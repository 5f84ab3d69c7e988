/// <summary>
/// Declares no fields or getters, holding only what JSONPack supplies.
/// </summary>
public class S_RECV_UPDATE_EQUIPITEM_DATA : JSONPack
{

	public S_RECV_UPDATE_EQUIPITEM_DATA()
	{
	}

}
