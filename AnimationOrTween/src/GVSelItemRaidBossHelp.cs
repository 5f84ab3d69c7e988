/*
 * Shows a raid boss help row as one centered label with the entry's NAME; a row without a param
 * draws nothing.
 */
using UnityEngine;

public class GVSelItemRaidBossHelp : SelItemBase
{
	//===================================================
	//
	//						  Methods
	//
	//===================================================
	public GVSelItemRaidBossHelp()
	{
	}

	public void Start(){}

	public void Update()
	{
        base.Update();
	}
	
	public static int CalcWidth()
	{
		return 600;
	}

	public static int CalcHeight()
	{
		return 70;
	}
	
	protected override void MakeContents()
	{
		GVSPItemRaidBossHelp cParam = GetParam< GVSPItemRaidBossHelp >();
		if( cParam == null )
		{
			return;
		}
		
		int FS = MgrSystem.FS_W20;
		
		InfoWndLblC pLbl = new InfoWndLblC( cParam.NAME ,DefsCol.UI,0, 0,
		                                             FS, this);
		MgrWnd.CreateLbl( pLbl );
	}
}
