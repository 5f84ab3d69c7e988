using System;

/// <summary>
/// Reply to CHAT_ADD: the chat the message went to (TYPE), the log to show (RECVTYPE), the
/// partner of a private chat (ID) and that log's entries as parallel arrays (CHAT_SYSTEM_*).
/// </summary>
public class S_RECV_CHAT_ADD_DATA : JSONPack
{
	public byte TYPE;
	public byte RECVTYPE;
	public ulong ID;
	public UInt64[] CHAT_SYSTEM_SENDER_ID;
	public string[] CHAT_SYSTEM_CONTENT;
	public string[] CHAT_SYSTEM_TIME;
	public byte[] CHAT_SYSTEM_READFLAG;
}
