/*
 * Renders one row of a PvP ranking list in one of two layouts, chosen by the parameter's MODE. The
 * compact layout shows rank, name and rating. The wide layout adds the level, a world column for
 * ladder rankings and a profile button. The player's own row is drawn in blue. A full-size layer
 * button carries the row's parameter. In the wide layout, a detail button on that layer sends an
 * OTHER_PROFILE_READY request for the row's target, and the reply is forwarded to this item as
 * command 1 along with the response data.
 */
using UnityEngine;


public class GVSelItemMatchRanking : SelItemBase
{
	const int RANK_X = -121;
	const int RANK_HIGH_X = -348;

	const int NAME_X = 6;
	const int NAME_HIGH_X = -191;
	const int NAME_Y = 0;
	const int NAME_W = 180;

	const int RATING_X = 124;
	const int RATING_HIGH_X = -43;
	const int RATING_W = 45;

	const int LV_HIGH_X = 42;

	const int DETAIL_X = 691;
	const int DETAIL_Y = 4;
	const int DETAIL_W = 96;
	const int DETAIL_H = 56;

	int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();


	//****************************************************.
	// メソッド.
	//****************************************************.
	public GVSelItemMatchRanking() { }
	public void Start() { }
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 幅取得.
	/// </summary>
	/// <returns></returns>
	public static int CalcWidth(GVCPMatchRankingList.E_MODE eMode = GVCPMatchRankingList.E_MODE.RANKING_CLOSE)
	{
		// Modes other than the two listed fall through to 350 wide, and the default argument gives
		// the compact 324.
		switch (eMode)
		{

			case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
				return 324;
			case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
				return 800;
			default:
				return 350;
		}
	}
	/// <summary>
	/// 高さ取得.
	/// </summary>
	/// <returns></returns>
	public static int CalcHeight(GVCPMatchRankingList.E_MODE eMode = GVCPMatchRankingList.E_MODE.RANKING_CLOSE)
	{

		switch (eMode)
		{
			case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
				return 32;
			case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
				return 70;
			default:
				return 70;
		}

	}

	/// <summary>
	/// 内容モデル生成.
	/// </summary>
	protected override void MakeContents()
	{
		var param = GetParam<GVSPItemMatchRanking>();

		var color = DefsCol.UI;

		// Rows with a RANK of zero or below draw no labels in either mode, but ChangeBack still
		// runs for them.
		switch (param.MODE)
		{
			case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
				// 通常モード.
				if (param.RANK > 0)
				{
					//自分.
					if (param.TYPE == GVCPMatchRankingList.E_TYPE.LADDER)
					{
						// In the compact layout, the own row is found by comparing against the
						// self ranking held on the player's ladder or normal PvP data.
						if (param.RANK == MgrGVPlayer.LADDER_PVP.SELF_RANKING)
						{
							color = DefsCol.UI_BLUE;
						}
					}
					else
					{
						if (param.RANK == MgrGVPlayer.PVP.SELF_RANKING)
						{
							color = DefsCol.UI_BLUE;
						}
					}


					var lblRank = new InfoWndLblC(
												param.RANK.ToString(),
												color,
												RANK_X, 0,
												MgrSystem.FS_W16,
												this
					);

					var lblName = new InfoWndLblC(
												param.NAME,
												color,
												NAME_X, 0,
												MgrSystem.FS_W16,
												this
					);

					var lblRating = new InfoWndLblC(
													param.RATING.ToString(),
													color,
													RATING_X, 0,
													MgrSystem.FS_W16,
													this
					);

					WndLbl.CreateFunc(lblRank);
					// The name window is kept so that an overlord icon can be attached to it when
					// the target is in the guild boss list.
					WndBase wnd = WndLbl.CreateFunc(lblName);
					if ( MgrGVPlayer.GUILD_BOSS.IsInOverLordList(param.TARGET_ID) )
					{
						MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(wnd);
					}
					WndLbl.CreateFunc(lblRating);
				}
				break;
			case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
				// 上位モード.
				if (param.RANK > 0)
				{
					//自分.
					if (param.TYPE == GVCPMatchRankingList.E_TYPE.LADDER)
					{
						// The wide layout compares against the self rank from the last received
						// high-ranking result; if none has been received, the row keeps the normal
						// colour.
						var ladderHighResult = MgrGVRecv.GetLadderPVPRankingHighResult();
						if (ladderHighResult != null)
						{
							if (param.RANK == ladderHighResult.PVP_RANKING_SELF_RANK)
							{
								color = DefsCol.UI_BLUE;
							}
						}
					}
					else
					{
						var highResult = MgrGVRecv.GetPVPRankingHighResult();
						if (highResult != null)
						{
							if (param.RANK == highResult.PVP_RANKING_SELF_RANK)
							{
								color = DefsCol.UI_BLUE;
							}
						}
					}

					var lblRank = new InfoWndLblC(
												param.RANK.ToString(),
												color,
												RANK_HIGH_X, 0,
												MgrSystem.FS_W16,
												this
					);

					var lblName = new InfoWndLblC(
												param.NAME,
												color,
												NAME_HIGH_X, 0,
												MgrSystem.FS_W16,
												this
					);

					var wpDY = 0;
					var lblDY = 0;

					// Ladder rows insert a world column at -191 + 108 = -83, showing "-" for world
					// 0. They also push the rating right by 32 (-43 to -11) and the level by 56
					// (42 to 98).
					if (param.TYPE == GVCPMatchRankingList.E_TYPE.LADDER)
					{
						const int worldIDX = 108;
						var lblWorldID = new InfoWndLblC(
														param.WORLD_ID == 0 ? "-" : param.WORLD_ID.ToString(),
														color,
														NAME_HIGH_X + worldIDX, 0,
														MgrSystem.FS_W16,
														this
						);

						WndLbl.CreateFunc(lblWorldID);

						wpDY = 32;
						lblDY = DETAIL_H;
					}

					var lblRating = new InfoWndLblC(
													param.RATING.ToString(),
													color,
													RATING_HIGH_X + wpDY, 0,
													MgrSystem.FS_W16,
													this
					);

					var lblLV = new InfoWndLblC(
												param.LV.ToString(),
												color,
												LV_HIGH_X + lblDY, 0,
												MgrSystem.FS_W16,
												this
					);

					WndLbl.CreateFunc(lblRank);
					WndBase wnd = WndLbl.CreateFunc(lblName);
					if ( MgrGVPlayer.GUILD_BOSS.IsInOverLordList(param.TARGET_ID) )
					{
						MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(wnd);
					}
					WndLbl.CreateFunc(lblRating);
					WndLbl.CreateFunc(lblLV);
				}
				break;
		}

		ChangeBack();
	}

	/// <summary>
	/// ボタンモデルなど生成.
	/// </summary>
	protected override void MakeLayerButton()
	{
		// 押下ボタン.
		var create = new InfoWnd(
			ID_LAYER_BUTTON,
			MgrWnd.Inst.ATLAS,
			MgrWnd.Inst.PATH_FRAME_NULL,
			0, 0,
			m_infoInit.WIDTH,
			m_infoInit.HEIGHT,
			this, null, null
		);
		// The button spans the whole row and carries m_objParam, and it then serves as the parent
		// for the detail button built in MakeButton.
		create.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBtn wnd = MgrWnd.CreateBtn(create);
		wnd.EnableOffset(false);
		wnd.SetParam(m_objParam);

		MakeButton(wnd);
	}
	/// <summary>
	/// ボタンモデル生成.
	/// </summary>
	protected void MakeButton(WndBase wndParent)
	{
		var param = GetParam<GVSPItemMatchRanking>();

		// Only ranked rows in the wide layout get a profile button, and target ids below 10000 get
		// none.
		if (param.RANK > 0 && param.MODE == GVCPMatchRankingList.E_MODE.RANKING_HIGH)
		{
			// NPC以外.
			if (param.TARGET_ID >= 10000)
			{
				var detail = new IWBtnBtn(ID_BTN_DETAIL, 1,
						DETAIL_X, DETAIL_Y,
						DETAIL_W, DETAIL_H,
						wndParent
					);
				detail.PARAM = 0;
				detail.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_SEE_PROFILE);

				WndBase wnd = GVWndIconLblBtn.CreateFunc(detail);
				// The target id stored here comes back as the parameter that FUNC_BTN_DETAIL casts
				// to int.
				wnd.SetParam(param.TARGET_ID);

				RegCommand(ID_BTN_DETAIL, FUNC_BTN_DETAIL);
			}
		}
	}



	/// <summary>
	/// ボタンコールバック.
	/// </summary>
	protected bool FUNC_BTN_DETAIL(int _type, object _param)
	{
		// Only type 0 sends a request, and the reply handler is registered before the send; true
		// is returned for every type.
		if (_type == 0)
		{
			S_SEND_OTHER_PROFILE_READY_DATA sendParam;
			sendParam = new S_SEND_OTHER_PROFILE_READY_DATA();
			sendParam.TARGET_ID = ((int)_param);
			MgrGVProtcol.RegCallBack(E_PROTO.OTHER_PROFILE_READY, CB_PROFILE_READY_S, null);
			MgrGVProtcol.Send(E_PROTO.OTHER_PROFILE_READY, sendParam);
		}
		return true;
	}

	/// <summary>
	/// プロフィール値取得完了コールバック.
	/// </summary>
	protected bool CB_PROFILE_READY_S(E_PROTO _proto, object _param)
	{
		// The value 1 matches E_COM.PROFILE, and the response data is posted unchanged to this
		// item's own id.
		PostCommand(ID, 1, _param);
		return true;
	}

	//****************************************************.
	// 列挙体.
	//****************************************************.
	public enum E_COM
	{
		INVALID = 0,
		PROFILE,
	}
}
