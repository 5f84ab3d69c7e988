/// <summary>
/// Holds serial records as five arrays under the SERIAL_OUTPUT_ prefix. GET_SERIAL_OUTPUT gathers
/// them into one S_UT_SERIAL_OUTPUT without checking that their lengths match.
/// </summary>
public class S_RECV_SERIAL_READY_DATA : JSONPack
{
	public int[] SERIAL_OUTPUT_SUBJECT_ID;
	public byte[] SERIAL_OUTPUT_TARGET;
	public byte[] SERIAL_OUTPUT_ARCHIVE;
	public byte[] SERIAL_OUTPUT_RECEIPT;
	public string[] SERIAL_OUTPUT_SERIAL_CODE;

	public S_UT_SERIAL_OUTPUT GET_SERIAL_OUTPUT()
	{
		return new S_UT_SERIAL_OUTPUT
		{
			SUBJECT_ID = this.SERIAL_OUTPUT_SUBJECT_ID,
			TARGET = this.SERIAL_OUTPUT_TARGET,
			ARCHIVE = this.SERIAL_OUTPUT_ARCHIVE,
			RECEIPT = this.SERIAL_OUTPUT_RECEIPT,
			SERIAL_CODE = this.SERIAL_OUTPUT_SERIAL_CODE
		};
	}
}
