/// <summary>
/// Holds a type tag (SHIP or OFFICER) and an unsigned 64-bit parameter, both fixed at construction,
/// plus a settable X and Y; the one-argument constructor leaves the parameter at zero.
/// </summary>
public class WndParamMovable {
    public enum E_TYPE {
        SHIP
       ,OFFICER
    }

    protected E_TYPE m_eType;
    protected ulong m_nParam;
    protected int m_nX;
    protected int m_nY;

    public WndParamMovable(E_TYPE _type, ulong nParam)  {
        m_eType = _type;
        m_nParam = nParam;
    }
    public WndParamMovable(E_TYPE _type) {
        m_eType = _type;
    }
    public E_TYPE TYPE         { get { return m_eType; } }
    public ulong  PARAM        { get { return m_nParam; } }
    public int    X            { get { return m_nX; }  set { m_nX = value;} }
    public int    Y            { get { return m_nY; }  set { m_nY = value;} }
}
