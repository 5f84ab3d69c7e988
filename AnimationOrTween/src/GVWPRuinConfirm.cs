/// <summary>
/// 遺跡出発時確認ウィンドウ
/// </summary>
public class GVWPRuinConfirm {
	/// <summary>
	/// モード
	/// </summary>
	public enum E_MODE {
		COMMON = 0,
		CONQUEST,
	};

	private int m_nRuinPointID;
	private E_MODE m_eMode;

	/// <summary>
	/// 生成
	/// </summary>
	public GVWPRuinConfirm(	int			nRuinPointID,
							E_MODE		eMode ) 
	{
		// Both values are fixed at construction and cannot be changed after that.
		m_nRuinPointID		= nRuinPointID;
		m_eMode				= eMode;
	}

	/// <summary>
	/// 遺跡ポイントID
	/// </summary>
	public int RUIN_POINT_ID {
		get{ return m_nRuinPointID; }
	}

	/// <summary>
	/// モード
	/// </summary>
	public E_MODE MODE {
		get{ return m_eMode; }
	}
}
