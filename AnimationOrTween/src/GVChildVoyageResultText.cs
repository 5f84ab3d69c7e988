/*
 * Builds a timed result panel for one voyage logbook entry, and applies that entry's effects to
 * player state as the panel is built. Create destroys any earlier panel, opens this window with
 * the log and the player's choice, slides it in and schedules either its own removal or the
 * caller's callback. OnCreate then switches on the log kind to build the panel body. The body is
 * either a lone text graphic or a titled box whose rows come from SetBoxInfo, SetShipInfo or the
 * two skill-frame builders. All GetTrans helpers except the silver one read a player value, clamp
 * the change, write the result back and return before/after text, so building a panel changes
 * food, crew, morale, cargo, ship condition and similar values. When a skill row is present, it
 * takes row 0 and the reward or food row moves to row 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// OnCreate reads its parameter as GVCPVoyageResultText, which Create builds from the log entry and
/// the selected choice.
/// </summary>
public class GVChildVoyageResultText : ChildBase
{
	/// <summary>
	/// WINDOW_W and WINDOW_H equal the 460 and 220 that CalcWidth and CalcHeight return, which
	/// Create uses as the panel size.
	/// </summary>
	private const int WINDOW_W = 460;

	private const int WINDOW_H = 220;

	private const int STILL_W = 64;

	private const int STILL_H = 64;

	private const int BASE_Y = -110;

	private const int DEF_X = 430;

	private const int DEF_Y = 120;

	/// <summary>
	/// X_DURABILITY and Y_DURABILITY equal the 33, 86 offset of the condition label that
	/// SetShipInfo places under each ship in the grid.
	/// </summary>
	private const int X_DURABILITY = 33;

	private const int Y_DURABILITY = 86;

	/// <summary>
	/// The order-badge values below equal the literal offsets and sizes SetShipInfo uses for the
	/// badge sprite and its number icon.
	/// </summary>
	private const int X_ORDER_ICON = -15;

	private const int X_ORDER_NUM = 8;

	private const int Y_ORDER_ICON = -9;

	private const int Y_ORDER_NUM = 8;

	private const int W_ORDER_ICON = 38;

	private const int W_ORDER_NUM = 19;

	private const int H_ORDER_ICON = 38;

	private const int H_ORDER_NUM = 19;

	/// <summary>
	/// FRAME_* and SKILL_FRAME_* match the outer frame (20, 19, 398, 88) and the name strip (66,
	/// 15, 267) that both skill-frame builders create; SKILL_EXP_Y matches the explanation label's
	/// y of 22.
	/// </summary>
	private const int FRAME_X = 20;

	private const int FRAME_Y = 19;

	private const int FRAME_W = 398;

	private const int FRAME_H = 88;

	private const int SKILL_FRAME_X = 66;

	private const int SKILL_FRAME_Y = 15;

	private const int SKILL_FRAME_W = 267;

	private const int SKILL_EXP_Y = 22;

	/// <summary>
	/// This Unity message method does nothing itself and only forwards to ChildBase.Start so the
	/// base setup still runs.
	/// </summary>
	private void Start()
	{
		base.Start();
		return;
	}

	/// <summary>
	/// This Unity message method only forwards to ChildBase.Update, so any per-frame behaviour,
	/// including the tweens set in Create, comes from the base class.
	/// </summary>
	private void Update()
	{
		base.Update();
		return;
	}

	/// <summary>
	/// Exactly ten kinds count as choice events. Every other kind returns false, including the
	/// plain hazards, the AVOID kinds and MYSTERY_FOG.
	/// </summary>
	public static bool IsChoiceEvent(E_LOGBOOK_KIND kind)
	{
		switch (kind)
		{
			case E_LOGBOOK_KIND.SEAWEED_CHOICE:
			case E_LOGBOOK_KIND.MOUSE_CHOICE:
			case E_LOGBOOK_KIND.STORM_CHOICE:
			case E_LOGBOOK_KIND.SCURVY_CHOICE:
			case E_LOGBOOK_KIND.STRANDED_CHOICE:
			case E_LOGBOOK_KIND.FIRE_CHOICE:
			case E_LOGBOOK_KIND.CARGO_OVER_CHOICE:
			case E_LOGBOOK_KIND.QUARREL_CHOICE:
			case E_LOGBOOK_KIND.CYCLONE_CHOICE:
			case E_LOGBOOK_KIND.SCURVY_POW_CHOICE:
				return true;
		}
		return false;
	}

	/// <summary>
	/// Every kind except MYSTERY_FOG and the choice kinds counts as direct.
	/// </summary>
	public static bool IsDirect(E_LOGBOOK_KIND kind)
	{
		// Example: STORM returns true, while STORM_CHOICE returns false because IsChoiceEvent
		// matches it.
		if (kind == E_LOGBOOK_KIND.MYSTERY_FOG)
		{
			return false;
		}
		return !GVChildVoyageResultText.IsChoiceEvent(kind);
	}

	/// <summary>
	/// Builds the panel body for the logged kind before base.OnCreate runs, so every child window
	/// and label already exists when base creation finishes. Kinds without a case, such as
	/// AVOID_CARGO_OVER_TRADE_SHIP, add no content here.
	/// </summary>
	public override void OnCreate()
	{
		GVCPVoyageResultText param = base.GetParam<GVCPVoyageResultText>();
		switch (param.LOG.TYPE)
		{
			case E_LOGBOOK_KIND.BATTLE_CHALLENGE:
			case E_LOGBOOK_KIND.BATTLE_TARGET:
			case E_LOGBOOK_KIND.BATTLE_EVENT:
			case E_LOGBOOK_KIND.MATCH_EVENT:
				{
					// Battle and match kinds show only a text graphic. They build no box and
					// change no player state.
					this.MakeTextCGOnly(E_SYS_TEXTCG.SEA_ENEMY_DISCOVER);
					break;
				}
			case E_LOGBOOK_KIND.BATTLE_EVENT_BOSS:
			case E_LOGBOOK_KIND.MATCH_EVENT_BOSS:
				{
					this.MakeTextCGOnly(E_SYS_TEXTCG.EVENT_BOSS_APPEAR);
					break;
				}
			case E_LOGBOOK_KIND.BATTLE_ENCOUNTER:
			case E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE:
				{
					this.MakeTextCGOnly(E_SYS_TEXTCG.SEA_ENEMY_ATTACK);
					break;
				}
			case E_LOGBOOK_KIND.FIND_PORT:
				{
					// Port and ruin discoveries also get a 2D effect window tied to the text
					// graphic.
					this.MakeTextCGWithEffect(E_SYS_TEXTCG.DISCOVER_PORT);
					break;
				}
			case E_LOGBOOK_KIND.FIND_RUIN:
				{
					this.MakeTextCGWithEffect(E_SYS_TEXTCG.DISCOVER_BASE);
					break;
				}
			case E_LOGBOOK_KIND.WRECK:
				{
					this.MakeTextCGOnly(E_SYS_TEXTCG.SEA_RUNOUT_FOOD);
					break;
				}
			case E_LOGBOOK_KIND.REBELLION:
				{
					this.MakeTextCGOnly(E_SYS_TEXTCG.SEA_REVOLT);
					break;
				}
			case E_LOGBOOK_KIND.GET_EQUIP:
				{
					// boxIndex starts at 0. MakeSeaSkillBaseWindow raises it to 1 when a captain
					// skill fills row 0, so the reward row always sits below the skill.
					int boxIndex = 0;
					WndBase box = this.MakeSeaSkillBaseWindow(param, E_SYS_TEXTCG.SEA_GET, ref boxIndex);
					// Reward category 8 is used with TARGET_ID for both the icon and the name. The
					// item cases below use category 1 in the same way.
					InfoWndSprite rewardIcon = DefsReward.GetRewardIcon(8, param.LOG.TARGET_ID, box);
					rewardIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					this.SetBoxInfo(box, boxIndex, rewardIcon, DefsReward.GetRewardName(8, param.LOG.TARGET_ID, false), string.Empty, false);
					break;
				}
			case E_LOGBOOK_KIND.GET_FOOD:
			case E_LOGBOOK_KIND.SEAGULL_FOOD:
				{
					int boxIndex = 0;
					WndBase box = this.MakeSeaSkillBaseWindow(param, E_SYS_TEXTCG.SEA_GET, ref boxIndex);
					IWIconSpr icon = new IWIconSpr(216, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
					// TARGET_NUM is passed as a gain, so the text shows FOOD minus TARGET_NUM
					// before and FOOD after, and food is set to the logged FOOD. Example: FOOD 5,
					// TARGET_NUM 2 gives "3 → 5".
					this.SetBoxInfo(box, boxIndex, icon, mes, this.GetTransFoodMsg(param.LOG.FOOD, param.LOG.TARGET_NUM), false);
					break;
				}
			case E_LOGBOOK_KIND.SEAGULL_GIFT:
				{
					// The silver gift never uses the skill window, and its text only formats the
					// amount; no status value is written for it.
					WndBase box = this.MakeSingleBox(E_SYS_TEXTCG.SEA_GET, 1f);
					IWIconSpr icon = new IWIconSpr(206, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					this.SetBoxInfo(box, 0, icon, this.GetTransSilverMsg(param.LOG.TARGET_NUM), string.Empty, false);
					break;
				}
			case E_LOGBOOK_KIND.GET_ITEM:
			case E_LOGBOOK_KIND.GET_LAPIS:
			case E_LOGBOOK_KIND.SEAGULL_ITEM:
				{
					int boxIndex = 0;
					WndBase box = this.MakeSeaSkillBaseWindow(param, E_SYS_TEXTCG.SEA_GET, ref boxIndex);
					InfoWndSprite rewardIcon = DefsReward.GetRewardIcon(1, param.LOG.TARGET_ID, box);
					rewardIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					this.SetBoxInfo(box, boxIndex, rewardIcon, DefsReward.GetRewardName(1, param.LOG.TARGET_ID, false), string.Empty, false);
					break;
				}
			case E_LOGBOOK_KIND.GET_MATERIAL:
			case E_LOGBOOK_KIND.GET_MATERIAL_L:
				{
					int boxIndex = 0;
					// Materials follow the same skill-aware row layout as equipment and items.
					// GetTransMaterialMsg adds TARGET_NUM to ship materials and writes the clamped
					// total.
					WndBase box = this.MakeSeaSkillBaseWindow(param, E_SYS_TEXTCG.SEA_GET, ref boxIndex);
					IWIconSpr icon = new IWIconSpr(208, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS);
					this.SetBoxInfo(box, boxIndex, icon, mes, this.GetTransMaterialMsg(param.LOG.TARGET_NUM), false);
					break;
				}
			case E_LOGBOOK_KIND.GET_NP:
			case E_LOGBOOK_KIND.SEAGULL_NP:
				{
					// Navigation points always use a single box on row 0, even when the log
					// carries a skill.
					WndBase box = this.MakeSingleBox(E_SYS_TEXTCG.SEA_GET, 1f);
					IWIconSpr icon = new IWIconSpr(210, 0, 0, 64, 64, box);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NAVIGATION_POINT);
					string transLotPointMsg = this.GetTransLotPointMsg(param.LOG.TARGET_NUM);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					this.SetBoxInfo(box, 0, icon, mes, transLotPointMsg, false);
					break;
				}
			case E_LOGBOOK_KIND.GET_DIG_POINT:
				{
					WndBase box = this.MakeSingleBox(E_SYS_TEXTCG.SEA_GET, 1f);
					IWIconSpr icon = new IWIconSpr(219, 0, 0, 64, 64, box);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EXCAVATION_PT);
					string transDigPointMsg = this.GetTransDigPointMsg(param.LOG.TARGET_NUM);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					this.SetBoxInfo(box, 0, icon, mes, transDigPointMsg, false);
					break;
				}
			case E_LOGBOOK_KIND.GET_WATER:
				{
					// Water is the one reward that uses the recovery text graphic instead of the
					// get graphic.
					WndBase box = this.MakeSingleBox(E_SYS_TEXTCG.SEA_RECOVERY, 1f);
					IWIconSpr icon = new IWIconSpr(215, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_STAMINA);
					string transWaterMsg = this.GetTransWaterMsg(param.LOG.TARGET_NUM);
					this.SetBoxInfo(box, 0, icon, mes, transWaterMsg, false);
					break;
				}
			case E_LOGBOOK_KIND.GET_BTL_POINT:
				{
					// Battle points are added to the PVP status through GetTransBtlPointMsg, which
					// caps them at 6.
					WndBase box = this.MakeSingleBox(E_SYS_TEXTCG.SEA_GET, 1f);
					IWIconSpr icon = new IWIconSpr(215, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSPOWER);
					string transBtlPointMsg = this.GetTransBtlPointMsg(param.LOG.TARGET_NUM);
					this.SetBoxInfo(box, 0, icon, mes, transBtlPointMsg, false);
					break;
				}
			case E_LOGBOOK_KIND.SEAWEED:
			case E_LOGBOOK_KIND.MOUSE:
			case E_LOGBOOK_KIND.STORM:
			case E_LOGBOOK_KIND.SCURVY:
			case E_LOGBOOK_KIND.STRANDED:
			case E_LOGBOOK_KIND.FIRE:
			case E_LOGBOOK_KIND.CARGO_OVER:
			case E_LOGBOOK_KIND.QUARREL:
			case E_LOGBOOK_KIND.SCURVY_POW:
			case E_LOGBOOK_KIND.ST_ELMO_BAD:
				{
					int cflag = 0;
					// These kinds pass 1 as the food loss to MakeItemUse and get a food row. The
					// other kinds pass 0 and show only the item.
					switch (param.LOG.TYPE)
					{
						case E_LOGBOOK_KIND.FIRE:
						case E_LOGBOOK_KIND.CARGO_OVER:
						case E_LOGBOOK_KIND.QUARREL:
						case E_LOGBOOK_KIND.STORM:
						case E_LOGBOOK_KIND.SCURVY:
							cflag = 1;
							break;
					}
					this.MakeItemUse(param.LOG.TYPE, param.LOG.FOOD, cflag);
					break;
				}
			case E_LOGBOOK_KIND.SEAWEED_CHOICE:
			case E_LOGBOOK_KIND.STORM_CHOICE:
			case E_LOGBOOK_KIND.ICE:
			case E_LOGBOOK_KIND.CYCLONE:
			case E_LOGBOOK_KIND.CYCLONE_CHOICE:
			case E_LOGBOOK_KIND.SARGASSO:
			case E_LOGBOOK_KIND.ST_ELMO_BAD_DMG:
				{
					// The fleet box holds up to four ships in a 2x2 grid. bFleet true moves the
					// food row to the fixed column beside the grid instead of row 1.
					WndBase box = this.MakeFleetMultiBox(E_SYS_TEXTCG.SEA_DAMAGE);
					// SELECT is passed through so that choice 1 halves the damage dealt to every
					// ship.
					this.SetFleetInfo(box, param.LOG.TARGET_NUM, param.SELECT);
					IWIconSpr icon = new IWIconSpr(216, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
					// These cases use SEAWEED_CHOICE for 2 food and 1 for everything else.
					int foodLoss = 2;
					if (param.LOG.TYPE != E_LOGBOOK_KIND.SEAWEED_CHOICE)
					{
						foodLoss = 1;
					}
					string transFoodMsg = this.GetTransFoodMsg(param.LOG.FOOD, -foodLoss);
					this.SetBoxInfo(box, 1, icon, mes, transFoodMsg, true);
					break;
				}
			case E_LOGBOOK_KIND.HEAVY_STORM:
				{
					WndBase box = this.MakeFleetMultiBox(E_SYS_TEXTCG.SEA_DAMAGE);
					// Per-ship damage comes from each hull's wave-resist damage via
					// SetFleetHSInfo, and SELECT has no effect on it there.
					this.SetFleetHSInfo(box, param.LOG.TARGET_NUM, param.SELECT);
					IWIconSpr icon = new IWIconSpr(216, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
					int foodLoss = 2;
					// The type here is always HEAVY_STORM, so the loss is always 1.
					if (param.LOG.TYPE != E_LOGBOOK_KIND.SEAWEED_CHOICE)
					{
						foodLoss = 1;
					}
					string transFoodMsg = this.GetTransFoodMsg(param.LOG.FOOD, -foodLoss);
					this.SetBoxInfo(box, 1, icon, mes, transFoodMsg, true);
					break;
				}
			case E_LOGBOOK_KIND.STRANDED_CHOICE:
			case E_LOGBOOK_KIND.FIRE_CHOICE:
				{
					// Damage hits only the ship at fleet order TARGET_ID. That ship is drawn with
					// index 0, so its name and condition sit beside it rather than in the grid.
					WndBase box = this.MakeMultiBox(E_SYS_TEXTCG.SEA_DAMAGE, 1f);
					int damage = param.LOG.TARGET_NUM;
					// Example: damage 7 with choice 1 becomes 3. Damage 1 becomes 0 and is then
					// raised back to 1.
					if (param.SELECT == 1)
					{
						damage /= 2;
						if (damage < 1)
						{
							damage = 1;
						}
					}
					this.SetShipInfo(box, damage, 0, param.LOG.TARGET_ID);
					IWIconSpr icon = new IWIconSpr(216, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
					int foodLoss = 2;
					// STRANDED_CHOICE costs 1 food and FIRE_CHOICE costs 2.
					if (param.LOG.TYPE == E_LOGBOOK_KIND.STRANDED_CHOICE)
					{
						foodLoss = 1;
					}
					string transFoodMsg = this.GetTransFoodMsg(param.LOG.FOOD, -foodLoss);
					this.SetBoxInfo(box, 1, icon, mes, transFoodMsg, false);
					break;
				}
			case E_LOGBOOK_KIND.SCURVY_CHOICE:
			case E_LOGBOOK_KIND.SCURVY_POW_CHOICE:
				{
					WndBase box = this.MakeMultiBox(E_SYS_TEXTCG.SEA_DAMAGE, 1f);
					IWIconSpr crewIcon = new IWIconSpr(218, 0, 0, 64, 64, box);
					crewIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string crewMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SAILOR_NUM);
					// The crew loss is halved under choice 1 like ship damage. GetTransCrewMsg
					// then keeps at least one sailor, so a loss of 10 from 6 crew shows "6 → 1".
					int crewLoss = param.LOG.TARGET_NUM;
					if (param.SELECT == 1)
					{
						crewLoss /= 2;
						if (crewLoss < 1)
						{
							crewLoss = 1;
						}
					}
					string transCrewMsg = this.GetTransCrewMsg(-crewLoss);
					this.SetBoxInfo(box, 0, crewIcon, crewMes, transCrewMsg, false);
					IWIconSpr foodIcon = new IWIconSpr(216, 0, 0, 64, 64, box);
					foodIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string foodMes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
					int foodLoss = 1;
					string transFoodMsg = this.GetTransFoodMsg(param.LOG.FOOD, -foodLoss);
					this.SetBoxInfo(box, 1, foodIcon, foodMes, transFoodMsg, false);
					break;
				}
			case E_LOGBOOK_KIND.BURN:
			case E_LOGBOOK_KIND.QUARREL_CHOICE:
			case E_LOGBOOK_KIND.BURN_POW:
				{
					WndBase box = this.MakeMultiBox(E_SYS_TEXTCG.SEA_DAMAGE, 1f);
					IWIconSpr moraleIcon = new IWIconSpr(217, 0, 0, 64, 64, box);
					moraleIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string moraleMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MORALE);
					// Example: morale 30, TARGET_NUM 9 and choice 1 give a loss of 4, shown in
					// percent form as 30 to 26. GetTransCrewQualityMsg keeps the result between 0
					// and 100.
					int moraleLoss = param.LOG.TARGET_NUM;
					if (param.SELECT == 1)
					{
						moraleLoss /= 2;
						if (moraleLoss < 1)
						{
							moraleLoss = 1;
						}
					}
					string transCrewQualityMsg = this.GetTransCrewQualityMsg(-moraleLoss);
					this.SetBoxInfo(box, 0, moraleIcon, moraleMes, transCrewQualityMsg, false);
					int foodLoss = 1;
					// QUARREL_CHOICE costs 2 food; BURN and BURN_POW cost 1.
					if (param.LOG.TYPE == E_LOGBOOK_KIND.QUARREL_CHOICE)
					{
						foodLoss = 2;
					}
					IWIconSpr foodIcon = new IWIconSpr(216, 0, 0, 64, 64, box);
					foodIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string foodMes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
					string transFoodMsg = this.GetTransFoodMsg(param.LOG.FOOD, -foodLoss);
					this.SetBoxInfo(box, 1, foodIcon, foodMes, transFoodMsg, false);
					break;
				}
			case E_LOGBOOK_KIND.SEAGULL_MORAL:
				{
					WndBase box = this.MakeSingleBox(E_SYS_TEXTCG.SEA_RECOVERY, 1f);
					IWIconSpr icon = new IWIconSpr(217, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MORALE);
					string transCrewQualityMsg = this.GetTransCrewQualityMsg(param.LOG.TARGET_NUM);
					this.SetBoxInfo(box, 0, icon, mes, transCrewQualityMsg, false);
					break;
				}
			case E_LOGBOOK_KIND.MOUSE_CHOICE:
			case E_LOGBOOK_KIND.CARGO_OVER_CHOICE:
				{
					// Stops with no panel content when the logged goods are no longer held.
					S_INFO_TRADE_HAVE tradeInfo = MgrGVPlayer.TRADEGOODS_LIST.GetTradeInfo(param.LOG.TARGET_ID);
					if (tradeInfo == null)
					{
						Debug.LogError("not_have_target_TradeGoods =>" + param.LOG.TARGET_ID);
						break;
					}
					WndBase box = this.MakeMultiBox(E_SYS_TEXTCG.SEA_DAMAGE, 1f);
					// Category 3 is looked up with the trade-goods id of the held entry, not with
					// TARGET_ID.
					InfoWndSprite rewardIcon = DefsReward.GetRewardIcon(3, tradeInfo.TRADE_GOODS_ID, box);
					rewardIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string name = tradeInfo.NAME;
					// Cargo loss uses the same halving and floor of 1 as the other choice kinds: 5
					// becomes 2.
					int cargoLoss = param.LOG.TARGET_NUM;
					if (param.SELECT == 1)
					{
						cargoLoss /= 2;
						if (cargoLoss < 1)
						{
							cargoLoss = 1;
						}
					}
					// Cargo is only floored at 0, so losing 5 from 3 held shows "3 → 0". The count
					// is written back by TARGET_ID.
					string transCargoMsg = this.GetTransCargoMsg(tradeInfo, param.LOG.TARGET_ID, -cargoLoss);
					this.SetBoxInfo(box, 0, rewardIcon, name, transCargoMsg, false);
					int foodLoss = 1;
					IWIconSpr foodIcon = new IWIconSpr(216, 0, 0, 64, 64, box);
					foodIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string foodMes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
					string transFoodMsg = this.GetTransFoodMsg(param.LOG.FOOD, -foodLoss);
					this.SetBoxInfo(box, 1, foodIcon, foodMes, transFoodMsg, false);
					break;
				}
			case E_LOGBOOK_KIND.AVOID_SEAWEED:
			case E_LOGBOOK_KIND.AVOID_MOUSE:
			case E_LOGBOOK_KIND.AVOID_QUARREL:
			case E_LOGBOOK_KIND.AVOID_CARGO_OVER:
			case E_LOGBOOK_KIND.AVOID_STORM:
			case E_LOGBOOK_KIND.AVOID_CYCLONE:
			case E_LOGBOOK_KIND.AVOID_HEAVYSTORM:
			case E_LOGBOOK_KIND.AVOID_SCURVY:
			case E_LOGBOOK_KIND.AVOID_STRANDED:
			case E_LOGBOOK_KIND.AVOID_FIRE:
			case E_LOGBOOK_KIND.AVOID_BURN:
			case E_LOGBOOK_KIND.AVOID_ICE:
				{
					// The skill frame fills row 0 under a SKILL_EMIT header scaled to 0.8, and
					// food goes on row 1 with a fixed loss of 1. This path calls SetBoxInfoSkill
					// without the IsHaveSkill check.
					WndBase box = this.MakeMultiBox(E_SYS_TEXTCG.SKILL_EMIT, 0.8f);
					this.SetBoxInfoSkill(box, param);
					IWIconSpr icon = new IWIconSpr(216, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
					this.SetBoxInfo(box, 1, icon, mes, this.GetTransFoodMsg(param.LOG.FOOD, -1), false);
					break;
				}
			case E_LOGBOOK_KIND.AVOID_SEAWEED_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_STRANDED_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_FIRE_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_MOUSE_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_CARGO_OVER_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_SCURVY_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_QUARREL_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_STORM_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_ICE_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_BURN_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_CYCLONE_SHIP_SKILL:
			case E_LOGBOOK_KIND.AVOID_HEAVYSTORM_SHIP_SKILL:
				{
					// Ship-skill avoidance draws the INVALID text graphic as the header. The
					// randomly chosen ship skill fills row 0 and food goes on row 1.
					WndBase box = this.MakeMultiBox(E_SYS_TEXTCG.INVALID, 0.8f);
					this.SetBoxInfoShipSkill(box, param);
					IWIconSpr icon = new IWIconSpr(216, 0, 0, 64, 64, box);
					icon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
					string mes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
					this.SetBoxInfo(box, 1, icon, mes, this.GetTransFoodMsg(param.LOG.FOOD, -1), false);
					break;
				}
			case E_LOGBOOK_KIND.AVOID_CARGO_OVER_TRADE_SHIP:
			default:
				break;
		}
		base.OnCreate();
	}

	/// <summary>
	/// Only one panel of id 21 exists at a time; any older one is destroyed first. The panel slides
	/// in over 0.5 s. Without a callback it destroys itself after a 6 s scale tween; with one, the
	/// callback runs after 3 s.
	/// </summary>
	public static GVChildVoyageResultText Create(S_INFO_LOG rlog, byte nSelect = 0, S_INFO_TWEEN_BASE.END_FUNCTON rFunc = null)
	{
		// Only one result panel can exist, so a quick run of log entries replaces the old panel
		// instead of stacking panels.
		MgrWnd.FindDestroy(21);
		int slideX = 452;
		int width = GVChildVoyageResultText.CalcWidth();
		int height = GVChildVoyageResultText.CalcHeight();
		// The window starts slideX to the left, and the translation tween then moves it by that
		// distance over 0.5 s.
		InfoWnd param = new InfoWndRB(21, 0 - slideX, 0, width, height, null);
		param.PARAM = new GVCPVoyageResultText(rlog, nSelect);
		int frontLayer = MgrWnd.Inst.FindFrontLayer();
		// One above the current front layer puts the panel above every window open at this moment.
		param.Z = frontLayer + 1;
		param.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		GVChildVoyageResultText gVChildVoyageResultText = MgrWnd.CreateWindow<GVChildVoyageResultText>(param);
		gVChildVoyageResultText.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-slideX, 0f), 0.5f, null, 0f);
		// rFunc becomes the end function of the scale tween, so it runs when that tween's duration
		// is up. The default destroy waits 6 s, while a caller's function gets 3 s.
		float scedule = 3f;
		if (rFunc == null)
		{
			rFunc = new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy);
			scedule = 6f;
		}
		gVChildVoyageResultText.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, Vector2.one, scedule, rFunc, 0f);
		return gVChildVoyageResultText;
	}

	/// <summary>
	/// Fixed at 460, the same value as WINDOW_W.
	/// </summary>
	public static int CalcWidth()
	{
		return 460;
	}

	/// <summary>
	/// Fixed at 220, the same value as WINDOW_H.
	/// </summary>
	public static int CalcHeight()
	{
		return 220;
	}

	/// <summary>
	/// The text graphic sits at the panel origin and is the panel's only content.
	/// </summary>
	private void MakeTextCGOnly(E_SYS_TEXTCG _eTextCG)
	{
		MgrWnd.CreateSpr(new IWTextCGSprC((int)_eTextCG, 0, 0, this));
	}

	/// <summary>
	/// The effect window takes the text sprite as its parent and a Z one less than that sprite's,
	/// so it is layered relative to the text.
	/// </summary>
	private void MakeTextCGWithEffect(E_SYS_TEXTCG _eTextCG)
	{
		WndSprite cpsprp = MgrWnd.CreateSpr(new IWTextCGSprC((int)_eTextCG, 0, 0, this));
		InfoWnd param = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, cpsprp);
		param.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT2, 0f, 0f);
		param.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		param.Z = cpsprp.INIT_INFO.Z - 1;
		MgrWnd.CreateWindow<GVWnd2DEffect>(param);
	}

	/// <summary>
	/// The header graphic is centred over the box: x = 220 - textWidth / 2 and y = 139 + 31 = 170,
	/// the box's far edge on y. Example: a graphic 200 wide starts at x 120. The box's height of
	/// 139 fits one SetBoxInfo row at y 29.
	/// </summary>
	private WndBase MakeSingleBox(E_SYS_TEXTCG _eTextCG, float fScale = 1f)
	{
		int width = 440;
		int height = 139;
		int x = 0;
		int y = 31;
		int textWidth = MgrGVAtlas.WidthTextCG((int)_eTextCG);
		IWTextCGSprRB textParam = new IWTextCGSprRB((int)_eTextCG, width / 2 - textWidth / 2, height + y, this);
		WndSprite wndSprite = MgrWnd.CreateSpr(textParam);
		wndSprite.SetScale(fScale);
		InfoWnd boxParam = new InfoWndRB(x, y, width, height, this);
		return MgrWnd.CreateWindow<WndBase>(boxParam);
	}

	/// <summary>
	/// Same layout as MakeSingleBox, but 227 high so it fits the two SetBoxInfo rows at y 29 and y
	/// 117. Passing 0.8 shrinks the header, as the skill headers do.
	/// </summary>
	private WndBase MakeMultiBox(E_SYS_TEXTCG _eTextCG, float fScale = 1f)
	{
		int width = 440;
		int height = 227;
		int x = 0;
		int y = 31;
		int textWidth = MgrGVAtlas.WidthTextCG((int)_eTextCG);
		IWTextCGSprRB textParam = new IWTextCGSprRB((int)_eTextCG, width / 2 - textWidth / 2, height + y, this);
		WndSprite wndSprite = MgrWnd.CreateSpr(textParam);
		wndSprite.SetScale(fScale);
		InfoWnd boxParam = new InfoWndRB(x, y, width, height, this);
		return MgrWnd.CreateWindow<WndBase>(boxParam);
	}

	/// <summary>
	/// 282 by 278, with the header centred the same way as in the other box builders but left at
	/// its normal scale.
	/// </summary>
	private WndBase MakeFleetBox(E_SYS_TEXTCG _eTextCG)
	{
		int width = 282;
		int height = 278;
		int x = 0;
		int y = 31;
		int textWidth = MgrGVAtlas.WidthTextCG((int)_eTextCG);
		IWTextCGSprRB textParam = new IWTextCGSprRB((int)_eTextCG, width / 2 - textWidth / 2, height + y, this);
		MgrWnd.CreateSpr(textParam);
		InfoWnd boxParam = new InfoWndRB(x, y, width, height, this);
		return MgrWnd.CreateWindow<WndBase>(boxParam);
	}

	/// <summary>
	/// 448 by 278 fits the 2x2 ship grid, whose lower row starts at y 155, plus the fleet info
	/// column at x 258. The header is not scaled.
	/// </summary>
	private WndBase MakeFleetMultiBox(E_SYS_TEXTCG _eTextCG)
	{
		int width = 448;
		int height = 278;
		int x = 0;
		int y = 31;
		int textWidth = MgrGVAtlas.WidthTextCG((int)_eTextCG);
		IWTextCGSprRB textParam = new IWTextCGSprRB((int)_eTextCG, width / 2 - textWidth / 2, height + y, this);
		MgrWnd.CreateSpr(textParam);
		InfoWnd boxParam = new InfoWndRB(x, y, width, height, this);
		return MgrWnd.CreateWindow<WndBase>(boxParam);
	}

	/// <summary>
	/// nIdx chooses the row, y = 29 + 88 * nIdx, so row 1 sits at y 117. bFleet puts the info at a
	/// fixed spot (258, 156) beside the ship grid instead. An empty _strInfo omits the second
	/// label. m_Sizer is replaced on each call.
	/// </summary>
	private void SetBoxInfo(WndBase _parent, int nIdx, InfoWndSprite _infoStill, string _strName, string _strInfo = "", bool bFleet = false)
	{
		int x = 39;
		int y = 29 + 88 * nIdx;
		if (bFleet)
		{
			x = 258;
			y = 156;
		}
		InfoWndLbl nameLbl = new InfoWndLbl(_strName, DefsCol.UI, MgrSystem.FS_W16, _parent);
		// infoLbl is always built, but it is only added to the sizer when _strInfo is not empty.
		InfoWndLbl infoLbl = new InfoWndLbl(_strInfo, DefsCol.UI, MgrSystem.FS_W16, _parent);
		this.m_Sizer = new WndSizer();
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.Insert(GVWndFStill.CreateFunc, _infoStill);
		// A flexible blank of 88 separates the still from the label column.
		this.m_Sizer.InsertFlexHBlank(88);
		this.m_Sizer.BeginVertical();
		this.m_Sizer.Insert(WndLbl.CreateFunc, nameLbl);
		if (_strInfo != string.Empty)
		{
			this.m_Sizer.Insert(WndLbl.CreateFunc, infoLbl);
		}
		this.m_Sizer.EndVertical();
		this.m_Sizer.EndHorizontal();
		// Every Begin call has been closed by this point; Create lays out the still and the labels
		// with the row's origin at (x, y).
		this.m_Sizer.Create(x, y);
	}

	/// <summary>
	/// Picks one matching ship skill at random from active fleet ships and the rental ship. If none
	/// match, the labels stay empty.
	/// </summary>
	private void SetBoxInfoShipSkill(WndBase _parent, GVCPVoyageResultText rParam)
	{
		if (rParam == null)
		{
			return;
		}
		string pATH_SKILL_F_SP = MgrWnd.PATH_SKILL_F_SP;
		int nNameFontSize = MgrSystem.FS_W12;
		int nExpFontSize = MgrSystem.FS_W14;
		// The frame and name strip are built even when no skill matches, so the row keeps its
		// shape and shows empty labels.
		InfoWnd frameParam = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 20, 19, 398, 88, _parent, null, null);
		WndBase frameWnd = MgrWnd.CreateWindow<WndBase>(frameParam);
		InfoWnd nameFrameParam = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, pATH_SKILL_F_SP, 66, 15, 267, 25, frameWnd, null, null);
		WndBase nameFrameWnd = MgrWnd.CreateWindow<WndBase>(nameFrameParam);
		// Ship skills always use the SKILL_BTL colour, while SetBoxInfoSkill colours the strip
		// with the captain skill's own colour.
		nameFrameWnd.SetColor(DefsCol.SKILL_BTL, true);
		int yName = 3;
		string strName = string.Empty;
		string strExplain = string.Empty;
		// Only the twelve ship-skill avoidance kinds map to a real effect; any other kind gives
		// INVALID.
		E_SKILL_SHIP_SKILL_EFFECT shipSkillEffect = this.GetShipSkillEffect(rParam.LOG.TYPE);
		List<S_FIX_SHIP_SKILL> list = new List<S_FIX_SHIP_SKILL>();
		for (int i = 0; i < MgrGVPlayer.FLEET.SHIP_ARRAY.Count; i++)
		{
			// Only the first ACTIVE entries count; later slots are skipped.
			if (i >= MgrGVPlayer.FLEET.ACTIVE)
			{
				continue;
			}
			S_INFO_UID uid = MgrGVPlayer.FLEET.SHIP_ARRAY[i];
			S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(uid);
			if (shipByUID != null)
			{
				// The final argument is false for fleet ships and true for the rental ship below.
				// Every match is appended to the same list.
				shipByUID.AddValidShipSkillList(shipSkillEffect, ref list, false);
			}
		}
		if (MgrGVPlayer.RENTAL.IsACTIVE)
		{
			MgrGVPlayer.RENTAL.SHIP.AddValidShipSkillList(shipSkillEffect, ref list, true);
		}
		S_FIX_SHIP_SKILL shipSkill = null;
		if (list.Count > 0)
		{
			// The integer overload of Random.Range excludes its upper bound, so any index from 0
			// to Count - 1 can be picked. Rebuilding the same log can therefore show a different
			// skill.
			int index = UnityEngine.Random.Range(0, list.Count);
			shipSkill = list[index];
		}
		if (shipSkill != null)
		{
			strName = shipSkill.SKILL_NAME;
			strExplain = shipSkill.SKILL_EXPALIN;
		}
		InfoWndLblC nameLblParam = new InfoWndLblC(strName, DefsCol.SYS, 0, yName, nNameFontSize, nameFrameWnd);
		MgrWnd.CreateLbl(nameLblParam);
		InfoWndLblC expLblParam = new InfoWndLblC(strExplain, DefsCol.UI, 0, 22, nExpFontSize, frameWnd);
		MgrWnd.CreateLbl(expLblParam);
	}

	/// <summary>
	/// Maps each of the twelve AVOID_*_SHIP_SKILL kinds to the ship-skill effect of the same name;
	/// every other kind gives INVALID.
	/// </summary>
	private E_SKILL_SHIP_SKILL_EFFECT GetShipSkillEffect(E_LOGBOOK_KIND eLogbookKind)
	{
		switch (eLogbookKind)
		{
			case E_LOGBOOK_KIND.AVOID_SEAWEED_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_SEAWEED;
			case E_LOGBOOK_KIND.AVOID_MOUSE_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_MOUSE;
			case E_LOGBOOK_KIND.AVOID_QUARREL_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_QUARREL;
			case E_LOGBOOK_KIND.AVOID_CARGO_OVER_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_CARGO_OVER;
			case E_LOGBOOK_KIND.AVOID_STORM_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_STORM;
			case E_LOGBOOK_KIND.AVOID_CYCLONE_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_CYCLONE;
			case E_LOGBOOK_KIND.AVOID_HEAVYSTORM_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_HEAVYSTORM;
			case E_LOGBOOK_KIND.AVOID_SCURVY_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_SCURVY;
			case E_LOGBOOK_KIND.AVOID_STRANDED_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_STRANDED;
			case E_LOGBOOK_KIND.AVOID_FIRE_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_FIRE;
			case E_LOGBOOK_KIND.AVOID_BURN_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_BURN;
			case E_LOGBOOK_KIND.AVOID_ICE_SHIP_SKILL:
				return E_SKILL_SHIP_SKILL_EFFECT.AVOID_ICE;
		}
		return E_SKILL_SHIP_SKILL_EFFECT.INVALID;
	}

	/// <summary>
	/// Draws the captain skill recorded in the log, naming it with its level unless it is an EX
	/// skill. If the param, the skill or its effect data is missing, it returns with nothing drawn,
	/// leaving row 0 empty while the caller still puts its own row on row 1.
	/// </summary>
	private void SetBoxInfoSkill(WndBase _parent, GVCPVoyageResultText rParam)
	{
		if (rParam == null)
		{
			return;
		}
		int skillid = rParam.LOG.SKILL_ID;
		int skill_ORDER = rParam.LOG.SKILL_ORDER;
		S_FIX_SKILL skill = MgrGVFix.FindDataSkill(skillid);
		if (skill == null)
		{
			return;
		}
		S_FIX_SKILL_EFFECT skillEffect = MgrGVFix.FindDataSkillEffect(skill.DETAIL_ID);
		if (skillEffect == null)
		{
			return;
		}
		int skillLv = 1;
		try
		{
			// SKILL_ORDER 5 means the rental card; kind 3 uses the CP card instead of AP. Other
			// orders index the captain arrays at order - 1. The level stays 1 when the lookup
			// throws or the card is missing, and EX skills always use level 1.
			if (skill_ORDER == 5)
			{
				S_INFO_CARD rentalCard = MgrGVPlayer.RENTAL.AP;
				if (skill.KIND == 3)
				{
					rentalCard = MgrGVPlayer.RENTAL.CP;
				}
				if (rentalCard != null)
				{
					skillLv = rentalCard.SKILL_LV;
				}
			}
			else
			{
				// An order of 0 indexes -1 and an order past the array end also throws. The catch
				// below handles both, and the level stays 1.
				S_INFO_UID cardUID = MgrGVPlayer.FLEET.AP_CAP_ARRAY[skill_ORDER - 1];
				if (skill.KIND == 3)
				{
					cardUID = MgrGVPlayer.FLEET.CP_CAP_ARRAY[skill_ORDER - 1];
				}
				S_INFO_CARD card = MgrGVPlayer.CARD_LIST.Find(cardUID);
				if (card != null && !skill.IsExSkill())
				{
					skillLv = card.SKILL_LV;
				}
			}
		}
		catch
		{
			// The catch takes any exception from the card lookup, logs the order and keeps level
			// 1, so the frame is still drawn.
			Debug.Log("officer_not_found:" + skill_ORDER);
		}
		string pATH_SKILL_F_SP = MgrWnd.PATH_SKILL_F_SP;
		int nNameFontSize = MgrSystem.FS_W12;
		int nExpFontSize = MgrSystem.FS_W14;
		InfoWnd frameParam = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 20, 19, 398, 88, _parent, null, null);
		WndBase frameWnd = MgrWnd.CreateWindow<WndBase>(frameParam);
		InfoWnd nameFrameParam = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, pATH_SKILL_F_SP, 66, 15, 267, 25, frameWnd, null, null);
		WndBase nameFrameWnd = MgrWnd.CreateWindow<WndBase>(nameFrameParam);
		// The name strip takes the colour GetUIColor gives for this skill.
		nameFrameWnd.SetColor(skill.GetUIColor(), true);
		int yName = -1;
		string strName = skill.NAME;
		if (!skill.IsExSkill())
		{
			// The level is formatted into message 006 and appended after a space. Example: level 3
			// yields the skill name followed by that message with 3 filled in.
			strName = strName + " " + MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, new object[]
			{
				skillLv
			});
		}
		InfoWndLblC nameLblParam = new InfoWndLblC(strName, DefsCol.SYS, 0, yName, nNameFontSize, nameFrameWnd);
		MgrWnd.CreateLbl(nameLblParam);
		string strExplain = skill.EFFECT_EXP;
		// Only effect kind 54 fills the level's parameter into the explanation text. The level
		// index is skillLv - 1, so it must be at least 1.
		if (skillEffect.EFFECT_KIND == 54)
		{
			strExplain = string.Format(strExplain, skillEffect.GetEffectParam(skillLv - 1));
		}
		InfoWndLblC expLblParam = new InfoWndLblC(strExplain, DefsCol.UI, 0, 22, nExpFontSize, frameWnd);
		MgrWnd.CreateLbl(expLblParam);
	}

	/// <summary>
	/// Choice 1 halves the damage with a floor of 1. Example: 5 becomes 2, and 1 stays 1. The same
	/// damage is then applied to fleet orders 1 to 4; SetShipInfo skips empty orders.
	/// </summary>
	private void SetFleetInfo(WndBase _parent, int nDamage, byte nSelect)
	{
		if (nSelect == 1)
		{
			nDamage /= 2;
			if (nDamage < 1)
			{
				nDamage = 1;
			}
		}
		// The grid slot and the fleet order are the same number, so order i is drawn in slot i.
		// Orders with no ship leave their slot blank.
		for (int i = 1; i <= 4; i++)
		{
			this.SetShipInfo(_parent, nDamage, i, i);
		}
	}

	/// <summary>
	/// Heavy-storm damage per ship is the ship base's wave-resist damage plus nDamage minus 5, with
	/// a floor of 1. Example: resist 3 and nDamage 4 give 2. nSelect is not used here, so there is
	/// no halving as in SetFleetInfo. When a ship or its base data is missing, the value carried
	/// over from the previous slot is used, or nDamage - 5 for the first slot.
	/// </summary>
	private void SetFleetHSInfo(WndBase _parent, int nDamage, byte nSelect)
	{
		int damage = nDamage - 5;
		for (int i = 0; i < 4; i++)
		{
			// Indexes SHIP_ARRAY[0..3] directly, so the array must hold at least four entries.
			S_INFO_UID rUID = MgrGVPlayer.FLEET.SHIP_ARRAY[i];
			S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(rUID);
			if (shipByUID != null)
			{
				S_FIX_SHIP_BASE shipBase = MgrGVFix.FindDataShipBase((int)shipByUID.KIND_ID);
				if (shipBase != null)
				{
					// Example: wave damage 6 and nDamage 2 give 3. Any sum below 1 is raised to 1
					// just below.
					damage = shipBase.GetWaveRegistDamage() + nDamage - 5;
				}
			}
			if (damage < 1)
			{
				damage = 1;
			}
			// The damage comes from SHIP_ARRAY[i], while SetShipInfo looks the ship up by fleet
			// order i + 1 for both the drawing and the condition change.
			this.SetShipInfo(_parent, damage, i + 1, i + 1);
		}
	}

	/// <summary>
	/// nIndex 0 draws a single ship with its name and condition beside it. Indices 1 to 4 lay ships
	/// out in a 2x2 grid: x = 49 + 120 * ((nIndex-1) % 2), y = 29, or 155 for indices 3 and 4, with
	/// the condition text under each ship. The order badge icon id is 30 + nIndex - 1.
	/// </summary>
	private void SetShipInfo(WndBase _parent, int nDamage, int nIndex, int nLOG_ID)
	{
		S_INFO_SHIP shipInfoByOrder = this.GetShipInfoByOrder(nLOG_ID);
		// An empty order draws nothing and leaves every condition unchanged.
		if (shipInfoByOrder == null)
		{
			return;
		}
		int stillX = 39;
		if (nIndex != 0)
		{
			// Example: index 2 gives x 169 and y 29, and index 3 gives x 49 and y 155. Index 0
			// keeps (39, 29) and draws the still in row 0's position.
			stillX = 49 + 120 * ((nIndex - 1) % 2);
		}
		int stillY = 29;
		if (nIndex != 0)
		{
			stillY = 29 + ((nIndex <= 2) ? 0 : 126);
		}
		int xName = 126;
		int yName = 28;
		IWShipSpr stillParam = new IWShipSpr((int)shipInfoByOrder.STILL_ID, stillX, stillY, 64, 64, _parent);
		stillParam.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0);
		WndBase stillWnd = GVWndFStill.CreateFunc(stillParam);
		int xOrderIcon = -15;
		int yOrderIcon = -9;
		int w_ORDER_ICON = 38;
		int h_ORDER_ICON = 38;
		// The badge sprite is a child of the ship still, and the order number icon is in turn a
		// child of the badge.
		IWBtnSpr orderIconParam = new IWBtnSpr(85, xOrderIcon, yOrderIcon, w_ORDER_ICON, h_ORDER_ICON, stillWnd);
		orderIconParam.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase parent = MgrWnd.CreateSpr(orderIconParam);
		int xOrderNum = 8;
		int yOrderNum = 8;
		int w_ORDER_NUM = 19;
		int h_ORDER_NUM = 19;
		int orderIconId = 30;
		if (nIndex != 0)
		{
			orderIconId += nIndex - 1;
		}
		IWIconSpr orderNumParam = new IWIconSpr(orderIconId, xOrderNum, yOrderNum, w_ORDER_NUM, h_ORDER_NUM, parent);
		orderNumParam.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		MgrWnd.CreateSpr(orderNumParam);
		if (nIndex != 0)
		{
			// The condition change is written here, once for each ship drawn, through
			// GetTransShipHPMsg.
			string transShipHPMsg = this.GetTransShipHPMsg(nLOG_ID, -nDamage);
			InfoWndLbl hpLblParam = new InfoWndLbl(transShipHPMsg, DefsCol.UI, 33, 86, MgrSystem.FS_W14, stillWnd, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
			MgrWnd.CreateLbl(hpLblParam);
		}
		else
		{
			string name = shipInfoByOrder.NAME;
			MgrWnd.CreateLbl(new InfoWndLbl(name, DefsCol.UI, xName, yName, MgrSystem.FS_W16, _parent));
			string transShipHPMsg = this.GetTransShipHPMsg(nLOG_ID, -nDamage);
			MgrWnd.CreateLbl(new InfoWndLbl(transShipHPMsg, DefsCol.UI, xName, 52, MgrSystem.FS_W16, _parent));
		}
	}

	/// <summary>
	/// Shows an item consumed by a direct hazard event and spends one of it from the inventory. The
	/// count text is read before UseItemCount, so it shows the held amount and that amount minus
	/// one. nLostNum 0 gives a one-row box; any other value adds a food row showing a loss of
	/// nLostNum.
	/// </summary>
	private void MakeItemUse(E_LOGBOOK_KIND _eType, byte nFood, int nLostNum)
	{
		S_FIX_LOGBOOK logBook = MgrGVFix.FindDataLogBook((int)_eType);
		// No panel content is built when the logbook entry has no item, which leaves the window
		// without a box.
		if (logBook == null || logBook.ITEM_ID == 0)
		{
			return;
		}
		int item_ID = logBook.ITEM_ID;
		WndBase wndBase = null;
		if (nLostNum == 0)
		{
			wndBase = this.MakeSingleBox(E_SYS_TEXTCG.SEA_USE_ITEM, 1f);
		}
		else
		{
			wndBase = this.MakeMultiBox(E_SYS_TEXTCG.SEA_USE_ITEM, 1f);
		}
		InfoWndSprite rewardIcon = DefsReward.GetRewardIcon(1, item_ID, wndBase);
		rewardIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
		string rewardName = DefsReward.GetRewardName(1, item_ID, false);
		// Example: holding 4 gives 4, the arrow message and 3, in that order, with no spaces
		// added.
		int itemCount = MgrGVPlayer.ITEM_LIST.GetItemCount(item_ID);
		string mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
		string strInfo = string.Concat(new object[]
		{
			itemCount,
			mes,
			itemCount - 1
		});
		// Runs on every creation of this panel, so showing the same log twice spends two items.
		MgrGVPlayer.ITEM_LIST.UseItemCount(item_ID, 1);
		this.SetBoxInfo(wndBase, 0, rewardIcon, rewardName, strInfo, false);
		if (nLostNum != 0)
		{
			IWIconSpr iWIconSpr = new IWIconSpr(216, 0, 0, 64, 64, wndBase);
			iWIconSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
			string mesFood = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
			// nFood is the logged food after the event, so the row shows nFood + nLostNum before
			// and nFood after, and food is set to nFood.
			string transFoodMsg = this.GetTransFoodMsg(nFood, -nLostNum);
			this.SetBoxInfo(wndBase, 1, iWIconSpr, mesFood, transFoodMsg, false);
		}
	}

	/// <summary>
	/// Builds the food "before → after" text, where nFood is the food level after the event and
	/// nNum the signed change; before = nFood - nNum. Both ends are clamped to [0, FOOD_MAX] and
	/// the clamped after-value is written to player status. Example: nFood 3, nNum -2 gives "5 → 3"
	/// and sets food to 3. Calling it has that side effect, so each call per panel must be
	/// intended.
	/// </summary>
	private string GetTransFoodMsg(byte nFood, int nNum)
	{
		int prevFood = nFood - nNum;
		int nextFood = nFood;
		if (prevFood > MgrGVPlayer.STATUS.FOOD_MAX)
		{
			prevFood = MgrGVPlayer.STATUS.FOOD_MAX;
		}
		if (prevFood < 0)
		{
			prevFood = 0;
		}
		// A gain example: nFood 10, nNum 4 and FOOD_MAX 8 give a before value of 6 and an after
		// value of 8, and food is set to 8.
		if (nextFood > MgrGVPlayer.STATUS.FOOD_MAX)
		{
			nextFood = MgrGVPlayer.STATUS.FOOD_MAX;
		}
		if (nextFood < 0)
		{
			nextFood = 0;
		}
		MgrGVPlayer.STATUS.SetFood(nextFood, MgrGVPlayer.STATUS.FOOD_MAX);
		return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRANS_VALUE_FORM, new object[]
		{
			prevFood.ToString(),
			nextFood.ToString()
		});
	}

	/// <summary>
	/// Each GetTrans*Msg helper reads the current status value, applies the clamped change to
	/// player state, and returns the "before → after" text.
	/// </summary>
	private string GetTransMaterialMsg(int nNum)
	{
		// The before value is the unclamped current amount. Example: 90 + 20 with a maximum of 100
		// gives "90 → 100".
		int material_SHIP = MgrGVPlayer.STATUS.MATERIAL_SHIP;
		int next = MgrGVPlayer.STATUS.MATERIAL_SHIP + nNum;
		if (next < 0)
		{
			next = 0;
		}
		if (next > MgrGVPlayer.STATUS.MATERIAL_SHIP_MAX)
		{
			next = MgrGVPlayer.STATUS.MATERIAL_SHIP_MAX;
		}
		MgrGVPlayer.STATUS.SetMaterialShip(next);
		return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRANS_VALUE_FORM, new object[]
		{
			material_SHIP.ToString(),
			next.ToString()
		});
	}

	/// <summary>
	/// Lottery points are clamped to [0, 50000].
	/// </summary>
	private string GetTransLotPointMsg(int nNum)
	{
		// Example: 49990 + 20 gives "49990 → 50000".
		int lottery_POINT = MgrGVPlayer.STATUS.LOTTERY_POINT;
		int next = MgrGVPlayer.STATUS.LOTTERY_POINT + nNum;
		if (next < 0)
		{
			next = 0;
		}
		if (next > 50000)
		{
			next = 50000;
		}
		MgrGVPlayer.STATUS.SetLottery(next);
		return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRANS_VALUE_FORM, new object[]
		{
			lottery_POINT.ToString(),
			next.ToString()
		});
	}

	/// <summary>
	/// The stored dig point is clamped to [0, GetMaxDigPoint(0)] and written back unscaled. The
	/// displayed values are integer-divided by 18. Example: 40 → 58 shows as "2 → 3".
	/// </summary>
	private string GetTransDigPointMsg(int nNum)
	{
		int dIG_POINT = MgrGVPlayer.STATUS.DIG_POINT;
		int next = MgrGVPlayer.STATUS.DIG_POINT + nNum;
		if (next < 0)
		{
			next = 0;
		}
		if (next > MgrGVPlayer.STATUS.GetMaxDigPoint(0))
		{
			next = MgrGVPlayer.STATUS.GetMaxDigPoint(0);
		}
		MgrGVPlayer.STATUS.SetDigPoint(next);
		// The division happens after SetDigPoint, so only the text is scaled. Because of
		// truncation, a gain of 15 from 20 to 35 shows as "1 → 1".
		dIG_POINT /= 18;
		next /= 18;
		return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRANS_VALUE_FORM, new object[]
		{
			dIG_POINT.ToString(),
			next.ToString()
		});
	}

	private string GetTransWaterMsg(int nNum)
	{
		int wATER = MgrGVPlayer.STATUS.WATER;
		int next = MgrGVPlayer.STATUS.WATER + nNum;
		if (next < 0)
		{
			next = 0;
		}
		if (next > MgrGVPlayer.STATUS.WATER_MAX)
		{
			next = MgrGVPlayer.STATUS.WATER_MAX;
		}
		// Water is written through SetVital, together with WATER_MAX and WATER_RECOVER_TIME.
		MgrGVPlayer.STATUS.SetVital(next, MgrGVPlayer.STATUS.WATER_MAX, MgrGVPlayer.STATUS.WATER_RECOVER_TIME);
		return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRANS_VALUE_FORM, new object[]
		{
			wATER.ToString(),
			next.ToString()
		});
	}

	/// <summary>
	/// Battle points are clamped to [0, 6].
	/// </summary>
	private string GetTransBtlPointMsg(int nNum)
	{
		int bTL_POINT = MgrGVPlayer.PVP.BTL_POINT;
		int next = MgrGVPlayer.PVP.BTL_POINT + nNum;
		if (next < 0)
		{
			next = 0;
		}
		if (next > 6)
		{
			next = 6;
		}
		// Example: 5 + 3 is capped, so the text reads "5 → 6" and 6 is stored.
		MgrGVPlayer.PVP.SetBtlPoint(next);
		return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRANS_VALUE_FORM, new object[]
		{
			bTL_POINT.ToString(),
			next.ToString()
		});
	}

	/// <summary>
	/// Morale is clamped to [0, 100] before the byte cast, so the cast cannot wrap.
	/// </summary>
	private string GetTransCrewQualityMsg(int nNum)
	{
		int cREW_QUALITY = MgrGVPlayer.FLEET.CREW_QUALITY;
		int next = MgrGVPlayer.FLEET.CREW_QUALITY + nNum;
		if (next < 0)
		{
			next = 0;
		}
		if (next > 100)
		{
			next = 100;
		}
		// Example: morale 95 with +10 is capped and shown in percent form as 95 to 100.
		MgrGVPlayer.FLEET.SetCrewQuality((byte)next);
		return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRANS_PERCENT_FORM, new object[]
		{
			cREW_QUALITY.ToString(),
			next.ToString()
		});
	}

	/// <summary>
	/// Crew is clamped to [1, GetTotalCrewMax()], so a loss never leaves the ship with no crew.
	/// </summary>
	private string GetTransCrewMsg(int nNum)
	{
		int cREW_NUM = MgrGVPlayer.FLEET.CREW_NUM;
		int next = MgrGVPlayer.FLEET.CREW_NUM + nNum;
		if (next < 1)
		{
			next = 1;
		}
		if (next > MgrGVPlayer.FLEET.GetTotalCrewMax())
		{
			next = MgrGVPlayer.FLEET.GetTotalCrewMax();
		}
		// next lies between 1 and GetTotalCrewMax here, so the ushort cast keeps the value
		// whenever that maximum fits in a ushort.
		MgrGVPlayer.FLEET.SetCrewNum((ushort)next);
		return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRANS_VALUE_FORM, new object[]
		{
			cREW_NUM.ToString(),
			next.ToString()
		});
	}

	/// <summary>
	/// Cargo is only floored at 0 and has no upper clamp. The result is written back through SetNum
	/// by nID.
	/// </summary>
	private string GetTransCargoMsg(S_INFO_TRADE_HAVE rInfoHave, int nID, int nNum)
	{
		// The before value comes from the held entry passed in, while the write goes by nID.
		// OnCreate passes the same TARGET_ID it used to find that entry.
		int prev = rInfoHave.NUM;
		int next = rInfoHave.NUM + nNum;
		if (next < 0)
		{
			next = 0;
		}
		MgrGVPlayer.TRADEGOODS_LIST.SetNum(nID, next);
		return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRANS_VALUE_FORM, new object[]
		{
			prev.ToString(),
			next.ToString()
		});
	}

	/// <summary>
	/// Shows and applies ship condition for the ship at fleet order nID. The new value is clamped
	/// to [10, 100], so damage never takes condition below 10. Example: condition 25 with nNum -20
	/// gives "25 → 10". An empty order slot returns an empty string and changes nothing.
	/// </summary>
	private string GetTransShipHPMsg(int nID, int nNum)
	{
		S_INFO_SHIP shipInfoByOrder = this.GetShipInfoByOrder(nID);
		if (shipInfoByOrder == null)
		{
			return string.Empty;
		}
		int cONDITION = shipInfoByOrder.CONDITION;
		int next = shipInfoByOrder.CONDITION + nNum;
		if (next < 10)
		{
			next = 10;
		}
		if (next > 100)
		{
			next = 100;
		}
		// next is between 10 and 100, so the byte cast keeps the value. The write searches the
		// ship list by UID.
		this.SetShipHP(shipInfoByOrder.UID, (byte)next);
		return MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TRANS_PERCENT_FORM, new object[]
		{
			cONDITION.ToString(),
			next.ToString()
		});
	}

	/// <summary>
	/// Only formats the amount into the gold-add message; unlike the other GetTrans helpers it
	/// writes no status value.
	/// </summary>
	private string GetTransSilverMsg(int nNum)
	{
		return MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_GOLD_ADD, new object[]
		{
			nNum
		});
	}

	private S_INFO_SHIP GetShipInfoByOrder(int nOrder)
	{
		// A null or zero UID for the order counts as an empty slot and gives null, which
		// SetShipInfo and GetTransShipHPMsg treat as nothing to draw or change.
		S_INFO_UID shipUIDbyOrder = MgrGVPlayer.FLEET.GetShipUIDbyOrder(nOrder);
		if (shipUIDbyOrder == (S_INFO_UID)null || shipUIDbyOrder.IsZero())
		{
			return null;
		}
		return MgrGVPlayer.SHIP_LIST.GetShipByUID(shipUIDbyOrder);
	}

	private void SetShipHP(S_INFO_UID rUID, byte nNext)
	{
		// Linear search by UID: the first match gets the new condition, and an unknown UID changes
		// nothing.
		for (int i = 0; i < MgrGVPlayer.SHIP_LIST.SHIP_ARRAY.Count; i++)
		{
			if (MgrGVPlayer.SHIP_LIST.SHIP_ARRAY[i].UID == rUID)
			{
				MgrGVPlayer.SHIP_LIST.SHIP_ARRAY[i].SetCondition(nNext);
				return;
			}
		}
	}

	protected bool IsHaveSkill(GVCPVoyageResultText rParam)
	{
		// Both skill id and order must be nonzero for the skill row to show.
		return rParam != null && !(rParam.LOG.SKILL_ID == 0) && !(rParam.LOG.SKILL_ORDER == 0);
	}

	/// <summary>
	/// With a valid skill, the panel uses a two-row box with the skill on row 0, and nIndex is
	/// raised so the reward goes on row 1. Otherwise it uses a single box and row 0.
	/// </summary>
	protected WndBase MakeSeaSkillBaseWindow(GVCPVoyageResultText rParam, E_SYS_TEXTCG eTextCG, ref int nIndex)
	{
		if (rParam == null)
		{
			return this.MakeSingleBox(eTextCG, 1f);
		}
		if (!this.IsHaveSkill(rParam))
		{
			return this.MakeSingleBox(eTextCG, 1f);
		}
		// The header becomes SKILL_EMIT at scale 0.8, replacing the graphic passed in, so a reward
		// found through a skill shows the skill graphic instead of the get graphic.
		WndBase wndBase = this.MakeMultiBox(E_SYS_TEXTCG.SKILL_EMIT, 0.8f);
		this.SetBoxInfoSkill(wndBase, rParam);
		nIndex++;
		return wndBase;
	}
}
