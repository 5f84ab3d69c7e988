/*
 * Shows one officer card slot for a homebase officer type, inside a child window. The type is
 * ADJUTANT unless the init PARAM supplies another. MakeParts looks up the officer's card ID and
 * its fixed card data, then fetches the player's owned card by officer UID. It fills a single-item
 * GVChildGridOfficer grid with either that card's data or empty commission data. When the grid
 * reports command type 11, the window posts an ADJUTANT command with the officer type to itself.
 */
using System.Collections.Generic;

// 側近兵表示の子ウィンドウです。
public class GVChildHomebaseAdjutant : ChildBase
{
    // 定数
    private int ID_WND_ADJUTANT = MgrWnd.GetNewWindowID();

    private const int GRID_W    = 360;
    private const int GRID_H    = 104;
    private const int GRID_X    = 0;
    private const int GRID_Y    = 27;

    private E_HOMEBASE_OFFICER_TYPE m_eOfficerType = E_HOMEBASE_OFFICER_TYPE.ADJUTANT;

    public GVChildHomebaseAdjutant() : base() { }

	public E_HOMEBASE_OFFICER_TYPE OFFICER_TYPE
	{
		get { return m_eOfficerType; }
	}

    private void Start()
    { base.Start(); }

    private void Update()
    { base.Update(); }

    public override void OnCreate()
    {
        if ( m_infoInit.PARAM != null )
        {
			// PARAM is unboxed through int, so it must hold an integer-based value; any other
			// boxed type throws here.
			m_eOfficerType = (E_HOMEBASE_OFFICER_TYPE)(int)m_infoInit.PARAM;
		}

        // MakeParts runs before RegCommand, so the grid window exists under ID_WND_ADJUTANT before
        // its handler is bound.
        MakeParts();

        RegCommand(ID_WND_ADJUTANT, FUNC_BTN_GRID);

        base.OnCreate();
    }
    
    public static int CalcWidth()
    {
        return 400;
    }
    
    public static int CalcHeight()
    {
        return 128;
    }
    
    public override void Rebuild()
    {
        MakeParts();
        
        base.Rebuild();
    }

    public override void Show()
    {
        base.Show();
        
        m_bInvalidate = true;
    }
    
    protected void MakeParts()
    {
        // The old grid is destroyed first, so Rebuild replaces it instead of stacking a second
        // grid with the same ID.
        MgrWnd.FindDestroy(ID_WND_ADJUTANT);

        ushort id           = MgrGVPlayer.HOMEBASE.GetOfficerCardID(m_eOfficerType);
        S_FIX_CARD  rCard   = MgrGVFix.FindDataCard(id);

        S_INFO_CARD rInfo   = null;
        // The owned card is looked up only when fixed card data exists for the ID; otherwise rInfo
        // stays null and the slot is shown as empty.
        if ( rCard != null )
        {
            rInfo = MgrGVPlayer.CARD_LIST.FindHomebase(MgrGVPlayer.HOMEBASE.GetOfficerUID(m_eOfficerType));
        }

        int           model  = 0x00200008;
        List<GVSPItemOfficer> ar_item = new List<GVSPItemOfficer>();

        GVSPItemOfficer  item   = new GVSPItemOfficer( model );

        if ( rInfo == null )
        {
            // An empty UID with zero values fills the single item as a vacant commission slot.
            item.SetCommissionData( new S_INFO_UID(), 0, 0, 0 );
        }
        else
        {
            item.SetHomeBaseData( rInfo.UID,
                                  rInfo.LV,
                                  rInfo.ID,
                                  rInfo.BREAK_COUNT );
        }

        ar_item.Add( item );

        InfoWnd rInfoGrid     = new InfoWnd( ID_WND_ADJUTANT, GRID_X, GRID_Y, GRID_W, GRID_H, this );
        // All four size arguments are 1 and the list holds exactly one item, so the grid is a
        // single cell.
        rInfoGrid.PARAM       = new GVSPGridOfficer( 1, 1, 1, 1, model, ar_item );

        MgrWnd.CreateWindow<GVChildGridOfficer>( rInfoGrid );
    }

    protected bool FUNC_BTN_GRID( int _type, object _param )
    {
        // Other command types return false, which leaves them unhandled by this window.
        if ( _type == 11 )
        {
            PostCommand( ID, (int)GVWndHomebaseView.E_COM.ADJUTANT, (int)m_eOfficerType );
            return true;
        }

        return false;
    }
};
