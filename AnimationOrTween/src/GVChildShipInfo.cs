/*
 * Builds a ship info panel from a GVCPShipInfo param: it resolves the ship's fixed base data, adds
 * a name label, places a 3D model view on the left and a details window on the right, and only
 * then runs the base creation step. CalcWidth and CalcHeight report the panel's fixed 600 by 350
 * size.
 */
using UnityEngine;

//VQII部隊編成用IW「艦・装備」情報画面
class GVChildShipInfo : WndBase
{
	private const int WIDTH	= 600;
	private const int HEIGHT	= 350;
    private int ID_WND_SHIP_MODEL = MgrWnd.GetNewWindowID();
    private int ID_WND_SHIP_DETAIL = MgrWnd.GetNewWindowID();
	private int ID_LBL_SHIP_NAME = MgrWnd.GetNewWindowID();
	public GVChildShipInfo()
	{
	}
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
		GVCPShipInfo param = this.GetParam<GVCPShipInfo>();
		S_FIX_SHIP_BASE ship = null;

		//艦情報
		if(param.UID > 0)
		{
			// The owned ship is found by UID, and its KIND_ID then selects the fixed base data.
			S_INFO_SHIP sinfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(param.UID);
			ship = MgrGVFix.FindDataShipBase (sinfo.KIND_ID);
		}
		else if(param.ID > 0)
		{
			ship = MgrGVFix.FindDataShipBase (param.ID);
		}
		//名前
		{
			InfoWnd iw	= new InfoWndLbl(ID_LBL_SHIP_NAME, ship.NAME, DefsCol.UI, MX, MY, 20, this );
			MgrWnd.CreateLbl( iw );
		}

        {
			int width = 295;
			int height = 340;
            // The model view fills the left 295 pixels, and the details window starts at x 300 to
            // its right.
            MgrWnd.CreateSubUI<GVWndShipModel>(new InfoWnd(this.ID_WND_SHIP_MODEL, 0, 0, width, height, this)
            {
				PARAM = param,
				PARAM_SUBUI = new WndParamSubUI(0, 100, width, height),
			}, 2);
        }

		{
			//詳細情報
			int x = 300;
			int y = MY;
			// The details window takes its size from GVChildShipDetail rather than from this
			// panel.
			int width = GVChildShipDetail.CalcWidth();
			int height = GVChildShipDetail.CalcHeight();
			MgrWnd.CreateWindow<GVChildShipDetail>(new InfoWnd(this.ID_WND_SHIP_DETAIL, x, y, width, height, this)
			{
				PARAM = param,
			});
		}

		// base.OnCreate runs only after all children are made.
		base.OnCreate ();
    }
    public static int CalcWidth()
	{
		return GVChildShipInfo.WIDTH;
	}
    public static int CalcHeight()
	{
		return GVChildShipInfo.HEIGHT;
	}
}
