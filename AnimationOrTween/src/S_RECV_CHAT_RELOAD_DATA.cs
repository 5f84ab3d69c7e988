using System;

/// <summary>
/// Reply to CHAT_RELOAD: the chat reloaded (TYPE), the partner of a private chat (ID) and its
/// log as parallel arrays (CHAT_SYSTEM_*).
/// </summary>
public class S_RECV_CHAT_RELOAD_DATA : JSONPack
{
	public byte TYPE;
	public ulong ID;
	public UInt64[] CHAT_SYSTEM_SENDER_ID;
	public string[] CHAT_SYSTEM_CONTENT;
	public string[] CHAT_SYSTEM_TIME;
	public byte[] CHAT_SYSTEM_READFLAG;
}
