/*
 * Screen that shows the add-officer product sub-UI for the current visitor event. It holds the
 * window lock until that sub-UI reports PRODUCT_END, then destroys it, posts UPDATE and releases
 * the lock.
 */
using UnityEngine;

public class GVWndHomebaseReceptionAddOfficer : GVWndHomebaseMenuBase 
{
	private int ID_WND_PRODUCT_OFFICER = MgrWnd.GetNewWindowID();
	
	public GVWndHomebaseReceptionAddOfficer() : base()
	{
	}

	// Use this for initialization
	void Start () 
	{
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		base.Update ();
	}

    public override void OnCreate()
    {
		SetColTransparent (false);
		MakeParts ();
		
        RegCommand(ID_WND_PRODUCT_OFFICER, FUNC_WND_PRODUCT_OFFICER);

        base.OnCreate();
    }

	protected void MakeParts()
	{
		// Released in FUNC_WND_PRODUCT_OFFICER once PRODUCT_END arrives.
		MgrWnd.LockAdd ();

        int nAddWidth = GVProductAddOfficer.CalcWidth ();
        int nAddHight = GVProductAddOfficer.CalcHeight ();

		MgrWnd.CreateSubUI<GVProductAddOfficer>(new InfoWnd(ID_WND_PRODUCT_OFFICER, 0, 0, nAddWidth, nAddHight, this)
        {
			PARAM = new GVPPAddOfficer (MgrGVPlayer.HOMEBASE.VISITOR_EVENT.ID, GVPPAddOfficer.E_MODE.HIDE_HEADER),
			PARAM_SUBUI = new WndParamSubUIC(0, 0, nAddWidth, nAddHight)
        }, 2 );

		MgrGVPlayer.HOMEBASE.VISITOR_EVENT.ClearData ();

        WndBase child = MgrWnd.Find(5);
        if (child != null)
        {
            child.SetTweenActive(false);
        }
	}

    protected bool FUNC_WND_PRODUCT_OFFICER(int _type, object _param)
    {
        if (_type == (int)GVProductBase.E_COM.PRODUCT_END)
        {
			MgrWnd.FindDestroy(ID_WND_PRODUCT_OFFICER);
			PostCommand (ID, (int)E_COM.UPDATE, _param);
			// The lock is released only after the sub-UI is destroyed and UPDATE is posted.
			MgrWnd.LockDel ();
            return true;
        }
        return false;
    }
	
}
