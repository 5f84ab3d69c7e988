/// <summary>
/// 村の建築ウィンドウ用パラメータ（建てる区画の INDEX と、そこで建てられる建物の一覧）
/// </summary>
public class GVWPVillageBuild
{
	private byte	m_nIndex;
	private byte[]	m_arBuildList;

	/// <summary>
	/// Keeps the given array reference as is, so BUILD_LIST returns that same array and any change
	/// to it is seen by both holders.
	/// </summary>
	public GVWPVillageBuild( byte nIndex, byte[] arBuildList )
	{
		m_nIndex		= nIndex;
		m_arBuildList	= arBuildList;
	}

	public byte		INDEX		{ get { return m_nIndex; } }
	public byte[]	BUILD_LIST	{ get { return m_arBuildList; } }
}
