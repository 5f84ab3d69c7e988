/// <summary>
/// A JSONPack subclass that adds no fields and has only an empty constructor.
/// </summary>
public class S_RECV_DIG_END_TUTORIAL_DATA : JSONPack
{

	public S_RECV_DIG_END_TUTORIAL_DATA ()
	{
	}

}
