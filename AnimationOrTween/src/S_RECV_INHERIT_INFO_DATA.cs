/// <summary>
/// Account transfer info; the code and password come back only as strings, and PASSWORD_STATE says
/// whether a password is set.
/// </summary>
public class S_RECV_INHERIT_INFO_DATA : JSONPack{
	public bool PASSWORD_STATE;	//パスワード設定（true:設定済み、false:未設定）
	public string INHERIT_CODE;	//引き継ぎパスワード認証コード
	public string INHERIT_PASSWORD;	//引き継ぎ時使用パスワード
}
