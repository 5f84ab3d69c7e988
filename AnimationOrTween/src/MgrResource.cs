/// <summary>
/// Numbers of the game's own pictures that no facility table lists. MAIN.E_TEX_NO are facility
/// view pictures (ATLAS_FACILITY_nnn / VIEW_FACILITY_nnn, as MgrGVAtlas names them): the "now
/// loading" picture SceneCheckAsset shows takes number 0, the one E_SYS_VIEW_FACILITY leaves to
/// no facility (INVALID).
/// </summary>
public class MgrResource
{
	public class MAIN
	{
		public enum E_TEX_NO
		{
			TEX_NOW_LOADING = 0,
		}
	}
}
