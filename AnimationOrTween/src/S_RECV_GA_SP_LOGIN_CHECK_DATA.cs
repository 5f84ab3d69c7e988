/// <summary>
/// Reply to GA_SP_LOGIN_CHECK. No caller reads more than the result every reply carries.
/// </summary>
public class S_RECV_GA_SP_LOGIN_CHECK_DATA : JSONPack
{
}
