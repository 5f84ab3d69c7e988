/*
 * Shows one day's tile of a guild boss daily ranking reward, choosing among four states (future,
 * not joined, already claimed, claimable) from the player's daily rank array, the current boss day
 * and a reward bit mask. OnCreate picks the state and draws the day label, the frame, the rank
 * label and either a claim button, a claimed icon or a notice. The claim button sends a
 * GUILD_BOSS_REWARD request. Its callback stores the returned flag mask, swaps the button for a
 * treasure sprite and plays a completion effect, whose command then opens the ranking reward modal
 * with this tile's rank.
 */
using System;
using UnityEngine;

public class GVChildGuildBossRankRewardDaily : WndBase
{
	/// <summary>
	/// Day index is 1-based: every rank lookup reads DAILY_RANK[m_nDay - 1], so day 1 reads element
	/// 0.
	/// </summary>
	int m_nDay;
	int m_nLeague;
	/// <summary>
	/// Stays 0 when the state is FUTURE, which skips the rank label and is also the rank handed to
	/// the ranking modal.
	/// </summary>
	int m_nRank;

	E_EVENT_DAILY_REWARD_STATE	m_eRewardState;

	#region WIDGET_POSITION
	const int LBL_X_DAY = 20;
	int LBL_Y_DAY;
	const int LBL_Y_RANK = 44;
	int LBL_X_RANK;
	/// <summary>
	/// The claim button and both treasure sprites share this rectangle, so each one takes the same
	/// spot as the others.
	/// </summary>
	int BTNICON_X = 14;
	int BTNICON_Y = 21;
	int BTNICON_W = 64;
	int BTNICON_H = 64;
	#endregion

	#region ID_DEFINE
	/// <summary>
	/// Each instance draws fresh IDs from MgrWnd when it is constructed, so two open tiles do not
	/// share command IDs.
	/// </summary>
	int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	int ID_SPR_TREASURE = MgrWnd.GetNewWindowID();

	int ID_BTN_REWARD_GET = MgrWnd.GetNewWindowID();
	int ID_LBL_NOTICE = MgrWnd.GetNewWindowID();

	int ID_PRODUCT_COMPLETE = MgrWnd.GetNewWindowID();
	#endregion

	public		GVChildGuildBossRankRewardDaily()
	{ 
	}

	public void	Start()
	{
		base.Start();
	}

	public void	Update()
	{
		base.Update();
	}
	public override void	OnCreate()
	{
		m_nDay = (int)INIT_INFO.PARAM;

		int nSelfRank = MgrGVPlayer.GUILD_BOSS.DAILY_RANK[m_nDay - 1];
		bool bRewardFlag = GetRewardFlag();
		int nBossDay = MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY;

		// Order matters: a day that is not yet finished is FUTURE even if a rank exists, then a
		// zero rank means NOT_JOIN, and only after that is the claim bit tested. Example: boss day
		// 3, tile day 2, rank 5, bit clear gives ENABLE_GET, while tile day 3 gives FUTURE.
		if (nBossDay <= m_nDay) {
			m_eRewardState = E_EVENT_DAILY_REWARD_STATE.FUTURE;
		} else if (nSelfRank == 0) {
			m_eRewardState = E_EVENT_DAILY_REWARD_STATE.NOT_JOIN;
		} else if(bRewardFlag) {
			m_eRewardState = E_EVENT_DAILY_REWARD_STATE.ALREADY_GOT;
		} else {
			m_eRewardState = E_EVENT_DAILY_REWARD_STATE.ENABLE_GET;
		}

		Debug.Log((int)m_eRewardState);

		// 日数
		InfoWndLbl RankData = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Move_MSG_DIARY_DATE, m_nDay), DefsCol.UI, LBL_X_DAY, LBL_Y_DAY, MgrSystem.FS_W14, this );
		WndLbl.CreateFunc( RankData );

		// Frame behind the labels spans the full tile width of 92 and is 68 high, starting 19
		// down.
		InfoWnd	Wnd = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 19, CalcWidth(), 68, this);
		MgrWnd.CreateWindow<WndColNull>(Wnd);

		if (m_eRewardState != E_EVENT_DAILY_REWARD_STATE.FUTURE) {
			m_nRank = MgrGVPlayer.GUILD_BOSS.DAILY_RANK[m_nDay - 1];
		}

		if (m_nRank != 0) {
			InfoWndLblC LblRank = new InfoWndLblC(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_24, m_nRank), DefsCol.UI, LBL_X_RANK, LBL_Y_RANK, MgrSystem.FS_W14, this);
			WndLbl.CreateFunc( LblRank );
		}

		IWIconSpr Treasure = null;
		InfoWndLblC LblNotice = null;

		switch (m_eRewardState) {
			case E_EVENT_DAILY_REWARD_STATE.FUTURE:						break;
			case E_EVENT_DAILY_REWARD_STATE.ENABLE_GET:
				if (m_nRank != 0) {
					GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_REWARD_GET, 1, BTNICON_X, BTNICON_Y, BTNICON_W, BTNICON_H, this) { 
						PARAM		= 160,
						TITLE		= string.Empty
					});

					RegCommand(ID_BTN_REWARD_GET, FUNC_BTN_REWARD_GET);
				}
				break;
			case E_EVENT_DAILY_REWARD_STATE.ALREADY_GOT:
				Treasure = new IWIconSpr(MgrWnd.GetNewWindowID(), 161, BTNICON_X, BTNICON_Y, BTNICON_W, BTNICON_H, this);
				WndBase gotEventIcon = MgrWnd.CreateSpr( Treasure );

				IWTextCGSprC GotIconText = new IWTextCGSprC(86, 0, 0, gotEventIcon);
				WndBase gotIconText = MgrWnd.CreateSpr(GotIconText);
				gotIconText.SetScale(0.28f, 0.28f);
				break;
			case E_EVENT_DAILY_REWARD_STATE.NOT_JOIN:
				LblNotice = new InfoWndLblC( ID_LBL_NOTICE, MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_NOENTRY), DefsCol.UI, -2, 0, MgrSystem.FS_W16, this );
				WndLbl.CreateFunc( LblNotice );

				break;
		}

		RegCommand(ID_BTN_CONFIRM, FUNC_CONFIRM);

		base.OnCreate();
	}

	public static int	CalcWidth()
	{
		return 92;
	}
	public static int	CalcHeight()
	{
		return 106;
	}

	// BOSSのデイリー報酬のIDは7からいだだいているので、日数に7を足すとフラグの要素数に当てはまる
	protected int GetRewardID()
	{
		int nRewardID = 0;

		nRewardID = 7;

		// Day 1 gives ID 8 and day 7 gives 14; FUNC_BTN_REWARD_GET sends the same 7 + m_nDay
		// value.
		return (nRewardID + m_nDay);
	}

	protected bool GetRewardFlag()
	{
		int bitFlag = MgrGVPlayer.GUILD_BOSS.REWARD_FLAG;

		// Tests bit (ID - 1) of the mask. Day 1 gives ID 8, so 2^7 = 128; day 3 gives ID 10, so
		// 512. A nonzero AND means the day is already claimed.
		return ((int)Math.Pow(2, GetRewardID() - 1) & bitFlag) > 0;
	}

	protected bool FUNC_CONFIRM(int _type, object _param)
	{
		switch( _type )
		{
		case 0:

			Destroy();

			MgrWnd.LockDel();

			return true;
		}
		return false;
	}

	protected string GetRewardstring()
	{
		int nSelfRank = 0;

		// Looks up the fixed reward row for this event, day and own rank, and formats it as text.
		nSelfRank = MgrGVPlayer.GUILD_BOSS.DAILY_RANK[m_nDay-1];

		S_FIX_GUILD_BOSS_DAILY_RANK_REWARD item = MgrGVFix.GetArrayGuildBossDailyRankReward().GetRewardIDBySelfRank(MgrGVPlayer.GUILD_BOSS.EVENT_ID, m_nDay, nSelfRank);

		return UtilPReward.FixToString(item);
	}

	protected bool FUNC_BTN_REWARD_GET(int _type, object _param)
	{
		switch(_type)
		{
		case 0: // 報酬受け取り
			//**********
			// デイリーリワード.
			//**********
			S_SEND_GUILD_BOSS_REWARD_DATA spEventData = new S_SEND_GUILD_BOSS_REWARD_DATA();

			// Must equal GetRewardID so the claim targets the same bit that GetRewardFlag tests.
			spEventData.REWARD_ID	= (7 + m_nDay);

			// The callback is registered before Send, so it is in place when the response is
			// dispatched.
			MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_REWARD, CB_GUILD_BOSS_REWARD_S);
			MgrGVProtcol.Send(E_PROTO.GUILD_BOSS_REWARD, spEventData);

			return true;
		}

		return false;
	}

	protected bool CB_GUILD_BOSS_REWARD_S(E_PROTO _proto, System.Object _param)
	{
		S_RECV_GUILD_BOSS_REWARD_DATA recv = _param as S_RECV_GUILD_BOSS_REWARD_DATA;

		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();

		// Storing the returned mask makes GetRewardFlag report this day as claimed for tiles built
		// later.
		MgrGVPlayer.GUILD_BOSS.SetRewardFlag(recv.RECEIVE_FLAG);

		//**********
		// 表示.
		//**********
		MgrWnd.FindDestroy(ID_BTN_REWARD_GET);

		// The claim button was removed just above; this sprite takes its rectangle and carries the
		// completion effect.
		IWIconSpr treasure = new IWIconSpr(ID_SPR_TREASURE, 161, BTNICON_X, BTNICON_Y, BTNICON_W, BTNICON_H, this);
		WndBase treasureIcon = MgrWnd.CreateSpr( treasure );

		MgrWnd.LockAdd();


		// The effect uses ID_PRODUCT_COMPLETE, so its commands reach FUNC_PRODUCT_COMPLETE, which
		// is registered below.
		GVProductComplete pc = GVProductComplete.Emit(ID_PRODUCT_COMPLETE, treasureIcon, GVProductComplete.E_TYPE.GET);

		pc.SetScale(0.5f, 0.5f);
	
		RegCommand( ID_PRODUCT_COMPLETE, FUNC_PRODUCT_COMPLETE );

		return true;
	}

	protected bool FUNC_PRODUCT_COMPLETE(int _type, object _param)
	{
		switch(_type)
		{
		case 23:
			// Command type 23 opens the modal centred in a 960 by 600 area, at x = (960 - width) /
			// 2 and y = (600 - height) / 2, with YESTERDAY mode and m_nRank.
			MgrWnd.CreateModal<GVChildGuildBossRankingReward>(new InfoWnd(MgrWnd.GetNewWindowID(), (960 - GVChildGuildBossRankingReward.CalcWidth()) / 2, (600 - GVChildGuildBossRankingReward.CalcHeight()) / 2, GVChildGuildBossRankingReward.CalcWidth(), GVChildGuildBossRankingReward.CalcHeight(), this)
			{
				PARAM		= new GVCPGuildBossRankingReward(GVWndGuildBossRank.E_TRAN.YESTERDAY, m_nRank),
				PARAM_SUBUI	= new WndParamSubUIC(0, 0, 960, 600, null),
			}, null, true);

			return true;
		}

		return false;
	}

	protected void FUNC_BTN_CONFIRM(object _param)
	{
		MgrWnd.LockDel();
	}
}
