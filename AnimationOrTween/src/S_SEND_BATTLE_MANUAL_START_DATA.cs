/// <summary>
/// A JSONPack payload of two int fields, a CHOICE byte array and three single-byte fields.
/// </summary>
public class S_SEND_BATTLE_MANUAL_START_DATA : JSONPack
{
	public int BATTLE_TYPE;
	public int LOG_INDEX;
	public byte[] CHOICE;
	public byte DRIVE_POINT;
	public byte USE_ITEM;
	public byte GUILD_BONUS;
}
