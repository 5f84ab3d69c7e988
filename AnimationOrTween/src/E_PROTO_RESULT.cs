/// <summary>
/// Result codes of a reply (JSONPack.PROTO_RESULT). MgrGVProtcol calls the success callback only
/// for SUCCESS (0); TIME_OUT and FATAL_ERROR are set by the client when no reply came. The
/// failure callbacks also read bare numbers that name no member here (1, 4, 6, 8-11, 23, 24, 31,
/// 45, 46: serial, payment and guild boss refusals), so the codes ErrorHandle takes over start at
/// 100 and never swallow those.
/// </summary>
public enum E_PROTO_RESULT
{
	SUCCESS					= 0,
	SCOUT_BEYOND			= 1,	// the scout's period is over (the same notice as result 1 of LOT_PROB)
	NG_WORD					= 12,	// a name or text with a forbidden word

	// ErrorHandle
	FATAL_ERROR				= 100,
	TIME_OUT,
	ENCRYPTION_ERROR,
	INVALID_SESSION,
	SERVER_MAINTENANCE,
	FORBID_ACCESS,
	AUTHORITY_STOP,
	EVENT_GAME_END,
	CLIENT_INVALID_VERSION,
	EVENT_COOL_DOWN,
	CHANCE_TIME_END,
	EVENT_ROUND_END,
	PVP_COOL_DOWN,
	LADDER_PVP_COOL_DOWN,
	UNABLE_EVENT_ENHANCE,
	COMPETITION_END,
	EMPTY_WATER,
	GUILD_BOSS_COOL_DOWN,

	// per message
	INVALID_DATA			= 200,
	PLAYER_LV_NG,
	FRIEND_LIMIT,
	TARGET_FRIEND_LIMIT,
	FRIEND_REQ_MYSELF,
	BLOCK_LIMIT,
	BLOCK_REQ_MYSELF,
	SYSTEM_ERR_NO_INSERT,
	CDPUT_ERR_BATTLE_NAME,
	ERR_AFTER_TOS,						// SceneBase moves to the new client server and checks the assets again

	// chat (MgrGVChatSystem.PrintErrorMessage)
	CHAT_NGWORD				= 300,
	CHAT_NOAUTHORITY,
	CHAT_EXISTLEVEL,
	CHAT_INVALID_SENDTYPE,
	CHAT_NOT_FOUND_GUILD,
	CHAT_MY_MESSAGE,
	CHAT_YOUR_MESSAGE,
}
