/// <summary>
/// Lays out a reward summary from an S_UT_PRESENTATION passed as the window parameter. A column of
/// headings sits beside a column of values, and every value except silver is prefixed with the plus
/// text. A rank sprite is chosen from the contribution value. A and S ranks also get an event
/// effect window attached to that sprite once the layout has been created.
/// </summary>
public class GVChildAdmireReward : ChildBase
{
	public GVChildAdmireReward()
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
		S_UT_PRESENTATION presentation = this.GetParam<S_UT_PRESENTATION>();
		InfoWndLbl lblReward = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REWARD), DefsCol.UI, MgrSystem.FS_W16, this);
		IWIconSpr_SP sprSilver = new IWIconSpr_SP(48, this);
		InfoWndLbl lblContribution = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DEGREE_OF_CONTRIBUTION), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblCloseness = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CLOSENESS), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl lblExp = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_EXP), DefsCol.UI, MgrSystem.FS_W16, this);
		string plus = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PLUS);
		InfoWndLbl valSilver = new InfoWndLbl(presentation.SILVER.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl valContribution = new InfoWndLbl(plus + presentation.CONTRIBUTION.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl valIntimacy = new InfoWndLbl(plus + presentation.INTIMACY.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl valFame = new InfoWndLbl(plus + presentation.FAME.ToString(), DefsCol.UI, MgrSystem.FS_W16, this);
		// Thresholds on CONTRIBUTION are checked from high to low: at least 14 gives S, 12 gives
		// A, 9 gives B, 6 gives C, 4 gives D, anything lower stays E. For example, 10 gives B.
		E_SYS_TEXTCG rank = E_SYS_TEXTCG.EST_E;
		if (presentation.CONTRIBUTION >= 14)
		{
			rank = E_SYS_TEXTCG.EST_S;
		}
		else if (presentation.CONTRIBUTION >= 12)
		{
			rank = E_SYS_TEXTCG.EST_A;
		}
		else if (presentation.CONTRIBUTION >= 9)
		{
			rank = E_SYS_TEXTCG.EST_B;
		}
		else if (presentation.CONTRIBUTION >= 6)
		{
			rank = E_SYS_TEXTCG.EST_C;
		}
		else if (presentation.CONTRIBUTION >= 4)
		{
			rank = E_SYS_TEXTCG.EST_D;
		}
		// The ID is reserved here so the rank sprite can be looked up again after the sizer builds
		// it.
		int idRank = MgrWnd.GetNewWindowID();
		IWTextCGSpr sprRank = new IWTextCGSpr(idRank, (int)rank, 0, 0, this);
		int iconBlank = 37;
		// The heading column holds the title, the icon row and three headings. The value column
		// holds four values after a blank of valueTopBlank. The two columns line up only through
		// these fixed blanks.
		int valueTopBlank = 26;
		this.m_Sizer = new WndSizer();
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.BeginVertical();
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblReward);
		this.m_Sizer.InsertVBlank(-2);
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertFlexHBlank(iconBlank);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndSprite.CreateFunc), sprSilver);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblContribution);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblCloseness);
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.InsertFlexHBlank(10);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), lblExp);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.EndVertical();
		this.m_Sizer.InsertHBlank(10);
		this.m_Sizer.BeginVertical();
		this.m_Sizer.InsertFlexVBlank(valueTopBlank);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), valSilver);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), valContribution);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), valIntimacy);
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), valFame);
		this.m_Sizer.EndVertical();
		this.m_Sizer.InsertHBlank(60);
		this.m_Sizer.BeginVertical();
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndSprite.CreateFunc), sprRank);
		this.m_Sizer.EndVertical();
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.Create(0, 0);
		// Find can succeed only after Sizer.Create has built the sprite window, and the effect is
		// skipped if the sprite is not found.
		if (rank == E_SYS_TEXTCG.EST_A || rank == E_SYS_TEXTCG.EST_S)
		{
			WndBase wndRank = MgrWnd.Find(idRank);
			if (wndRank != null)
			{
				InfoWnd infoEffect = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndRank);
				infoEffect.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT3, 0f, 0f);
				infoEffect.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
				// The effect is a manual child of the rank sprite, placed one Z step below it.
				infoEffect.Z = wndRank.INIT_INFO.Z - 1;
				MgrWnd.CreateWindow<GVWnd2DEffect>(infoEffect);
			}
		}
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 400;
	}

	public static int CalcHeight()
	{
		return 200;
	}
}
