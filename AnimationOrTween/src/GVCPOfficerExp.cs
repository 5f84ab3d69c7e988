//=====================================================
/*!
	@file
	@brief	オフィサー画面用パラメータ
	@date	2012/07/28
*/
//=====================================================

public class GVCPOfficerExp {

    /// <summary>
    /// Text used instead of a number when the level is at or above its maximum.
    /// </summary>
    public const string     INVALID_PERCENT_STR = "-";

	//--------------------------------------------
	// メンバ変数
    private int     m_nLvNow;
    private int     m_nLvMax;
    private int     m_nExpNow;
    private int     m_nExpMax;
    /// <summary>
    /// 0 when the optional argument is omitted.
    /// </summary>
    private int     m_nBreakCount = 0;

	//--------------------------------------------
	/*!
		@brief	コンストラクタ
        @date   2012/08/04
	*/
	public GVCPOfficerExp(
            int     nLvNow,
            int     nLvMax,
            int     nExpNow,
            int     nExpMax,
            int     nBreakCount = 0
        ){
        m_nLvNow        = nLvNow;
        m_nLvMax        = nLvMax;
        m_nExpNow       = nExpNow;
        m_nExpMax       = nExpMax;
        m_nBreakCount   = nBreakCount;

        // At max level the current exp is forced to the max, e.g. Lv 50/50 with exp 120/300 stores
        // 300.
        if( m_nLvNow == m_nLvMax ){
            m_nExpNow = m_nExpMax;
        }

    }
	//--------------------------------------------
	// getter/setterまとめ
	public int		LV			{ get { return m_nLvNow; } }
	public int		LV_MAX		{ get { return m_nLvMax; } }
	public int		EXP			{ 
        get { return m_nExpNow; } 
        // The setter is protected, so a subclass can change EXP after the base constructor has
        // run.
        protected set{ m_nExpNow = value; } 
    }
	public int		EXP_MAX		{ get { return m_nExpMax; } }
    public int      BREAK_COUNT { get { return m_nBreakCount; } }

	protected int	GetExpPercent(){
		// Integer division truncates, e.g. 150/400 gives 37. A zero max gives 0 instead of a
		// division by zero.
		return 0 == m_nExpMax ?  0 : ( 100 * m_nExpNow / m_nExpMax );
	}

    public virtual string GetExpPercentStr()
    {
        // Below LV_MAX the percent string is passed to the message; at or above LV_MAX the "-"
        // text is passed.
        return MgrGVFix.GetMes(
                E_SYS_MES.Dispenser_MSG_CRUEDSPN_RARITYBASE,
                //  最大レベルの場合はINVALID_PERCENT_STRを返却
                LV < LV_MAX
                    ? GetExpPercent().ToString()
                    : INVALID_PERCENT_STR
                );
    }
}
