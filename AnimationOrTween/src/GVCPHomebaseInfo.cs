/// <summary>
/// 情報ウィンドウを作る際には必ず指定するコントロールパネル
/// </summary>
public class GVCPHomebaseInfo
{
	/// <summary>
	/// 生成モード
	/// </summary>
	public enum E_MODE
	{
		INVALID,
		HOMEBASE,	// ホームベース用
		FACILITY,		// 施設用
	}


	/// <summary>
	/// Set only in the constructor.
	/// </summary>
	private E_MODE m_eMode ;

	public GVCPHomebaseInfo( E_MODE _eMode )
	{
		m_eMode = _eMode ;
	}

	/// <summary>
	/// モードを取る
	/// </summary>
	public E_MODE MODE
	{
		get
		{
			return m_eMode ;
		}
	}
}
