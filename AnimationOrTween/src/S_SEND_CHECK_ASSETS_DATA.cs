/// <summary>
/// A JSONPack payload made of a PLATFORM byte and four single int ASSET_VERSION_ values. It also
/// has four groups, IMAGEC, DATA, IMAGEL and SOUND, each given as a string name array beside an int
/// version array, and nothing here ties their lengths together.
/// </summary>
public class S_SEND_CHECK_ASSETS_DATA : JSONPack
{
	public byte PLATFORM;
	public int ASSET_VERSION_STATIC;
	public int ASSET_VERSION_IMAGE;
	public int ASSET_VERSION_DATA;
	public int ASSET_VERSION_SOUND;
	public string[] ASSET_VERSION_IMAGEC_NAME;
	public int[] ASSET_VERSION_IMAGEC_VERSION;
	public string[] ASSET_VERSION_DATA_NAME;
	public int[] ASSET_VERSION_DATA_VERISON;
	public string[] ASSET_VERSION_IMAGEL_NAME;
	public int[] ASSET_VERSION_IMAGEL_VERSION;
	public string[] ASSET_VERSION_SOUND_NAME;
	public int[] ASSET_VERSION_SOUND_VERSION;
}
