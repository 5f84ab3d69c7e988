using UnityEngine;

///	GLOBAL INSTANCE:	Cache.
///	Desc   :			Data storage use for temporary cross scene use.
///	Template Version:	v4.2.3
public class S_CACHE
{
	//	0.	Privates.
	//-------.---------.---------.---------.---------.---------.---------.
	protected S_INFO_UID				m_rBringTarget = new S_INFO_UID(0);
	/// <summary>
	/// Holds its value between scenes until reassigned; no reset is done here, so a reader should
	/// expect the value left by the last writer.
	/// </summary>
	protected GVWndRequestView.E_TRANSIT	m_eRequestTransit;
	protected GVWndSeaView.E_RESUME		m_eSeaSearchResume;

	//	P.0
	//-------.---------.---------.---------.---------.---------.---------.
	public S_CACHE()
	{
	}

    //	X.X		Accessors.
    //-------.---------.---------.---------.---------.---------.---------.
    public S_INFO_UID BRING_TARGET
    {
        // Returns the stored instance itself, so changes made through the getter are seen by every
        // later reader.
        get { return m_rBringTarget; }
        set { m_rBringTarget = value; }
    }

	public GVWndRequestView.E_TRANSIT REQUEST_TRANSIT
	{
		get { return m_eRequestTransit; }
		set { m_eRequestTransit = value; }
	}

	public GVWndSeaView.E_RESUME SEA_SEARCH_RESUME
	{
		get { return m_eSeaSearchResume; }
		set { m_eSeaSearchResume = value; }
	}
}
