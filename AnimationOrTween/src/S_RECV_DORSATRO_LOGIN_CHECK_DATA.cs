/// <summary>
/// Holds the single integer status code carried by this received pack.
/// </summary>
public class S_RECV_DORSATRO_LOGIN_CHECK_DATA : JSONPack {
	
	public int STATUS_CODE;
	

	public S_RECV_DORSATRO_LOGIN_CHECK_DATA () {
	}
}
