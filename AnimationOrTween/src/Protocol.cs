/*
 * Declares three data classes built on JSONPack that hold public fields and no logic, except for
 * one conversion method. S_RECV_CHECK_ASSETS_DATA copies its flat ASSET_VERSION_ fields into a new
 * S_UT_ASSET_VERSION through GET_ASSET_VERSION.
 */
using UnityEngine;

public class S_RECV_CHECK_STATUS_DATA : JSONPack
{
	public string IP;
	public int LATEST_INFO_DATE;
	public string PUSH_TOKEN_UPDATED;
}
public class S_RECV_CHECK_ASSETS_DATA : JSONPack
{
	/// <summary>
	/// The four scalar versions start at 0, so any left unset come out as 0 in GET_ASSET_VERSION.
	/// </summary>
	public int ASSET_VERSION_STATIC = 0;
	public int ASSET_VERSION_IMAGE = 0;
	public int ASSET_VERSION_DATA = 0;
	public int ASSET_VERSION_SOUND = 0;
	public string[] ASSET_VERSION_IMAGEC_NAME;
	public int[] ASSET_VERSION_IMAGEC_VERSION;
	public string[] ASSET_VERSION_DATA_NAME;
	public int[] ASSET_VERSION_DATA_VERISON;
	public string[] ASSET_VERSION_IMAGEL_NAME;
	public int[] ASSET_VERSION_IMAGEL_VERSION;
	public string[] ASSET_VERSION_SOUND_NAME;
	public int[] ASSET_VERSION_SOUND_VERSION;
	public byte CHECK_TRACK;

	public S_UT_ASSET_VERSION GET_ASSET_VERSION()
	{
		// The arrays are assigned by reference, so the returned object shares them with this
		// instance, and CHECK_TRACK is not carried over.
		return new S_UT_ASSET_VERSION() {
			STATIC = ASSET_VERSION_STATIC,
			IMAGE = ASSET_VERSION_IMAGE,
			DATA = ASSET_VERSION_DATA,
			SOUND = ASSET_VERSION_SOUND,
			IMAGEC_NAME = ASSET_VERSION_IMAGEC_NAME,
			IMAGEC_VERSION = ASSET_VERSION_IMAGEC_VERSION,
			DATA_NAME = ASSET_VERSION_DATA_NAME,
			DATA_VERISON = ASSET_VERSION_DATA_VERISON,
			IMAGEL_NAME = ASSET_VERSION_IMAGEL_NAME,
			IMAGEL_VERSION = ASSET_VERSION_IMAGEL_VERSION,
			SOUND_NAME = ASSET_VERSION_SOUND_NAME,
			SOUND_VERSION = ASSET_VERSION_SOUND_VERSION
			};
	}
}
public class S_RECV_INPUT_NAME_DATA : JSONPack
{
	public string NAME;
}
