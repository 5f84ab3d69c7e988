/// <summary>
/// Confirmation reply for an account transfer, carrying back the code and password strings.
/// </summary>
public class S_RECV_INHERIT_CONFIRM_DATA : JSONPack{
	public string INHERIT_CODE;	//引き継ぎパスワード認証コード 
	public string INHERIT_PASSWORD;	//引き継ぎ時使用パスワード 
}
