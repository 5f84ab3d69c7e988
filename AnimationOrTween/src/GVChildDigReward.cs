/*
 * Builds the result popup shown after a dig, picking one of three layouts from the DigMapInfo
 * param's TYPE: a found item (a discovery record with details, or a reward slot), a battle
 * outcome, or a sprung trap. Every layout starts with a centered title made by CreateHeader. After
 * the branch, every case, including an unknown type, gets the same close button bound to
 * FUNC_BTN_CLOSE. That handler only calls the callback stored by SetCloseFunc, so whatever owns
 * the popup decides how it is dismissed.
 */
using UnityEngine;
using Ionic.Zlib;

public class GVChildDigReward : ChildBase
{
	public delegate void OnCloseCallback();
	/// <summary>
	/// Set by SetCloseFunc; while null, pressing close is still reported as handled but nothing
	/// else happens.
	/// </summary>
	private OnCloseCallback m_onCloseCallback;

	#region ボタンID
	//閉じるボタン
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	#endregion

	public GVChildDigReward()
	{
	}

	// Use this for initialization
	void Start()
	{
		base.Start();
	}

	// Update is called once per frame
	void Update()
	{
		base.Update();
	}

	//-------------------------------------------------------------------------
	// 生成イベント
	// ※オーバーライド用
	//-------------------------------------------------------------------------
	public override void OnCreate()
	{
		// ID and RESULT mean different things per TYPE: for ITEM they go to ConvLumpToReward, for
		// BATTLE RESULT is an outcome code 1–6, and for TRAP ID is the trap kind and RESULT the
		// time penalty.
		DigMapInfo p = GetParam<DigMapInfo>();

		switch (p.TYPE)
		{
			case E_DIG_TYPE.ITEM:
			{
				// アイテム
				ushort type = 0;
				ushort value = 0;
				// type and value start at 0 and are written through the ref arguments from p.ID
				// and p.RESULT; the discovery branch uses type as its record key.
				DefsReward.ConvLumpToReward(p.ID, p.RESULT, ref type, ref value);

				string strTitle = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DISCOVERY);	//発掘物
				CreateHeader(this, strTitle);

				// 島のデータの入ったアイテムはDISCOVERY
				if (p.ID == (int)E_REWARD_TYPE.DISCOVERY)
				{
					// 発掘物・名称
					S_FIX_DISCOVERY info = MgrGVFix.FindDataDiscovery(type);
					string item_name = string.Empty;
					// Fallbacks for a failed lookup: image 1 and an empty name, so the icon and
					// name label still appear while the kind and value labels are skipped.
					int img_id = 1;
					if (info != null)
					{
						img_id = info.IMAGE_ID;
						item_name = info.NAME;
					}

					//アイコン
					int icon_x = 45;
					int icon_y = 76;

					int info_x = 188;
					int info_y = 188;

					int name_y = 78;
					int kind_y = 98;
					int rarity_y = 118;

					int msg_y = 158;

					InfoWnd info_icon = new IWDiscoverySpr(MgrWnd.GetNewWindowID(), img_id, icon_x, icon_y, this);
					info_icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					GVWndFStill.CreateFunc(info_icon);

					// 発掘物・名称
					MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), item_name, DefsCol.UI, info_x, name_y, MgrSystem.FS_W16, this));
					if (info != null)
					{
						// 種類１
						MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), info.GetKindString((E_DIG_DISCOV_KIND)info.KIND_ID),
							DefsCol.UI, info_x, kind_y, MgrSystem.FS_W16, this));
						// 希少度のみ文字て表示するのでここは発見物の価値
						MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DISCOVERY_VALUE) + info.RARITY,
							DefsCol.UI, info_x, rarity_y, MgrSystem.FS_W16, this));
					}

					string strGetMsg = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_DISCOVERY_ITEM);

					// info_y (188) is passed as the x position, so this message lines up with the
					// other labels at x 188, at y 158.
					MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), strGetMsg,
						DefsCol.UI, info_y, msg_y, MgrSystem.FS_W16, this));
				}
				else
				{
					//アイテムアイコン
					int icon_x = 110;
					int icon_y = 76;

					int pos_x = 110;	//発掘物に変更があったため一旦headerの下に表示するように修正
					int pos_y = 188;
					// Any positive GOLD_RASH_FLAG turns on the slot's reverse flag; the skill
					// effect value is passed through unchanged.
					bool isReverse = (MgrGVDig.Inst.GOLD_RASH_FLAG > 0) ? true : false;
					MgrWnd.CreateWindow<GVChildRewardSlot>(new InfoWnd(MgrWnd.GetNewWindowID(), icon_x, icon_y, GVChildRewardSlot.CalcWidth(), GVChildRewardSlot.CalcHeight(), this){PARAM = new GVCPRewardSlot((E_REWARD_TYPE)p.ID, type, value, 0, false, isReverse, MgrGVDig.Inst.ST_SKILL_EFFECT)});

					string strGetMsg = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_DISCOVERY_ITEM);
					MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), strGetMsg,
						DefsCol.UI, pos_x, pos_y, MgrSystem.FS_W16, this));

					// Only this branch plays the discovery sound; the discovery-record branch is
					// silent.
					MgrGVSE.Play(E_SE.EFF_DISCOVER, 1.0f);
				}
				break;
			}
			case E_DIG_TYPE.BATTLE:
			{
				// 戦闘

				// ヘッダー表示
				string strTitle = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);	//戦・結果
				CreateHeader(this, strTitle);

				// 勝敗表示

				E_SYS_TEXTCG spr_id = E_SYS_TEXTCG.WIN;
				switch (p.RESULT)
				{
					case 1:	//大勝利
					case 2:	//勝利
					case 3:	//辛勝
					{
						MgrGVSE.Play(E_SE.DUEL_WIN, 1.0f);
						break;
					}
					case 4:	//辛敗
					case 5:	//敗北
					case 6:	//大敗
					{
						spr_id = E_SYS_TEXTCG.LOSE;
						MgrGVSE.Play(E_SE.DUEL_LOSE, 1.0f);
						break;
					}
				}

				string strDisp = string.Empty;
				// Codes are symmetric: 1 and 6 are the big margins, 2 and 5 normal, and 3 and 4
				// the narrow ones.
				switch (p.RESULT)
				{
					case 1:	strDisp = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_RESULT_WIN_BIGLEAD);		break;
					case 2:	strDisp = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_RESULT_WIN_NORMAL);		break;
					case 3:	strDisp = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_RESULT_WIN_FINELINE);		break;
					case 6:	strDisp = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_RESULT_LOSE_BIGLEAD);		break;
					case 5:	strDisp = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_RESULT_LOSE_NORMAL);		break;
					case 4:	strDisp = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_RESULT_LOSE_FINELINE);		break;
				}

				//勝ち負けテキスト
				WndSprite res_sprite = MgrWnd.CreateSpr(new IWTextCGSprC((int)spr_id, 0, -(CalcHeight() / 2) + 130, this));
				res_sprite.SetScale(0.8f);

				//Win
				if (spr_id == E_SYS_TEXTCG.WIN)
				{
					// The effect window is a zero-size manual child of the result sprite, placed
					// one Z step below the sprite's highest Z. It is added only on a win.
					InfoWnd res_fx = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, res_sprite);
					res_fx.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT2, 0f, 0f);
					res_fx.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
					res_fx.Z = res_sprite.GetHighestZ() - 1;
					MgrWnd.CreateWindow<GVWnd2DEffect>(res_fx);
				}

				//説明
				MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), strDisp, DefsCol.UI, 60, (120 + GVChildRewardSlot.CalcHeight()), MgrSystem.FS_W16, this));

				break;
			}
            case E_DIG_TYPE.TRAP:
            {
				// トラップ
				string strTitle = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRAP_TRIGGER_ON);
				CreateHeader(this, strTitle);

				// アイコン
				int icon_x = 45;
				int icon_y = 76;

				int pos_x = 188;

				int text_y = 78;
				int area_y = 138;

				int msg_y = 158;

				// The trap icon uses the same left position and still-frame setup as the discovery
				// icon.
				InfoWnd icon_info = new IWIconSpr(MgrWnd.GetNewWindowID(), 165, icon_x, icon_y, this);
				icon_info.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
				GVWndFStill.CreateFunc(icon_info);

				// 効果音
				MgrGVSE.Play(E_SE.DIG_TRAP, 1.0f);

				switch ((E_DIG_TRAP)p.ID)
				{
					case E_DIG_TRAP.COUNT_DOWN:
					{
						// 墓荒らしの呪い
						MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRAP_GRAVE_ROBBiNG),
							DefsCol.UI, pos_x, text_y, MgrSystem.FS_W16, this));

						string strText = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_FALL_TRAP_GRAVE);
						GVWndTextArea.CreateFunc(new InfoWndLbl(MgrWnd.GetNewWindowID(), strText,  DefsCol.UI, pos_x, area_y, MgrSystem.FS_W16, this) { PARAM = new GVWPTextArea(20, -20) });


						// The penalty is shown negated. A RESULT of 0 falls back to the ruin's
						// difficulty: difficulty 5 gives GetTrapCount 2, which displays "-2".
						int nDispParam = -p.RESULT;
						if (p.RESULT == 0)
						{
							nDispParam = -GetTrapCount(E_DIG_TRAP.COUNT_DOWN);
						}

						// 探索時間が短くなる
						string strMsg = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_DOWN_TIME, nDispParam.ToString());
						MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), strMsg, DefsCol.UI, pos_x, msg_y, MgrSystem.FS_W16, this));
						break;
					}
					case E_DIG_TRAP.DROP_ITEM:
					{
						// 古代に眠る呪い
						MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRAP_ANCIENT_CURSE),
							DefsCol.Get(E_COL.RED), pos_x, text_y, MgrSystem.FS_W16, this));

						string strText = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_FALL_CURSE);
						GVWndTextArea.CreateFunc(new InfoWndLbl(MgrWnd.GetNewWindowID(), strText, DefsCol.UI, pos_x, area_y, MgrSystem.FS_W16, this) { PARAM = new GVWPTextArea(20, -20) });

						//持ち物かばんから ランダムで 1つ 無くなる
						string strMsg = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_LOST_ITEM);
						MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), strMsg, DefsCol.UI, pos_x, msg_y, MgrSystem.FS_W16, this));
						break;
					}
				}

				break;
			}
			default:
			{
				// An unknown type still falls through to the close button below, so the popup can
				// be dismissed.
				Debug.LogError("unkhown_type.");
				break;
			}
		}

		//閉じるボタン作成
		int pos_x2 = (CalcWidth()/2) - (MgrGVAtlas.WidthBtn((int)E_SYS_BTN.GENERIC_SQU)/2);
		int pos_y2 = (CalcHeight()) - (MgrGVAtlas.HeightBtn((int)E_SYS_BTN.GENERIC_SQU)) - 20;

		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, pos_x2, pos_y2, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE))});

		//コマンドテーブルに登録
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		// Called after all child windows and commands are set up.
		base.OnCreate();
	}

	//-------------------------------------------------------------------------
	// サイズ計算
	//-------------------------------------------------------------------------
	public static int CalcWidth()
	{
		// The fixed 511×320 size drives the header centering, the result sprite offset and the
		// close button position.
		return 511;
	}
	public static int CalcHeight()
	{
		return 320;
	}

	/// <summary>
	/// Replaces any earlier callback; passing null makes the close button do nothing further.
	/// </summary>
	public void SetCloseFunc(OnCloseCallback _callback)
	{
		m_onCloseCallback = _callback;
	}

	//-------------------------------------------------------------------------
	// 閉じるボタンイベント
	//-------------------------------------------------------------------------
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		// Only COMMAND events are consumed; the popup does not close itself here.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			if (m_onCloseCallback != null)
			{
				m_onCloseCallback();
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Difficulty up to 3 gives 1, 4–8 gives 2 and above 8 gives 3. A missing ruin record, or any
	/// trap kind other than COUNT_DOWN, gives 1.
	/// </summary>
	protected byte GetTrapCount(E_DIG_TRAP _eTrap)
	{
		if (_eTrap == E_DIG_TRAP.COUNT_DOWN)
		{
			S_FIX_RUIN ruinDat = MgrGVFix.FindDataRuin(MgrGVDig.Inst.RUIN_ID);
			if (ruinDat != null)
			{
				if (ruinDat.DIFFICULTY <= 3)
				{
					return 1;
				}
				else if (ruinDat.DIFFICULTY <= 8)
				{
					return 2;
				}
				else
				{
					return 3;
				}
			}
		}
		return 1;
	}

	protected void CreateHeader(WndBase rParent, string strDisp)
	{
		// Estimates half the title width at 30 pixels per character with integer math. For a
		// 6-character title the offset is 90, so around center 255 the label starts at 165 and the
		// rim sprites sit at 345.
		int rim_offset = strDisp.Length * 30 / 2;

		int pos_x = CalcWidth()/2;
		int fs = MgrSystem.FS_W30;
		fs = MgrSystem.FS_W26;

		MgrWnd.CreateSpr(new IWIconSprR(MgrWnd.GetNewWindowID(), 58, pos_x + rim_offset, 20, rParent));
		// The title label is created without an explicit window ID, unlike the sprites around it.
		MgrWnd.CreateLbl(new InfoWndLbl(strDisp, DefsCol.UI, pos_x - rim_offset, 14, fs, rParent));
		MgrWnd.CreateSpr(new IWIconSpr(MgrWnd.GetNewWindowID(), 59, pos_x + rim_offset, 20, rParent));
	}

}
