/// <summary>
/// Holds one serial record as eight scalar fields; GET_SERIAL returns a new S_UT_SERIAL with the
/// same values under names without the SERIAL_ prefix, and each call builds a separate object.
/// </summary>
public class S_RECV_SERIAL_DATA : JSONPack
{
	public string SERIAL_SERIAL;
	public string SERIAL_NAME;
	public string SERIAL_START_DATE;
	public byte SERIAL_TYPE;
	public ushort SERIAL_ITEM_ID;
	public ushort SERIAL_NUM;
	public ushort SERIAL_ITEM_PACK_ID;
	public int SERIAL_AFTER_PRESENT_BOX_NUM;

	public S_UT_SERIAL GET_SERIAL()
	{
		return new S_UT_SERIAL
		{
			SERIAL = SERIAL_SERIAL, 
			NAME = SERIAL_NAME, 
			START_DATE = SERIAL_START_DATE, 
			TYPE = SERIAL_TYPE, 
			ITEM_ID = SERIAL_ITEM_ID, 
			NUM = SERIAL_NUM, 
			ITEM_PACK_ID = SERIAL_ITEM_PACK_ID, 
			AFTER_PRESENT_BOX_NUM = SERIAL_AFTER_PRESENT_BOX_NUM
		};
	}
}
