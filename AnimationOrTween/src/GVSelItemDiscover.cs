/*
 * Builds one row of a discovery list in one of two forms chosen by the parameter's flag. SELECT
 * shows the discovery icon, name, kind and rarity score through a WndSizer, while TOP_INFO shows
 * only the name in a short row. The flag-taking CalcWidth and CalcHeight give the matching sizes.
 * Flags other than these two draw nothing.
 */
using UnityEngine;

public class GVSelItemDiscover : SelItemBase
{

	const int ICON_SIZE = 64;
	const int ICON_SIZE_S = 64;
	const int ICON_POS_X = 20;
	const int ICON_POS_Y = 20;
	const int NAME_POS_X = ICON_POS_X + 74;
	const int NAME_POS_Y = 5;
	const int EXPLAIN_POS_X = ICON_POS_X + 74;
	const int EXPLAIN_POS_Y = NAME_POS_Y + 25;
	const int RARE_POS_X = ICON_POS_X + 74;
	const int RARE_POS_Y = EXPLAIN_POS_Y + 25;
	const int NUM_POS_BTM_X = 0;
	const int NUM_POS_BTM_Y = 0;
	
	public GVSelItemDiscover() : base()
	{
	}
	
	// Use this for initialization
	public void Start()
	{
		base.Start();
	}
	
	// Update is called once per frame
	public void Update()
	{
		base.Update();
	}

	public static int CalcWidth()
	{
		return 380;
	}

	public static int CalcHeight()
	{
		return 91;
	}

	/// <summary>
	/// TOP_INFO gives 300. SELECT and any other flag give 380, the same as the no-argument width.
	/// </summary>
	public static int CalcWidth(int nFlag)
	{
		int calc = 380;

		switch((E_FLAG_GDIG)nFlag)
		{
		case E_FLAG_GDIG.TOP_INFO:
			calc = 300;
			break;

		case E_FLAG_GDIG.SELECT:
			calc = 380;
			break;
		}

		return calc;
	}
	
	/// <summary>
	/// TOP_INFO gives 40, and every other flag gets the default 91.
	/// </summary>
	public static int CalcHeight(int nFlag)
	{
		int calc = GVSelItemDiscover.CalcHeight();

		switch((E_FLAG_GDIG)nFlag)
		{
		case E_FLAG_GDIG.TOP_INFO:
			calc = 40;
			break;

		case E_FLAG_GDIG.SELECT:
			calc = GVSelItemDiscover.CalcHeight();
			break;
		}

		return calc;
	}

	protected override void MakeContents()
	{
		GVSPItemDiscover pParam = this.GetParam<GVSPItemDiscover>();

		// IDセット済み(詳細で利用)
		SetParam( (object)pParam.ID );

		// The ID is stored before the switch, so it is set even for flags that draw nothing.
		switch((E_FLAG_GDIG)pParam.FLAG)
		{
		case E_FLAG_GDIG.SELECT:
			this.MakeSelect();
			break;
		case E_FLAG_GDIG.TOP_INFO:
			this.MakeItemContents( pParam );
			break;
		}
	}
	
	protected void MakeItemContents(GVSPItemDiscover _rData)
	{
		// The flag is read again from the stored parameter, while the ID comes from the argument.
		// Only TOP_INFO draws, and a missing discovery record draws nothing.
		GVSPItemDiscover param = this.GetParam<GVSPItemDiscover>();

		switch((E_FLAG_GDIG)param.FLAG)
		{
		case E_FLAG_GDIG.TOP_INFO:
			// 発掘データ
			S_FIX_DISCOVERY pData = MgrGVFix.FindDataDiscovery( (int)_rData.ID );
			
			if( pData != null )
			{
				// 名前まで
				InfoWndLbl label = new InfoWndLbl(pData.NAME, DefsCol.UI, 6, 5, MgrSystem.FS_W16, this);
				MgrWnd.CreateLbl( label );
			}
			break;
		}
	}
	
	protected void MakeSelect()
	{
		GVSPItemDiscover rData = this.GetParam<GVSPItemDiscover>();

		// 発掘データ
		S_FIX_DISCOVERY pData = MgrGVFix.FindDataDiscovery( (int)rData.ID );
		
		// A discovery ID with no master record leaves the row empty.
		if( pData == null )
		{
			return;
		}
		
		string str = pData.NAME;
		string kindStr = pData.GetKindString((E_DIG_DISCOV_KIND)pData.KIND_ID);
		int imageID = pData.IMAGE_ID;
		
		IWDiscoverySpr icon = new IWDiscoverySpr(imageID, 0, 0, ICON_SIZE, ICON_SIZE, this);
		icon.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0); // フレームなしにする

		InfoWndLbl label = new InfoWndLbl(str, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl kindLabel = new InfoWndLbl(string.Format("【{0}】", kindStr), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl rareLabel = new InfoWndLbl(string.Format("{0} {1}",
																MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DISCOVERY_VALUE),
																pData.RARITY),
												DefsCol.UI, MgrSystem.FS_W16, this);

		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();
		// 絵
		m_Sizer.Insert(GVWndFStill.CreateFunc, icon);
		// A flexible gap of 90 separates the icon from the label column, and the layout is created
		// at (10, 10).
		m_Sizer.InsertFlexHBlank(90);
		m_Sizer.BeginVertical();
		{
			// 名前
			m_Sizer.Insert(WndLbl.CreateFunc, label);
			m_Sizer.Insert(WndLbl.CreateFunc, kindLabel);
			// 発掘スコア
			m_Sizer.Insert(WndLbl.CreateFunc, rareLabel);
		}
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.Create( 10, 10 );
	}
}
