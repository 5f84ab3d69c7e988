/// <summary>
/// Scene - Parameter Class for 2D Effect
/// </summary>
public class GVWP2DEffect
{
	/// <summary>
	/// Type of 2D Effect
	/// </summary>
	public enum E_KIND
	{
		RAIN,				// Rain - Distant !
		SNOW,				// Snow - Normal Speed!
		STORM,				// Strom - Fast, and Slanted!
		SUNBAKED,			// "You are scorched" effect !
		EVENT,				// Colored Dust
		WEAK_STORM,			// Weak_Storm
	}

	private E_KIND	m_eKind;
	private E_EFFECT m_eEffect;
	private float	m_fEffLife;
	private float	m_fEffDelay;
	

	/// <summary>
	/// EFFECT_ID is left at default(E_EFFECT), and life and delay at 0.
	/// </summary>
	public GVWP2DEffect( E_KIND eKind)
	{
		m_eKind = eKind;
	}

	/// <summary>
	/// Chains to the one-argument constructor; life and delay default to 0.
	/// </summary>
	public GVWP2DEffect( E_KIND eKind, E_EFFECT eEff, float fEffLife = 0f, float fDelay = 0f) : this(eKind)
	{
		m_eKind = eKind;
		m_eEffect = eEff;
		m_fEffLife = fEffLife;
		m_fEffDelay = fDelay;
	}

	public E_KIND	KIND { get { return m_eKind; } }
	public E_EFFECT	EFFECT_ID { get { return m_eEffect; } }
	public float	EFFECT_LIFE	{ get { return m_fEffLife; } }
	public float	EFFECT_DELAY { get { return m_fEffDelay; } }
}
