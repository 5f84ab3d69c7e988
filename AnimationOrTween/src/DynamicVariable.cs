///-----------------------------------------------
public class DynamicVariable
{
    /// <summary>
    /// Two independent stores: each constructor sets only one, leaving the other at zero, and INT
    /// and FLOAT each read and write only their own field.
    /// </summary>
    private int m_nInt;
    private float m_fFloat;
    
    public DynamicVariable() 
	    {
	    }
	public DynamicVariable( int nInt) 
	    {
        	m_nInt = nInt;
	    }
    public DynamicVariable( float fFloat) 
	    {
        	m_fFloat = fFloat;
	    }
	    
	///-----------------------------------------------
    public int INT
    {
        get { return m_nInt; }
        set { m_nInt = value; }
    }

	///-----------------------------------------------
    public float FLOAT
    {
        get { return m_fFloat; }
        set { m_fFloat = value; }
    }
}
