/// <summary>
/// Shows a ship model with a row of seven colour buttons for its symbol part, plus confirm and
/// cancel buttons. OnCreate reads the ship info parameter and finds the symbol part among its
/// parts. It uses that part's colour table to build the buttons. Picking a colour writes the index
/// into the parameter, rebuilds the model so it shows the new colour, and moves the selected
/// highlight to the picked button. Confirm posts command 16 with the chosen index to this window's
/// ID, and cancel posts 17 with null.
/// </summary>
public class GVChildChangeSymbolColor : ChildBase
{
    /// <summary>
    /// Button n sits at X = 28 + 81 * n on row Y 398, so the seventh button (n = 6) starts at 514.
    /// </summary>
    private const int Y_COLOR_BTN = 398;
    private const int X_COLOR_BTN = 28;
    private const int GAP_COLOR_BTN = 81;

    /// <summary>
    /// IDs are taken once per instance, so rebuilding the model under the same ID lets FindDestroy
    /// find and replace the old one.
    /// </summary>
    private int ID_WND_SHIP_MODEL = MgrWnd.GetNewWindowID();
    private int ID_BTN_CONFIRM    = MgrWnd.GetNewWindowID();
    private int ID_BTN_CANCEL     = MgrWnd.GetNewWindowID();

    private GVCPShipInfo m_rParam;

    private int[] arID_BTN_COLOR;
    private int m_nColorCount = 7;
    private int m_nColorIndex = 0;

    /// <summary>
    /// Stays 0 when no part in the parameter is a symbol, and the colour table is then looked up
    /// with ID 0.
    /// </summary>
    private int m_nPartID = 0;

    public GVChildChangeSymbolColor() {}

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        this.m_rParam = GetParam<GVCPShipInfo>();

        m_nColorIndex = m_rParam.SYMBOL_COLOR_INDEX;

        CreateShipModel();

        // If several parts are symbols, the last one wins, because each match overwrites
        // m_nPartID.
        for (int idx=0; idx < m_rParam.PARTS.Length; ++idx)
        {
            S_FIX_SHIP_PARTS data = MgrGVFix.FindDataShipParts( m_rParam.PARTS[idx] );
            if (data.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)
            {
                m_nPartID = data.ID;
            }
        }

        arID_BTN_COLOR = new int[m_nColorCount];
        S_FIX_SHIP_PARTS_COLOR rColorData = MgrGVFix.FindDataShipPartsColor(m_nPartID);
        for (int idx=0; idx < m_nColorCount; ++idx)
        {
            arID_BTN_COLOR[idx] = MgrWnd.GetNewWindowID();

            IWBtnBtn info = new IWBtnBtn(
                arID_BTN_COLOR[idx],
                107,
                X_COLOR_BTN + GAP_COLOR_BTN * idx,
                Y_COLOR_BTN,
                95,
                80,
                this
                );
            WndBtn btnAlign = MgrWnd.CreateBtn(info);
            btnAlign.SetColor( rColorData.GetIndexColor(idx) );
            // The index stored here comes back as _param in FUNC_BTN_CHANGE_COLOR, which casts it
            // to int.
            btnAlign.SetParam( idx );

            RegCommand(arID_BTN_COLOR[idx] , FUNC_BTN_CHANGE_COLOR );
        }
        // Has to run after the loop, since it finds each button by the ID created there.
        RefreshColorButtons();

        string strMes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION);
        GVWndComBtn.CreateFunc( new InfoWnd(
            ID_BTN_CONFIRM,
            322,
            488,
            0,
            0,
            this
            ) {PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU,
                                          strMes,
                                          GVWPComBtnFlex.E_SIZE.SP
                                          )
              }
            );

        string strCancel = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CANCEL);
        GVWndComBtn.CreateFunc( new InfoWnd(
            ID_BTN_CANCEL,
            157,
            488,
            0,
            0,
            this
            ) {PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU,
                                          strCancel,
                                          GVWPComBtnFlex.E_SIZE.SP
                                          )
              }
            );
        RegCommand(ID_BTN_CONFIRM, FUNC_BTN_CONFIRM);
        RegCommand(ID_BTN_CANCEL , FUNC_BTN_CANCEL);

        base.OnCreate();
    }

    public static int CalcWidth()
    {
        return( 640 );
    }

    public static int CalcHeight()
    {
        return( 560 );
    }

    /**@brief ShipModel作成*/
    protected void CreateShipModel()
    {
        // 表示しているシップモデルを破棄
        MgrWnd.FindDestroy(ID_WND_SHIP_MODEL);

        int nStX = 123;
        int nStY = 14;
        int nW   = 390;
        int nH   = 390;
        // The model is built from m_rParam, so it shows whatever SYMBOL_COLOR_INDEX the parameter
        // holds at this moment.
        MgrWnd.CreateSubUI<GVWndShipModel>( new InfoWnd(
            ID_WND_SHIP_MODEL,
            0,
            0,
            nW,
            nH,
            this
            ) {PARAM = m_rParam,
               PARAM_SUBUI = new WndParamSubUI(nStX, nStY, nW, nH, this, false)
               }, 2
            );
    }

    protected void RefreshColorButtons()
    {
        for (int idx=0; idx < m_nColorCount; ++idx)
        {
            WndBtn rBtn = MgrWnd.Find( arID_BTN_COLOR[idx] ) as WndBtn;
            // Exactly one button is selected while the index is 0 to 6; an index outside that
            // range leaves none selected.
            rBtn.SetSelected( idx == m_nColorIndex );
        }
    }

    protected bool FUNC_BTN_CONFIRM( int _type, object _param )
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            // Only posts the command; this window does not close itself here.
            this.PostCommand(this.ID, 16, m_nColorIndex );
            return true;
        }

        return false;
    }

    protected bool FUNC_BTN_CANCEL( int _type, object _param )
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            this.PostCommand(this.ID, 17, null );
            return true;
        }

        return false;
    }

    protected bool FUNC_BTN_CHANGE_COLOR( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            // The parameter is updated before CreateShipModel because the new model reads its
            // colour from it.
            m_rParam.SYMBOL_COLOR_INDEX = (int)_param;
            m_nColorIndex = (int)_param;

            CreateShipModel();   // 色変更を反映
            RefreshColorButtons();
            return true;
        }

        return false;
    }
}
