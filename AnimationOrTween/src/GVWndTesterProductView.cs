/*
 * Lets a tester step through three lists (presentation products, background music tracks and sound
 * effects) and fire the selected entry. OnCreate allocates window IDs, sizes and creates the view,
 * builds the controls through MakeParts and binds each button ID to a handler. Rebuild runs
 * MakeParts again so the index labels show the current selections. The increment and decrement
 * handlers wrap the three indices, and the emit handlers play music, play a one-shot or looping
 * sound, or open a product window. OnGUI keeps an integer parameter, parsed from an on-screen text
 * field, that several products read, and opening a product takes a window lock that the
 * product-end or close handler releases.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVWndTesterProductView : GVWndViewBase {

	/// <summary>
	/// Fixed pixel size shared by every plus, minus, emit and loop button; HEIGHT_BUTTON is also
	/// passed as a plain numeric argument to the normal-text product.
	/// </summary>
	const int WIDTH_BUTTON	= 75;
	const int HEIGHT_BUTTON	= 35;

    /// <summary>
    /// These single-widget IDs are drawn from MgrWnd in field initialisers, so each instance has
    /// its own set before any of its methods runs.
    /// </summary>
    int ID_BTN_LOOP = MgrWnd.GetNewWindowID();
    int ID_WND_PRODUCT = MgrWnd.GetNewWindowID();

    int ID_WND_TEST_WIN = MgrWnd.GetNewWindowID();
    int ID_WND_TEST_CLOSE = MgrWnd.GetNewWindowID();

    int ID_BTN_SYSTEM_SOUND = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Each kind is one column of controls, and its enum order fixes the slot used in the per-kind
    /// ID arrays: slot 0 is products, 1 is BGM and 2 is SE, matching the hard-coded indices in
    /// MakeParts.
    /// </summary>
    enum E_KIND : int{
        PRODUCT,
        BGM,
        SE,
    }
    /// <summary>
    /// These per-kind ID arrays stay null until OnCreate allocates them, and MakeParts indexes
    /// them, so MakeParts must not run before OnCreate.
    /// </summary>
    int[]   ID_LBL_KIND;
    int[]   ID_LBL_INDEX;
    int[]   ID_BTN_INC;
    int[]   ID_BTN_DEC;
    int[]   ID_BTN_EMIT;

    /// <summary>
    /// Currently selected entry in each column. The inc/dec handlers keep each one between 0 and
    /// its list's count inclusive, and it is cast to the matching enum when it is labelled or
    /// played.
    /// </summary>
    int     m_nProductIndex = 0;
    int     m_nBGMIndex     = 0;
    int     m_nSEIndex      = 0;

    /// <summary>
    /// m_strParam1 holds the raw text-field contents and m_nParam1 its last successful integer
    /// parse; the products that take an argument read m_nParam1.
    /// </summary>
    int m_nParam1 = 0;
    string m_strParam1 = "0";



    // Use this for initialization
    void Start () {
		base.Start();
	}

	// Update is called once per frame
	void Update () {
		base.Update();

        // Pressing E switches to the TOWN BGM and queues the master-data editor scene, which opens the testers.
        if(Input.GetKeyDown(KeyCode.E ) == true )
        {
            MgrGVBGM.Play( E_BGM.TOWN );
            MgrScene.SetNext((int)E_SYS_SCENE.MD_EDIT);
        }
	}

    void OnGUI()
    {
        // Immediate-mode GUI drawn on every GUI event: a fixed 200x200 area at (50, 200) holding a
        // labelled text field, whose edited text is written straight back into m_strParam1.
        GUILayout.BeginArea( new Rect( 50f, 200f, 200f, 200f ));
        GUILayout.BeginVertical();
        {
            GUILayout.BeginHorizontal();
            {
                GUILayout.Label("PARAM1:" );
                m_strParam1 = GUILayout.TextField( m_strParam1 );
            }
            GUILayout.EndHorizontal();

        }
        GUILayout.EndVertical();
        GUILayout.EndArea();

        // The parse repeats on every OnGUI call. Invalid text, such as an empty field or "12a",
        // throws and is swallowed, so m_nParam1 keeps its previous value. A default that
        // EmitProduct writes into m_nParam1 is replaced as soon as a valid field value parses
        // again.
        try {
             m_nParam1 = int.Parse(m_strParam1);
        } catch {
        }
    }

    /// <summary>
    /// Does the one-time setup in a required order. It stops music, fills the ID arrays, sizes and
    /// makes the view, builds the controls from those IDs, and only then registers the handlers for
    /// them.
    /// </summary>
    public override void OnCreate() {
        base.OnCreate();

        MgrGVBGM.Stop();

        // ウィンドウ用IDの初期化
        int keyNum = Enum.GetValues( typeof( E_KIND ) ).Length;
        // One slot per E_KIND member, three in all, so the loops below allocate fifteen IDs.
        ID_LBL_KIND          = new int[ keyNum ];
        ID_LBL_INDEX         = new int[ keyNum ];
        ID_BTN_INC           = new int[ keyNum ];
        ID_BTN_DEC           = new int[ keyNum ];
        ID_BTN_EMIT          = new int[ keyNum ];


        for( int i = 0; i < keyNum; i++ ) {

            ID_LBL_KIND[ i ]         = MgrWnd.GetNewWindowID();
            ID_LBL_INDEX[ i ]        = MgrWnd.GetNewWindowID();
            ID_BTN_INC[ i ]          = MgrWnd.GetNewWindowID();
            ID_BTN_DEC[ i ]          = MgrWnd.GetNewWindowID();
            ID_BTN_EMIT[ i ]         = MgrWnd.GetNewWindowID();
        }

        m_nViewX        = 0;
        m_nViewY        = 0;
        // On web the height is fixed at 600 and the width follows 16:9, giving 600*16/9 = 1066
        // after integer division. Elsewhere the width is fixed at 960 and the height is 960*9/16 =
        // 540.
        m_nViewWidth    = MgrSystem.IsWeb() ? CalcHeight()*16/9 : CalcWidth();
        m_nViewHeight   = MgrSystem.IsWeb() ? CalcHeight() : CalcWidth()*9/16;

        MakeView( E_VIEW_TYPE.DEBUG_PRODUCT, new Rect( m_nViewX, m_nViewY, m_nViewWidth, m_nViewHeight ) );

        

        // MakeParts needs the ID arrays filled above.
        MakeParts();

        // コマンドを登録
        for( int i = 0; i < keyNum; i++ ) {
            // All three columns share the same three handlers. The handlers tell the columns apart
            // by the E_KIND that MakeParts attaches to each button and that arrives as _param.
            RegCommand( ID_BTN_INC[ i ],     new WndBase.CmdTable( FUNC_BTN_INC    ) );
            RegCommand( ID_BTN_DEC[ i ],     new WndBase.CmdTable( FUNC_BTN_DEC    ) );
            RegCommand( ID_BTN_EMIT[ i ],    new WndBase.CmdTable( FUNC_BTN_EMIT   ) );
        }

        // Product windows report back through ID_WND_PRODUCT, and the close button inside the test
        // host window reports through ID_WND_TEST_CLOSE.
        RegCommand( ID_WND_PRODUCT,     new WndBase.CmdTable( FUNC_WND_PRODUCT ) );
        RegCommand( ID_WND_TEST_CLOSE,  new WndBase.CmdTable( FUNC_WND_CLOSE ) );


        RegCommand( ID_BTN_LOOP,     new WndBase.CmdTable( FUNC_BTN_LOOP ) );
        RegCommand( ID_BTN_SYSTEM_SOUND,     new WndBase.CmdTable( FUNC_SOUND_BTN ) );
    }



    /// <summary>
    /// The controls are rebuilt before the base rebuild so the index labels, whose text is fixed
    /// when MakeParts runs, pick up values changed by the inc/dec handlers.
    /// </summary>
    public override void Rebuild() {

        MakeParts();

        base.Rebuild();
    }



    /// <summary>
    /// Reference layout size used for the non-web view and, together with CalcHeight, for the RAY
    /// host window.
    /// </summary>
    public static int CalcWidth() {
        return( 960 );
    }


    public static int CalcHeight() {
        return( 600 );
    }



    /// <summary>
    /// Lays out three columns side by side. Each column holds a kind label, an "index:name" label,
    /// and plus, minus and emit buttons, and the SE column adds a LOOP button. It then places the
    /// return and sound buttons. Because it reruns on every rebuild with the same IDs, it first
    /// passes the previous widgets' IDs to FindDestroy.
    /// </summary>
    protected void MakeParts() {

        // 既存ボタンを破棄
        int keyNum = Enum.GetValues( typeof( E_KIND ) ).Length;
        for( int i = 0; i < keyNum; i++ ) {
            MgrWnd.FindDestroy( ID_LBL_KIND[ i ] );
            MgrWnd.FindDestroy( ID_LBL_INDEX[ i ] );
            MgrWnd.FindDestroy( ID_BTN_INC[ i ] );
            MgrWnd.FindDestroy( ID_BTN_DEC[ i ] );
            MgrWnd.FindDestroy( ID_BTN_EMIT[ i ] );
        }

        // The loop button's ID lives outside the per-kind arrays, so it is cleared separately.
        MgrWnd.FindDestroy(ID_BTN_LOOP);

        // The plus caption comes from the message table, while the minus, emit and loop captions
        // are literals.
        string plus = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PLUS );

        m_Sizer = new WndSizer();
        m_Sizer.BeginHorizontal();
        {
            m_Sizer.BeginVertical();
            {
                m_Sizer.Insert( WndLbl.CreateFunc,      new InfoWndLbl(      ID_LBL_KIND[ 0 ], "演出", DefsCol.SYS, MgrSystem.FS_W16, this ) );
                // The label is the raw index, a colon and the enum member name; for an index with
                // no matching member, enum ToString prints the number again, so for example 7
                // would read "7:7".
                string       text = m_nProductIndex.ToString() + ":" + ((GVProductBase.E_PRODUCT)m_nProductIndex).ToString();
                m_Sizer.Insert( WndLbl.CreateFunc,      new InfoWndLbl(      ID_LBL_INDEX[ 0 ], text, DefsCol.SYS, MgrSystem.FS_W20, this ) );
                // The trailing E_KIND is the value that the button handlers cast back from _param
                // to pick this column.
                m_Sizer.Insert( WndLblBtn.CreateFunc,   new InfoWndLblBtn(   ID_BTN_INC [ 0 ], plus, DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ), E_KIND.PRODUCT );
                m_Sizer.Insert( WndLblBtn.CreateFunc,   new InfoWndLblBtn(   ID_BTN_DEC [ 0 ], "-", DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ), E_KIND.PRODUCT );
                m_Sizer.Insert( WndLblBtn.CreateFunc,   new InfoWndLblBtn(   ID_BTN_EMIT[ 0 ], "EMIT", DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ), E_KIND.PRODUCT );
            }
            m_Sizer.EndVertical();

            // Flexible horizontal blanks of 300 and then 600 separate the three columns.
            m_Sizer.InsertFlexHBlank( 300 );

            m_Sizer.BeginVertical();
            {
                m_Sizer.Insert( WndLbl.CreateFunc,      new InfoWndLbl(      ID_LBL_KIND[ 1 ], "BGM", DefsCol.SYS, MgrSystem.FS_W16, this ) );
                string       text                   = m_nBGMIndex.ToString() + ":" + ((E_BGM)m_nBGMIndex).ToString();
                m_Sizer.Insert( WndLbl.CreateFunc,      new InfoWndLbl(      ID_LBL_INDEX[ 1 ], text, DefsCol.SYS, MgrSystem.FS_W20, this ) );
                m_Sizer.Insert( WndLblBtn.CreateFunc,   new InfoWndLblBtn(   ID_BTN_INC [ 1 ], plus, DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ), E_KIND.BGM );
                m_Sizer.Insert( WndLblBtn.CreateFunc,   new InfoWndLblBtn(   ID_BTN_DEC [ 1 ], "-", DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ), E_KIND.BGM );
                m_Sizer.Insert( WndLblBtn.CreateFunc,   new InfoWndLblBtn(   ID_BTN_EMIT[ 1 ], "EMIT", DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ), E_KIND.BGM );
            }
            m_Sizer.EndVertical();

            m_Sizer.InsertFlexHBlank( 600 );

            m_Sizer.BeginVertical();
            {
                m_Sizer.Insert( WndLbl.CreateFunc,      new InfoWndLbl(      ID_LBL_KIND[ 2 ], "SE", DefsCol.SYS, MgrSystem.FS_W16, this ) );
                string       text                   = m_nSEIndex.ToString() + ":" + ((E_SE)m_nSEIndex).ToString();
                m_Sizer.Insert( WndLbl.CreateFunc,      new InfoWndLbl(      ID_LBL_INDEX[ 2 ], text, DefsCol.SYS, MgrSystem.FS_W20, this ) );
                m_Sizer.Insert( WndLblBtn.CreateFunc,   new InfoWndLblBtn(   ID_BTN_INC [ 2 ], plus, DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ), E_KIND.SE );
                m_Sizer.Insert( WndLblBtn.CreateFunc,   new InfoWndLblBtn(   ID_BTN_DEC [ 2 ], "-", DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ), E_KIND.SE );
                // The SE emit button is captioned SHOT and plays once. The LOOP button below also
                // carries E_KIND.SE, but FUNC_BTN_LOOP never reads it.
                m_Sizer.Insert( WndLblBtn.CreateFunc,   new InfoWndLblBtn(   ID_BTN_EMIT[ 2 ], "SHOT", DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ), E_KIND.SE );
                m_Sizer.Insert( WndLblBtn.CreateFunc,   new InfoWndLblBtn(   ID_BTN_LOOP, "LOOP", DefsCol.UI, WIDTH_BUTTON, HEIGHT_BUTTON, this ), E_KIND.SE);
            }
            m_Sizer.EndVertical();
        }
        m_Sizer.EndHorizontal();

        // Create is called only after the whole layout has been described, and it places the
        // layout at offset (0, 0) in this view.
        m_Sizer.Create( 0, 0 );




        
        // The return button's ID comes from the base class. It is recreated on each rebuild at the
        // first button x position and a y of 65.
        MgrWnd.FindDestroy( ID_BTN_RETURN );
        int x               = CalcButtonPositionX( 0 );
        int y               = 65;

	    string ret     = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN );
        InfoWnd ifWnd = new InfoWnd( ID_BTN_RETURN, x, y, 0, 0, this );
        ifWnd.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_CIR, ret, GVWPComBtnFlex.E_SIZE.SP );
        GVWndComBtn wndBack = GVWndComBtn.CreateFunc( ifWnd );
		wndBack.ExpandColSize(1.0f, 1.5f);
        
        // The sound button shares the return button's x and sits 60 pixels above it, at y = 65 -
        // 60 = 5.
        IWBtnBtn   wndSound = new IWBtnBtn(ID_BTN_SYSTEM_SOUND, 145, x, y-60, this);
        MgrWnd.CreateBtn(wndSound);
    }

    /// <summary>
    /// Opens the product chosen by m_nProductIndex. Every case that opens something calls
    /// MgrWnd.LockAdd first, and the matching LockDel comes from FUNC_WND_PRODUCT on PRODUCT_END or
    /// from FUNC_WND_CLOSE for the test host window. Index values without a case fall through the
    /// switch, create nothing and take no lock.
    /// </summary>
    protected void EmitProduct() {

        // Only one product may exist under ID_WND_PRODUCT, so pressing emit while it is showing
        // does nothing.
        if( MgrWnd.Find( ID_WND_PRODUCT ) != null ) {
            return;
        }

        switch ((GVProductBase.E_PRODUCT)m_nProductIndex) {
            case GVProductBase.E_PRODUCT.LEVEL_UP:
            {
                MgrWnd.LockAdd();

                var width = GVProductLevelUp.CalcWidth();
                var height = GVProductLevelUp.CalcHeight();

                // Level-up receives the field value as its first argument, and its sub-UI area
                // matches the product size at the origin.
                MgrWnd.CreateSubUI<GVProductLevelUp>(
                    new InfoWnd(ID_WND_PRODUCT, 0, 0, width, height, this) { PARAM = new GVPPLvUp(m_nParam1, 132), PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height) }, 
                    MgrWnd.MSGBOX);
            }
            break;
            case GVProductBase.E_PRODUCT.CHARA_BRING:
            {
                MgrWnd.LockAdd();

                var width = GVProductBring.CalcWidth();
                var height = GVProductBring.CalcHeight();

                var    iWnd     = new InfoWnd(ID_WND_PRODUCT, 0, 0, width, height, this);
                // Bring uses card ID 1 as the lead card plus num further cards with IDs from 2
                // upward. With the field at 0 the count defaults to 10, giving IDs 2 to 11. num is
                // local, so m_nParam1 itself is not changed here.
                S_FIX_CARD       card1    = MgrGVFix.GetArrayCard().FindByID(1);
                int              num      = m_nParam1;
                if (m_nParam1 == 0) {
                    num = 10;
                }
                S_FIX_CARD[] card2 = new S_FIX_CARD[num];
                for (int i = 0; i < num; i++) {
                    card2[i] = MgrGVFix.GetArrayCard().FindByID(i + 2);
                }

                iWnd.PARAM = new GVPPBring(card1, card2);
                iWnd.PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height);

                MgrWnd.CreateSubUI<GVProductBring>(iWnd, MgrWnd.MSGBOX);
            }
            break;
            case GVProductBase.E_PRODUCT.CHARA_AWAKE:
            {
                MgrWnd.LockAdd();

                var    width = GVProductAwake.CalcWidth();
                var    height = GVProductAwake.CalcHeight();
                // Awake is given the fixed arguments 1 and 2 rather than the field value.
                MgrWnd.CreateSubUI<GVProductAwake>(
                        new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this ) { PARAM = new GVPPAwake(1, 2), PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height) },
                        MgrWnd.MSGBOX);
            }
            break;
            case GVProductBase.E_PRODUCT.SCOUT:
            {
                MgrWnd.LockAdd();

                int width   = GVProductScout.CalcWidth();
                int height  = GVProductScout.CalcHeight();
                var   iWnd    = new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this );

                // Draws random card indices in [1, NUM), since integer Random.Range excludes its
                // upper bound, and skips indices with no card data. The draw stops at the first
                // card whose free probability is nonzero, which gives OFFICER, or else whose paid
                // probability is nonzero, which gives OFFICER_SP. Free is checked first, so a card
                // with both becomes OFFICER.
                E_LOTTERY_KIND lot      = E_LOTTERY_KIND.INVALID;
                int              idx    = 0;
                while (true) {
                    idx = UnityEngine.Random.Range(1, MgrGVFix.GetArrayCard().NUM);

                    var card = MgrGVFix.FindDataCard(idx);
                    if (card == null)
                        continue;
                    if (card.LOT_PROB_FREE != 0) {
                        lot = E_LOTTERY_KIND.OFFICER;
                        break;
                    }
                    if (card.LOT_PROB_PAY != 0) {
                        lot = E_LOTTERY_KIND.OFFICER_SP;
                        break;
                    }
                }

                // The lottery kind is narrowed to a byte for the scout parameter.
                iWnd.PARAM = new GVPPScout( idx, (byte) lot, null );

                iWnd.PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height );

		        MgrWnd.CreateSubUI<GVProductScout>( iWnd, MgrWnd.MSGBOX );
              }
                break;
            case GVProductBase.E_PRODUCT.SKILL_EMIT:
                {
                    // Skill emit needs at least one commission card. Without one it logs and
                    // returns before LockAdd, so no lock is taken.
                    if(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY.Count == 0)
                    {
                        Debug.LogError("not_found_commision_card.");
                        return;
                    }

                    // A zero field value becomes 34 and is stored in m_nParam1, but OnGUI reparses
                    // the text field on each call, so the stored default does not outlive the next
                    // parse.
                    if(m_nParam1 == 0){
                        m_nParam1 = 34;
                    }

                    MgrWnd.LockAdd();
                    int width   = GVProductSkillEmit.CalcWidth();
                    int height  = GVProductSkillEmit.CalcHeight();
                    var   iWnd    = new InfoWnd(ID_WND_PRODUCT, 0, 0, width, height, this);

                    // The first commission card in the player's list is always the emitter.
                    S_INFO_UID skillEmitter = MgrGVPlayer.CARD_LIST.COMMISION_ARRAY[0].UID;

                    iWnd.PARAM = new GVPPSkillEmit( skillEmitter , m_nParam1 );
                    iWnd.PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height );

		            MgrWnd.CreateSubUI<GVProductSkillEmit>( iWnd, MgrWnd.MSGBOX );
                }
                break;

            case GVProductBase.E_PRODUCT.SKILL_EMIT_MULTI:
                {
                    if(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY.Count == 0)
                    {
                        Debug.LogError("not_found_commision_card.");
                        return;
                    }

                    if(m_nParam1 == 0){
                        m_nParam1 = 34;
                    }

                    MgrWnd.LockAdd();
                    // Four identical entries, built from the same emitter and skill value, go to
                    // the multi product, which creates its own window through Emit under
                    // ID_WND_PRODUCT.
                    var paramList = new List<GVPPSkillEmit>();
                    S_INFO_UID skillEmitter = MgrGVPlayer.CARD_LIST.COMMISION_ARRAY[0].UID;

                    paramList.Add( new GVPPSkillEmit( skillEmitter, m_nParam1 ) );
                    paramList.Add( new GVPPSkillEmit( skillEmitter, m_nParam1 ) );
                    paramList.Add( new GVPPSkillEmit( skillEmitter, m_nParam1 ) );
                    paramList.Add( new GVPPSkillEmit( skillEmitter, m_nParam1 ) );

                    var param   = new GVPPSkillEmitMulti( paramList );
                    GVProductSkillEmitMulti.Emit( ID_WND_PRODUCT, this, param );
                }
                break;

            case GVProductBase.E_PRODUCT.RUIN_BATTLE:
                {
                    MgrWnd.LockAdd();

                    int width   = GVProductRuinBattle.CalcWidth();
                    int height  = GVProductRuinBattle.CalcHeight();

		            MgrWnd.CreateSubUI<GVProductRuinBattle>( new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this ) { PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height ) }, MgrWnd.MSGBOX );
                }
                break;

            case GVProductBase.E_PRODUCT.CHART_GET:
                {
                    MgrWnd.LockAdd();

                    int width   = GVProductChartGet.CalcWidth();
                    int height  = GVProductChartGet.CalcHeight();

		            MgrWnd.CreateSubUI<GVProductChartGet>( new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this ) { PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height ) }, MgrWnd.MSGBOX );
                }
            break;

            case GVProductBase.E_PRODUCT.CHART_CHANGE:
                {
                    MgrWnd.LockAdd();

                    var width   = GVProductChartChange.CalcWidth();
                    var height  = GVProductChartChange.CalcHeight();

		            MgrWnd.CreateSubUI<GVProductChartChange>( new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this ) { PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height ) }, MgrWnd.MSGBOX );
                }
            break;

            case GVProductBase.E_PRODUCT.CHART_MISSION:
                {
                    MgrWnd.LockAdd();
                    // The mission and rainbow-text cases pass fixed literal arguments instead of
                    // the field value.
                    GVProductChartMission.Emit( ID_WND_PRODUCT, this, 1 );

                }
            break;

            case GVProductBase.E_PRODUCT.TEXT_RAINBOW:
                {
                    MgrWnd.LockAdd();
                    GVProductTextRainbow.Emit( ID_WND_PRODUCT, this, 100 );

                }
            break;

            case GVProductBase.E_PRODUCT.TEXT_NORMAL:
                {
                    MgrWnd.LockAdd();
                    // A message-table entry is formatted with a literal argument, then passed with
                    // HEIGHT_BUTTON, the PEERAGE type and a 1.25 factor.
                    string     msg     = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_PALACE_TITLE_GET, "伯爵");
                    GVProductTextNormal.Emit( ID_WND_PRODUCT, this, HEIGHT_BUTTON, msg, GVPPTextNormal.E_PRODUCT_TYPE.PEERAGE, 1.25f);
                }
            break;

            case GVProductBase.E_PRODUCT.COMPLETE:
                {
                    MgrWnd.LockAdd();
		            GVProductComplete.EmitSubUI( ID_WND_PRODUCT, this, GVProductComplete.E_TYPE.COMPLETE );

                }
            break;

            case GVProductBase.E_PRODUCT.SUB_TITLE:
                {
                    MgrWnd.LockAdd();

                    // SUB_TITLE and SUB_TITLE_B share one product class and size, and differ only
                    // in the START or END type and the sample text.
                    string text = "クエスト中目標１２３４５６";

                    var width   = GVProductSubTitle.CalcWidth();
                    var height  = GVProductSubTitle.CalcHeight();

		            MgrWnd.CreateSubUI<GVProductSubTitle>( new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this ) { PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height ), PARAM = new GVPPSubTitle( GVPPSubTitle.E_TYPE.START, text ) }, MgrWnd.MSGBOX );
                }
            break;

            case GVProductBase.E_PRODUCT.SUB_TITLE_B:
                {
                    MgrWnd.LockAdd();

                    string text = "クエスト中目標ＡＢＣＤＥＦ";

                    var width   = GVProductSubTitle.CalcWidth();
                    var height  = GVProductSubTitle.CalcHeight();

		            MgrWnd.CreateSubUI<GVProductSubTitle>( new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this ) { PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height ), PARAM = new GVPPSubTitle( GVPPSubTitle.E_TYPE.END, text ) }, MgrWnd.MSGBOX );
                }
            break;

            case GVProductBase.E_PRODUCT.GRAD_BG:
                {
                    MgrWnd.LockAdd();

                    var width   = GVProductGradBG.CalcWidth();
                    var height  = GVProductGradBG.CalcHeight();

		            MgrWnd.CreateSubUI<GVProductGradBG>( new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this ) { PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height ) }, MgrWnd.MSGBOX );
                }
            break;

            case GVProductBase.E_PRODUCT.FLOW_BG:
                {
                    MgrWnd.LockAdd();

                    var width   = GVProductFlowBG.CalcWidth();
                    var height  = GVProductFlowBG.CalcHeight();

		            MgrWnd.CreateSubUI<GVProductFlowBG>( new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this ) { PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height ) }, MgrWnd.MSGBOX );
                }
            break;

            case GVProductBase.E_PRODUCT.WIND_STORM:
                {
                    MgrWnd.LockAdd();
		            GVProductWindStorm.Emit( ID_WND_PRODUCT, this, 300, 10, 2 );
                }
            break;
            case GVProductBase.E_PRODUCT.LOGIN_BONUS_STR:
                {
                    MgrWnd.LockAdd();
                    // Builds a 500x400 host window under ID_WND_TEST_WIN and puts a close button
                    // at (80, 80) inside it. It then emits the login-bonus product into that host
                    // at (0, 200) under a freshly allocated ID rather than ID_WND_PRODUCT.
                    InfoWnd wnd = new InfoWnd(ID_WND_TEST_WIN, 500, 400, this);
                    wnd.PARAM_SUBUI = new WndParamSubUIC(0, 0, 500, 400, this);
                    WndBase w = MgrWnd.CreateSubUI<WndBase>(wnd, MgrWnd.MSGBOX);
                    
                    string close    = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DB_CLOSE );
                    GVWndComBtn.CreateFunc ( new InfoWnd( ID_WND_TEST_CLOSE, 80, 80, w) { PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, close ) } );
                    GVProductLoginBonusStr.Emit(MgrWnd.GetNewWindowID(), 0, 200, w);
                }
            break;
            case GVProductBase.E_PRODUCT.RAY:
                {
                    MgrWnd.LockAdd();
                    // RAY's host window spans the reference view size, 960x600, using the atlas's
                    // null frame. Its sub-UI area takes the ray product's own size, and the
                    // product is emitted under ID_WND_PRODUCT inside the host.
                    InfoWnd wnd = new InfoWnd(ID_WND_TEST_WIN, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth(), CalcHeight(), this, null, null);
                    wnd.PARAM_SUBUI = new WndParamSubUIC(0, 0, GVProductRay.CalcWidth(), GVProductRay.CalcHeight(), this);
                    WndBase w = MgrWnd.CreateSubUI<WndBase>(wnd, MgrWnd.MSGBOX);

                    string close    = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DB_CLOSE );
                    GVWndComBtn.CreateFunc ( new InfoWnd( ID_WND_TEST_CLOSE, 80, 80, w) { PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, close ) } );
                    GVProductRay.Emit(ID_WND_PRODUCT, 0, 0, 0, w);
                }
            break;
            case GVProductBase.E_PRODUCT.FADE_EFFECT:
                {
                    MgrWnd.LockAdd();
                    GVProductFadeEffect.Emit(ID_WND_PRODUCT, this);
                }
            break;
            case GVProductBase.E_PRODUCT.DIG_COMP:
                {
                    MgrWnd.LockAdd();
                    // The dig-completion product receives the field value unchanged.
                    GVProductDigComp.Emit(ID_WND_PRODUCT, this, m_nParam1);
                }
            break;
            case GVProductBase.E_PRODUCT.SHIP_REPAIR:
                {
                    MgrWnd.LockAdd();
                    GVProductShipRepair.Emit(ID_WND_PRODUCT, this);
                }
            break;
            case GVProductBase.E_PRODUCT.HAMMER:
                {
                    MgrWnd.LockAdd();
                    GVProductHammer.Emit(ID_WND_PRODUCT, this, 0, 0, 1);
                }
            break;
            case GVProductBase.E_PRODUCT.TOWN_ARRIVAL:
                {
                    MgrWnd.LockAdd();
                    int width   = GVProductTownArrival.CalcWidth();
                    int height  = GVProductTownArrival.CalcHeight();

		            // Town arrival takes a plain string as its PARAM rather than a parameter
		            // object.
		            MgrWnd.CreateSubUI<GVProductTownArrival>( new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this ) { PARAM = "デバッグリスボン", PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height ) }, MgrWnd.MSGBOX );
                }
            break;
            case GVProductBase.E_PRODUCT.ADD_OFFICER:
                {
                    MgrWnd.LockAdd();
                    int width   = GVProductAddOfficer.CalcWidth();
                    int height  = GVProductAddOfficer.CalcHeight();

		            MgrWnd.CreateSubUI<GVProductAddOfficer>( new InfoWnd( ID_WND_PRODUCT, 0, 0, width, height, this ) { PARAM = new GVPPAddOfficer( 367, GVPPAddOfficer.E_MODE.SHOW_HEADER ), PARAM_SUBUI = new WndParamSubUIC( 0, 0, width, height ) }, MgrWnd.MSGBOX );
                }
            break;
            case GVProductBase.E_PRODUCT.HISTORY_CLEAR:
                {
                    MgrWnd.LockAdd();

                    GVProductHistoryClear.Emit( ID_WND_PRODUCT, this );
                }
            break;
            case GVProductBase.E_PRODUCT.GAIN_SKILL:
                {
                    MgrWnd.LockAdd();

                    GVProductGainSkill.Emit( ID_WND_PRODUCT, this, "カンナヅキ", "現実逃避" );
                }
            break;
            case GVProductBase.E_PRODUCT.BTL_RESULT:
                {
                    MgrWnd.LockAdd();

                    // The field value is cast straight to E_BATTLE_RESULT, so the typed number
                    // picks the result member with that numeric value.
                    GVProductBtlResult.Emit( ID_WND_PRODUCT, this, (E_BATTLE_RESULT)m_nParam1 );
                }
            break;

            case GVProductBase.E_PRODUCT.STILL_EVENT:
                {
                    MgrWnd.LockAdd();

                    GVProductStillEvent.Emit( ID_WND_PRODUCT, this, m_nParam1 );
                }
            break;

            case GVProductBase.E_PRODUCT.IDLE_REWARD:
                {
                    // A zero field value becomes 1, and the value is then narrowed to a byte, so
                    // for example 300 is passed as 44.
                    if(m_nParam1 == 0){
                        m_nParam1 = 1;
                    }
                    MgrWnd.LockAdd();

                    GVProductIdleReward.Emit( ID_WND_PRODUCT, this, 1, (byte)m_nParam1 );
                }
                break;

            case GVProductBase.E_PRODUCT.SHIP_BUILD:
                {
                    // Values outside 2 to 7 are logged and replaced with 7 before emitting.
                    if(m_nParam1 < 2 || m_nParam1 > 7) {
                        Debug.LogError("please set param( 2～8 )");
                        m_nParam1 = 7;
                    }
                    MgrWnd.LockAdd();

                    GVProductShipBuild.Emit( ID_WND_PRODUCT, this, m_nParam1);
                }
            break;

        }
    }
    /// <summary>
    /// Stops the current track first so that only the selected one plays; the index is cast to
    /// E_BGM.
    /// </summary>
    protected void EmitBGM() {
        MgrGVBGM.Stop();
        MgrGVBGM.Play( (E_BGM)m_nBGMIndex );
    }
    /// <summary>
    /// Stops other sound effects, then plays the selected one once with the argument 1.0.
    /// </summary>
    protected void EmitSEShot() {
        MgrGVSE.Stop();
        MgrGVSE.Play( (E_SE)m_nSEIndex, 1.0f );
    }

    /// <summary>
    /// Same as the one-shot path but calls PlayLoop; only the LOOP button reaches it.
    /// </summary>
    protected void EmitSELoop() {
        MgrGVSE.Stop();
        MgrGVSE.PlayLoop( (E_SE)m_nSEIndex );
    }

    /// <summary>
    /// Advances the index of the column named by _param and wraps it. The index may reach the count
    /// itself, and one step past the count returns to 0: with a count of 5, index 5 becomes 6 and
    /// then 0. It sets m_bInvalidate and returns true only for a COMMAND of a known kind.
    /// </summary>
    protected bool FUNC_BTN_INC( int _type, object _param ) {

        if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            E_KIND       kind       = (E_KIND)_param;
            switch( kind ) {
                case E_KIND.PRODUCT:
                m_nProductIndex++;
                if( m_nProductIndex > GVProductBase.GetTotalNum() ) {
                    m_nProductIndex = 0;
                }
                m_bInvalidate = true;
                return( true );

                case E_KIND.BGM:
                m_nBGMIndex++;
                if( m_nBGMIndex > MgrGVBGM.GetCount() ) {
                    m_nBGMIndex = 0;
                }
                m_bInvalidate = true;
                return( true );

                case E_KIND.SE:
                m_nSEIndex++;
                if( m_nSEIndex > MgrGVSE.GetCount() ) {
                    m_nSEIndex = 0;
                }
                m_bInvalidate = true;
                return( true );
            }
        }
    
        return( false );
    }

    /// <summary>
    /// Mirror of FUNC_BTN_INC in which stepping below 0 wraps to the count itself: with a count of
    /// 5, index 0 becomes 5.
    /// </summary>
    protected bool FUNC_BTN_DEC( int _type, object _param ) {

        if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            E_KIND       kind       = (E_KIND)_param;
            switch( kind ) {
                case E_KIND.PRODUCT:
                m_nProductIndex--;
                if( m_nProductIndex < 0 ) {
                    m_nProductIndex = GVProductBase.GetTotalNum();
                }
                m_bInvalidate = true;
                return( true );

                case E_KIND.BGM:
                m_nBGMIndex--;
                if( m_nBGMIndex < 0 ) {
                    m_nBGMIndex = MgrGVBGM.GetCount();
                }
                m_bInvalidate = true;
                return( true );

                case E_KIND.SE:
                m_nSEIndex--;
                if( m_nSEIndex < 0 ) {
                    m_nSEIndex = MgrGVSE.GetCount();
                }
                m_bInvalidate = true;
                return( true );
            }
        }
    
        return( false );
    }

    /// <summary>
    /// Dispatches emit by column: the product column opens a window, the BGM column restarts music,
    /// and the SE column plays the sound once.
    /// </summary>
    protected bool FUNC_BTN_EMIT( int _type, object _param ) {

        if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            E_KIND       kind       = (E_KIND)_param;
            switch( kind ) {
                case E_KIND.PRODUCT:
                EmitProduct();

                return( true );

                case E_KIND.BGM:
                EmitBGM();

                return( true );

                case E_KIND.SE:
                EmitSEShot();

                return( true );
            }
        }
    
        return( false );
    }

    /// <summary>
    /// Plays the selected sound effect on loop for any COMMAND; the kind passed with the button is
    /// ignored.
    /// </summary>
    protected bool FUNC_BTN_LOOP( int _type, object _param ) {

        if( _type == (int)E_COMMAND_TYPE.COMMAND ) {

            EmitSELoop();

            return( true );
        }

        return( false );
    }

    /// <summary>
    /// Acts only on the product's PRODUCT_END notice. It destroys the product window and releases
    /// the lock EmitProduct took, so the Find guard in EmitProduct lets the next emit through.
    /// </summary>
    protected bool FUNC_WND_PRODUCT( int _type, object _param ) {

        if( _type == (int)GVProductBase.E_COM.PRODUCT_END ) {
            MgrWnd.FindDestroy( ID_WND_PRODUCT );
            MgrWnd.LockDel();
            return( true );
        }

        return( false );
    }

    /// <summary>
    /// Closing the test window releases the lock taken by the LOGIN_BONUS_STR and RAY cases.
    /// </summary>
    protected bool FUNC_WND_CLOSE( int _type, object _param ) {

        if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
            MgrWnd.FindDestroy( ID_WND_TEST_WIN );
            MgrWnd.LockDel();
            return( true );
        }

        return( false );
    }

    protected bool FUNC_SOUND_BTN( int _type, object _param ) {

        // The volume panel opens when the button is pressed. If the panel
        // already exists, the event is consumed without creating a second one.
        if( _type == (int)E_COMMAND_TYPE.COMMAND) {

            if(MgrWnd.Find((int)E_USER_CTRL.WND_VOLUME_CONTROL) != null) {
                return(true);
            }

            // The volume panel opens as a modal with the expand animation, and both the window and
            // its sub-UI area take their size from GVWndVolumeControl.
            MgrWnd.CreateModal<GVWndVolumeControl>(new InfoWnd((int)E_USER_CTRL.WND_VOLUME_CONTROL, 0, 0, GVWndVolumeControl.CalcWidth(), GVWndVolumeControl.CalcHeight(), this) {
                ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND, PARAM_SUBUI = new WndParamSubUIC( 0, 0, GVWndVolumeControl.CalcWidth(), GVWndVolumeControl.CalcHeight(), null )}, null, true);
            return(true);

        }
        return(false);
    }



}
