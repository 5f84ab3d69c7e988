/// <summary>
/// Holds one dig slot's type, id, hint and result, set by the constructor and readable through the
/// getters. An open flag starts cleared and is changed only by Open. SetTutorial overwrites the
/// four dig values in place.
/// </summary>
public class DigMapInfo
{
    private E_DIG_TYPE m_nDigType;
    private ushort m_nDigID;
    private byte m_nDigHint;
    private ushort m_nDigResult;
    /// <summary>
    /// Nothing here clears this once Open sets it.
    /// </summary>
    private bool m_nOpenFlag = false;
    /// <summary>
    /// The only constructor always replaces this -1.
    /// </summary>
    private int m_nSlot = -1;
    public DigMapInfo(int _slot, E_DIG_TYPE _type, ushort _id, byte _hint, ushort _result)
    {
        m_nSlot = _slot;
        m_nDigType = _type;
        m_nDigID = _id;
        m_nDigHint = _hint;
        m_nDigResult = _result;
    }

    public int SLOT
    {
        get { return m_nSlot; }
    }
    public E_DIG_TYPE TYPE
    {
        get { return m_nDigType; }
    }
    public ushort ID
    {
        get { return m_nDigID; }
    }
    public byte HINT
    {
        get { return m_nDigHint; }
    }
    public ushort RESULT
    {
        get { return m_nDigResult; }
    }

    public bool IsOpen()
    {
        if (m_nOpenFlag)
        {
            return false;
        }

        return true;
    }

    public void Open()
    {
        m_nOpenFlag = true;
    }

    /// <summary>
    /// Slot and open flag are left unchanged.
    /// </summary>
    public void SetTutorial(E_DIG_TYPE _type, ushort _id, byte _hint, ushort _result)
    {
        m_nDigType = _type;
        m_nDigID = _id;
        m_nDigHint = _hint;
        m_nDigResult = _result;
    }
}
