/// <summary>
/// Holds a facility type and a storage window mode in public fields set by the constructor.
/// </summary>
public class GVWPHomebaseFacilityUseStorage
{
	// 画面種類
	public E_HOMEBASE_FACILITY_TYPE m_eType;

	// UIに渡すモード
	public GVWndHomebaseFacilityUseStorage.E_MODE m_eMode;

	
	public GVWPHomebaseFacilityUseStorage(GVWndHomebaseFacilityUseStorage.E_MODE eMode, E_HOMEBASE_FACILITY_TYPE eType)
	{
		m_eMode = eMode;
		m_eType = eType;
	}
}
