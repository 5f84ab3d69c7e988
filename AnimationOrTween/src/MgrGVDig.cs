/*
 * Keeps the state of one digging session on a grid of blocks whose rows can differ in width,
 * reached through the lazily created singleton Inst. One of the Init overloads must run first; it
 * loads the blocks, row widths, skill data and item totals from a start packet and fixed data.
 * Digging, DiggingTutorial and BlastOpenSlot then open blocks, lower the dig counter and append
 * each index to a history. The hint, message and result methods read that history and the
 * neighbour lookups, and SendDigEnd sends the history to the server.
 */
using UnityEngine;
using System.Collections.Generic;

public class MgrGVDig : MonoBehaviour {
	const int			DEF_MAX_MSG_NUM	= 3;
	
	/// <summary>
	/// Set by the Inst getter; InitInternal runs each time the getter has to find or create the
	/// instance.
	/// </summary>
	static MgrGVDig	instance = null;
	public static MgrGVDig	Inst {
		get {
			if(instance == null){
				// The lookup order is an instance already in the scene, then the prefab from
				// Resources, then a bare GameObject with the component added.
				instance = FindObjectOfType(typeof(MgrGVDig)) as MgrGVDig;
				if(instance == null){
					GameObject obj = (GameObject)Object.Instantiate(Resources.Load("MgrApp/MgrGVDig"));
					if(obj!=null){
						instance = obj.GetComponent<MgrGVDig>();
					}
					if(instance == null){
						obj = new GameObject("MgrGVDig");
						instance = obj.AddComponent<MgrGVDig>();
					}
					// Every new instance is parented under the "Managers" object.
					// DontDestroyOnLoad is applied only when that object is created here.
					GameObject managers = GameObject.Find("Managers");
					if (managers == null) {
						managers = new GameObject ("Managers");
						DontDestroyOnLoad (managers);
					}
					instance.transform.parent = managers.transform;
				}
				instance.InitInternal();
			}
			return instance;
		}
	}
	
	protected void	InitInternal(){
	}
	
	// ** プロパティ
	public int					COUNTER		{ get{ return m_DigCounter; } }
	public List<IntSealed>		HIS			{ get{ return m_arDigHis; } }
	public int					RUIN_ID		{ get{ return m_nRuinID; } }
	public int					BLOCK_NUM	{ get{ return m_nBlockNum; } }
	public byte[]				BLOCK_MAP	{ get{ return m_arBlock; } }
	public bool					SHOW_RESULT	{ get{ return m_bShowResult; } }
	public byte					BLAST_NUM	{ get{ return m_nBlastNum; } }
	public byte					ST_ORDER_ID	{ get{ return m_nStOrderID; } }
	public S_INFO_UID			ST_SKILL_UID{ get{ return m_nStSkillUID; } }
	public int					ST_SKILL_ID	{ get{ return m_nStSkillID; } }
	public int					ST_SKILL_EFFECT	{ get{ return m_nStSkillEff; } }
	public List<byte>			ORDER_ID	{ get{ return m_arOrderID; } }
	public List<byte>			SKILL_SLOT	{ get{ return m_arSkillSlot; } }
	public List<int>			SKILL_ID	{ get{ return m_arSkillID; } }
	public List<byte>			SKILL_LV	{ get{ return m_arSkillLV; } }
	public byte					GOLD_RASH_FLAG		{ get{ return m_nGoldRash; } }
	public static int			START_INDEX	{ get{ return Inst.m_nStartIndex; } }
	public static int			CURRENT_INDEX	{ get{ return Inst.m_nCurrentIndex; } }
	public static int			NORMAL_NUM	{ get{ return Inst.m_nNormalNum; } }
	public static int			SPECIAL_NUM	{ get{ return Inst.m_nSpecialNum; } }
	public static E_EVENT_CATE_FEVER	FEVER	{ get{ return Inst.m_eFever; } }
	
	int							m_nRuinID;
	/// <summary>
	/// Number of digs left. Digging and DiggingTutorial refuse to dig at zero, and TrapExec can
	/// lower it.
	/// </summary>
	IntSealed					m_DigCounter	= 0;
	/// <summary>
	/// One entry per block in flat index order, row by row; GetIndexFromColRow and
	/// GetColRowFromIndex convert between this index and (column, row).
	/// </summary>
	List<DigMapInfo>			m_arDigInfo		= new List<DigMapInfo>();
	/// <summary>
	/// Indices of opened blocks in the order they were opened; GetDigResult and SendDigEnd both
	/// read this order.
	/// </summary>
	List<IntSealed>				m_arDigHis		= new List<IntSealed>();
	/// <summary>
	/// Percentage threshold checked by GetHintType; it is set only in the non-event Init, and both
	/// event Inits set it to 0.
	/// </summary>
	byte						m_nHintRate;
	int							m_nBlockNum;
	/// <summary>
	/// Width of each row, i.e. how many blocks it holds, filled from the ruin map in Init.
	/// </summary>
	byte[]						m_arBlock		= new byte[7];
	bool						m_bShowResult;
	int							m_nItemCount;
	int							m_nItemLost;
	int							m_nItemTotal;
	/// <summary>
	/// Items gained or lost before the last Retry, so IsItemRemain still counts them after the
	/// per-run counters are reset.
	/// </summary>
	int							m_nItemCountSave;
	byte						m_nBlastNum;
	byte						m_nStOrderID;
	S_INFO_UID					m_nStSkillUID;
	int							m_nStSkillID;
	int							m_nStSkillEff = 1;
	List<byte>					m_arOrderID		= new List<byte>();
	List<byte>					m_arSkillSlot	= new List<byte>();
	List<int>					m_arSkillID		= new List<int>();
	List<byte>					m_arSkillLV		= new List<byte>();
	byte						m_nGoldRash;
	int							m_nStartIndex;
	int							m_nCurrentIndex;
	int							m_nNormalNum;
	int							m_nSpecialNum;
	byte						m_nLevel;
	E_EVENT_CATE_FEVER			m_eFever;
	int							m_nRequireVital		= 0;
	
	public void	Start(){
	}
	
	public void	Update(){
	}
	
	/// <summary>
	/// Normal (non-event) start. The block list must be filled before any dig or neighbour lookup,
	/// because those methods index m_arDigInfo directly.
	/// </summary>
	public void	Init(S_RECV_DIG_START_DATA _data){
		m_arDigInfo.Clear();
		m_arDigHis.Clear();
		
		m_nRuinID		= _data.RUIN_ID;
		m_DigCounter	= _data.DIG_MAP_COUNTER;
		
		m_bShowResult	= false;
		m_nItemLost		= 0;
		m_nItemCount	= 0;
		m_nItemTotal	= 0;
		m_nItemCountSave = 0;
		m_nGoldRash		= _data.DIG_MAP_GOLD_RASH;
		m_nBlastNum		= 0;
		
		MgrGVPlayer.ITEM_LIST.Init(_data.ITEM_ID, _data.ITEM_NUM);
		
		m_nStOrderID	= _data.DIG_MAP_ST_ORDER_ID;
		m_nStSkillUID	= null;
		m_nStSkillID	= _data.DIG_MAP_ST_SKILL_ID;
		m_nStSkillEff	= 1;
		// The starting skill UID is taken only for order IDs 1 to the fleet's AP_CAP_ARRAY count,
		// excluding 5. The order ID is 1-based, hence the -1.
		if (m_nStSkillID != 0) {
			S_FIX_SKILL skill = MgrGVFix.FindDataSkill (m_nStSkillID);
			if (skill != null) {
				if (m_nStOrderID != 5 && m_nStOrderID <= MgrGVPlayer.FLEET.AP_CAP_ARRAY.Count) {
					m_nStSkillUID = MgrGVPlayer.FLEET.AP_CAP_ARRAY [m_nStOrderID - 1];
				}
				S_FIX_SKILL_EFFECT effect = MgrGVFix.FindDataSkillEffect (m_nStSkillID);
				// Only effect kind 53 replaces the default multiplier of 1. The skill level is
				// 1-based, so the parameter index is level minus one.
				if(effect != null && effect.EFFECT_KIND == 53) {
					m_nStSkillEff = effect.GetEffectParam (_data.DIG_MAP_ST_SKILL_LV-1);
				}
			}
		}
		
		m_arOrderID.Clear();
		m_arSkillSlot.Clear();
		m_arSkillID.Clear();
		m_arSkillLV.Clear();
		
		// The four skill lists stay parallel; their length comes from DIG_MAP_SKILL_SLOT, so the
		// other three arrays must be at least that long.
		for (int i=0; i<_data.DIG_MAP_SKILL_SLOT.Length; i++) {
			m_arOrderID.Add(_data.DIG_MAP_ORDER_ID[i]);
			m_arSkillSlot.Add(_data.DIG_MAP_SKILL_SLOT[i]);
			m_arSkillID.Add(_data.DIG_MAP_SKILL_ID[i]);
			m_arSkillLV.Add(_data.DIG_MAP_SKILL_LV[i]);
		}
		
		S_FIX_RUIN			ruin = MgrGVFix.FindDataRuin (m_nRuinID);
		
		// The item total is the number of the ruin's first eight item slots with a nonzero ID.
		for (int i = 0; i < 8; i++) {
			if (ruin.GetItemID (i) != 0) { m_nItemTotal++; }
		}
		
		S_FIX_RUIN_MAP		map = MgrGVFix.FindDataRuinMap (ruin.MAP_TYPE);
		m_nBlockNum		= map.BLOCK_NUM;
		
		for(int i=0; i<S_FIX_RUIN_MAP.MAX_MAP_COLS; i++){
			m_arBlock [i] = map.GetCols (i);
		}

		for (int i=0; i<m_nBlockNum; i++) {
			DigMapInfo	info	= new DigMapInfo(i, (E_DIG_TYPE)_data.DIG_MAP_TYPE[i], _data.DIG_MAP_ID[i], _data.DIG_MAP_HINT[i], _data.DIG_MAP_RESULT[i]);
			m_arDigInfo.Add(info);
		}
		
		int				power		= MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.AP, true);
		// Example: a total AP power of 9000 gives 45 minus a random 0..9, so sp lies between 36
		// and 45 and the hint rate is 55 or 60.
		int				sp			= (power/200) - UnityEngine.Random.Range(0,10);
		
		if(sp < 20){ m_nHintRate = 50; }
		else if(sp < 40){ m_nHintRate = 55; }
		else if(sp < 60){ m_nHintRate = 60; }
		else if(sp < 80){ m_nHintRate = 70; }
		else if(sp < 100){ m_nHintRate = 80; }
		else							{ m_nHintRate = 90; }
		
		// Ruin level 2 through 5 lowers the rate by 2, 5, 8 or 10 points. Example: sp 45 at level
		// 3 gives 60 - 5 = 55.
		int				lev	= MgrGVFix.GetArrayRuin ().GetLevel (ruin);
		if (lev == 2) {
			m_nHintRate -= 2;
		}
		if (lev == 3) {
			m_nHintRate -= 5;
		}
		if (lev == 4) {
			m_nHintRate -= 8;
		}
		if (lev == 5) {
			m_nHintRate -= 10;
		}
	}
	
	/// <summary>
	/// Event start. The item total comes from the ruin's NORMAL plus SPECIAL counts, hints are
	/// disabled, and the current position starts at START_INDEX.
	/// </summary>
	public void	Init(S_RECV_EVENT_DIG_START_DATA rData){
		m_arDigInfo.Clear();
		m_arDigHis.Clear();
		
		m_nRuinID		= rData.RUIN_ID;
		m_DigCounter	= rData.DIG_MAP_COUNTER;
		
		m_bShowResult	= false;
		m_nItemLost		= 0;
		m_nItemCount	= 0;
		m_nItemTotal	= 0;
		m_nItemCountSave = 0;
		m_nGoldRash		= rData.DIG_MAP_GOLD_RASH;
		m_nBlastNum		= 0;
		
		m_nStOrderID	= rData.DIG_MAP_ST_ORDER_ID;
		m_nStSkillUID	= null;
		m_nStSkillID	= rData.DIG_MAP_ST_SKILL_ID;
		m_nStSkillEff	= 1;
		// Unlike the normal Init, the order-ID range check comes before the skill lookup. When it
		// fails, the UID stays null and the multiplier stays 1.
		if (m_nStOrderID != 5 && m_nStOrderID <= MgrGVPlayer.FLEET.AP_CAP_ARRAY.Count && rData.DIG_MAP_ST_SKILL_ID != 0) {
			S_FIX_SKILL skill = MgrGVFix.FindDataSkill (rData.DIG_MAP_ST_SKILL_ID);
			if (skill != null) {
				m_nStSkillUID = MgrGVPlayer.FLEET.AP_CAP_ARRAY [m_nStOrderID - 1];
				S_FIX_SKILL_EFFECT effect = MgrGVFix.FindDataSkillEffect (m_nStSkillID);
				if(effect != null && effect.EFFECT_KIND == 53) {
					m_nStSkillEff = effect.GetEffectParam (rData.DIG_MAP_ST_SKILL_LV-1);
				}
			}
		}
		m_arOrderID.Clear();
		m_arSkillSlot.Clear();
		m_arSkillID.Clear();
		m_arSkillLV.Clear();
		
		for (int i=0; i<rData.DIG_MAP_SKILL_SLOT.Length; i++) {
			m_arOrderID.Add(rData.DIG_MAP_ORDER_ID[i]);
			m_arSkillSlot.Add(rData.DIG_MAP_SKILL_SLOT[i]);
			m_arSkillID.Add(rData.DIG_MAP_SKILL_ID[i]);
			m_arSkillLV.Add(rData.DIG_MAP_SKILL_LV[i]);
		}
		
		S_FIX_EVENT_DIG_RUIN			ruin = MgrGVFix.FindDataEventDigRuin (m_nRuinID);
		
		S_FIX_RUIN_MAP		map			= MgrGVFix.FindDataRuinMap (ruin.MAP_ID);
		m_nItemTotal	= ruin.NORMAL + ruin.SPECIAL;
		m_nBlockNum		= map.BLOCK_NUM;
		
		for(int i=0; i<S_FIX_RUIN_MAP.MAX_MAP_COLS; i++){
			m_arBlock [i] = map.GetCols (i);
		}
		
		for (int i=0; i<m_nBlockNum; i++) {
			DigMapInfo	info	= new DigMapInfo(i, (E_DIG_TYPE)rData.DIG_MAP_TYPE[i], rData.DIG_MAP_ID[i], rData.DIG_MAP_HINT[i], rData.DIG_MAP_RESULT[i]);
			m_arDigInfo.Add(info);
		}
		
		m_nHintRate		= 0;
		
		m_nStartIndex	= rData.START_INDEX;
		m_nCurrentIndex	= m_nStartIndex;
		m_nNormalNum	= 0;
		m_nSpecialNum	= 0;
		
	}
	
	/// <summary>
	/// Start for the level-based event type. It also records the level that SendDigEnd sends back,
	/// the fever type and the vital requirement.
	/// </summary>
	public void	Init(S_RECV_EVENT_CATE_DIG_START_DATA rData){
		m_arDigInfo.Clear();
		m_arDigHis.Clear();
		
		m_nRuinID		= rData.RUIN_ID;
		m_nLevel		= rData.LEVEL;
		m_DigCounter	= rData.DIG_MAP_COUNTER;
		
		m_bShowResult	= false;
		m_nItemLost		= 0;
		m_nItemCount	= 0;
		m_nItemTotal	= 0;
		m_nItemCountSave = 0;
		m_nGoldRash		= rData.DIG_MAP_GOLD_RASH;
		m_nBlastNum		= 0;
		
		m_nStOrderID	= rData.DIG_MAP_ST_ORDER_ID;
		m_nStSkillUID	= null;
		m_nStSkillID	= rData.DIG_MAP_ST_SKILL_ID;
		m_nStSkillEff	= 1;
		if (m_nStOrderID != 5 && m_nStOrderID <= MgrGVPlayer.FLEET.AP_CAP_ARRAY.Count && rData.DIG_MAP_ST_SKILL_ID != 0) {
			S_FIX_SKILL skill = MgrGVFix.FindDataSkill (rData.DIG_MAP_ST_SKILL_ID);
			if (skill != null) {
				m_nStSkillUID = MgrGVPlayer.FLEET.AP_CAP_ARRAY [m_nStOrderID - 1];
				S_FIX_SKILL_EFFECT effect = MgrGVFix.FindDataSkillEffect (m_nStSkillID);
				if(effect != null && effect.EFFECT_KIND == 53) {
					m_nStSkillEff = effect.GetEffectParam (rData.DIG_MAP_ST_SKILL_LV-1);
				}
			}
		}
		m_arOrderID.Clear();
		m_arSkillSlot.Clear();
		m_arSkillID.Clear();
		m_arSkillLV.Clear();
		
		for (int i=0; i<rData.DIG_MAP_SKILL_SLOT.Length; i++) {
			m_arOrderID.Add(rData.DIG_MAP_ORDER_ID[i]);
			m_arSkillSlot.Add(rData.DIG_MAP_SKILL_SLOT[i]);
			m_arSkillID.Add(rData.DIG_MAP_SKILL_ID[i]);
			m_arSkillLV.Add(rData.DIG_MAP_SKILL_LV[i]);
		}
		
		S_FIX_EVENT_CATE_DIG_RUIN_BASE	ruinBase = MgrGVFix.FindDataEventCateDigRuinBase (m_nRuinID);
		S_FIX_ARRAY_EVENT_CATE_DIG_RUIN ruinArray = MgrGVFix.GetArrayEventCateDigRuin ();
		List<S_FIX_EVENT_CATE_DIG_RUIN> levelList = ruinArray.GetRuinLevelList (m_nRuinID);
		S_FIX_EVENT_CATE_DIG_RUIN intLevel = levelList [m_nLevel - 1];	// 0index
		S_FIX_RUIN_MAP			map = MgrGVFix.FindDataRuinMap (ruinBase.MAP_ID);
		m_nItemTotal	= intLevel.NORMAL + intLevel.SPECIAL;
		m_nBlockNum		= map.BLOCK_NUM;
		
		for(int i=0; i<S_FIX_RUIN_MAP.MAX_MAP_COLS; i++){
			m_arBlock [i] = map.GetCols (i);
		}
		
		for (int i=0; i<m_nBlockNum; i++) {
			DigMapInfo	info	= new DigMapInfo(i, (E_DIG_TYPE)rData.DIG_MAP_TYPE[i], rData.DIG_MAP_ID[i], rData.DIG_MAP_HINT[i], rData.DIG_MAP_RESULT[i]);
			m_arDigInfo.Add(info);
		}
		
		m_nHintRate		= 0;
		
		m_nStartIndex	= rData.START_INDEX;
		m_nCurrentIndex	= m_nStartIndex;
		m_nNormalNum	= 0;
		m_nSpecialNum	= 0;
		
		m_eFever		= (E_EVENT_CATE_FEVER)rData.FEVER_TYPE;
		m_nRequireVital	= rData.REQUIRE_VITAL;
	}
	
	/// <summary>
	/// Moves the current position that GetAroundCurrent and IsItemClose are measured from.
	/// </summary>
	public static void	SetCurrent(int nIndex)
	{
		Inst.m_nCurrentIndex		= nIndex;
	}
	
	/// <summary>
	/// Counts only ITEM blocks: result 1 goes to the normal count and result 2 to the special
	/// count. Any other result is ignored.
	/// </summary>
	public static void	AddItem(DigMapInfo rInfo)
	{
		if(rInfo.TYPE == E_DIG_TYPE.ITEM ){
			switch(rInfo.RESULT){
				case 1:	Inst.m_nNormalNum		+= 1;	break;
				case 2:	Inst.m_nSpecialNum		+= 1;	break;
			}
		}
	}
	
	public static List<int>	GetAroundCurrent()
	{
		return Inst.GetNearIndex(Inst.m_nCurrentIndex);
	}
	
	/// <summary>
	/// Restarts with a fixed counter of 5 and an empty history. The items gained and lost so far
	/// are moved into m_nItemCountSave first, so IsItemRemain stays correct.
	/// </summary>
	public void		Retry(){
		m_DigCounter	= 5;
		m_arDigHis.Clear();
		m_nItemCountSave = m_nItemCount + m_nItemLost;
		m_nItemCount	= 0;
		m_nItemLost		= 0;
		m_nBlastNum		= 0;
		m_bShowResult	= false;
	}
	
	/// <summary>
	/// Ruin IDs of 10000 and above count as event ruins; this choice also changes which fixed-data
	/// lookups GetBaseData uses.
	/// </summary>
	public static bool	IsEvent(){
		if(Inst.m_nRuinID < 10000){ return false; }
		return true;
	}
	
	public static int	GetCGID(){
		S_FIX_RUIN_BASE		baseData	= Inst.GetBaseData();
		if(baseData == null){ return 0; }
		return baseData.CGID;
	}
	
	public static string	GetBaseName(){
		S_FIX_RUIN_BASE		baseData	= Inst.GetBaseData();
		if(baseData == null){ return string.Empty; }
		return baseData.NAME;
	}
	
	public static string	GetStageName(){
		if(IsEvent()){ return string.Empty; }
		S_FIX_RUIN		ruin	= MgrGVFix.FindDataRuin(Inst.RUIN_ID);
		if(ruin == null){ return string.Empty; }
		return ruin.NAME;
	}
	
	/// <summary>
	/// Returns null without changing state when the index is out of range, no digs are left, or the
	/// block's IsOpen() is false. Otherwise it calls Open(), spends one dig and records the index.
	/// </summary>
	public DigMapInfo	Digging(int _map_id){
		if(_map_id < 0){ return null; }
		if(_map_id >= m_nBlockNum){ return null; }
		if(m_DigCounter <= 0){ return null; }
		if(!m_arDigInfo[_map_id].IsOpen()){ return null; }
		
		m_arDigInfo[_map_id].Open();
		m_DigCounter--;
		m_arDigHis.Add(_map_id);
		return m_arDigInfo[_map_id];
	}
	
	/// <summary>
	/// Lists blocks whose IsOpen() is true and whose HINT is nonzero; GetSlotIndex turns such a
	/// list into their SLOT values.
	/// </summary>
	public List<DigMapInfo>	GetHintArray(){
		List<DigMapInfo>	arSlot	= new List<DigMapInfo>();
		
		for(int i=0; i<m_arDigInfo.Count; i++){
			if(!m_arDigInfo[i].IsOpen()){ continue; }
			if(m_arDigInfo[i].HINT != 0){ arSlot.Add(m_arDigInfo[i]); }
		}
		return arSlot;
	}
	
	public List<int>	GetSlotIndex(List<DigMapInfo> arSlot){
		List<int>		arIndex	= new List<int>();
		
		for(int i=0; i<arSlot.Count; i++){
			arIndex.Add(arSlot[i].SLOT);
		}
		
		return arIndex;
	}
	
	/// <summary>
	/// Opens every block that BlastOpenSlot's filter accepts without spending digs and adds each to
	/// the history. BLAST_NUM ends up as how many were opened this call. Returns the last ITEM
	/// index opened, or -1 if none.
	/// </summary>
	public int	BlastOpenSlot(){
		m_nBlastNum	= 0;
		int		nSlot	= -1;
		
		for(int i=0; i<m_arDigInfo.Count; i++){
			if(!m_arDigInfo[i].IsOpen()){ continue; }
			if(m_arDigInfo[i].HINT != 0){
				m_arDigInfo[i].Open();
				m_arDigHis.Add(i);
				m_nBlastNum++;
				if(m_arDigInfo[i].TYPE == E_DIG_TYPE.ITEM){ nSlot = i; }
			}
		}
		
		return nSlot;
	}
	
	/// <summary>
	/// Same checks and bookkeeping as Digging, but the block's content is first overwritten with a
	/// fixed outcome chosen by the remaining dig count. The sequence is therefore the same
	/// whichever block is picked, and counts of 1 or above 6 fall to the trap case.
	/// </summary>
	public DigMapInfo	DiggingTutorial(int _map_id){
		if(_map_id < 0){ return null; }
		if(_map_id >= m_nBlockNum){ return null; }
		if(m_DigCounter <= 0){ return null; }
		if(!m_arDigInfo[_map_id].IsOpen()){ return null; }
		
		switch(m_DigCounter){
			case 6:
				m_arDigInfo[_map_id].SetTutorial(E_DIG_TYPE.NONE, 0, 0, 0);
				break;
			
			case 5:
				m_arDigInfo[_map_id].SetTutorial(E_DIG_TYPE.BATTLE, 0, 0, 1);
				break;
				
			case 4:
				m_arDigInfo[_map_id].SetTutorial(E_DIG_TYPE.ITEM, 1, 0, 22);
				break;
				
			case 3:
				m_arDigInfo[_map_id].SetTutorial(E_DIG_TYPE.ITEM, 13, 0, 255);
				break;
				
			case 2:
				m_arDigInfo[_map_id].SetTutorial(E_DIG_TYPE.ITEM, 4, 0, 150);
				break;
				
			default:
				m_arDigInfo[_map_id].SetTutorial(E_DIG_TYPE.TRAP, 1, 0, 1);
				break;
		}
		
		m_arDigInfo[_map_id].Open();
		m_DigCounter--;
		m_arDigHis.Add(_map_id);
		return m_arDigInfo[_map_id];
	}
	
	/// <summary>
	/// Only the COUNT_DOWN trap has an effect: it subtracts the block's RESULT from the counter,
	/// floored at zero. Example: 3 digs left and a RESULT of 5 gives 0, not a negative value.
	/// </summary>
	public void		TrapExec(int _map_id){
		
		E_DIG_TRAP		eType	= (E_DIG_TRAP)m_arDigInfo[_map_id].ID;
		switch(eType){
			case E_DIG_TRAP.COUNT_DOWN:
				if(m_DigCounter >= m_arDigInfo[_map_id].RESULT){
					m_DigCounter -= m_arDigInfo[_map_id].RESULT;
				} else {
					m_DigCounter = 0;
				}
				break;
		}
	}
	
	/// <summary>
	/// Returns null for non-item blocks. Event ruins may return an empty list when items remain and
	/// a neighbour is still open. Normal ruins pick one of three consecutive message IDs at random.
	/// </summary>
	public List<string>	GetItemMessage(int _map_id){
		List<string>		lstText		= new List<string>();
		
		if(m_arDigInfo[_map_id].TYPE == E_DIG_TYPE.ITEM){
			if(IsEvent()){
				if(IsItemClose()){
					lstText.Add(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_DIG_DEAD_END));
				} else if (!IsItemRemain()) {
					lstText.Add(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_DIG_GIVEOUT_ITEM));
				}
			} else {
				lstText.Add(MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Item_MSG_ITEM_DIGGING_ITEM + UnityEngine.Random.Range(0, 3))));
				if (IsItemRemain()) {
					lstText.Add(MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_NEXT_TIME));
				} else {
					lstText.Add(MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_GIVEOUT_ITEM));
				}
			}
			
			return lstText;
		}
		
		return null;
	}
	
	/// <summary>
	/// Element 0 holds flags: 1 means an item is adjacent, 4 means an item lies on the cross lines
	/// (with its E_DIG_DIR in element 1), and 2 means a trap or battle is adjacent. Example: with a
	/// rate of 60, a roll of 61..99 returns all zeros.
	/// </summary>
	public byte[] GetHintType(int _map_id) {
		byte[] bArray = new byte[2];
		
		if(m_nHintRate < UnityEngine.Random.Range(0,100)){
			return bArray;
		}
		
		if (IsNearHint (_map_id, E_DIG_TYPE.ITEM)) {
			bArray[0] += 1;
		} else {
			// The cross search runs only when no item is adjacent, so flags 1 and 4 are never set
			// together.
			bArray[1] = (byte)IsCrossHint (_map_id, E_DIG_TYPE.ITEM);
			if(bArray[1] != 0){
				bArray[0] += 4;
			}
		}
		if (IsNearHint (_map_id, E_DIG_TYPE.TRAP) || IsNearHint (_map_id, E_DIG_TYPE.BATTLE)) {
			bArray[0] += 2;
		}
		
		return bArray;
	}
	
	/// <summary>
	/// Reads the pair built by GetHintType. Event ruins only ever get the dead-end message, and
	/// only when the flags are 0.
	/// </summary>
	public List<string>	GetHintMessage(byte[] _param){
		List<string>		lstText		= new List<string>();
		
		if(_param[0]==0){
			if(!IsEvent()){
				lstText.Add(MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Adventure_MSG_ADV_DIG_HINT_NONE + UnityEngine.Random.Range(0, 3))));
			}
			if(IsEvent() && IsItemClose()){
				lstText.Add(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_DIG_DEAD_END));
			}
		} else {
			if(!IsEvent()){
				if((_param[0] & 1) != 0){
					lstText.Add(MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Adventure_MSG_ADV_DIG_HINT_COIN + UnityEngine.Random.Range(0, 3))));
					if((_param[0] & 2) != 0){
						lstText.Add(MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_FOLLOWUP));
						
					}
				}
				if((_param[0] & 4) != 0){
					// The order of this array matches E_DIG_DIR, so _param[1] from IsCrossHint
					// indexes it directly.
					string[]		strDir	= new string[]{
														string.Empty,
														MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_LEFT),
														MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RIGHT),
														MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_UP),
														MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DOWN)
													};
					
					lstText.Add(MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_HINT_DIRECTION, strDir [_param [1]]));
					
				} else if((_param[0] & 2) != 0){
					lstText.Add(MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Adventure_MSG_ADV_DIG_HINT_FIND + UnityEngine.Random.Range(0, 3))));
				}
			}
		}
		return lstText;
	}
	
	/// <summary>各アイテムのIDと個数を配列に格納します</summary>
	public void	GetDigResult(ref List<int> arID, ref List<int> arNum){
		m_nItemCount		= 0;
		m_nItemLost			= 0;
		arID.Clear();
		arNum.Clear();
		
		for(int i=0; i<m_arDigHis.Count; i++){
			int		id	= m_arDigHis[i];
			if(m_arDigInfo[id].TYPE == E_DIG_TYPE.ITEM){
				arID.Add(m_arDigInfo[id].ID);
				arNum.Add(m_arDigInfo[id].RESULT);
				m_nItemCount++;
			} else if(m_arDigInfo[id].TYPE == E_DIG_TYPE.TRAP){
				if(m_arDigInfo[id].ID == 2){
					int		num		= m_arDigInfo[id].RESULT;
					// History positions below BLAST_NUM remove nothing. Example: with BLAST_NUM 2,
					// a trap at position 1 takes no items, while one at position 3 with RESULT 2
					// drops the last two.
					if(i < MgrGVDig.Inst.BLAST_NUM){ num = 0; }
					
					while(arID.Count > 0){
						if(num <= 0){ break; }
						
						arID.RemoveAt(arID.Count-1);
						arNum.RemoveAt(arNum.Count-1);
						m_nItemCount--;
						m_nItemLost++;
						num--;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Example: a total of 4 with 1 collected, 2 saved and 0 lost gives 4 &gt; 3, so items remain.
	/// </summary>
	public bool		IsItemRemain(){
		return m_nItemTotal > m_nItemCount + m_nItemCountSave + m_nItemLost;
	}
	
	/// <summary>
	/// Always false outside events. In an event it is true when none of the current position's
	/// neighbours passes the IsOpen() filter that GetNearIndex applies.
	/// </summary>
	public bool		IsItemClose(){
		if(!IsEvent()){ return false; }
		
		List<int>		arNear	= GetAroundCurrent();
		foreach(int id in arNear){
			if(m_arDigInfo[id].IsOpen()){ return false; }
		}
		return true;
	}
	
	/// <summary>指定IDの上下左右のインデックスを返します</summary>
	public List<int>	GetNearIndex(int _id){
		
		int[]				iCRow		= GetColRowFromIndex(_id);
		int					iCols		= iCRow[0];
		int					iRows		= iCRow[1];
		List<int>			nearIndex	= new List<int>();
		
		SetNearLeftIndex(_id, iCols, ref nearIndex);
		SetNearRightIndex(_id, iCols, iRows, ref nearIndex);
		SetNearUpIndex(_id, iCols, iRows, ref nearIndex);
		SetNearDownIndex(_id, iCols, iRows, ref nearIndex);
		
		return nearIndex;
	}
	
	/// <summary>指定IDと同じ列の範囲内左右インデックスを返します</summary>
	public void			GetCrossHorizontalIndex(int _id, ref List<int> leftIndex, ref List<int> rightIndex){
		int[]				iCRow		= GetColRowFromIndex(_id);
		int					iCols		= iCRow[0];
		int					iRows		= iCRow[1];
		
		for(int row=-1; row<=1; row++){
			if(iRows+row < 0){ continue; }
			if(iRows+row > S_FIX_RUIN_MAP.MAX_MAP_COLS-1){ continue; }
			
			for(int l=0; l<Inst.BLOCK_MAP[iRows]; l++){
				int			id	= _id-iCols+l;
				if(!m_arDigInfo[id].IsOpen()){ continue; }
				
				if(l < iCols-1){ leftIndex.Add(id); }
				if(l > iCols+1){ rightIndex.Add(id); }
			}
		}
	}
	/// <summary>指定IDと同じ行の範囲内上下インデックスを返します</summary>
	public void				GetCrossVerticalIndex(int _id, ref List<int> upIndex, ref List<int> downIndex){
		
		// iNow is the width of the row that holds _id, used to line up columns in rows of other
		// widths.
		int[]				iCRow		= GetColRowFromIndex(_id);
		int					iCols		= iCRow[0];
		int					iRows		= iCRow[1];
		int					iNow		= Inst.BLOCK_MAP[iRows];
		
		for(int l=0; l<S_FIX_RUIN_MAP.MAX_MAP_COLS; l++){
			// Skips the block's own row and the rows directly above and below, which GetNearIndex
			// already covers.
			if(l-1 <= iRows && l+1 >= iRows){ continue; }
			
			int			tmp	= Inst.BLOCK_MAP[l]; 
			
			// half2 is the width difference. Example: from column 2 of a 4-wide row, a 3-wide row
			// gives half2 1, which checks columns 2 and 1; a 5-wide row gives -1/2 = 0 in integer
			// division, which checks columns 2 and 3.
			int			half2	= iNow - tmp;
			if(half2 == 0){
				SetVerticalArray(iRows, iCols, l, ref upIndex, ref downIndex);
				
			} else {
				int			half	= iCols - (half2/2);
				
				if(0 <= half && tmp > half){
					SetVerticalArray(iRows, half, l, ref upIndex, ref downIndex);
				}
				
				if((half2 % 2) != 0){
					int		addHal	= half + (half2>0 ? -1 : 1);
					
					if(0 <= addHal && tmp > addHal){
						SetVerticalArray(iRows, addHal, l, ref upIndex, ref downIndex);
					}
				}
			}
		}
	}
	/// <summary>
	/// A row index below the original row counts as up, any other as down.
	/// </summary>
	private void	SetVerticalArray(int _org_rows, int _cols, int _rows, ref List<int> upIndex,ref List<int> downIndex){
		int		id		= GetIndexFromColRow(_cols, _rows);
		if(!m_arDigInfo[id].IsOpen()){ return; }
		
		if(_rows < _org_rows){
			upIndex.Add(id);
		} else {
			downIndex.Add(id);
		}
	}
	
	/// <summary>採掘終了値をネットワークに送ります</summary>
	public void		SendDigEnd(bool _bShowResult){
		
		m_bShowResult	= _bShowResult;
		// A window lock is added only when a result screen will be shown.
		if(_bShowResult){
			MgrWnd.LockAdd();
		}
		
		if(MgrGVPlayer.EVENT_LIST.IsDigEvent()){
			S_SEND_EVENT_DIG_END_DATA	send	= new S_SEND_EVENT_DIG_END_DATA();
			send.DIG_COUNT	= (byte)m_arDigHis.Count;
			send.DIG_ID		= new int[m_arDigHis.Count];
			for(int i=0; i<m_arDigHis.Count; i++){
				send.DIG_ID[i]	= m_arDigHis[i];
			}
			
			MgrGVProtcol.Send(E_PROTO.EVENT_DIG_END, send);
		}
		else if(MgrGVPlayer.EVENT_LIST.IsCateEvent()){
			S_SEND_EVENT_CATE_DIG_END_DATA	send	= new S_SEND_EVENT_CATE_DIG_END_DATA();
			send.DIG_COUNT	= (byte)m_arDigHis.Count;
			send.DIG_ID		= new int[m_arDigHis.Count];
			for(int i=0; i<m_arDigHis.Count; i++){
				send.DIG_ID[i]	= m_arDigHis[i];
			}
			send.LEVEL		= m_nLevel;
			
			MgrGVProtcol.Send(E_PROTO.EVENT_CATE_DIG_END, send);
		}
		else if (TBL_TUTORIAL.IsDigTutorial ()) {
			MgrGVProtcol.Send(E_PROTO.DIG_END_TUTORIAL, new JSONPack());
		} else {
			S_SEND_DIG_END_DATA	send	= new S_SEND_DIG_END_DATA();
			send.DIG_COUNT	= (byte)m_arDigHis.Count;
			send.DIG_ID		= new int[m_arDigHis.Count];
			for(int i=0; i<m_arDigHis.Count; i++){
				send.DIG_ID[i]	= m_arDigHis[i];
			}
			
			MgrGVProtcol.Send(E_PROTO.DIG_END, send);
		}
	}
	
	public void SetShowResult()
	{
		m_bShowResult = true;
	}
	
	public enum	E_DIG_DIR{
		NONE,
		LEFT,
		RIGHT,
		UP,
		DOWN,
	}
	
	/// <summary>指定IDの上下左右に指定タイプのブロックが存在するかを返します</summary>
	private bool	IsNearHint(int _id, E_DIG_TYPE _type){
		
		List<int>			index	= GetNearIndex(_id);
		for(int i=0; i<index.Count; i++){
			if(m_arDigInfo[index[i]].TYPE == _type){ return true; }
		}
		
		return false;
	}
	
	/// <summary>ルインベースデータを返します</summary>
	private S_FIX_RUIN_BASE	GetBaseData(){
		
		// Event ruin IDs look up the base record directly. Normal ruins go through the ruin
		// record's RUIN_BASE_ID and yield null if the ruin is missing.
		if(IsEvent()){
			return MgrGVFix.FindDataRuinBase(Inst.RUIN_ID);
		}
		
		S_FIX_RUIN		ruin	= MgrGVFix.FindDataRuin(Inst.RUIN_ID);
		if(ruin == null){ return null; }
		return MgrGVFix.FindDataRuinBase(ruin.RUIN_BASE_ID);
	}
	
	/// <summary>指定IDの縦横軸上で指定タイプのブロックがある方向を返します</summary>
	private E_DIG_DIR	IsCrossHint(int _id, E_DIG_TYPE _type){
		List<int>			leftIndex	= new List<int>();
		List<int>			rightIndex	= new List<int>();
		GetCrossHorizontalIndex(_id, ref leftIndex, ref rightIndex);
		
		for(int i=0; i<leftIndex.Count; i++){
			if(m_arDigInfo[leftIndex[i]].TYPE == _type){ return E_DIG_DIR.LEFT; }
		}
		for(int i=0; i<rightIndex.Count; i++){
			if(m_arDigInfo[rightIndex[i]].TYPE == _type){ return E_DIG_DIR.RIGHT; }
		}
		
		List<int>			upIndex		= new List<int>();
		List<int>			downIndex	= new List<int>();
		GetCrossVerticalIndex(_id, ref upIndex, ref downIndex);
		
		for(int i=0; i<upIndex.Count; i++){
			if(m_arDigInfo[upIndex[i]].TYPE == _type){ return E_DIG_DIR.UP; }
		}
		for(int i=0; i<downIndex.Count; i++){
			if(m_arDigInfo[downIndex[i]].TYPE == _type){ return E_DIG_DIR.DOWN; }
		}

		return E_DIG_DIR.NONE;
	}
	
	/// <summary>列と行からインデックスを求めます</summary>
	private int		GetIndexFromColRow(int _col, int _row){
		int		iNum	= 0;
		
		for(int i=0; i<S_FIX_RUIN_MAP.MAX_MAP_COLS; i++){
			if(i == _row){
				iNum += _col; 
				break;
			}
			iNum += Inst.BLOCK_MAP[i];
		}
		return iNum;
	}

	/// <summary>インデックスから列と行を求めます</summary>
	private int[]	GetColRowFromIndex(int _id){
		int[]		iRet	= new int[2];
		
		iRet[0]	= _id;
		iRet[1]	= 0;
			
		for(int i=0; i<S_FIX_RUIN_MAP.MAX_MAP_COLS; i++){
			if(Inst.BLOCK_MAP[iRet[1]] <= iRet[0]){
				iRet[0] -= Inst.BLOCK_MAP[iRet[1]];
				iRet[1] += 1;
			} else{
				break;
			}
		}
		return iRet;
	}

	/// <summary>左方向のインデックスを取得します</summary>
	private void	SetNearLeftIndex(int _id, int _cols, ref List<int> nearIndex){
		if(_cols <= 0){ return; }
		
		if(m_arDigInfo[_id-1].IsOpen()){
			nearIndex.Add(_id-1);
		}
	}
	
	/// <summary>右方向のインデックスを取得します</summary>
	private void	SetNearRightIndex(int _id, int _cols, int _rows, ref List<int> nearIndex){
		// Stops at the last column of the row, so a step right never wraps into the next row.
		if(_cols >= Inst.BLOCK_MAP[_rows]-1){ return; }
		
		if(m_arDigInfo[_id+1].IsOpen()){
			nearIndex.Add(_id+1);
		}
	}
	
	/// <summary>上方向のインデックスを取得します</summary>
	private void	SetNearUpIndex(int _id, int _cols, int _rows, ref List<int> nearIndex){
		if(_rows <= 0){ return; }
		
		// A row width of zero means there is no row there, so nothing is added.
		int		iUpRow	= Inst.BLOCK_MAP[_rows-1];
		if(iUpRow == 0){ return; }
		int		iNowRow	= Inst.BLOCK_MAP[_rows];
		
		// Neighbours above sit at _id minus either row width. Example: widths {3,4}, index 3
		// (column 0 of the wider row) links only to index 0, while index 6 (column 3) links only
		// to index 2.
		if(iUpRow > iNowRow || _cols != 0){
			if(m_arDigInfo[_id-iNowRow].IsOpen()){
				nearIndex.Add(_id-iNowRow);
			}
		}
		
		if(iUpRow > iNowRow || _cols != iNowRow-1){
			if(m_arDigInfo[_id-iUpRow].IsOpen()){
				nearIndex.Add(_id-iUpRow);
			}
		}
	}
	
	/// <summary>下方向のインデックスを取得します</summary>
	private void	SetNearDownIndex(int _id, int _cols, int _rows, ref List<int> nearIndex){
		if(_rows >= S_FIX_RUIN_MAP.MAX_MAP_COLS-1){ return; }
		
		int		iDownRow	= Inst.BLOCK_MAP[_rows+1];
		if(iDownRow == 0){ return; }
		int		iNowRow		= Inst.BLOCK_MAP[_rows];
		
		// Mirrors the upward case. When the row below is wider, both _id plus either width are
		// added; otherwise the end columns keep only one of them.
		if(iDownRow > iNowRow || _cols != 0){
			if(m_arDigInfo[_id+iDownRow].IsOpen()){
				nearIndex.Add(_id+iDownRow);
			}
		}
		
		if(iDownRow > iNowRow || _cols != iNowRow-1){
			if(m_arDigInfo[_id+iNowRow].IsOpen()){
				nearIndex.Add(_id+iNowRow);
			}
		}
	}
}
