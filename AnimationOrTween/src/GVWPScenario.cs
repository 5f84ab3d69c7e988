/// <summary>
/// 遺跡再生ウィンドウ
/// </summary>
public class GVWPScenario {

	public enum E_MODE {
		NORMAL = 0,
		REPLAY
	}
	
	private E_MODE			m_eMode;

	//! コンストラクタ
	public GVWPScenario( E_MODE _eMode )
	{
		// The mode is fixed at construction, since MODE has no setter; NORMAL is the enum's zero
		// value.
		m_eMode	= _eMode;
	}

	public E_MODE MODE {
		get{ return m_eMode; }
	}

}
