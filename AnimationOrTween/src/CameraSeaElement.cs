/// <summary>
/// Pairs a logbook kind with a camera state; both start at E_LOGBOOK_KIND.INVALID and
/// CameraSea.E_STATE.NONE unless given, and stay writable afterwards.
/// </summary>
public class CameraSeaElement
{
	private E_LOGBOOK_KIND m_logbook;
	public E_LOGBOOK_KIND LOGBOOK_KIND { get { return m_logbook; } set { m_logbook = value; } }
	private CameraSea.E_STATE m_state;
	public CameraSea.E_STATE CAMERA_STATE { get { return m_state; } set { m_state = value; } }

	public CameraSeaElement( E_LOGBOOK_KIND logbook = E_LOGBOOK_KIND.INVALID, CameraSea.E_STATE state = CameraSea.E_STATE.NONE )
	{
		LOGBOOK_KIND = logbook;
		CAMERA_STATE = state;
	}
}
