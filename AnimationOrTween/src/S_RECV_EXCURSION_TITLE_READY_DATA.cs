/// <summary>
/// Holds a set of arrays prefixed EXCURSION_TITLE_ plus one scalar SPECIAL_ID. GET_EXCURSION_TITLE
/// regroups every prefixed array into a new S_UT_EXCURSION_TITLE under the same name without the
/// prefix. It reads only these fields and changes nothing, so it can be called any number of times,
/// and each call builds a fresh object.
/// </summary>
public class S_RECV_EXCURSION_TITLE_READY_DATA : JSONPack {
	
	public ushort[] EXCURSION_TITLE_TITLE_ID;
	public string[] EXCURSION_TITLE_STILL_MENU_URL;
	public string[] EXCURSION_TITLE_STILL_ICON_URL;
	public byte[] EXCURSION_TITLE_EXP_TYPE;
	public string[] EXCURSION_TITLE_STILL_EXP1_URL;
	public string[] EXCURSION_TITLE_STILL_EXP2_URL;
	public string[] EXCURSION_TITLE_STILL_EXP3_URL;
	public string[] EXCURSION_TITLE_EXP1;
	public string[] EXCURSION_TITLE_EXP2;
	public string[] EXCURSION_TITLE_EXP3;
	public byte[] EXCURSION_TITLE_SPECIAL_ID;
	public string[] EXCURSION_TITLE_URL_WEB;
	public string[] EXCURSION_TITLE_URL_SP;
	/// <summary>
	/// This scalar is separate from the EXCURSION_TITLE_SPECIAL_ID array and is not passed on by
	/// GET_EXCURSION_TITLE, so it must be read from this field.
	/// </summary>
	public byte SPECIAL_ID;
	
	

	public S_RECV_EXCURSION_TITLE_READY_DATA () {
	}

	public S_UT_EXCURSION_TITLE GET_EXCURSION_TITLE () {

		// Arrays are handed over as they are, with no copy, null check or length check made here,
		// so a field left null stays null in the result.
		return new S_UT_EXCURSION_TITLE () {
			TITLE_ID = this.EXCURSION_TITLE_TITLE_ID, 
			STILL_MENU_URL = this.EXCURSION_TITLE_STILL_MENU_URL, 
			STILL_ICON_URL = this.EXCURSION_TITLE_STILL_ICON_URL, 
			EXP_TYPE = this.EXCURSION_TITLE_EXP_TYPE, 
			STILL_EXP1_URL = this.EXCURSION_TITLE_STILL_EXP1_URL, 
			STILL_EXP2_URL = this.EXCURSION_TITLE_STILL_EXP2_URL, 
			STILL_EXP3_URL = this.EXCURSION_TITLE_STILL_EXP3_URL, 
			EXP1 = this.EXCURSION_TITLE_EXP1, 
			EXP2 = this.EXCURSION_TITLE_EXP2, 
			EXP3 = this.EXCURSION_TITLE_EXP3, 
			SPECIAL_ID = this.EXCURSION_TITLE_SPECIAL_ID, 
			URL_WEB = this.EXCURSION_TITLE_URL_WEB, 
			URL_SP = this.EXCURSION_TITLE_URL_SP, 
		};
	}
}
