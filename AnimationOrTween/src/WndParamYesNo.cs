/*
 * Carries the settings for a yes/no or confirmation dialog: the E_TYPE variant, message, button
 * and checkbox labels, text color, a free parameter, position, button enable flags, an icon id and
 * an S_INFO_EVENT_CATE_HISTORY record. Each constructor fills only the fields its variant uses and
 * leaves the rest at their initial values, so readers see empty strings, 0 and true where nothing
 * was set. Title, labels and PLAY_SE_YES stay settable afterwards, while type, color and parameter
 * are fixed once built.
 */
using UnityEngine;

public class WndParamYesNo {
    public enum E_TYPE {
        YN_MES,
        CONFIRM_TITLE_MES,
        CONFIRM_MES,
        CUSTOM,
        YN_WITH_CHECK_BOX,
        YN_WITH_PAYMENT,
        CUSTOM_WITH_PAYMENT,
        CONFIRM_MES_WITH_ICON,
        CONFIRM_MES_WITH_CATE_RECIPE,
    }

    protected E_TYPE    m_eType;
    protected string    m_strTitle			= string.Empty;
    protected string    m_strMessage		= string.Empty;
    protected string	m_strYes			= string.Empty;
    protected string	m_strNo				= string.Empty;
    protected string	m_strCheckBox		= string.Empty;
    protected Color     m_colText		    = Color.white;
    /// <summary>
    /// Starts as a boxed int 0 rather than null, so PARAM returns 0 for constructors that take no
    /// parameter.
    /// </summary>
    protected object    m_objParam		    = 0;
    protected int       m_nPosX			    = 0;
    protected int       m_nPosY			    = 0;
    protected bool		m_bPlaySEYes		= true;

    protected bool      m_bEnableYes        = true;
    protected bool      m_bEnableNo         = true;

    protected int       m_nIconID           = 0;

    protected S_INFO_EVENT_CATE_HISTORY m_rHistory;

    public WndParamYesNo(E_TYPE _type, string _mes, Color _col, object _param) {
        m_eType      = _type;
        m_strMessage = _mes;
        m_colText    = _col;
        m_objParam   = _param;
    }

    public WndParamYesNo(E_TYPE _type, string _mes, Color _col) {
        m_eType      = _type;
        m_strMessage = _mes;
        m_colText    = _col;
    }
    /// <summary>
    /// Chains to the three-argument constructor with DefsCol.UI as the text color.
    /// </summary>
    public WndParamYesNo(E_TYPE _type, string _mes) : this(_type, _mes, DefsCol.UI) {}

    public WndParamYesNo(E_TYPE _type, string _mes, string _yes, string _no, Color _col, object _param) {
        m_eType      = _type;
        m_strMessage = _mes;
        m_colText    = _col;
        m_objParam   = _param;
        m_strYes     = _yes;
        m_strNo      = _no;
    }
    public WndParamYesNo(E_TYPE _type, string _mes, string _yes, string _no, Color _col) {
        m_eType      = _type;
        m_strMessage = _mes;
        m_colText    = _col;
        m_strYes     = _yes;
        m_strNo      = _no;
    }

    /// <summary>
    /// Told apart from the Yes/No label overload by argument count: a single string before the
    /// color sets the checkbox text, not the Yes label.
    /// </summary>
    public WndParamYesNo(E_TYPE _type, string _mes, string _mes_checkbox, Color _col) {
        m_eType         = _type;
        m_strMessage    = _mes;
        m_strCheckBox   = _mes_checkbox;
        m_colText       = _col;
    }

    public WndParamYesNo(E_TYPE _type, string _mes, string _mes_checkbox, Color _col, object _param) {
        m_eType         = _type;
        m_strMessage    = _mes;
        m_strCheckBox   = _mes_checkbox;
        m_colText       = _col;
        m_objParam      = _param;
    }

    /// <summary>
    /// Only this overload sets m_nIconID; a color is still required.
    /// </summary>
    public WndParamYesNo(E_TYPE _type, string _mes, int _iconid, Color _col)
    {
        m_eType = _type;
        m_strMessage = _mes;
        m_colText = _col;
        m_nIconID = _iconid;
    }

    /// <summary>
    /// Sets only type and history, so message and labels stay empty and the text color stays white.
    /// </summary>
    public WndParamYesNo(E_TYPE _type, S_INFO_EVENT_CATE_HISTORY rHistory)
    {
        m_eType = _type;
        m_rHistory = rHistory;
    }

    public E_TYPE TYPE  {
        get { return m_eType; }        
    }
    public string TITLE {
        get { return m_strTitle; }      set { m_strTitle = value; }
    }
    public string MES   {
        get { return m_strMessage; }    set { m_strMessage = value; }
    }
    public Color  COL   {
        get { return m_colText; }       
    }
    public object PARAM {
        get { return m_objParam; }      
    }
    public string MES_YES {
        get { return m_strYes; }        set { m_strYes = value; }
    }
    public string MES_NO {
        get { return m_strNo; }         set { m_strNo = value; }
    }
    public string MES_CHECKBOX {
        get { return m_strCheckBox; }   set { m_strCheckBox = value; }
    }
    public bool PLAY_SE_YES {
        get { return m_bPlaySEYes; }    set { m_bPlaySEYes = value; }
    }
    public int  X {
        get { return m_nPosX; }
    }
    public int  Y {
        get { return m_nPosY; }
    }
    public bool YES_BTN_STATE {
        get { return m_bEnableYes; }
    }
    public bool NO_BTN_STATE {
        get { return m_bEnableNo; }
    }

    public int ICON
    {
        get { return m_nIconID; }
    }

    public S_INFO_EVENT_CATE_HISTORY HISTORY
    {
        get { return m_rHistory; }
    }

    /// <summary>
    /// The only way to set the position; X and Y read it back and start at 0.
    /// </summary>
    public void SetPos(int _nX, int _nY) {
        m_nPosX = _nX;
        m_nPosY = _nY;
    }

    /// <summary>
    /// Both flags default to true, so a call with no arguments enables both buttons again.
    /// </summary>
    public void SetBtnState(bool bYes = true, bool bNo = true) {
        m_bEnableYes = bYes;
        m_bEnableNo = bNo;
    }
}
