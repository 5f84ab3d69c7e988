/*
 * Declares E_GUILD_BBS_TYPE with INVALID at 0 and USER at 1, then the SYSTEM_ kinds numbered 2
 * through 14 in declared order.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public enum E_GUILD_BBS_TYPE
{
	INVALID,
	USER,
	SYSTEM_BUILD,
	SYSTEM_JOIN,
	SYSTEM_LEAVE,
	SYSTEM_LVUP,
	SYSTEM_CHANGE_LEADER,
	SYSTEM_CHANGE_NAME,
	SYSTEM_CHANGE_POLICY,
	SYSTEM_CHANGE_PROFILE,
	SYSTEM_KICK,
	SYSTEM_AUTO_CHANGE_LEADER,
	SYSTEM_SUB_LEADER_ASSIGN,
	SYSTEM_SUB_LEADER_REMOVE,
	SYSTEM_SUB_LEADER_RESIGN,
}
