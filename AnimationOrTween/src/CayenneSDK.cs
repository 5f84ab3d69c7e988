using UnityEngine;
using IxdalorNative;

/// <summary>
/// Sign-in to the platform through its SDK (001): doLogin gets an access token and the user id,
/// which MgrGVConnection has the game server check (tokenCheckSuccess).
/// </summary>
public class CayenneSDK : MonoBehaviour
{
	/// <summary>
	/// LOGOUT -> (doLogin) LOGIN_WAIT -> LOGIN -> (tokenCheckSuccess) TOKEN_SUCCESS;
	/// a failed sign-in goes back to LOGOUT.
	/// </summary>
	private enum E_STATE
	{
		LOGOUT,
		LOGIN_WAIT,
		LOGIN,
		TOKEN_SUCCESS,
	}

	private E_STATE	m_eState			= E_STATE.LOGOUT;
	private string	m_strAccessToken	= null;
	private string	m_strLoginUserID	= null;
	private string	m_strSessionID		= string.Empty;

	private static CayenneSDK instance = null;

	public static CayenneSDK Inst
	{
		get
		{
			if( instance == null )
			{
				instance = FindObjectOfType( typeof(CayenneSDK) ) as CayenneSDK;
				if( instance == null )
				{
					GameObject	go	= new GameObject( "CayenneSDK" );
					instance		= go.AddComponent<CayenneSDK>();

					GameObject	rManagers	= GameObject.Find( "Managers" );
					if( rManagers == null )
					{
						rManagers	= new GameObject( "Managers" );
						DontDestroyOnLoad( rManagers );
					}
					instance.transform.parent	= rManagers.transform;
				}
			}
			return instance;
		}
	}

	/// <summary>
	/// Access token of the signed-in user; null until signed in.
	/// </summary>
	public string ACCESS_TOKEN		{ get { return m_strAccessToken; } }
	/// <summary>
	/// Platform user id of the signed-in user; null until signed in.
	/// </summary>
	public string LOGIN_USER_ID		{ get { return m_strLoginUserID; } }
	/// <summary>
	/// Session id the game server gave with its last reply (sent back as spsid).
	/// </summary>
	public string SESSION_ID		{ get { return m_strSessionID; } }

	public bool isLogout()			{ return m_eState == E_STATE.LOGOUT; }
	public bool isLogin()			{ return m_eState == E_STATE.LOGIN; }
	public bool isTokenSuccess()	{ return m_eState == E_STATE.TOKEN_SUCCESS; }

	/// <summary>
	/// The game server accepted the token.
	/// </summary>
	public void tokenCheckSuccess()
	{
		m_eState = E_STATE.TOKEN_SUCCESS;
	}

	public void setProtoSessionID( string strSessionID )
	{
		m_strSessionID = strSessionID;
	}

	/// <summary>
	/// Signs in: the access token first, then the signed-in user's id.
	/// </summary>
	public void doLogin()
	{
		m_eState = E_STATE.LOGIN_WAIT;

		AuthCallBackLib.OnComplete rAuth = new AuthCallBackLib.OnComplete();
		rAuth.SetSuccessCallBack( CB_AUTH_SUCCESS );
		rAuth.SetErrorCallBack( CB_AUTH_ERROR );
		Native.Inst.Authorize( rAuth );
	}

	private void CB_AUTH_SUCCESS( string strAccessToken )
	{
		m_strAccessToken = strAccessToken;

		PeopleUserCallBackLib.OnComplete rUser = new PeopleUserCallBackLib.OnComplete();
		rUser.SetSuccessCallBack( CB_USER_SUCCESS );
		rUser.SetErrorCallBack( CB_USER_ERROR );
		Native.Inst.GetUser( "@me", rUser );
	}

	private void CB_AUTH_ERROR( IxdalorError rError )
	{
		Debug.LogError( "CayenneSDK login failed: " + rError );
		m_eState = E_STATE.LOGOUT;
	}

	private void CB_USER_SUCCESS( IxdalorUser rUser )
	{
		m_strLoginUserID = rUser.id;
		m_eState = E_STATE.LOGIN;
	}

	private void CB_USER_ERROR( IxdalorError rError )
	{
		Debug.LogError( "CayenneSDK user not found: " + rError );
		m_strAccessToken = null;
		m_eState = E_STATE.LOGOUT;
	}
}
