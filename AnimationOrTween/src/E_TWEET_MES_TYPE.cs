/// <summary>
/// The nine types form three groups of A, B and C, with user at 1 to 3, tips at 4 to 6 and manager
/// at 7 to 9.
/// </summary>
public enum E_TWEET_MES_TYPE
{
    INVALID,
    USER_TWEET_A,	//	ユーザーつぶやき１
    USER_TWEET_B,	//	ユーザーつぶやき２
    USER_TWEET_C,	//	ユーザーつぶやき３
    TIPS_TYPA_A,	//	Tips１
    TIPS_TYPA_B,	//	Tips２
    TIPS_TYPA_C,	//	Tips３
    MANAGE_TYPA_A,	//	管理者つぶやき１
    MANAGE_TYPA_B,	//	管理者つぶやき２
    MANAGE_TYPA_C,	//	管理者つぶやき３
}
