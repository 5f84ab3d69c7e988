/*
 * Runs officer and ship skills for a fleet battle: it picks which skill each side fires at each
 * fire-phase step, applies the picked effects to single ships or whole fleets, and counts how
 * often each ally officer's skill fires. InitMember must run first, because it stores the two
 * fleets that every other method walks and it empties all pick tables. In a normal battle,
 * PreChoiceFirePhaseSkill and DecideFirePhaseSkill record one skill and one user ship per phase
 * and side, and ApplySkill then reads those picks phase by phase through ApplySkillFire.
 * GetAlgoPhaseSkill and ApplySkillPhaseAlgo serve battle-phase timings and act on a given pair of
 * ships instead of on stored picks. Raid battles store ally picks by ship order through
 * CalcRaidBtlFirePhaseSkillAlly and the boss pick through CalcRaidBtlFirePhaseSkillBoss;
 * ApplySkillRaidBtl then scales and applies them, and ClearSkillData resets the round.
 */
using System.Collections.Generic;

public class BtlSkillFunc
{
	/// <summary>
	/// Steps of the fire phase that a skill can be tied to; INVALID marks a timing that maps to no
	/// step, and callers skip such skills.
	/// </summary>
	public enum E_PHASE
	{
		INVALID,
		FIRE_START,
		FIRE_ATTACK,
		FIRE_DAMAGE,
		FIRE_END,
	}

	/// <summary>
	/// Fleets as passed to InitMember, null until then; GetAllyArray and GetEnemyArray swap the two
	/// by side, so fleet effects land on the user's own team.
	/// </summary>
	protected S_LIST_BTL_SHIP												m_arAlly					;
	protected S_LIST_BTL_SHIP												m_arEnemy					;

	/// <summary>
	/// One chosen skill per phase for each side; the matching m_htSkillUser table holds the ship
	/// that fires it under the same phase key, and both are always added together, so a phase
	/// present in one is present in the other.
	/// </summary>
	protected Dictionary<E_PHASE, S_INFO_SKILL>								m_htActiveAlly				;
	protected Dictionary<E_PHASE, S_INFO_SKILL>								m_htActiveEnemy				;
	protected Dictionary<E_PHASE, S_BTL_SHIP>								m_htSkillUserAlly			;
	protected Dictionary<E_PHASE, S_BTL_SHIP>								m_htSkillUserEnemy			;
	/// <summary>
	/// Fire count per ally officer UID, written only by RegistUseSkilCnt and handed out through
	/// SKILL_USE_OFFICER.
	/// </summary>
	protected Dictionary<S_INFO_UID, int>									m_htUseCntAlly				;
	/// <summary>
	/// Raid-battle ally picks keyed by ship ORDER, at most one per order; GetRaidBtlSkillAlly turns
	/// the orders back into ships with FindByOrder.
	/// </summary>
	protected Dictionary<int, S_INFO_SKILL>									m_htRaidSkillAlly			;

	/// <summary>
	/// Allocates the six tables empty; the fleet fields stay null until InitMember is called.
	/// </summary>
	public BtlSkillFunc()
	{
		m_htActiveAlly = new Dictionary<E_PHASE, S_INFO_SKILL>();
		m_htActiveEnemy = new Dictionary<E_PHASE, S_INFO_SKILL>();
		m_htSkillUserAlly 	= new Dictionary<E_PHASE, S_BTL_SHIP>();
		m_htSkillUserEnemy 	= new Dictionary<E_PHASE, S_BTL_SHIP>();
		m_htUseCntAlly = new Dictionary<S_INFO_UID, int>();
		m_htRaidSkillAlly = new Dictionary<int, S_INFO_SKILL>();
	}

	/// <summary>
	/// Each of these eight getters returns the skill picked for its phase and side, or null when
	/// none was registered, in which case ApplySkillFire receives null and does nothing.
	/// </summary>
	public S_INFO_SKILL FIRE_START_ALLY
	{
		get
		{
			return GetSkillAlly(E_PHASE.FIRE_START);
		}
	}

	public S_INFO_SKILL FIRE_ATTACK_ALLY
	{
		get
		{
			return GetSkillAlly(E_PHASE.FIRE_ATTACK);
		}
	}

	public S_INFO_SKILL FIRE_DAMAGE_ALLY
	{
		get
		{
			return GetSkillAlly(E_PHASE.FIRE_DAMAGE);
		}
	}

	public S_INFO_SKILL FIRE_END_ALLY
	{
		get
		{
			return GetSkillAlly(E_PHASE.FIRE_END);
		}
	}

	public S_INFO_SKILL FIRE_START_ENEMY
	{
		get
		{
			return GetSkillEnemy(E_PHASE.FIRE_START);
		}
	}

	public S_INFO_SKILL FIRE_ATTACK_ENEMY
	{
		get
		{
			return GetSkillEnemy(E_PHASE.FIRE_ATTACK);
		}
	}

	public S_INFO_SKILL FIRE_DAMAGE_ENEMY
	{
		get
		{
			return GetSkillEnemy(E_PHASE.FIRE_DAMAGE);
		}
	}

	public S_INFO_SKILL FIRE_END_ENEMY
	{
		get
		{
			return GetSkillEnemy(E_PHASE.FIRE_END);
		}
	}

	/// <summary>
	/// Returns the field itself, so a caller holding it sees later counts and sees it emptied when
	/// InitMember calls Clear on the same object.
	/// </summary>
	public Dictionary<S_INFO_UID, int> SKILL_USE_OFFICER
	{
		get
		{
			return m_htUseCntAlly;
		}
	}

	/// <summary>
	/// Also the field itself; its entries last until InitMember or ClearSkillData clears them.
	/// </summary>
	public Dictionary<int, S_INFO_SKILL> RAID_SKILL_ALLY
	{
		get
		{
			return m_htRaidSkillAlly;
		}
	}

	/// <summary>
	/// Must run before any pick or apply call, since the other methods read both fleet fields
	/// directly.
	/// </summary>
	public void InitMember(S_LIST_BTL_SHIP arAlly, S_LIST_BTL_SHIP arEnemy)
	{
		m_arAlly = arAlly;
		m_arEnemy = arEnemy;	

		// Clears all picks and counts so that each battle starts empty.
		m_htActiveAlly.Clear();
		m_htActiveEnemy.Clear();
		m_htSkillUserAlly.Clear();
		m_htSkillUserEnemy.Clear();
		m_htUseCntAlly.Clear();
		m_htRaidSkillAlly.Clear();
	}

	/// <summary>
	/// スキル情報取得 (味方)
	/// </summary>
	private S_INFO_SKILL GetSkillAlly(E_PHASE ePhase)
	{
		// Returns null for a phase with no ally pick instead of indexing a missing key, which
		// would throw.
		if(!m_htActiveAlly.ContainsKey(ePhase))
		{
			return null;
		}

		return m_htActiveAlly[ePhase];
	}
	
	/// <summary>
	/// スキル情報取得 (敵)
	/// </summary>
	private S_INFO_SKILL GetSkillEnemy(E_PHASE ePhase)
	{
		if(!m_htActiveEnemy.ContainsKey(ePhase))
		{
			return null;
		}
		
		return m_htActiveEnemy[ePhase];		
	}
	
	/// <summary>
	/// スキル発動艦艇 (味方)
	/// </summary>
	public S_BTL_SHIP GetSkillUserAlly(E_PHASE ePhase)
	{	
		// Null when no ally ship was registered for the phase; because the ship and skill tables
		// share keys, this is null exactly when the FIRE_*_ALLY getter for that phase is null.
		if(!m_htSkillUserAlly.ContainsKey(ePhase))
		{
			return null;
		}

		return m_htSkillUserAlly[ePhase];
	}
	
	/// <summary>
	/// スキル発動艦艇 (敵)
	/// </summary>	
	public S_BTL_SHIP GetSkillUserEnemy(E_PHASE ePhase)
	{
		if(!m_htSkillUserEnemy.ContainsKey(ePhase))
		{
			return null;
		}

		return m_htSkillUserEnemy[ePhase];
	}

	/// <summary>
	/// スキル適用
	/// </summary>
	public void ApplySkill(E_PHASE ePhase)
	{
		// For each phase the ally pick is applied before the enemy pick, so when both set the same
		// ship field, such as a reserved trouble, the enemy's value can be the one left. INVALID
		// reaches the default branch and only logs.
		switch (ePhase)
		{	
		case E_PHASE.FIRE_START:
			ApplySkillFire(GetSkillUserAlly(ePhase), FIRE_START_ALLY);
			ApplySkillFire(GetSkillUserEnemy(ePhase), FIRE_START_ENEMY);
			break;
		
		case E_PHASE.FIRE_ATTACK:
			ApplySkillFire(GetSkillUserAlly(ePhase), FIRE_ATTACK_ALLY);
			ApplySkillFire(GetSkillUserEnemy(ePhase), FIRE_ATTACK_ENEMY);
			break;
		
		case E_PHASE.FIRE_DAMAGE:
			ApplySkillFire(GetSkillUserAlly(ePhase), FIRE_DAMAGE_ALLY);
			ApplySkillFire(GetSkillUserEnemy(ePhase), FIRE_DAMAGE_ENEMY);
			break;
			
		case E_PHASE.FIRE_END:
			ApplySkillFire(GetSkillUserAlly(ePhase), FIRE_END_ALLY);
			ApplySkillFire(GetSkillUserEnemy(ePhase), FIRE_END_ENEMY);
			break;
			
		default:
			UnityEngine.Debug.LogError("Add case");
			break;
		}
	}

	/// <summary>
	/// Scans one side's ships for skills timed to a fire-phase step and registers the first one
	/// that passes for each phase. Officer slot 0 is scanned for every kind and ship before slot 1,
	/// so a slot-0 skill always beats a slot-1 skill for the same phase. Within a slot, battle
	/// skills on every ship are tried before trade skills, and trade before explore.
	/// </summary>
	public void PreChoiceFirePhaseSkill(E_BATTLE_SIDE eSide)
	{
		// スキル区分
		E_SKILL_KIND[] arKind = 
		{
			E_SKILL_KIND.BATTLE,
			E_SKILL_KIND.TRADE,
			E_SKILL_KIND.EXPLORE
		};

		// Any side other than ALLY reads the enemy fleet.
		S_LIST_BTL_SHIP arAllyOrEnemy = (eSide == E_BATTLE_SIDE.ALLY) ? m_arAlly : m_arEnemy;
		
		// オフィサー
		for (int ix2 = 0; ix2 < 2; ++ix2)
		{
			// スキル種類ごとの発動判定
			foreach (E_SKILL_KIND eKind in arKind)
			{
				foreach (S_BTL_SHIP rShip in arAllyOrEnemy) 
				{
					int nSkillID = 0;
					int nSkillLv = 0;

					if(eKind == E_SKILL_KIND.BATTLE){

						// Slot 1 always fires at level 1; only slot 0 uses the stored level.
						nSkillID = (ix2 == 0) ? rShip.SKILL_ID : rShip.SKILL_ID2;
						nSkillLv = (ix2 == 0) ? rShip.SKILL_LV : 1;

					}else if(eKind == E_SKILL_KIND.TRADE){

						TrdOfficer rTrade = rShip.TRD_OFFICER;
						// A ship without a trade officer is skipped for the trade kind only; its
						// other kinds are still scanned in their own passes.
						if (rTrade == null) continue;

						nSkillID = (ix2 == 0) ? rTrade.SKILL_ID : rTrade.SKILL_ID2;
						nSkillLv = (ix2 == 0) ? rTrade.SKILL_LV : 1;

					}else if(eKind == E_SKILL_KIND.EXPLORE){

						AdvOfficer rExplore = rShip.ADV_OFFICER;
						if (rExplore == null) continue;
						
						nSkillID = (ix2 == 0) ? rExplore.SKILL_ID : rExplore.SKILL_ID2;
						nSkillLv = (ix2 == 0) ? rExplore.SKILL_LV : 1;
					}
					
					S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(nSkillID);
					if (rFixSkill == null) continue;												// 無効スキル
					
					// タイミング判定
					E_PHASE ePhaseTo = TimingToPhase((E_SKILL_TIMING)rFixSkill.TIMING);
					// Timings outside the four fire-phase steps drop out here, so battle-phase
					// skills are left to GetAlgoPhaseSkill.
					if (ePhaseTo == E_PHASE.INVALID) continue;										// 無効タイミング

					// 外部条件判定
					if (rFixSkill.IsMatchKind(eKind) == false) continue;				// スキル種類

					// The condition in the effect's first extra slot, such as officer gender or
					// opposing nation, must hold before the roll is made.
					if (this.CheckSkillEmitExtraParam(rShip, rFixSkill) == false) continue;			// 判定条件

					// 判定
					S_INFO_SKILL rSkill = new S_INFO_SKILL(nSkillID, nSkillLv);

					// Both sides roll with the first flag set to true and a boost of 0; only the
					// battle-phase path passes a rarity boost.
					if(rSkill.JudgeEmit(true, 0) == false) continue;

					// 適用予定リストに登録
					if (this.PreRegistSkill(ePhaseTo, rShip, rSkill, eSide) == false) continue;

					// Reached only when PreRegistSkill placed the pick; a phase already taken, or
					// FIRE_DAMAGE, skips both the count and the log. Only the ally side records
					// use.
					if(eSide == E_BATTLE_SIDE.ALLY){ 
						this.RegistUseSkilCnt(rShip, eKind);	// 使用スキル数
					}

					UnityEngine.Debug.Log("SKILL_ID_PRE_APPLY : " + nSkillID);
				}
			}
		}
	}
	
	/// <summary>
	/// スキル発動決定
	/// </summary>
	public void DecideFirePhaseSkill(E_BATTLE_SIDE eSide)
	{
		// スキル区分
		E_SKILL_KIND[] arKind = 
		{
			E_SKILL_KIND.BATTLE,
			E_SKILL_KIND.TRADE,
			E_SKILL_KIND.EXPLORE
		};
		
		// Same scan as PreChoiceFirePhaseSkill, but RegistSkill accepts only FIRE_DAMAGE, so this
		// fills the damage-phase slot the pre-choice leaves open. A counter skill is checked only
		// against picks the other side already holds, and a rejected counter lets a later ship's
		// skill take the slot.
		S_LIST_BTL_SHIP arAllyOrEnemy = (eSide == E_BATTLE_SIDE.ALLY) ? m_arAlly : m_arEnemy;
		
		// オフィサー
		for (int ix2 = 0; ix2 < 2; ++ix2)
		{
			// スキル種類ごとの発動判定
			foreach (E_SKILL_KIND eKind in arKind)
			{
				foreach (S_BTL_SHIP rShip in arAllyOrEnemy) 
				{
					int nSkillID = 0;
					int nSkillLv = 0;

					if(eKind == E_SKILL_KIND.BATTLE){

						nSkillID = (ix2 == 0) ? rShip.SKILL_ID : rShip.SKILL_ID2;
						nSkillLv = (ix2 == 0) ? rShip.SKILL_LV : 1;
						
					}else if(eKind == E_SKILL_KIND.TRADE){
						
						TrdOfficer rTrade = rShip.TRD_OFFICER;
						if (rTrade == null) continue;
						
						nSkillID = (ix2 == 0) ? rTrade.SKILL_ID : rTrade.SKILL_ID2;
						nSkillLv = (ix2 == 0) ? rTrade.SKILL_LV : 1;

					}else if(eKind == E_SKILL_KIND.EXPLORE){

						AdvOfficer rExplore = rShip.ADV_OFFICER;
						if (rExplore == null) continue;
						
						nSkillID = (ix2 == 0) ? rExplore.SKILL_ID : rExplore.SKILL_ID2;
						nSkillLv = (ix2 == 0) ? rExplore.SKILL_LV : 1;
					}

					S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(nSkillID);
					if (rFixSkill == null) continue;						// 無効スキル
					
					// タイミング判定
					E_PHASE ePhaseTo = TimingToPhase((E_SKILL_TIMING)rFixSkill.TIMING);
					if (ePhaseTo == E_PHASE.INVALID) continue;				// 無効タイミング
					
					// 外部条件判定
					if (rFixSkill.IsMatchKind(eKind) == false) continue;	// スキル種類
					
					if (this.CheckSkillEmitExtraParam(rShip, rFixSkill) == false) continue; // 判定条件

					// 判定
					S_INFO_SKILL rSkill = new S_INFO_SKILL(nSkillID, nSkillLv);
					if(rSkill.JudgeEmit(true, 0) == false) continue;
					
					// 適用リストに登録
					if (this.RegistSkill(ePhaseTo, rShip, rSkill, eSide) == false) continue;

					if(eSide == E_BATTLE_SIDE.ALLY){ 
						this.RegistUseSkilCnt(rShip, eKind);	// 使用スキル数
					}

					UnityEngine.Debug.Log("SKILL_ID_APPLY : " + nSkillID);
				}
			}
		}
	}

	/// <summary>
	/// アルゴリズム用スキル内容反映
	/// </summary>
	public void ApplySkillPhaseAlgo(S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy, S_INFO_SKILL rSkill)
	{
		// Applies one skill straight to the given pair of ships, with rAlly as the user's side and
		// rEnemy as the target side; nothing is stored in the tables. The same table value raises
		// or cuts, negated for the down and decrease kinds: param 15 for ENEMY_MORAL_DOWN calls
		// AddRatioMoral(-15) on rEnemy.
		if(rSkill == null) return;
		
		S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(rSkill.SKILL_ID);
		if (rFixSkill == null) return;
		
		S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
		if (rEffect == null) return;

		// Skill levels start at 1 and the effect table at index 0.
		int nParam = rEffect.GetEffectParam(rSkill.SKILL_LV - 1);

		switch (rEffect.GetKind())
		{
		case E_SKILL_EFF_CONTENTS.ALLY_MORAL_UP:
			rAlly.AddRatioMoral(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ENEMY_MORAL_DOWN:
			rEnemy.AddRatioMoral(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ATTACK_POWER_UP:
			rAlly.AddRatioAtk(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ATTACK_DAMAGE_DOWN:
			rAlly.AddRatioDef(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_UP:
			rAlly.AddRatioDmgBody(nParam);
			break;

		case E_SKILL_EFF_CONTENTS.CRUE_DAMAGE_UP:
			rAlly.AddRatioDmgCrew(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_DECREASE:
			rAlly.AddRatioRecvDmgBody(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.CRUE_DAMAGE_DECREASE:
			rAlly.AddRatioRecvDmgCrew(-nParam);
			break;
			
		// Each trouble effect reserves its trouble on rEnemy and lowers its trouble ratios:
		// confusion cuts both attack and defense, fire only defense, smoke only attack.
		case E_SKILL_EFF_CONTENTS.ADD_CONFUSION_EFFECT:
			rEnemy.RESERVER_TROUBLE = E_SHIP_TROUBLE.CONFUSE;
			rEnemy.AddRatioTroubleAtk(-nParam);
			rEnemy.AddRatioTroubleDef(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ADD_FIRE_EFFECT:
			rEnemy.RESERVER_TROUBLE = E_SHIP_TROUBLE.FIRE;
			rEnemy.AddRatioTroubleDef(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ADD_SMOKE_EFFECT:
			rEnemy.RESERVER_TROUBLE = E_SHIP_TROUBLE.SMOKE;
			rEnemy.AddRatioTroubleAtk(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_RECOVERY:
			rAlly.AddRatioRecoverBody(nParam);
			break;

		case E_SKILL_EFF_CONTENTS.CREW_DAMAGE_RECOVERY:
			rAlly.AddRatioRecoverCrew(nParam);
			break;
			
		// The effect-clearing kinds only reserve RECOVER on the ship; unlike the fleet path, no
		// trouble is cleared at once.
		case E_SKILL_EFF_CONTENTS.EFFECT_RECOVERY:
			rAlly.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;
			break;
			
		case E_SKILL_EFF_CONTENTS.CHANGE_TACTICS:
			rEnemy.IsRUMOR = true;
			break;
			
		case E_SKILL_EFF_CONTENTS.ARMOR_EFFECT_DOWN:
			rEnemy.IgnoreShipPartArmor(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.CANNON_EFFECT_DOWN:
			rEnemy.IgnoreShipPartCannon(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ARMOR_EFFECT_UP:
			rAlly.IgnoreShipPartArmor(nParam);
			break;

		case E_SKILL_EFF_CONTENTS.ALL_DAMAGE_RECOVERY:
			rAlly.AddRatioRecoverBody(nParam);
			rAlly.AddRatioRecoverCrew(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_FIRE_EFFECT:
			rAlly.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_SMOKE_EFFECT:
			rAlly.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;			
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_CONFUSION_EFFECT:
			rAlly.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;		
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_ALL_EFFECT:
			rAlly.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;
			break;
			
		// Kinds with no case here, such as CANCEL_MORAL_DOWN, leave both ships unchanged.
		default:
			break;
		}
	}
	
	/// <summary>
	/// アルゴリズム用スキル発動候補取得
	/// </summary>
	public S_INFO_SKILL GetAlgoPhaseSkill(S_BTL_SHIP rShip, E_SKILL_TIMING eTiming)
	{
		// スキル区分
		E_SKILL_KIND[] arKind = 
		{
			E_SKILL_KIND.BATTLE,
			E_SKILL_KIND.TRADE,
			E_SKILL_KIND.EXPLORE
		};
		
		// 副官・探索官スキルの候補リスト
		List<S_INFO_SKILL>[] arListBuf = new List<S_INFO_SKILL>[2];
		
		// オフィサー
		for (int ix2 = 0; ix2 < 2; ++ix2)
		{
			// Returns the one skill that fires for this ship at the given battle timing, or null.
			// Battle-kind skills are judged in place, while trade and explore skills go into a
			// per-slot buffer that is judged after both slots. Because the slot loop is outermost,
			// a slot-1 battle skill that fires is returned before any slot-0 trade or explore
			// candidate is tried.
			arListBuf[ix2] = new List<S_INFO_SKILL>(); 	// バッファ初期化
			
			// スキル種類ごとの発動判定
			foreach (E_SKILL_KIND eKind in arKind)
			{
				int nSkillID = 0;
				int nSkillLv = 0;
				
				if(eKind == E_SKILL_KIND.BATTLE){
					
					nSkillID 	= (ix2 == 0) ? rShip.SKILL_ID : rShip.SKILL_ID2;
					nSkillLv 	= (ix2 == 0) ? rShip.SKILL_LV : 1;
					
				}else if(eKind == E_SKILL_KIND.TRADE){
					
					TrdOfficer rTrade = rShip.TRD_OFFICER;
					// A missing trade officer skips only the trade kind for this slot, since the
					// continue acts on the kind loop.
					if (rTrade == null) continue;
					
					nSkillID = (ix2 == 0) ? rTrade.SKILL_ID : rTrade.SKILL_ID2;
					nSkillLv = (ix2 == 0) ? rTrade.SKILL_LV : 1;
					
				}else if(eKind == E_SKILL_KIND.EXPLORE){
					
					AdvOfficer rExplore = rShip.ADV_OFFICER;
					if (rExplore == null) continue;
					
					nSkillID = (ix2 == 0) ? rExplore.SKILL_ID : rExplore.SKILL_ID2;
					nSkillLv = (ix2 == 0) ? rExplore.SKILL_LV : 1;
				}
				
				// 外部条件判定
				S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(nSkillID);
				// Unlike the fire-phase scans, timing is not checked here;
				// MakeAlgoPhaseSkillJudgeTiming checks it when each candidate is judged.
				if (rFixSkill == null) continue;
				
				// スキル種類
				if (rFixSkill.IsMatchKind(eKind) == false) continue;

				if(eKind == E_SKILL_KIND.BATTLE){

					// Battle-kind skills return at once, so they take priority over trade and
					// explore candidates collected in the buffers.
					S_INFO_SKILL rSkillByTiming = this.MakeAlgoPhaseSkillJudgeTiming(nSkillID, nSkillLv, rShip, eTiming, (rShip.SIDE == E_BATTLE_SIDE.ENEMY) ? false : true);
					// A battle skill that fails timing, extra conditions or the roll just moves on
					// to the next kind.
					if(rSkillByTiming == null) continue;

					// The use is counted before returning; RegistUseSkilCnt ignores enemy and
					// rental ships.
					this.RegistUseSkilCnt(rShip, eKind);	// 使用スキル数

					UnityEngine.Debug.Log("SKILL_ID_APPLY : " + nSkillID);

					return rSkillByTiming;					// 戦闘イベント

				}else{

					// Buffered candidates have not been rolled yet, so adding one here does not
					// mean it fires.
					arListBuf[ix2].Add(new S_INFO_SKILL(nSkillID, nSkillLv));
				}
			}
		}
		
		// 副官か探索官の優先度が高いスキルを選択
		foreach(List<S_INFO_SKILL> arList in arListBuf){

			// Candidates are sorted by emit probability ascending, and the first one that passes
			// the timing and roll is used. Slot 0 candidates are always tried before slot 1.
			arList.Sort(S_INFO_SKILL.CompareProbAsc);

			foreach(S_INFO_SKILL rSkillBuf in arList){

				// Any side other than ENEMY is judged with the ally-phase flag set.
				S_INFO_SKILL rSkill = this.MakeAlgoPhaseSkillJudgeTiming(rSkillBuf.SKILL_ID, rSkillBuf.SKILL_LV, rShip, eTiming, (rShip.SIDE == E_BATTLE_SIDE.ENEMY) ? false : true);

				if(rSkill == null) continue;

				// The kind used for counting is read from master data, because the buffer does not
				// keep which officer a candidate came from.
				S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(rSkill.SKILL_ID);
				if (rFixSkill == null) continue;

				this.RegistUseSkilCnt(rShip, (E_SKILL_KIND)rFixSkill.KIND);		// 使用スキル数

				UnityEngine.Debug.Log("SKILL_ID_APPLY : " + rSkillBuf.SKILL_ID);

				return rSkill;
			}
		}

		// Null means no skill fired and no use was counted.
		return null;
	}

	/// <summary>
	/// スキル使用記録 (味方)
	/// </summary>
	public void RegistUseSkilCnt(S_BTL_SHIP rShip, E_SKILL_KIND eKind = E_SKILL_KIND.BATTLE)
	{
		// Records one use for the officer behind the given kind on this ship; called from every
		// pick path, with the side filter below deciding whether anything is stored.
		if (rShip == null) return;
		
		S_INFO_UID rInfoUID = null;

		switch (eKind)
		{
		case E_SKILL_KIND.BATTLE:
			// Battle skills are credited to the ship's OFFICER_UID, and trade and explore skills
			// to their own officer's UID.
			rInfoUID = rShip.OFFICER_UID;
			break;

		case E_SKILL_KIND.EXPLORE:
			if (rShip.ADV_OFFICER == null) return;
			rInfoUID = rShip.ADV_OFFICER.UID;
			break;

		case E_SKILL_KIND.TRADE:
			if (rShip.TRD_OFFICER == null) return;
			rInfoUID = rShip.TRD_OFFICER.UID;
			break;

		default:
			// Any other kind records nothing.
			return;
		}

		// Only non-rental ally officers with a UID are counted; enemy and rental use is ignored.
		if (rShip.SIDE != E_BATTLE_SIDE.ALLY) return;
		if (rShip.IsRENTAL) return;
		if (rInfoUID == null) return;

		// The count starts at 1 on first use and rises by one on each later use by the same UID.
		if (m_htUseCntAlly.ContainsKey(rInfoUID) == false)
		{
			m_htUseCntAlly.Add(rInfoUID, 1);
		}
		else
		{
			m_htUseCntAlly[rInfoUID]++;
		}
	}

	/// <summary>
	/// 砲撃開始フェイズの艦艇戦スキル効果を反映
	/// </summary>	
	public void AdjustShipSkillFireStart()
	{
		// Only ally ships get SetShipSkillEffectForFire; enemy ships are not touched here.
		foreach(S_BTL_SHIP rShip in m_arAlly){

			rShip.SetShipSkillEffectForFire();

		}
	}

	/// <summary>
	/// スキル適用(団体戦ボスの)
	/// </summary>
	public void ApplySkillRaidBtl(E_PHASE ePhase)
	{
		// キーで引く
		Dictionary<S_BTL_SHIP, S_INFO_SKILL> htRaidSkillAlly = GetRaidBtlSkillAlly(ePhase);
		// Applies the stored raid ally picks for one phase, then the boss's enemy pick. A first
		// pass counts how many ally ships posted each skill id; a second pass scales each pick's
		// table value by that count and applies it once per posting ship. For example, three ships
		// posting skill 7 give htPostCnt[7] = 3.
		Dictionary<int, int> htPostCnt = new Dictionary<int, int>();

		//　同じSkillIdを何回使っているか調べておく
		foreach (KeyValuePair<S_BTL_SHIP, S_INFO_SKILL> pair in htRaidSkillAlly)
		{
			// Key いらない
			int nSkillId = pair.Value.SKILL_ID;
			if (htPostCnt.ContainsKey(nSkillId))
			{
				htPostCnt[nSkillId]++;
			}
			else
			{
				htPostCnt.Add(nSkillId, 1);
			}
		}

		foreach (KeyValuePair<S_BTL_SHIP, S_INFO_SKILL> pair in htRaidSkillAlly)
		{
			int nSkillId = pair.Value.SKILL_ID;
			int nSkillLv = pair.Value.SKILL_LV;

			// Every id was counted in the first pass, so this check and the zero check below only
			// log and skip.
			if (htPostCnt.ContainsKey(nSkillId) == false)
			{
				UnityEngine.Debug.LogError("ERROR:RAID BOSS BTL SKILL");
				continue;
			}

			int nPostCnt = htPostCnt[nSkillId];

			if (nPostCnt == 0)
			{
				// 0はないはずだから...
				UnityEngine.Debug.LogError("ERROR:RAID BOSS BTL SKILL ZERO");
				continue;
			}

			// 同じスキルを複数の人が使っていた場合，効果が増える
			// MasterDataのMakeBonusContent参照
			// param
			S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(nSkillId);
			if (rFixSkill == null) continue;

			S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
			if (rEffect == null) continue;

			// Levels map to the table as elsewhere, with level 1 reading index 0.
			int nParam = rEffect.GetEffectParam(nSkillLv - 1);

			if (rEffect.GetKind() == E_SKILL_EFF_CONTENTS.ADD_CONFUSION_EFFECT
				|| rEffect.GetKind() == E_SKILL_EFF_CONTENTS.ADD_FIRE_EFFECT
				|| rEffect.GetKind() == E_SKILL_EFF_CONTENTS.ADD_SMOKE_EFFECT)
			{
				// For raid battles the trouble effects are turned into a keep-percentage for the
				// boss's trouble ratio, so param 30 becomes 70 and the ratio below is multiplied
				// by 70/100.
				nParam = 100 - nParam;
			}

			// With a single poster the value is used as read; the trouble kinds are never scaled,
			// whatever the count.
			if (nPostCnt > 1)
			{
				switch (rEffect.GetKind())
				{
					case E_SKILL_EFF_CONTENTS.ALLY_MORAL_UP:
					case E_SKILL_EFF_CONTENTS.ENEMY_MORAL_DOWN:
					case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_RECOVERY:
					case E_SKILL_EFF_CONTENTS.CREW_DAMAGE_RECOVERY:
					case E_SKILL_EFF_CONTENTS.ALL_DAMAGE_RECOVERY:
						UnityEngine.Debug.Log("MORAL BEFORE => " + nParam);
						// With more than one ship posting the same skill, morale and recovery
						// effects grow by one sixteenth per extra user and are capped at 100.
						// Example: param 20 with 5 users gives 20 * (1 + 4/16) = 25; param 90 with
						// 5 users gives 112.5, clamped to 100.
						nParam = (int)UnityEngine.Mathf.Min(100.0f, (float)(nParam * (1.0f + ((nPostCnt - 1) / 16.0f))));
						UnityEngine.Debug.Log("MORAL AFTER  => " + nParam);
						break;
					case E_SKILL_EFF_CONTENTS.ATTACK_POWER_UP:
					case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_UP:
					case E_SKILL_EFF_CONTENTS.CRUE_DAMAGE_UP:
					case E_SKILL_EFF_CONTENTS.ATTACK_DAMAGE_DOWN:
					case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_DECREASE:
					case E_SKILL_EFF_CONTENTS.CRUE_DAMAGE_DECREASE:
						UnityEngine.Debug.Log("ATK BEFORE => " + nParam);
						// Attack and damage effects grow by one fortieth per extra user with no
						// cap, and the cast truncates. Example: param 20 with 5 users gives 20 *
						// (1 + 4/40) = 22.
						nParam = (int)(nParam * (1.0f + ((nPostCnt - 1) / 40.0f)));
						UnityEngine.Debug.Log("ATK AFTER  => " + nParam);
						break;
					case E_SKILL_EFF_CONTENTS.ADD_FIRE_EFFECT:
					case E_SKILL_EFF_CONTENTS.ADD_SMOKE_EFFECT:
					case E_SKILL_EFF_CONTENTS.ADD_CONFUSION_EFFECT:
						break;
					// Other kinds log an error but keep the unscaled value and are still applied
					// below.
					default:
						UnityEngine.Debug.LogError("ERROR:RAID BOSS BTL SKILL");
						break;
				}
			}

			// convert
			S_BTL_SHIP rUser = pair.Key;
			// The raid target for trouble effects is always the enemy ship with order 1, whatever
			// ship the skill would normally pick.
			S_BTL_SHIP rEneDrama = m_arEnemy.FindByOrder(1);
			// GetAllyArray with ALLY gives the same m_arAlly, used for the effects whose target is
			// the whole fleet.
			S_LIST_BTL_SHIP arAlly = GetAllyArray(E_BATTLE_SIDE.ALLY);

			// A user ship that FindByOrder could not resolve comes through as a null key here and
			// is skipped.
			if (rUser == null || rEneDrama == null || arAlly == null) continue; // null

			// Each pair applies its own scaled value, so fleet-wide kinds add up per poster:
			// ALLY_MORAL_UP with param 20 posted by three ships scales to (int)22.5 = 22, and that
			// is added to every ally three times. Kinds with no case here, such as the armor,
			// cannon and cancel kinds, do nothing in raids.
			switch (rEffect.GetKind())
			{
				case E_SKILL_EFF_CONTENTS.ALLY_MORAL_UP:
					m_arAlly.AddRatioMoralAll(nParam);
					break;

				case E_SKILL_EFF_CONTENTS.ENEMY_MORAL_DOWN:
					m_arEnemy.AddRatioMoralAll(-nParam);
					break;

				case E_SKILL_EFF_CONTENTS.ATTACK_POWER_UP:
					rUser.AddRatioAtk(nParam);
					break;

				case E_SKILL_EFF_CONTENTS.ATTACK_DAMAGE_DOWN:
					rUser.AddRatioDef(nParam);
					break;

				case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_UP:
					rUser.AddRatioDmgBody(nParam);
					break;

				case E_SKILL_EFF_CONTENTS.CRUE_DAMAGE_UP:
					rUser.AddRatioDmgCrew(nParam);
					break;

				case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_DECREASE:
					// ALLY_SHIP as the target cuts damage on the posting ship alone; any other
					// target cuts it on the whole ally fleet. The recovery cases below split the
					// same way.
					if(rEffect.CONDITION_ID == (int)E_SKILL_EFF_OBJECT.ALLY_SHIP){
						rUser.AddRatioRecvDmgBody(-nParam);
					}else{
						arAlly.AddRatioRecvDmgBodyAll(-nParam);
					}
					break;

				case E_SKILL_EFF_CONTENTS.CRUE_DAMAGE_DECREASE:
					if(rEffect.CONDITION_ID == (int)E_SKILL_EFF_OBJECT.ALLY_SHIP){
						rUser.AddRatioRecvDmgCrew(-nParam);
					}else{
						arAlly.AddRatioRecvDmgCrewAll(-nParam);
					}
					break;

				case E_SKILL_EFF_CONTENTS.ADD_CONFUSION_EFFECT:
					rEneDrama.RESERVER_TROUBLE = E_SHIP_TROUBLE.CONFUSE;
					UnityEngine.Debug.Log("CONFUSE BEFORE => " + rEneDrama.RATIO_RAID_BTL_TROUBLE_CONFUSE);
					// The multiply runs before the divide so that integer division does not drop
					// the ratio to zero early. Repeated users each scale the ratio again, once per
					// pair in the loop.
					rEneDrama.RATIO_RAID_BTL_TROUBLE_CONFUSE *= nParam;
					rEneDrama.RATIO_RAID_BTL_TROUBLE_CONFUSE /= 100;
					UnityEngine.Debug.Log("CONFUSE AFTER => " + rEneDrama.RATIO_RAID_BTL_TROUBLE_CONFUSE);
					break;

				case E_SKILL_EFF_CONTENTS.ADD_FIRE_EFFECT:
					rEneDrama.RESERVER_TROUBLE = E_SHIP_TROUBLE.FIRE;
					UnityEngine.Debug.Log("FIRE BEFORE => " + rEneDrama.RATIO_RAID_BTL_TROUBLE_FIRE);
					// Example: a fire ratio of 100 with table param 30 becomes 100 * 70 / 100 =
					// 70, and a second posting ship takes it to 70 * 70 / 100 = 49.
					rEneDrama.RATIO_RAID_BTL_TROUBLE_FIRE *= nParam;
					rEneDrama.RATIO_RAID_BTL_TROUBLE_FIRE /= 100;
					UnityEngine.Debug.Log("FIRE AFTER => " + rEneDrama.RATIO_RAID_BTL_TROUBLE_FIRE);
					break;

				case E_SKILL_EFF_CONTENTS.ADD_SMOKE_EFFECT:
					rEneDrama.RESERVER_TROUBLE = E_SHIP_TROUBLE.SMOKE;
					UnityEngine.Debug.Log("FIRE BEFORE => " + rEneDrama.RATIO_RAID_BTL_TROUBLE_SMOKE);
					rEneDrama.RATIO_RAID_BTL_TROUBLE_SMOKE *= nParam;
					rEneDrama.RATIO_RAID_BTL_TROUBLE_SMOKE /= 100;
					UnityEngine.Debug.Log("FIRE AFTER => " + rEneDrama.RATIO_RAID_BTL_TROUBLE_SMOKE);
					break;

				case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_RECOVERY:
					if(rEffect.CONDITION_ID == (int)E_SKILL_EFF_OBJECT.ALLY_SHIP){
						rUser.AddRatioRecoverBody(nParam);
					}else{
						arAlly.AddRatioRecoverBodyAll(nParam);
					}
					break;

				case E_SKILL_EFF_CONTENTS.CREW_DAMAGE_RECOVERY:
					if(rEffect.CONDITION_ID == (int)E_SKILL_EFF_OBJECT.ALLY_SHIP){
						rUser.AddRatioRecoverCrew(nParam);
					}else{
						arAlly.AddRatioRecoverCrewAll(nParam);
					}
					break;

				case E_SKILL_EFF_CONTENTS.EFFECT_RECOVERY:
					if(rEffect.CONDITION_ID == (int)E_SKILL_EFF_OBJECT.ALLY_SHIP){
						rUser.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;
					}else{
						arAlly.ReserveTroubleAll(E_SHIP_TROUBLE.RECOVER);
					}
					break;

				case E_SKILL_EFF_CONTENTS.ALL_DAMAGE_RECOVERY:
					if(rEffect.CONDITION_ID == (int)E_SKILL_EFF_OBJECT.ALLY_SHIP){
						rUser.AddRatioRecoverBody(nParam);
						rUser.AddRatioRecoverCrew(nParam);
					}else{
						arAlly.AddRatioRecoverBodyAll(nParam);	
						arAlly.AddRatioRecoverCrewAll(nParam);
					}
					break;
			}
		}

		// ボス
		switch (ePhase)
		{	
		// Only the boss side goes through the stored-pick path here; the ally raid picks were
		// applied above instead of through m_htActiveAlly.
		case E_PHASE.FIRE_START:
			ApplySkillFire(GetSkillUserEnemy(ePhase), FIRE_START_ENEMY);
			break;

		case E_PHASE.FIRE_ATTACK:
			ApplySkillFire(GetSkillUserEnemy(ePhase), FIRE_ATTACK_ENEMY);
			break;

		case E_PHASE.FIRE_DAMAGE:
			ApplySkillFire(GetSkillUserEnemy(ePhase), FIRE_DAMAGE_ENEMY);
			break;

		case E_PHASE.FIRE_END:
			ApplySkillFire(GetSkillUserEnemy(ePhase), FIRE_END_ENEMY);
			break;

		default:
			UnityEngine.Debug.LogError("Add case");
			break;
		}
	}

	public void ClearSkillData()
	{
		// The ally active-skill tables and the use counts are kept, so ally state carries over
		// between raid rounds; only raid and enemy picks are reset.
		m_htRaidSkillAlly.Clear();
		m_htActiveEnemy.Clear();
		m_htSkillUserEnemy.Clear();
	}
	
	public Dictionary<S_BTL_SHIP, S_INFO_SKILL> GetRaidBtlSkillAllyFireStartAtk()
	{
		// Collects the raid ally picks whose timing maps to FIRE_START or FIRE_ATTACK into a new
		// map keyed by ship, built fresh on each call, with each ship found from its stored order
		// by FindByOrder at call time.
		Dictionary<S_BTL_SHIP, S_INFO_SKILL> htReturn = new Dictionary<S_BTL_SHIP, S_INFO_SKILL>();
		
		foreach (KeyValuePair<int, S_INFO_SKILL> pair in m_htRaidSkillAlly)
		{
			S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(pair.Value.SKILL_ID);
			if (rFixSkill == null) continue;
			// タイミング判定
			E_PHASE ePhase = TimingToPhase((E_SKILL_TIMING)rFixSkill.TIMING);
			switch (ePhase)
			{
				case E_PHASE.FIRE_START:
				case E_PHASE.FIRE_ATTACK:
					break;
				default:
					// A continue inside the switch continues the foreach, so picks for other
					// phases are skipped.
					continue;
			}
			// return
			htReturn.Add(m_arAlly.FindByOrder(pair.Key), pair.Value);
		}
		return htReturn;
	}

	public Dictionary<S_BTL_SHIP, S_INFO_SKILL> GetRaidBtlSkillAlly(E_PHASE eNeedPhase)
	{
		// Same lookup for a single phase; ApplySkillRaidBtl builds its work list from this.
		Dictionary<S_BTL_SHIP, S_INFO_SKILL> htReturn = new Dictionary<S_BTL_SHIP, S_INFO_SKILL>();
		foreach (KeyValuePair<int, S_INFO_SKILL> pair in m_htRaidSkillAlly)
		{
			S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(pair.Value.SKILL_ID);
			if (rFixSkill == null) continue;
			// タイミング判定
			E_PHASE ePhase = TimingToPhase((E_SKILL_TIMING)rFixSkill.TIMING);
			if (ePhase != eNeedPhase) continue;
			// return
			htReturn.Add(m_arAlly.FindByOrder(pair.Key), pair.Value);
		}
		return htReturn;
	}

	public void CalcRaidBtlFirePhaseSkillBoss()
	{
		// 相手はボスだけ
		foreach (S_BTL_SHIP rShip in m_arEnemy)
		{
			// Each enemy ship's main skill is rolled at its own level with the first flag off. No
			// extra-condition check is made on this side, officers are not read, and the first
			// skill to pass takes each phase.
			S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(rShip.SKILL_ID);
			if (rFixSkill == null) continue;

			// 外部条件判定
			S_INFO_SKILL rSkill = new S_INFO_SKILL(rShip.SKILL_ID, rShip.SKILL_LV);
			if (rSkill.JudgeEmit(false, 0) == false) continue;

			// タイミング判定は登録時にMapping
			// 適用予定リストに登録
			E_PHASE ePhaseTo = TimingToPhase((E_SKILL_TIMING)rFixSkill.TIMING);
			// False also means the phase was already held by an earlier boss ship.
			if (RegistSkillRaidBoss(ePhaseTo, rShip, rSkill, E_BATTLE_SIDE.ENEMY) == false) continue;
		}
	}

	/// <summary>
	/// Writes the boss pick into the enemy tables and refuses the ally side, so on the raid path
	/// these tables hold boss picks only.
	/// </summary>
	protected bool RegistSkillRaidBoss(E_PHASE _ePhase, S_BTL_SHIP _rShip, S_INFO_SKILL _rSkill, E_BATTLE_SIDE _eSide)
	{
		if (_ePhase == E_PHASE.INVALID) return false; // あり得ないか

		// 敵のみ
		if (_eSide == E_BATTLE_SIDE.ALLY) return false;

		bool bIsRegist = false;

		// The boss keeps only the first skill registered for each phase.
		if (m_htActiveEnemy.ContainsKey(_ePhase) == false)
		{
			m_htActiveEnemy.Add(_ePhase, _rSkill);
			m_htSkillUserEnemy.Add(_ePhase, _rShip);
			bIsRegist = true;
		}
		return bIsRegist;
	}

	/// <summary>
	/// Picks raid skills for living ally ships in two passes: the main skill at its stored level
	/// first, then the second skill at level 1. Only battle-kind skills timed to a fire step and
	/// free of trouble and cancel effects qualify. The first pass covers every ship before the
	/// second starts, so a ship whose main skill fires keeps it, and its second skill can only fill
	/// an order that is still empty.
	/// </summary>
	public void CalcRaidBtlFirePhaseSkillAlly()
	{
		foreach (S_BTL_SHIP rShip in m_arAlly)
		{
			// データ生きてる？
			if (rShip.IsAlive() == false) continue;

            S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(rShip.SKILL_ID);
            if (rFixSkill == null) continue;

			// レイド戦用スキルの判定
            if (this.IsValidSkillRaidBtl(rFixSkill) == false) continue;
			// 外部条件判定
			if (this.CheckSkillEmitExtraParam(rShip, rFixSkill) == false) continue; // 判定条件
			// 判定
			S_INFO_SKILL rSkill = new S_INFO_SKILL(rShip.SKILL_ID, rShip.SKILL_LV);
			if (rSkill.JudgeEmitRaidBtl(0) == false) continue;
			// 作戦1ライド戦の有効スキル 
			// 団体戦の発動者，スキルは全員分覚えているのでタイミングに合わせて取ってくる
			if (m_htRaidSkillAlly.ContainsKey(rShip.ORDER) == false)
			{
				// An order that already holds a pick keeps it, so the table never holds more than
				// one skill per ship order.
				m_htRaidSkillAlly.Add(rShip.ORDER, rSkill);
			}
			this.RegistUseSkilCnt(rShip, E_SKILL_KIND.BATTLE);	// 使用スキル数
		}

		foreach (S_BTL_SHIP rShip in m_arAlly)
		{
			// データ生きてる？
			if (rShip.IsAlive() == false) continue;

            S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(rShip.SKILL_ID2);
            if (rFixSkill == null) continue;

			// レイド戦用スキルの判定
            if (this.IsValidSkillRaidBtl(rFixSkill) == false) continue;
			// 外部条件判定
			if (this.CheckSkillEmitExtraParam(rShip, rFixSkill) == false) continue; // 判定条件

			// 判定
			S_INFO_SKILL rSkill = new S_INFO_SKILL(rShip.SKILL_ID2, 1);
			if (rSkill.JudgeEmitRaidBtl(0) == false) continue;
			// 作戦1ライド戦の有効スキル 
			if (m_htRaidSkillAlly.ContainsKey(rShip.ORDER) == false)
			{
				m_htRaidSkillAlly.Add(rShip.ORDER, rSkill);
			}
			this.RegistUseSkilCnt(rShip, E_SKILL_KIND.BATTLE);	// 使用スキル数
		}
	}

	/// <summary>
	/// スキル適用(砲撃フェイズ)
	/// </summary>
	protected void ApplySkillFire(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		// データ
		if (rSkill == null || rShip == null) return;
		// データ生きてる？
		if (rShip.IsAlive() == false) return;
		// マスタの取得
		S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(rSkill.SKILL_ID);
		// A null skill or ship, a dead user or a missing master row makes the call do nothing, so
		// a phase with no pick passes through quietly.
		if (rFixSkill == null) return;
		
		S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
		if (rEffect == null) return;

		// Where the target is a single ally or enemy ship, the effect applies to the user itself;
		// other target types reach the whole fleet.
		E_SKILL_EFF_OBJECT eTargetType = (E_SKILL_EFF_OBJECT)rEffect.CONDITION_ID;

		// Target types with no case here leave every ship unchanged.
		switch (eTargetType)
		{
		case E_SKILL_EFF_OBJECT.ALLY_SHIP:
		case E_SKILL_EFF_OBJECT.ENEMY_SHIP:
			this.ApplySkillShip(rShip, rSkill);
			break;
			
		case E_SKILL_EFF_OBJECT.UNCONDITIONAL:
		case E_SKILL_EFF_OBJECT.ALLY_SHIP_ALL:
		case E_SKILL_EFF_OBJECT.ENEMY_SHIP_ALL:
			this.ApplySkillFleet(rShip, rSkill);
			break;
		}
	}

	/// <summary>
	/// スキル適用 (砲撃フェイズ 対象 : 自身)
	/// </summary>
	protected void ApplySkillShip(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		// データ
		if (rSkill == null || rShip == null) return;
		// データ生きてる？
		if (rShip.IsAlive() == false) return;
		// マスタの取得
		S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(rSkill.SKILL_ID);
		// Handles self-targeted kinds only; kinds aimed at the other side, such as
		// ENEMY_MORAL_DOWN or the ADD_ trouble kinds, have no case here and leave the ship
		// unchanged.
		if (rFixSkill == null) return;
		
		S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
		if (rEffect == null) return;

		// Example: a level 3 skill reads table index 2, and for SHIP_DAMAGE_DECREASE that value is
		// passed negated to AddRatioRecvDmgBody.
		int nParam = rEffect.GetEffectParam(rSkill.SKILL_LV - 1);

		switch (rEffect.GetKind())
		{
		case E_SKILL_EFF_CONTENTS.ALLY_MORAL_UP:
			rShip.AddRatioMoral(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ATTACK_POWER_UP:
			rShip.AddRatioAtk(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ATTACK_DAMAGE_DOWN:
			rShip.AddRatioDef(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_UP:
			rShip.AddRatioDmgBody(nParam);
			break;

		case E_SKILL_EFF_CONTENTS.CRUE_DAMAGE_UP:
			rShip.AddRatioDmgCrew(nParam);
			break;

		case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_DECREASE:
			rShip.AddRatioRecvDmgBody(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.CRUE_DAMAGE_DECREASE:
			rShip.AddRatioRecvDmgCrew(-nParam);
			break;

		case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_RECOVERY:
			rShip.AddRatioRecoverBody(nParam);
			break;

		case E_SKILL_EFF_CONTENTS.CREW_DAMAGE_RECOVERY:
			rShip.AddRatioRecoverCrew(nParam);
			break;

		// On a single ship, effect clearing only reserves RECOVER; the fleet path also clears
		// troubles at once.
		case E_SKILL_EFF_CONTENTS.EFFECT_RECOVERY:
			rShip.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;
			break;

		case E_SKILL_EFF_CONTENTS.ALL_DAMAGE_RECOVERY:
			rShip.AddRatioRecoverBody(nParam);
			rShip.AddRatioRecoverCrew(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_FIRE_EFFECT:
			rShip.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_SMOKE_EFFECT:
			rShip.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;			
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_CONFUSION_EFFECT:
			rShip.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;		
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_ALL_EFFECT:
			rShip.RESERVER_TROUBLE = E_SHIP_TROUBLE.RECOVER;
			break;
		}		
	}

	/// <summary>
	/// スキル適用 (砲撃フェイズ 対象 : 艦隊全体)
	/// </summary>
	protected void ApplySkillFleet(S_BTL_SHIP rShip, S_INFO_SKILL rSkill)
	{
		// データ
		if (rSkill == null || rShip == null) return;
		// データ生きてる？
		if (rShip.IsAlive() == false) return;

		// Only the user's liveness is checked before effects go to its fleet or the opposing one.
		E_BATTLE_SIDE eSide = rShip.SIDE;

		// The fleets are taken relative to the user, so an enemy user's "ally" fleet is m_arEnemy.
		S_LIST_BTL_SHIP arAlly = this.GetAllyArray(eSide);
		S_LIST_BTL_SHIP arEnemy = this.GetEnemyArray(eSide);

		// A side other than ALLY or ENEMY yields null from both lookups and stops the call here.
		if (arAlly == null || arEnemy == null) return; // あり得ないはず
		
		// マスタの取得
		S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(rSkill.SKILL_ID);
		if (rFixSkill == null) return;
		
		S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
		if (rEffect == null) return;
		
		// Same level-to-index step as the single-ship path: level 1 reads index 0.
		int nParam = rEffect.GetEffectParam(rSkill.SKILL_LV - 1);
		
		switch (rEffect.GetKind())
		{
		case E_SKILL_EFF_CONTENTS.ALLY_MORAL_UP:
			arAlly.AddRatioMoralAll(nParam);
			break;

		case E_SKILL_EFF_CONTENTS.ENEMY_MORAL_DOWN:
			arEnemy.AddRatioMoralAll(-nParam);
			break;

		case E_SKILL_EFF_CONTENTS.ATTACK_POWER_UP:
			arAlly.AddRatioAtkAll(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ATTACK_DAMAGE_DOWN:
			arAlly.AddRatioDefAll(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_UP:
			arAlly.AddRatioDmgBodyAll(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.CRUE_DAMAGE_UP:
			arAlly.AddRatioDmgCrewAll(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_DECREASE:
			arAlly.AddRatioRecvDmgBodyAll(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.CRUE_DAMAGE_DECREASE:
			arAlly.AddRatioRecvDmgCrewAll(-nParam);
			break;
			
		// Confusion lowers both trouble ratios of every opposing ship, fire only the defense ratio
		// and smoke only the attack ratio, each by the table value.
		case E_SKILL_EFF_CONTENTS.ADD_CONFUSION_EFFECT:
			arEnemy.ReserveTroubleAll(E_SHIP_TROUBLE.CONFUSE);
			arEnemy.AddRatioTroubleAtkAll(-nParam);
			arEnemy.AddRatioTroubleDefAll(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ADD_FIRE_EFFECT:
			arEnemy.ReserveTroubleAll(E_SHIP_TROUBLE.FIRE);
			arEnemy.AddRatioTroubleDefAll(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ADD_SMOKE_EFFECT:
			arEnemy.ReserveTroubleAll(E_SHIP_TROUBLE.SMOKE);
			arEnemy.AddRatioTroubleAtkAll(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.SHIP_DAMAGE_RECOVERY:
			arAlly.AddRatioRecoverBodyAll(nParam);
			break;

		case E_SKILL_EFF_CONTENTS.CREW_DAMAGE_RECOVERY:
			arAlly.AddRatioRecoverCrewAll(nParam);
			break;

		case E_SKILL_EFF_CONTENTS.EFFECT_RECOVERY:
			arAlly.ReserveTroubleAll(E_SHIP_TROUBLE.RECOVER);
			// For fleet effects the troubles are also cleared at once, but for a single ship only
			// a recover is reserved.
			arAlly.RecoverTroubleAll();
			break;
			
		case E_SKILL_EFF_CONTENTS.ARMOR_EFFECT_DOWN:
			arEnemy.IgnoreShipPartArmorAll(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.CANNON_EFFECT_DOWN:
			arEnemy.IgnoreShipPartCannonAll(-nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.ARMOR_EFFECT_UP:
			arAlly.IgnoreShipPartArmorAll(nParam);
			break;

		case E_SKILL_EFF_CONTENTS.ALL_DAMAGE_RECOVERY:
			arAlly.AddRatioRecoverBodyAll(nParam);
			arAlly.AddRatioRecoverCrewAll(nParam);
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_FIRE_EFFECT:
			arAlly.ReserveTroubleAll(E_SHIP_TROUBLE.RECOVER);
			arAlly.RecoverTroubleAll();
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_SMOKE_EFFECT:
			arAlly.ReserveTroubleAll(E_SHIP_TROUBLE.RECOVER);
			arAlly.RecoverTroubleAll();
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_CONFUSION_EFFECT:
			arAlly.ReserveTroubleAll(E_SHIP_TROUBLE.RECOVER);
			arAlly.RecoverTroubleAll();
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_ALL_EFFECT:
			arAlly.ReserveTroubleAll(E_SHIP_TROUBLE.RECOVER);
			arAlly.RecoverTroubleAll();
			break;

		// CANCEL_MORAL_DOWN acts only on this fleet path, and it is registered only when
		// IsCounterSkillSet finds a matching opposing ENEMY_MORAL_DOWN.
		case E_SKILL_EFF_CONTENTS.CANCEL_MORAL_DOWN:
			arAlly.CancelMoralDown();
			break;

		default:
			break;
		}		
	}

	/// <summary>
	/// 味方側艦艇配列取得
	/// </summary>
	protected S_LIST_BTL_SHIP GetAllyArray(E_BATTLE_SIDE eSide)
	{
		// Returns the given side's own fleet; any other side value returns null, which the fleet
		// path treats as nothing to do.
		switch (eSide)
		{
		case E_BATTLE_SIDE.ALLY:
			return m_arAlly;

		case E_BATTLE_SIDE.ENEMY:
			return m_arEnemy;
		}

		return null;
	}

	/// <summary>
	/// 敵側艦艇配列取得
	/// </summary>
	protected S_LIST_BTL_SHIP GetEnemyArray(E_BATTLE_SIDE eSide)
	{
		// Mirror of GetAllyArray: the fleet opposite the given side, or null for an unknown side.
		switch (eSide)
		{
		case E_BATTLE_SIDE.ALLY:
			return m_arEnemy;

		case E_BATTLE_SIDE.ENEMY:
			return m_arAlly;
		}

		return null;
	}

	/// <summary>
	/// スキル発動 適用予約
	/// </summary>
	protected bool PreRegistSkill(E_PHASE _ePhase, S_BTL_SHIP _rShip, S_INFO_SKILL _rSkill, E_BATTLE_SIDE _eSide)
	{
		switch(_ePhase)
		{
		case E_PHASE.INVALID:
		// FIRE_DAMAGE is never pre-registered; only DecideFirePhaseSkill fills that phase.
		case E_PHASE.FIRE_DAMAGE: // 砲撃ダメージフェイズ(現時点では使われない)
			return false;

		default:
			break;
		}
	
		// True only when the pick went into both tables; a taken phase or an unknown side returns
		// false.
		bool bIsRegist = false;
		
		switch (_eSide)
		{
		case E_BATTLE_SIDE.ALLY:
			// First come wins: only one skill per phase and side. Scan order (officer slot, then
			// kind, then ship order) decides which one fires.
			if (m_htActiveAlly.ContainsKey(_ePhase) == false) {
				m_htActiveAlly.Add(_ePhase, _rSkill);
				m_htSkillUserAlly.Add(_ePhase, _rShip);
				bIsRegist = true;
			}
			break;
			
		case E_BATTLE_SIDE.ENEMY:
			if (m_htActiveEnemy.ContainsKey(_ePhase) == false) {
				m_htActiveEnemy.Add(_ePhase, _rSkill);
				m_htSkillUserEnemy.Add(_ePhase, _rShip);
				bIsRegist = true;
			}				
			break;
		}
		
		return bIsRegist;
	}
	
	/// <summary>
	/// スキル発動 適用
	/// </summary>
	protected bool RegistSkill(E_PHASE _ePhase, S_BTL_SHIP _rShip, S_INFO_SKILL _rSkill, E_BATTLE_SIDE _eSide)
	{
		switch(_ePhase)
		{
		case E_PHASE.INVALID:
		// This path only accepts FIRE_DAMAGE, so pre-choice and decide never compete for the same
		// phase slot.
		case E_PHASE.FIRE_START:
		case E_PHASE.FIRE_ATTACK:
		case E_PHASE.FIRE_END:
			return false;
			
		default:
			break;
		}
		
		bool bIsRegist = false;
		
		switch (_eSide)
		{
		case E_BATTLE_SIDE.ALLY:

			if (m_htActiveAlly.ContainsKey(_ePhase) == false) 
			{
				// A counter skill is registered only if the opposing side already has the matching
				// skill registered. So the opposing side must be decided first, or the counter is
				// dropped and the phase slot stays free.
				if(this.IsCounterSkillSet(_ePhase, _rShip, _rSkill, _eSide) == false) return false;
				
				m_htActiveAlly.Add(_ePhase, _rSkill);
				m_htSkillUserAlly.Add(_ePhase, _rShip);
				bIsRegist = true;
			}
			break;

		case E_BATTLE_SIDE.ENEMY:

			if (m_htActiveEnemy.ContainsKey(_ePhase) == false) 
			{
				if(this.IsCounterSkillSet(_ePhase, _rShip, _rSkill, _eSide) == false) return false;
				
				m_htActiveEnemy.Add(_ePhase, _rSkill);
				m_htSkillUserEnemy.Add(_ePhase, _rShip);
				bIsRegist = true;
			}				
			break;
		}
		
		return bIsRegist;
	}

	/// <summary>
	/// カウンタースキルの設定判定
	/// </summary>
	protected bool IsCounterSkillSet(E_PHASE _ePhase, S_BTL_SHIP _rShip, S_INFO_SKILL _rSkill, E_BATTLE_SIDE _eSide)
	{
		// Passes non-counter kinds, and passes a cancel kind only when the opposing side's
		// FIRE_ATTACK pick adds the matching trouble. CANCEL_ALL_EFFECT accepts any of the three
		// troubles, and CANCEL_MORAL_DOWN needs an opposing FIRE_START pick of ENEMY_MORAL_DOWN.
		// Example: an ally CANCEL_SMOKE_EFFECT against an enemy FIRE_ATTACK pick that adds fire
		// returns false. A skill whose master rows are missing is refused.
		S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(_rSkill.SKILL_ID);
		if (rFixSkill == null) return false;
		
		S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
		if (rEffect == null) return false;
		
		switch (rEffect.GetKind())
		{
		case E_SKILL_EFF_CONTENTS.CANCEL_FIRE_EFFECT:
			if(this.GetAttackSkill(_ePhase, _rShip, _rSkill, _eSide) != E_SKILL_EFF_CONTENTS.ADD_FIRE_EFFECT)
				return false;
			break;
		
		case E_SKILL_EFF_CONTENTS.CANCEL_SMOKE_EFFECT:
			if(this.GetAttackSkill(_ePhase, _rShip, _rSkill, _eSide) != E_SKILL_EFF_CONTENTS.ADD_SMOKE_EFFECT)
				return false;
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_CONFUSION_EFFECT:
			if(this.GetAttackSkill(_ePhase, _rShip, _rSkill, _eSide) != E_SKILL_EFF_CONTENTS.ADD_CONFUSION_EFFECT)
				return false;
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_ALL_EFFECT:
			E_SKILL_EFF_CONTENTS eSkill = this.GetAttackSkill(_ePhase, _rShip, _rSkill, _eSide);
			if(eSkill != E_SKILL_EFF_CONTENTS.ADD_FIRE_EFFECT
			   && eSkill != E_SKILL_EFF_CONTENTS.ADD_SMOKE_EFFECT
			   && eSkill != E_SKILL_EFF_CONTENTS.ADD_CONFUSION_EFFECT)
				return false;
			break;
			
		case E_SKILL_EFF_CONTENTS.CANCEL_MORAL_DOWN:
			if(this.GetStartSkill(_ePhase, _rShip, _rSkill, _eSide) != E_SKILL_EFF_CONTENTS.ENEMY_MORAL_DOWN)
				return false;
			break;
			
		default:
			break;
		}
		
		return true;
	}
	
	/// <summary>
	/// 攻撃指示スキル発動確認
	/// </summary>
	protected E_SKILL_EFF_CONTENTS GetAttackSkill(E_PHASE _ePhase, S_BTL_SHIP _rShip, S_INFO_SKILL _rSkill, E_BATTLE_SIDE _eSide)
	{
		// The placeholder (0, 0) is replaced by TryGetValue; on a miss the method returns before
		// it is read.
		S_INFO_SKILL rFixInfo = new S_INFO_SKILL(0, 0);
		
		// Returns the effect kind of the opposing side's FIRE_ATTACK pick, or INVALID when there
		// is no such pick or its master rows are missing.
		switch(_eSide)
		{
		case E_BATTLE_SIDE.ALLY:
			// An ally counter looks at the enemy's FIRE_ATTACK skill, and an enemy counter at the
			// ally's.
			if (m_htActiveEnemy.TryGetValue(E_PHASE.FIRE_ATTACK, out rFixInfo) == false)
				return E_SKILL_EFF_CONTENTS.INVALID;
			break;
			
		case E_BATTLE_SIDE.ENEMY:
			if (m_htActiveAlly.TryGetValue(E_PHASE.FIRE_ATTACK, out rFixInfo) == false)
				return E_SKILL_EFF_CONTENTS.INVALID;
			break;
			
		default:
			break;
		}
		
		S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(rFixInfo.SKILL_ID);
		if (rFixSkill == null) return E_SKILL_EFF_CONTENTS.INVALID;

		S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
		if (rEffect == null) return E_SKILL_EFF_CONTENTS.INVALID;
		
		return rEffect.GetKind();		
	}
	
	/// <summary>
	/// 砲撃開始発動確認
	/// </summary>
	protected E_SKILL_EFF_CONTENTS GetStartSkill(E_PHASE _ePhase, S_BTL_SHIP _rShip, S_INFO_SKILL _rSkill, E_BATTLE_SIDE _eSide)
	{
		// Same lookup against the opposing FIRE_START pick, used for the morale-cancel counter.
		S_INFO_SKILL rFixInfo = new S_INFO_SKILL(0, 0);
		
		switch(_eSide)
		{
		case E_BATTLE_SIDE.ALLY:
			if (m_htActiveEnemy.TryGetValue(E_PHASE.FIRE_START, out rFixInfo) == false)
				return E_SKILL_EFF_CONTENTS.INVALID;
			break;
			
		case E_BATTLE_SIDE.ENEMY:
			if (m_htActiveAlly.TryGetValue(E_PHASE.FIRE_START, out rFixInfo) == false)
				return E_SKILL_EFF_CONTENTS.INVALID;
			break;
			
		default:
			break;
		}
		
		S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(rFixInfo.SKILL_ID);
		if (rFixSkill == null) return E_SKILL_EFF_CONTENTS.INVALID;
		
		S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
		if (rEffect == null) return E_SKILL_EFF_CONTENTS.INVALID;
		
		return rEffect.GetKind();		
	}
	
	/// <summary>
	/// スキルタイミング ⇒ スキル適用フェイズへ変換
	/// </summary>
	protected E_PHASE TimingToPhase(E_SKILL_TIMING _eSkillTiming)
	{
		// Timings outside the fire phase map to INVALID, and callers skip those.
		E_PHASE ePhase = E_PHASE.FIRE_START;

		// FIREPHASE_DEFENSE is the only timing that reaches FIRE_DAMAGE, and so the only one
		// RegistSkill accepts.
		switch (_eSkillTiming)
		{
		case E_SKILL_TIMING.FIREPHASE_START:
			ePhase = E_PHASE.FIRE_START;
			break;

		case E_SKILL_TIMING.FIREPHASE_ATTACK:
			ePhase = E_PHASE.FIRE_ATTACK;
			break;

		case E_SKILL_TIMING.FIREPHASE_DEFENSE:
			ePhase = E_PHASE.FIRE_DAMAGE;
			break;

		case E_SKILL_TIMING.FIREPHASE_END:
			ePhase = E_PHASE.FIRE_END;
			break;

		default:
			ePhase = E_PHASE.INVALID;
			break;
		}

		return ePhase;
	}

	/// <summary>
	/// スキルタイミング ⇒ スキル適用フェイズへ変換 (現時点では仮実装)
	/// </summary>
	protected E_PHASE TimingToPhaseTrd(E_SKILL_TIMING _eSkillTiming)
	{
		// 暫定
		E_PHASE ePhase = E_PHASE.INVALID;

		// Maps only FIREPHASE_END; every other timing, including the other fire-phase ones, gives
		// INVALID.
		switch (_eSkillTiming)
		{
		case E_SKILL_TIMING.FIREPHASE_END:
			ePhase = E_PHASE.FIRE_END;
			break;

		default:
			ePhase = E_PHASE.INVALID;
			break;
		}

		return ePhase;
	}

	/// <summary>
	/// 戦闘スキル判定 (対象は現状：強制終了戦闘フェイズ、戦闘前フェイズ、戦闘ラウンド開始、砲撃フェイズをサポート)
	/// </summary>
	protected bool IsBtlSkillFromTiming(E_SKILL_TIMING _eSkillTiming)
	{
		bool bIsBtlSkill = false;

		// Accepts the four fire-phase timings, the battle-phase timings and the forecast timing;
		// MakeAlgoPhaseSkillJudgeTiming returns null for anything else.
		switch (_eSkillTiming)
		{
			case E_SKILL_TIMING.FIREPHASE_START:
			case E_SKILL_TIMING.FIREPHASE_ATTACK:
			case E_SKILL_TIMING.FIREPHASE_DEFENSE:
			case E_SKILL_TIMING.FIREPHASE_END:

			case E_SKILL_TIMING.BTLPHASE_TACTICS:
			case E_SKILL_TIMING.BTLPHASE_ATK:
			case E_SKILL_TIMING.BTLPHASE_DEF:
			case E_SKILL_TIMING.BTLPHASE_SHORT_ATK:
			case E_SKILL_TIMING.BTLPHASE_MIDDLE_ATK:
			case E_SKILL_TIMING.BTLPHASE_LONG_ATK:
			case E_SKILL_TIMING.BTLPHASE_SHORT_DEF:
			case E_SKILL_TIMING.BTLPHASE_MIDDLE_DEF:
			case E_SKILL_TIMING.BTLPHASE_LONG_DEF:
			case E_SKILL_TIMING.BTLPHASE_PHASE1_END:
			case E_SKILL_TIMING.BTLPHASE_PHASE2_END:

			case E_SKILL_TIMING.BTLPHASE_FORECAST_TACTICS:

				bIsBtlSkill = true; break;
			default:
				break;
		}

		return bIsBtlSkill;
	}
	
	/// <summary>
	/// 発動上昇確率ありか判定
	/// </summary>
	protected bool IsJudgeUpTiming(E_SKILL_TIMING _eSkillTiming)
	{
		bool bIsTiming = false;

		// The same set without the fire-phase timings, so fire-phase skills never receive a rarity
		// boost.
		switch (_eSkillTiming)
		{
			case E_SKILL_TIMING.BTLPHASE_TACTICS:
			case E_SKILL_TIMING.BTLPHASE_ATK:
			case E_SKILL_TIMING.BTLPHASE_DEF:
			case E_SKILL_TIMING.BTLPHASE_SHORT_ATK:
			case E_SKILL_TIMING.BTLPHASE_MIDDLE_ATK:
			case E_SKILL_TIMING.BTLPHASE_LONG_ATK:
			case E_SKILL_TIMING.BTLPHASE_SHORT_DEF:
			case E_SKILL_TIMING.BTLPHASE_MIDDLE_DEF:
			case E_SKILL_TIMING.BTLPHASE_LONG_DEF:
			case E_SKILL_TIMING.BTLPHASE_PHASE1_END:
			case E_SKILL_TIMING.BTLPHASE_PHASE2_END:

			case E_SKILL_TIMING.BTLPHASE_FORECAST_TACTICS:

				bIsTiming = true; break;
			default:
				break;
		}

		return bIsTiming;
	}
	
	/// <summary>
	/// スキル発動確率上昇判定
	/// </summary>
	protected int SkillJudgeUp(int nOfficerRarity)
	{
		// Example: rarity 12 with a roll of 69 gives 65, and with a roll of 70 gives 0. Rarity 0
		// or 13 always gives 0, whatever the roll.
		int nUp = 0;
		// The roll is 0 to 99. Rarity 1 to 12 sets both the chance and the size of the boost; any
		// other rarity gives 0. Example: rarity 4 adds 20 on a roll below 25, which is a 25%
		// chance.
		int nRandom = UnityEngine.Random.Range(0, 100);

		switch (nOfficerRarity)
		{			
			/** 正規 **/
		case 1: nUp = (nRandom < 5) ? 5 : 0; break;
		case 2: nUp = (nRandom < 10) ? 8 : 0; break;
		case 3: nUp = (nRandom < 15) ? 11 : 0; break;
		case 4: nUp = (nRandom < 25) ? 20 : 0; break;
		case 5: nUp = (nRandom < 30) ? 23 : 0; break;
		case 6: nUp = (nRandom < 35) ? 26 : 0; break;
		case 7: nUp = (nRandom < 45) ? 40 : 0; break;
		case 8: nUp = (nRandom < 50) ? 45 : 0; break;
		case 9: nUp = (nRandom < 55) ? 50 : 0; break;
		case 10: nUp = (nRandom < 60) ? 55 : 0; break;
		case 11: nUp = (nRandom < 65) ? 60 : 0; break;
		case 12: nUp = (nRandom < 70) ? 65 : 0; break;
		}

		return nUp;
	}	

	/// <summary>
	/// スキルマスタの冗長データ判定
	/// </summary>
	protected bool CheckSkillEmitExtraParam(S_BTL_SHIP rShip, S_FIX_SKILL rFixSkill)
	{
		// Only the first extra slot, index 0, is checked; a missing effect row fails the
		// condition.
		S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
		if (rEffect == null) return false;

		E_SKILL_EXTRA_PARAM_TYPE eType = (E_SKILL_EXTRA_PARAM_TYPE)rEffect.GetExtraType(0);
		// A skill with no extra condition always passes.
		if (eType == E_SKILL_EXTRA_PARAM_TYPE.INVALID) return true;

		bool IsOK = false;
		int nValue = rEffect.GetExtraValue(0);

		switch(eType){
				
		// Gender passes when the explore or the trade officer's card leads to an officer whose SEX
		// equals the value; a missing card or officer just leaves that officer unmatched.
		case E_SKILL_EXTRA_PARAM_TYPE.GENDER:
			if (rShip.ADV_OFFICER != null) {
				S_FIX_CARD rCard = MgrGVFix.FindDataCard(rShip.ADV_OFFICER.CARD_ID);
				if (rCard != null) {
					S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer(rCard.OFFICER_ID);
					if(rFixOfficer != null) {
						IsOK = (rFixOfficer.SEX == nValue);
					}
				}
			}
			// The trade officer is checked only when the explore officer did not already match.
			if(IsOK == false && rShip.TRD_OFFICER != null) {
				S_FIX_CARD rCard = MgrGVFix.FindDataCard(rShip.TRD_OFFICER.CARD_ID);
				if (rCard != null) {
					S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer(rCard.OFFICER_ID);
					if(rFixOfficer != null) {
						IsOK = (rFixOfficer.SEX == nValue);
					}
				}
			}		
			break;
			
		case E_SKILL_EXTRA_PARAM_TYPE.NATION:

			// The NPC id is read in every case but is used only outside PvP.
			int nNpcId = MgrGVBattle2.NPCID;
			int nNationId = 0;

			if (rShip.SIDE == E_BATTLE_SIDE.ENEMY) { 

				// An enemy ship checks the player's kingdom; an ally ship checks the opponent's
				// nation, from the active PvP mode or the NPC deck. With no source the nation
				// stays 0.
				nNationId = MgrGVPlayer.KINGDOM.ID;

			}else if(rShip.SIDE == E_BATTLE_SIDE.ALLY) { 

				if(MgrGVBattle2.IS_PVP_BATTLE == true){

					if(MgrGVPlayer.MATCH.IsActive() == true){

						nNationId = MgrGVPlayer.MATCH.GetNationID();

					} else if(MgrGVPlayer.PVP.IsActive() == true){
						
						nNationId = MgrGVPlayer.PVP.GetNationID();

					} else if(MgrGVPlayer.LADDER_PVP.IsActive() == true){
						
						nNationId = MgrGVPlayer.LADDER_PVP.GetNationID();
					}

				} else {

					S_FIX_NPC_DECK rFixNpc = MgrGVFix.FindDataNPCDeck(nNpcId);
					if(rFixNpc != null){

						nNationId = rFixNpc.NATIONALITY_ID;

					}
				}
			}

			IsOK = (nNationId == nValue);

			break;

		// Passes when either officer's card names the given officer id.
		case E_SKILL_EXTRA_PARAM_TYPE.OFFICER:
			if (rShip.ADV_OFFICER != null) {
				S_FIX_CARD rCard = MgrGVFix.FindDataCard(rShip.ADV_OFFICER.CARD_ID);
				if (rCard != null) {
					if (rCard.OFFICER_ID == nValue) { IsOK = true; }
				}
			}
			if (IsOK == false && rShip.TRD_OFFICER != null) {
				S_FIX_CARD rCard = MgrGVFix.FindDataCard(rShip.TRD_OFFICER.CARD_ID);
				if (rCard != null) {
					if (rCard.OFFICER_ID == nValue) { IsOK = true; }
				}
			}
			break;

		case E_SKILL_EXTRA_PARAM_TYPE.ATTRIBUTE:
			// Compares the ship base ATTR for the ship's KIND_ID; a missing row fails the
			// condition.
			S_FIX_SHIP_BASE rData = MgrGVFix.FindDataShipBase(rShip.KIND_ID);
			if (rData != null) {
				IsOK = (rData.ATTR == nValue);
			}
			break;

		case E_SKILL_EXTRA_PARAM_TYPE.OFFICER_FLEET:

			E_BATTLE_SIDE eFleet = rShip.SIDE;
			S_LIST_BTL_SHIP arFleet = this.GetAllyArray(eFleet);

			if(arFleet == null) return false;

			// Fleet conditions return early on a match; with no match they fall through and IsOK
			// stays false.
			if(arFleet.IsDeployOfficerInFleet(nValue)) return true;
			
			break;

		case E_SKILL_EXTRA_PARAM_TYPE.GENDER_FLEET:
			
			E_BATTLE_SIDE eFleetSex = rShip.SIDE;
			S_LIST_BTL_SHIP arFleetShex = this.GetAllyArray(eFleetSex);
			
			if(arFleetShex == null) return false;
			
			if(arFleetShex.IsDeployGenderInFleet(nValue)) return true;
			
			break;


		// Condition types with no case here pass.
		default:
			IsOK = true; break;
		}

		return IsOK;
	}

	/// <summary>
	/// アルゴリズム用スキル判定(PHASE1_ATTOTHENEY採用スキルのみ)
	/// </summary>
	protected S_INFO_SKILL MakeAlgoPhaseSkillJudgeTiming(int nSkillID, int nSkillLv, S_BTL_SHIP rShip, E_SKILL_TIMING eTiming, bool bIsAllyPhase)
	{
		// Judges one skill for a battle-phase timing: timing match, then the forecast side rule,
		// extra conditions, and a roll with a possible rarity boost. Returns a new S_INFO_SKILL on
		// success, or null.
		S_FIX_SKILL rFixSkill = MgrGVFix.FindDataSkill(nSkillID);
		if (rFixSkill == null) return null; // 無効スキル

		// タイミング判定
		if (this.IsBtlSkillFromTiming(eTiming) == false) return null;	// サポート対象外タイミング

		// An exact match passes; a range-specific attack timing (short, middle or long) also
		// accepts a skill set to the generic BTLPHASE_ATK, and likewise for defense. Example:
		// BTLPHASE_MIDDLE_DEF accepts a BTLPHASE_DEF skill but rejects a BTLPHASE_ATK one.
		if(rFixSkill.TIMING != (int)eTiming){

			switch(eTiming){

			case E_SKILL_TIMING.BTLPHASE_SHORT_ATK:
			case E_SKILL_TIMING.BTLPHASE_MIDDLE_ATK:
			case E_SKILL_TIMING.BTLPHASE_LONG_ATK:			
				if(rFixSkill.TIMING != (int)E_SKILL_TIMING.BTLPHASE_ATK) return null;	// 無効タイミング
				break;
			
			case E_SKILL_TIMING.BTLPHASE_SHORT_DEF:
			case E_SKILL_TIMING.BTLPHASE_MIDDLE_DEF:
			case E_SKILL_TIMING.BTLPHASE_LONG_DEF:
				if(rFixSkill.TIMING != (int)E_SKILL_TIMING.BTLPHASE_DEF) return null;	// 無効タイミング
				break;
			default:
				return null;
			}
		}

		// 一時的な処置
		if(rFixSkill.TIMING == (int)E_SKILL_TIMING.BTLPHASE_FORECAST_TACTICS){

			// This lookup uses DETAIL_ID, as the other effect lookups do.
			S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
			if (rEffect == null) return null; // ここは来ないはず	

			// For forecast-tactics skills the side decides which effects count: allies need
			// GET_TACTICS or FORECAST_TACTICS_UP, enemies need PROTECT_TACTICS or
			// FORECAST_TACTICS_DOWN, and any other side passes.
			switch(rShip.SIDE){

				case E_BATTLE_SIDE.ALLY:
					if( rEffect.EFFECT_KIND != (int)E_SKILL_EFF_CONTENTS.GET_TACTICS &&
						rEffect.EFFECT_KIND != (int)E_SKILL_EFF_CONTENTS.FORECAST_TACTICS_UP){

						return null;
					}
					break;

				case E_BATTLE_SIDE.ENEMY:
					if( rEffect.EFFECT_KIND != (int)E_SKILL_EFF_CONTENTS.PROTECT_TACTICS &&
						rEffect.EFFECT_KIND != (int)E_SKILL_EFF_CONTENTS.FORECAST_TACTICS_DOWN){

						return null;
					}
					break;
			}
		}

		// 冗長データ判定
		if (this.CheckSkillEmitExtraParam(rShip, rFixSkill) == false) return null; // 判定条件

		// 発動確率上昇判定
		int nUp = 0;
		// The flag is cleared before every judge so it only reports a boost that helped this skill
		// fire.
		rShip.SKILL_UP = false;

		// The boost comes from the battle officer's rarity and is applied only at battle-phase
		// timings.
		if (this.IsJudgeUpTiming(eTiming))
			nUp = SkillJudgeUp(rShip.BAT_OFFICER_RARITY);

		S_INFO_SKILL rSkill = new S_INFO_SKILL(nSkillID, nSkillLv);
		// A failed roll returns null with SKILL_UP left false.
		if (rSkill.JudgeEmit(bIsAllyPhase, nUp) == false) return null;  // 外部条件判定
		
		// スキル発動確率が上昇したフラグ
		if (nUp > 0) rShip.SKILL_UP = true;

		return rSkill;
	}

	/// <summary>
	/// 団体戦専用のスキルか判定(SubPhaseIsWhereで採用されるスキルのみ)
	/// </summary>
	protected bool IsValidSkillRaidBtl(S_FIX_SKILL rFixSkill)
	{
		// データ取得
		if (rFixSkill == null) return false;
		
		// 戦闘スキルか?
		if (rFixSkill.KIND != 2) return false; // 2:戦闘スキル
		
		// タイミング判定
		E_PHASE ePhaseTo = this.TimingToPhase((E_SKILL_TIMING)rFixSkill.TIMING);
		// The skill's timing must map to one of the four fire steps.
		if (ePhaseTo == E_PHASE.INVALID) return false;										// 無効タイミング

		// 効果判定
		S_FIX_SKILL_EFFECT rEffect = MgrGVFix.FindDataSkillEffect(rFixSkill.DETAIL_ID);
		// A missing effect row disqualifies the skill, and the kinds listed below are refused, so
		// no trouble or cancel effect is stored in m_htRaidSkillAlly.
		if (rEffect == null) return false;

		// 団体戦では混乱，火災，煙幕無効
		if (rEffect.EFFECT_KIND == (int)E_SKILL_EFF_CONTENTS.ADD_CONFUSION_EFFECT
			|| rEffect.EFFECT_KIND == (int)E_SKILL_EFF_CONTENTS.CANCEL_FIRE_EFFECT
			|| rEffect.EFFECT_KIND == (int)E_SKILL_EFF_CONTENTS.CANCEL_SMOKE_EFFECT
			|| rEffect.EFFECT_KIND == (int)E_SKILL_EFF_CONTENTS.CANCEL_CONFUSION_EFFECT
			|| rEffect.EFFECT_KIND == (int)E_SKILL_EFF_CONTENTS.ADD_FIRE_EFFECT
			|| rEffect.EFFECT_KIND == (int)E_SKILL_EFF_CONTENTS.ADD_SMOKE_EFFECT
			|| rEffect.EFFECT_KIND == (int)E_SKILL_EFF_CONTENTS.CANCEL_ALL_EFFECT
			|| rEffect.EFFECT_KIND == (int)E_SKILL_EFF_CONTENTS.EFFECT_RECOVERY)
		{
			return false;
		}

		return true;
	}
}
