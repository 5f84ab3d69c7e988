/*
 * Shows VIP rewards from the S_RECV_VIP_DETAIL_READY_DATA the window was opened with: a
 * GVChildVipReward sub-UI, a return button, and two pulsing arrow buttons that page the child.
 * OnCreate counts the nonzero LEVEL_FLAG entries, sizes the per-level arrays to that count, builds
 * the child and the buttons, and registers the commands and the VIP_REWARD_RECV callbacks. A
 * successful reward reply writes the new flags into the opening parameter and rebuilds the child
 * from it.
 */
using UnityEngine;

public class GVWndVipReward : WndBase
{
	/// <summary>
	/// CLOSE follows INVALID = 22, so it is 23.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		CLOSE,
	}
	int				ID_CHILD_VIP_REWARD	= MgrWnd.GetNewWindowID();

	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	
	int ID_BTN_L = MgrWnd.GetNewWindowID(); 
	int ID_BTN_R = MgrWnd.GetNewWindowID(); 

	int[] m_arrLevelCost;
	int[] m_arrArchive;
	int[] m_arrReceipt;
	int[] m_arrLevelFlag;
	int	m_nTotalFee;
	/// <summary>
	/// Starts at 0 and grows in OnCreate by one for each nonzero LEVEL_FLAG entry, so flags {1, 1,
	/// 0, 1} give 3.
	/// </summary>
	int m_nMaxVipLevel = 0;
	/// <summary>
	/// Taken from the parameter in OnCreate. MakeChild builds nothing while its LEVEL is null.
	/// </summary>
	S_UT_VIP_REWARD	m_rReward; 
	#region --mono implement--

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
	#endregion
	#region --implement--

	
	public override void OnCreate()
	{
        S_RECV_VIP_DETAIL_READY_DATA rParam = GetParam<S_RECV_VIP_DETAIL_READY_DATA>();
        if (rParam == null)
        {
            base.OnCreate();
            return;
        }
        // The number of nonzero LEVEL_FLAG entries sets the array sizes. A null parameter takes
        // the early return above before this count runs.
        foreach (int n in rParam.LEVEL_FLAG)
        {
            if (n != 0)
            {
                m_nMaxVipLevel++;
            }
        }
        m_arrLevelCost = new int[m_nMaxVipLevel];
        m_arrArchive = new int[m_nMaxVipLevel];
        m_arrReceipt = new int[m_nMaxVipLevel];
        m_arrLevelFlag = new int[m_nMaxVipLevel];
        //配列を初期化する
        m_arrLevelCost.Initialize();
        m_arrLevelCost.Initialize();
        m_arrReceipt.Initialize();
        m_arrLevelFlag.Initialize();
        if (rParam == null)
		{
			base.OnCreate();
			return;
		}

        m_rReward = rParam.GET_VIP_REWARD();
		MakeChild();

		{
			// The return button is placed at x = 706 - 86 = 620 and y = -49, and sized 142x50.
			InfoWnd rInfo = new InfoWnd(ID_BTN_CLOSE, CalcWidth() - 86, -49, 0, 0, this);
			GVWPComBtn rParamBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME));
			rParamBtn.SetSize(142, 50);
			rInfo.PARAM = rParamBtn;
			GVWndComBtn.CreateFunc(rInfo);


		}

		// Both arrows use y = -65 and the same value derived from the window height and the button
		// height. For a button height of 60 that value is 430 / 2 - 60 / 2 = 185. Each arrow
		// tweens its scale toward 1.2 with SIN_RETURN_LOOP over 1.0.
		int nY_L = -65;
		int nHeight_L = MgrGVAtlas.HeightBtn(75);
		int nX_L = (CalcHeight() / 2) - (nHeight_L / 2);

		IWBtnBtn rBack_L = new IWBtnBtn(ID_BTN_L, 75, nY_L, nX_L, this);
		WndBase rWndBack_L = MgrWnd.CreateBtn(rBack_L);
		rWndBack_L.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f, 1.2f), 1.0f);



		int nY_R = -65;
		int nX_R = (CalcHeight() / 2) - (nHeight_L / 2);
		
		IWBtnBtnR rBack_R = new IWBtnBtnR(ID_BTN_R, 73, nY_R, nX_R, this);
		WndBase rWndBack_R = MgrWnd.CreateBtn(rBack_R);
		rWndBack_R.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f, 1.2f), 1.0f);


		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
		RegCommand(ID_BTN_L, new CmdTable(FUNC_BTN_L));
		RegCommand(ID_BTN_R, new CmdTable(FUNC_BTN_R));
        MgrGVProtcol.RegCallBack(E_PROTO.VIP_REWARD_RECV, CB_RECV_REWARD_S, CB_RECV_REWARD_F);

		base.OnCreate();
	}

    #endregion
    /// <summary>
    /// Rebuild only recreates the child.
    /// </summary>
    public override void Rebuild()
    {
        //リビルドで更新
        MakeChild();
        base.Rebuild();
    }

    public static int CalcWidth()
	{
		return 706;
	}
	public static int CalcHeight()
	{
		// That is 430.
		return 402+28;
	}

    // 子供の作成(リビルド)
    public void MakeChild(S_RECV_VIP_DETAIL_READY_DATA rParam = null)
    {
        //何も記録されていないので作らない
        if (m_rReward.LEVEL == null)
        {
            //の前にデータがない
            return;
        }

        // The old child is destroyed first, so each call leaves one child under this ID. The new
        // child is built from the current opening parameter, with a sub-UI of the same size.
        MgrWnd.FindDestroy(ID_CHILD_VIP_REWARD);

        int nWidth = GVChildVipReward.CalcWidth();
        int nHeight = GVChildVipReward.CalcHeight();

        InfoWnd rWndBase = new InfoWnd(ID_CHILD_VIP_REWARD, 0, 0, nWidth, nHeight, this);
        rWndBase.PARAM = GetParam<S_RECV_VIP_DETAIL_READY_DATA>();
        rWndBase.PARAM_SUBUI = new WndParamSubUI(0, 0, nWidth, nHeight, this, false);

        GVChildVipReward rWindowInfo = MgrWnd.CreateSubUI<GVChildVipReward>(rWndBase,2);

    }


	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}
    /// <summary>
    /// RECEIVE_FLAGS is written into the opening parameter before MakeChild, so the rebuilt child
    /// gets the new flags. A sent message is then shown with FUNC_IDLE, and no CLOSE is posted
    /// here.
    /// </summary>
    protected bool CB_RECV_REWARD_S(E_PROTO _proto, object _param)
    {
        S_RECV_VIP_REWARD_RECV_DATA rParam = _param as S_RECV_VIP_REWARD_RECV_DATA;

        S_RECV_VIP_DETAIL_READY_DATA rVipData = GetParam<S_RECV_VIP_DETAIL_READY_DATA>();
        rVipData.RECEIVE_FLAGS = rParam.RECEIVE_FLAGS;

        MgrGVPlayer.STATUS.Init(rParam.GET_PLAYER());
        GVWndPlayerStatus.NotifyUpdate();
        MakeChild();

        string str = MgrGVFix.GetMes(E_SYS_MES.Presentbox_MSG_PBOX_SENDMES_ONLY);
        GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI), FUNC_IDLE);
        return true;
    }

    /// <summary>
    /// The window is closed through CLOSE on every failure reply. A nonzero result also rebuilds
    /// the child and shows the reward error.
    /// </summary>
    protected bool CB_RECV_REWARD_F(E_PROTO _proto, object _param)
    {
        S_RECV_VIP_REWARD_RECV_DATA rParam = _param as S_RECV_VIP_REWARD_RECV_DATA;
        if(rParam.PROTO_RESULT != 0)
        {
            MakeChild();
            string str = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_EXTBOX_2);
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI), FUNC_IDLE);
        }

        PostCommand(ID, (int)E_COM.CLOSE, _param);

        return true;
    }
	protected void FUNC_IDLE(object _param)
	{

	}

	#region --command implement --
	/// <summary>
	/// The L button calls ChangeRight and the R button calls ChangeLeft. Each looks up the child by
	/// ID and does nothing if the result is not a GVChildVipReward.
	/// </summary>
	protected bool FUNC_BTN_L( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChangeRight();
			return true;
		}
		return false;
	}
	protected bool FUNC_BTN_R( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChangeLeft();
			return true;
		}
		return false;
	}
	protected void ChangeLeft()
	{
        GVChildVipReward rVipReward = MgrWnd.Find(ID_CHILD_VIP_REWARD) as GVChildVipReward;
        if (rVipReward == null)
        {
            return;
        }

        rVipReward.ChangeLeft();
    }
	protected void ChangeRight()
	{
        GVChildVipReward rVipReward = MgrWnd.Find(ID_CHILD_VIP_REWARD) as GVChildVipReward;
        if (rVipReward == null)
        {
            return;
        }

        rVipReward.ChangeRight();
    }
	#endregion
}
