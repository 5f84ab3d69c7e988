/*
 * Builds a fixed-size info window for a ship part that is being upgraded. The window's init
 * parameter carries the upgrade data, and the base part's UID is used to look up its fixed data. A
 * nested WndSizer then lays out the part icon, name, kind, rarity, stat bonus, description, up to
 * three material icons and an explanation text. OnCreate stores that UID before calling
 * MakeContents, because every player-part lookup there is keyed by m_nBasePartUID. It also
 * registers the close button, whose handler posts E_COM.CLOSE to this window's own ID.
 */
using UnityEngine;

public class GVWndHomebaseDockPartsUpgradeInfo : WndBase
{
	//-----------------------------------------------
	// EnumDefine
	//-----------------------------------------------
	public enum E_COM
	{
		/// <summary>
		/// The codes start at 22, so CLOSE is 23; these values are what PostCommand sends to this
		/// window's ID.
		/// </summary>
		INVALID	 = 22
	   ,CLOSE
	}
	//-----------------------------------------------
	// Defines
	//-----------------------------------------------
	const int V_BLANK = 0;
	/// <summary>
	/// These are offsets handed to the sizer's blank inserts in MakeContents; X_SPRITE is reused as
	/// the left margin of the icon, comment, material and explanation rows.
	/// </summary>
	const int X_SPRITE = 10;
	const int Y_SPRITE = 10;
	const int X_NAME = 87;
	const int X_RARITY_LABEL = 227;
	const int X_RARITY = 272;
	const int X_LABEL_1 = 87;
	const int X_STAT_1 = 192;
	const int X_LABEL_2 = 246;
	const int X_STAT_2 = 353;
	const int Y_EXPLAIN = 96;
	/// <summary>
	/// First argument of the GVWPTextArea for the part comments; the explanation text area passes
	/// 20 instead.
	/// </summary>
	const int TEXT_ALIGN = 16;
	//-----------------------------------------------
	// Values
	//-----------------------------------------------
	int m_nBasePartUID = 0;

	/// <summary>
	/// Each instance takes a fresh window ID at field initialisation; the same ID is used both for
	/// the button and for RegCommand.
	/// </summary>
	protected int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	int[] m_nMaterialPartUID = new int[3];

	/// <summary>
	/// Instance copy of the system font size, shared by every label this window builds.
	/// </summary>
	int FONT_SIZE = MgrSystem.FS_W16;

	//-----------------------------------------------
	// OverridenMethods
	//-----------------------------------------------
	void Start()
	{
		base.Start();
	}
	void Update()
	{
		base.Update ();
	}

	/// <summary>
	/// The size is static and fixed at 432 x 450, so it can be read before an instance exists.
	/// </summary>
	public static int CalcWidth()
	{
		return( 432 );
	}
	public static int CalcHeight()
	{
		return( 450 );
	}

	//-----------------------------------------------
	// OnEvents
	//-----------------------------------------------
	public override void OnCreate()
	{
		// Only the upgraded part's UID is kept here; MakeContents reads the same parameter again
		// to get the material IDs.
		S_RECV_SHIP_PARTS_UPGRADE_DATA init = INIT_INFO.PARAM as S_RECV_SHIP_PARTS_UPGRADE_DATA;
		m_nBasePartUID = init.UPGRADE_PARTS_UID;
		int yBtnOfs = 21; 
		IWBtnBtnR InfoClose = new IWBtnBtnR( ID_BTN_CLOSE, yBtnOfs, -24,  -27, 57, 60, this );
		MgrWnd.CreateBtn( InfoClose );

		// Must run after m_nBasePartUID is assigned, since all of MakeContents' part lookups use
		// it.
		MakeContents();

		//コマンドの登録
		RegCommand( ID_BTN_CLOSE, new WndBase.CmdTable( this.FUNC_BTN_CLOSE ) );

		base.OnCreate();
	}

	//***********************************************
	// ウィンドウ生成
	//***********************************************
	protected void MakeContents()
	{
		S_RECV_SHIP_PARTS_UPGRADE_DATA init = INIT_INFO.PARAM as S_RECV_SHIP_PARTS_UPGRADE_DATA;
		// Indexed 0 to 2 below, so it needs at least three entries; an entry of 0 marks an empty
		// material slot.
		int[] matFixIDArray = init.MATERIAL_ID;
		S_FIX_SHIP_PARTS[] matFix = new S_FIX_SHIP_PARTS[3];
		// Player part UID leads to a fix ID, which leads to fixed data; if no data is found,
		// nothing is laid out and the window keeps only its close button.
		int fixID = MgrGVPlayer.SHIP_PARTS_LIST.GetFixID( (ulong)m_nBasePartUID );
		S_FIX_SHIP_PARTS fix = MgrGVFix.FindDataShipParts( fixID );
		if( fix == null )
		{
			return;
		}
		IWShipPartSprFlex shipIcon = new IWShipPartSprFlex( (int)fix.IMAGE_ID, this );
		// The third GVWPFStill argument is the base part's upgrade count; the material icons below
		// pass 0.
		shipIcon.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeCount( (ulong)m_nBasePartUID ) );
		// This heading is created at a fixed position through WndLbl.CreateFunc instead of being
		// inserted into the sizer.
		InfoWndLbl InfluenceL = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_TITLE_04), DefsCol.UI,  58 , 30, FONT_SIZE, this );
		WndLbl.CreateFunc( InfluenceL );

		InfoWndLbl nameL = new InfoWndLbl( fix.NAME, DefsCol.UI, FONT_SIZE, this );
		// A positive upgrade bonus replaces the name label with a UI_BLUE one.
		if( MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( (ulong)m_nBasePartUID ) > 0 )
		{
			nameL = new InfoWndLbl( fix.NAME, DefsCol.UI_BLUE, FONT_SIZE, this );
		}

		InfoWndLbl kindML = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_EQUIPMENT_KIND_01,S_INFO_SHIP_PART.GetKindName( fix.KIND ) ), DefsCol.UI, FONT_SIZE, this );
		InfoWndLbl rarityML = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_RARITY ), DefsCol.UI, FONT_SIZE, this );
		InfoWndLbl rarityNumL = new InfoWndLbl( fix.RARITY.ToString(), DefsCol.UI, FONT_SIZE, this );

		InfoWndLbl CommentsL = new InfoWndLbl( fix.COMMENTS, DefsCol.UI, FONT_SIZE, this );
		CommentsL.PARAM = new GVWPTextArea( TEXT_ALIGN, -20 );

		InfoWndLbl AddTypeL = new InfoWndLbl( S_INFO_SHIP_PART.GetEffectName( fix.ADD_TYPE ), DefsCol.UI, FONT_SIZE, this );
		InfoWndLbl AddValueL = new InfoWndLbl( fix.ADD_VALUE.ToString(), DefsCol.UI, FONT_SIZE, this );
		if( MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( (ulong)m_nBasePartUID ) > 0 )
		{
			// Shows base value plus bonus, e.g. ADD_VALUE 12 with bonus 3 becomes "15" in blue;
			// with bonus 0 the plain "12" label in UI colour stays.
			AddValueL = new InfoWndLbl( (fix.ADD_VALUE + MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( (ulong)m_nBasePartUID )).ToString(), DefsCol.UI_BLUE, FONT_SIZE, this );
		}

		InfoWndLbl MatPartsL = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_TITLE_05), DefsCol.UI, FONT_SIZE, this );

		// Every slot gets fixed data, with ID 0 falling back to fixed ID 1, so the IMAGE_ID reads
		// below have an entry; only slots with a non-zero ID are later inserted into the layout.
		for( int i = 0; i < 3; i++ )
		{
			if( matFixIDArray[i] != 0 )
			{
				matFix[i] = MgrGVFix.FindDataShipParts( matFixIDArray[i] );
			}
			else
			{
				matFix[i] = MgrGVFix.FindDataShipParts( 1 );	// blank default icon
			}
		}
		IWShipPartSprFlex matPartsIcon1 = new IWShipPartSprFlex( (int)matFix[0].IMAGE_ID, this );
		matPartsIcon1.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );
		IWShipPartSprFlex matPartsIcon2 = new IWShipPartSprFlex( (int)matFix[1].IMAGE_ID, this );
		matPartsIcon2.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );
		IWShipPartSprFlex matPartsIcon3 = new IWShipPartSprFlex( (int)matFix[2].IMAGE_ID, this );
		matPartsIcon3.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );
		InfoWndLbl ExplainML;
		// Bonus 0 gives EXPLAIN_08; otherwise ADD_TYPE 4 gives EXPLAIN_06 and any other ADD_TYPE
		// gives EXPLAIN_07.
		if( MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus( (ulong)m_nBasePartUID ) == 0 )
		{
			ExplainML = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_EXPLAIN_08), DefsCol.UI, FONT_SIZE, this );
		}
		else
		{
			if( fix.ADD_TYPE == 4 )
			{
				ExplainML = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_EXPLAIN_06), DefsCol.UI, FONT_SIZE, this );
			}
			else
			{
				ExplainML = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_EXPLAIN_07), DefsCol.UI, FONT_SIZE, this );
			}
		}
		ExplainML.PARAM = new GVWPTextArea( 20, -20 );

		// Two 350-wide horizontal rules, placed above and below the materials block.
		InfoWnd line1 = new InfoWnd( 350, 10, this );
		InfoWnd line2 = new InfoWnd( 350, 10, this );


		// The tree is one outer column: a header row (icon beside a stack of name, kind/rarity and
		// optional stat rows), the comment text, a rule, the materials block, a rule, and the
		// explanation. Every Begin call must be matched by its End in nesting order.
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertFlexVBlank( 10 );
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank( X_SPRITE );
		m_Sizer.Insert( (MgrWnd.CreateFunc)GVWndFStill.CreateFunc, shipIcon );
		m_Sizer.BeginVertical();
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank( X_NAME );
		m_Sizer.Insert( (MgrWnd.CreateFunc)WndLbl.CreateFunc, nameL );
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank( V_BLANK );
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert( (MgrWnd.CreateFunc)WndLbl.CreateFunc, kindML );
		m_Sizer.InsertFlexHBlank( X_RARITY_LABEL );
		m_Sizer.Insert( (MgrWnd.CreateFunc)WndLbl.CreateFunc, rarityML );
		m_Sizer.InsertFlexHBlank( X_RARITY );
		m_Sizer.Insert( (MgrWnd.CreateFunc)WndLbl.CreateFunc, rarityNumL );
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank( V_BLANK );
		// The stat row is added only for a non-zero ADD_TYPE, although its two labels are built
		// either way.
		if( fix.ADD_TYPE != 0 )
		{
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank( X_LABEL_1 );
			m_Sizer.Insert( (MgrWnd.CreateFunc)WndLbl.CreateFunc, AddTypeL );
			m_Sizer.InsertFlexHBlank( X_STAT_1 );
			m_Sizer.Insert( (MgrWnd.CreateFunc)WndLbl.CreateFunc, AddValueL );
			m_Sizer.EndHorizontal();
		}
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank( Y_EXPLAIN );
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank( X_SPRITE );
		m_Sizer.Insert( (MgrWnd.CreateFunc)GVWndTextArea.CreateFunc, CommentsL );
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank( 15 );
		m_Sizer.Insert( (MgrWnd.CreateFunc)GVWndHLine.CreateFunc, line1 );
		m_Sizer.InsertVBlank( 5 );
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank( X_SPRITE );
		m_Sizer.BeginVertical();
		m_Sizer.Insert( (MgrWnd.CreateFunc)WndLbl.CreateFunc, MatPartsL );
		m_Sizer.InsertVBlank( 5 );
		m_Sizer.BeginHorizontal();
		// Each present material adds a blank of 20 then its icon, so icons pack to the left: IDs
		// {5,0,7} show the first and third icons side by side.
		if( matFixIDArray[0] != 0 )
		{
			m_Sizer.InsertHBlank( 20 );
			m_Sizer.Insert( (MgrWnd.CreateFunc)GVWndFStill.CreateFunc, matPartsIcon1 );
		}
		if( matFixIDArray[1] != 0 )
		{
			m_Sizer.InsertHBlank( 20 );
			m_Sizer.Insert( (MgrWnd.CreateFunc)GVWndFStill.CreateFunc, matPartsIcon2 );
		}
		if( matFixIDArray[2] != 0 )
		{
			m_Sizer.InsertHBlank( 20 );
			m_Sizer.Insert( (MgrWnd.CreateFunc)GVWndFStill.CreateFunc, matPartsIcon3 );
		}
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank( 5 );
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.Insert( (MgrWnd.CreateFunc)GVWndHLine.CreateFunc, line2 );
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank( X_SPRITE );
		m_Sizer.BeginVertical();
		m_Sizer.InsertVBlank( 20 );
		m_Sizer.Insert( (MgrWnd.CreateFunc)GVWndTextArea.CreateFunc, ExplainML );
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();

		m_Sizer.EndVertical();
		// Creates all queued children, so it must follow the closing EndVertical.
		m_Sizer.Create( 30, 48 );
	}

	//***********************************************
	// コマンドハンドラ
	//***********************************************
	//--------------------------------
	// 閉じるボタンが押された
		//--------------------------------
		protected bool FUNC_BTN_CLOSE( int _type,object _param )
		{
			// Acts only on type 0, forwarding the same parameter with CLOSE; returns true only
			// when it posted.
			if( _type == 0 )
			{
				// 閉じるコマンドを送る.
				PostCommand( this.ID,(int)E_COM.CLOSE,_param );
				return( true );
			}
			return( false );
		}

}
