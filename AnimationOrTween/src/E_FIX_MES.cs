/// <summary>
/// Message keys numbered 1 to 10, CONNECT_ERROR through INFO_DECISION; INVALID is 0.
/// </summary>
public enum E_FIX_MES
{
	INVALID,
	CONNECT_ERROR,
	OLD_CLIENT,
	PATCH_DOWNLOAD,
	MAINTENANCE,
	SOUND_VOLUME_SET,
	SOUND_BGM_TITLE,
	SOUND_SE_TITLE,
	OTHERS_PLUS,
	OTHERS_HYPHEN,
	INFO_DECISION
}
