/// <summary>
/// Switches the operator can turn on without a client update (read through MgrHotUpdate).
/// </summary>
public enum E_HOT_UPDATE_FLAG
{
	_INVITE_BONUS_STOP,		// 招待ボーナス停止
	APPLE_UNUSE_CASH,		// iOSで課金を使わない
	IOS_APP_REVIEW_MODE,	// iOS審査モード
}
