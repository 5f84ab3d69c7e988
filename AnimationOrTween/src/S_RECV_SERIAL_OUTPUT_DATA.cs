/// <summary>
/// Holds one serial record made of a subject id, a receipt byte and a serial code string.
/// </summary>
public class S_RECV_SERIAL_OUTPUT_DATA : JSONPack
{
	public int SUBJECT_ID;
	public byte RECEIPT;
	public string SERIAL_CODE;
}
