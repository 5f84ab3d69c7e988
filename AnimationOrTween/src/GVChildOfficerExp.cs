/*
 * Shows an officer's level as "current / max" labels, plus an experience bar and a percentage
 * label, and can preview how extra experience would change them. OnCreate lays out the widgets
 * using the window IDs drawn in the field initialisers. PresumeResult and UpdateExp later look up
 * those same IDs through MgrWnd.Find. Both rewrite the level text, then slide the "/" and
 * max-level labels sideways by however much the level label's width changed, so the row stays
 * packed when the digit count changes.
 */
using UnityEngine;


public class GVChildOfficerExp : ChildBase
{
	/// <summary>
	/// IDs are drawn once per instance; OnCreate gives them to the widgets, and every later Find
	/// relies on them.
	/// </summary>
	private	int ID_BAR			= MgrWnd.GetNewWindowID();
	private	int ID_LV			= MgrWnd.GetNewWindowID();
	private	int ID_LV_BUMBO		= MgrWnd.GetNewWindowID();
	private	int ID_MAX_LV		= MgrWnd.GetNewWindowID();
	private	int ID_EXP_PERCENT	= MgrWnd.GetNewWindowID();



	public GVChildOfficerExp(){}
	void Start(){}
	void Update(){ base.Update(); }



	//________________________________________________________________________________
	/*!	@brief			プレゼント交換のシミュ結果っ！
		@params			nCurExp			参照となるExp
		@params			nAdditionalExp	プレゼンツＥｘｐ
		@return			void			無し	*/
	public void	PresumeResult(int nCurExp, int nAdditionalExp, S_INFO_CARD rCard)
	{
		GVWndBarLarge	iBar		= MgrWnd.Find(ID_BAR)	   as GVWndBarLarge;
		WndLbl			iLbl		= MgrWnd.Find(ID_LV)	   as WndLbl;
		WndLbl			iLblBumbo	= MgrWnd.Find(ID_LV_BUMBO) as WndLbl;
		WndLbl			iMax		= MgrWnd.Find(ID_MAX_LV)   as WndLbl;
		WndLbl			iPer		= MgrWnd.Find(ID_EXP_PERCENT)   as WndLbl;

		// If any widget is missing the method returns early, so nothing is half-updated.
		if(!iBar)		return;
		if(!iLbl)		return;
		if(!iMax)		return;
		if(!iLblBumbo)	return;
		if(!iPer)		return;

		var				rOldParam	 = GetParam<GVCPOfficerExp>();
		var				rLvUpTable	 = MgrGVFix.GetArrayLvUpTable();
		// Total experience is capped at the lower bound (x) of the max level's range, so a preview
		// never goes past reaching LV_MAX.
		var				nResultExp	 = Mathf.Min(nCurExp + nAdditionalExp, (int)rLvUpTable.GetMinMaxEXP(rOldParam.LV_MAX).x);
		var				nLevel		 = rLvUpTable.GetProperLv(nResultExp);
		if(nLevel <= 0)	return;

		var				iLvMinMax	 = rLvUpTable.GetMinMaxEXP(nLevel);
		// A range equal to Vector2.one makes the preview stop without changing any widget.
		if(iLvMinMax == Vector2.one)	return;

		// Width is read before SetText so that the difference from the width afterwards gives the
		// shift. If it grows from 10 to 20, the "/" moves 10 to the right, and the max label is
		// placed after the "/"'s width plus the same 10.
		var				nFirstW		 = iLbl.INIT_INFO.WIDTH;
		iLbl.SetText(nLevel.ToString());
		// Blue marks a preview that lands on a different level than the current one.
		iLbl.SetColor(rOldParam.LV == nLevel ? DefsCol.UI : DefsCol.UI_BLUE, true);
		var	vBumboPos	= iLblBumbo.GetTopLeftLocal();
		iLblBumbo.SetPos(new Vector2(vBumboPos.x - nFirstW + iLbl.INIT_INFO.WIDTH, vBumboPos.y));
		iMax.SetPos(new Vector2(((vBumboPos.x        + (iLblBumbo.INIT_INFO.WIDTH)) - nFirstW) + iLbl.INIT_INFO.WIDTH,   vBumboPos.y));


		// Bar values are relative to the start of the previewed level. With range 100..200,
		// current 120 and 50 added: gap 20, range 100, extra 70, so the bar shows 20, blinks up to
		// 70 and the label gets 70. If the preview crosses into a higher level, current falls
		// below the range start and the gap clamps to 0.
		var				nGapOfLv	 = Mathf.Max(0,                nCurExp - (int)iLvMinMax.x);
		var				nBarRange	 = (int)(iLvMinMax.y        - iLvMinMax.x);
		var				nEExpValue	 = Mathf.Min(nResultExp - (int)iLvMinMax.x, nBarRange);
		iBar.SetMinMaxValue(0, nBarRange);
		iBar.SetValue(nGapOfLv);
		iBar.SetExtraBlinkBar(Mathf.Max(0, nEExpValue), nBarRange, 0);
		// At or above LV_MAX a dash replaces the percentage.
		var				strPersent	 = nLevel < rOldParam.LV_MAX ? (nEExpValue * 100 / nBarRange).ToString() : "-";
		iPer.SetText(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_RARITYBASE, strPersent));
	}

	public override void OnCreate()
	{
		base.OnCreate();

		var				nFontSize	= MgrSystem.FS_W20;
		var				nFontSizeP	= MgrSystem.FS_W18;
		var				Iparam		= GetParam<GVCPOfficerExp>();
		// Bar sized 166 by 20, filled from EXP out of EXP_MAX.
		var				InfoBar		= new InfoWndBar(ID_BAR, 0, 0, 166, 20, 0, Iparam.EXP, Iparam.EXP_MAX, this);
		var				InfoLbl		= new InfoWndLbl(ID_EXP_PERCENT, Iparam.GetExpPercentStr(), DefsCol.UI, nFontSizeP, this);

		m_Sizer	= new WndSizer();
		m_Sizer.BeginVertical();
			m_Sizer.BeginHorizontal();
				m_Sizer.Insert(WndLbl.CreateFunc, new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL), DefsCol.UI, nFontSize, this));
				m_Sizer.Insert(WndLbl.CreateFunc, new InfoWndLbl(ID_LV,         Iparam.LV.ToString(), DefsCol.UI, nFontSize, this));
				m_Sizer.Insert(WndLbl.CreateFunc, new InfoWndLbl(ID_LV_BUMBO,   "/",                      DefsCol.UI, nFontSize, this));
				// Max level turns blue once BREAK_COUNT is non-zero.
				m_Sizer.Insert(WndLbl.CreateFunc, new InfoWndLbl(ID_MAX_LV,     Iparam.LV_MAX.ToString(), Iparam.BREAK_COUNT == 0 ? DefsCol.UI : DefsCol.UI_BLUE, nFontSize, this));
			m_Sizer.EndHorizontal();
			m_Sizer.InsertFlexVBlank(30);
			m_Sizer.BeginHorizontal();
				m_Sizer.Insert(GVWndBarLarge.CreateFunc, InfoBar);
				m_Sizer.BeginVertical();
					// A blank of -2 pulls the percentage label up relative to the bar.
					m_Sizer.InsertVBlank(-2);
					m_Sizer.Insert(WndLbl.CreateFunc, InfoLbl);
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();
		m_Sizer.Create();
	}

	/// <summary>
	/// Applies real values from rParam instead of a preview, and bLevelUp alone decides the blue
	/// level colour. The max label moves from its own current position by the level label's width
	/// change.
	/// </summary>
	public void	UpdateExp(GVCPOfficerExp rParam, bool bLevelUp)
	{
		WndLbl			iLblLv			= MgrWnd.Find(ID_LV)		   as WndLbl;
		WndLbl			iLblLvBumbo		= MgrWnd.Find(ID_LV_BUMBO) as WndLbl;
		WndLbl			iLblMax			= MgrWnd.Find(ID_MAX_LV)   as WndLbl;
		GVWndBarLarge	iCtrlBar		= MgrWnd.Find(ID_BAR)	   as GVWndBarLarge;
		WndLbl			iLblParsent		= MgrWnd.Find(ID_EXP_PERCENT)   as WndLbl;

		if(iLblLv == null || iLblLvBumbo == null || iCtrlBar == null || iLblParsent == null){	return;	}

		var				nFirstW			= iLblLv.INIT_INFO.WIDTH;
		iLblLv.SetText(rParam.LV.ToString());
		iLblLv.SetColor(bLevelUp ? DefsCol.UI_BLUE : DefsCol.UI, true);

		var				vBumboPos		= iLblLvBumbo.GetTopLeftLocal();
		iLblLvBumbo.SetText("/");
		iLblLvBumbo.SetPos(new Vector2(vBumboPos.x - nFirstW + iLblLv.INIT_INFO.WIDTH, vBumboPos.y));

		var				vLvMaxPos		= iLblMax.GetTopLeftLocal();
		iLblMax.SetText(rParam.LV_MAX.ToString());
		iLblMax.SetColor(rParam.BREAK_COUNT == 0 ? DefsCol.UI : DefsCol.UI_BLUE, true);
		iLblMax.SetPos(new Vector2(vLvMaxPos.x - nFirstW + iLblLv.INIT_INFO.WIDTH , vLvMaxPos.y));

		// Unlike PresumeResult, the bar keeps its existing minimum and just takes EXP out of
		// EXP_MAX.
		iCtrlBar.SetMaxValue(rParam.EXP_MAX);
		iCtrlBar.SetValue(rParam.EXP);

		iLblParsent.SetText(rParam.GetExpPercentStr());
	}

	/// <summary>
	/// Fixed 215 by 38 size reported for this child.
	/// </summary>
	public static	int	CalcWidth()
	{
		return	215;
	}
	public static	int	CalcHeight()
	{
		return	38;
	}
	public static	GVChildOfficerExp	CreateFunc(InfoWnd rInfo)
	{
		return	MgrWnd.CreateWindow<GVChildOfficerExp>(rInfo);
	}
}
