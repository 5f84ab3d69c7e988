/*
 * Builds a modal window that shows one enemy ship's details: its name, attribute icon, ship image
 * with border and frame, a column of stat labels (fleet power, durability or HP, crew, attack,
 * armor), up to three officer face slots, and an officer skill panel. OnCreate reads the
 * GVWPEnemyFleetInfo parameter and picks one builder from DISP and BOSS_MATCH, then adds the close
 * button and finally calls base.OnCreate. The NPC, raid and guild builders read fixed master data
 * through MgrGVFix. The match builder reads per-ship parallel arrays from S_UT_MATCH_TARGET
 * through the getter helpers at the end of the class. Each of these helpers maps ship index 0–3 to
 * the SHIP1–SHIP4 fields and uses the target index to pick the entry.
 */
using UnityEngine;

public class GVWndEnemyFleetInfo : WndBase
{
 /// <summary>
 /// Used as the face image ID for every placeholder face slot. Match slots with a zero officer ID
 /// fall back to it, and the NPC, raid and guild layouts always draw it in the outer two slots.
 /// </summary>
 public const int DELAULT_OFFICER_ID = 2014; //デフォルトの提督の顔

    /// <summary>
    /// イベントに使う敵艦隊の表示方法
    /// </summary>
    public enum E_DISP
    {
        /// <summary>
        /// OnCreate has no branch for this value, so the window ends up holding only the close
        /// button.
        /// </summary>
        INVALID = 0,
        NORMAL = 1,  //通常。
        /// <summary>
        /// Drawn by MakeBtFleetInfo when the parameter's BOSS_MATCH is true, otherwise by
        /// MakeMatchFleetInfo.
        /// </summary>
        MATCH = 2,   //マイフリート外部、マイフリート練度対決。
        /// <summary>
        /// Always drawn by MakeMatchFleetInfo, with the same match-target arrays as a non-boss
        /// MATCH.
        /// </summary>
        PVP = 3,     //マイフリートPVP
        /// <summary>
        /// Drawn from the first ship (index 0) of FIX_NPC_DECK only, and scaled by the raid level
        /// and active fleet count.
        /// </summary>
        RAIDBOSS = 4, //レイドバトルボス
		/// <summary>
		/// Drawn from the parameter's FIX_GUILD_BOSS_BOSS record rather than from FIX_NPC_DECK.
		/// </summary>
		GUILDBOSS = 5,
    }

	#region Var


	/// <summary>
	/// Allocated once per window instance when the field is initialised. OnCreate both creates the
	/// close button with this ID and registers FUNC_BTN_CLOSE under it, so the two must see the
	/// same value.
	/// </summary>
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Colour given to a match stat label when the matching ENHANCE_* field of S_INFO_SHIP is above
	/// zero. Labels that are not enhanced use DefsCol.UI.
	/// </summary>
	Color m_rColorEnhance = DefsCol.UI_BLUE;

	#endregion

	#region MonoBehaviour

	//********************************************************************************
	// Start
	//********************************************************************************
	void Start()
	{
	}

	//********************************************************************************
	// Update
	//********************************************************************************
	void Update()
	{
		// Start is empty, so all layout work happens in OnCreate. Per-frame processing is left to
		// WndBase.
		base.Update();
	}
	 
	#endregion
	
	#region WndBase

	//********************************************************************************
	// OnCreate
	//********************************************************************************
     public override void OnCreate()
     {
		// 親から受け継いだパラメータ取得
        GVWPEnemyFleetInfo rParam = GetParam<GVWPEnemyFleetInfo>();

         // The parameter fields are copied up front. Each branch reads only some of them: the NPC
         // paths ignore UT_MATCH_TARGET and TARGET_INDEX, and the match path ignores FIX_NPC_DECK.
         S_FIX_NPC_DECK FIX_NPC_DECK = rParam.FIX_NPC_DECK;
         S_UT_MATCH_TARGET UT_MATCH_TARGET = rParam.UT_MATCH_TARGET;
         E_DISP DISP = rParam.DISP;
         int SHIP_INDEX = rParam.SHIP_INDEX;
         int TARGET_INDEX = rParam.TARGET_INDEX;
        bool BOSS_MATCH = rParam.BOSS_MATCH;
         // Only one builder runs per window. An unmatched DISP value skips every builder but still
         // gets the close button below.
         if (DISP == E_DISP.NORMAL)
         {
            MakeBtFleetInfo( FIX_NPC_DECK, SHIP_INDEX);
         }else if( DISP == E_DISP.MATCH )
         {
            // A boss match is shown as a fixed NPC deck. Its SHIP_INDEX then indexes that deck
            // instead of the match target arrays.
            if (BOSS_MATCH)
            {
                MakeBtFleetInfo(FIX_NPC_DECK, SHIP_INDEX);
            }
            else
            {
                MakeMatchFleetInfo(UT_MATCH_TARGET, SHIP_INDEX, TARGET_INDEX);
            }
        }
         else if( DISP == E_DISP.PVP )
         {
            MakeMatchFleetInfo(UT_MATCH_TARGET, SHIP_INDEX, TARGET_INDEX);
        }
         else if( DISP == E_DISP.RAIDBOSS )
         {
            // The raid builder ignores SHIP_INDEX and always shows deck slot 0.
            MakeRaidBossInfo(FIX_NPC_DECK);
         }
		 else if ( DISP == E_DISP.GUILDBOSS )
         {
            // The guild boss record is read straight from the parameter, not from the locals
            // copied above.
            MakeGuildBossInfo(rParam.FIX_GUILD_BOSS_BOSS);
        }

		// 閉じるボタン
		IWBtnBtnR CLOSE = new IWBtnBtnR( ID_BTN_CLOSE, 21, -33, -33, 57, 57, this );
		// The close button is created after the content. This also happens when a builder returned
		// early on missing data, so the window can always be closed.
		MgrWnd.CreateBtn( CLOSE );
		
		// Ties the button's command ID to FUNC_BTN_CLOSE. Without this registration, pressing the
		// button would dispatch to no handler.
		RegCommand( ID_BTN_CLOSE, new CmdTable( FUNC_BTN_CLOSE ) );
		 
         // Called last, after every child label, sprite and sub-window has been created under this
         // window.
         base.OnCreate();
	}

	#endregion

	#region 幅、高さ算出
	//********************************************************************************
	// CalcWidth
	//********************************************************************************
	public static int CalcWidth()
	{
		// Fixed width that all builders' hard-coded coordinates fit inside. For example, the third
		// face slot starts at 370 + 2 × (82 + 8) = 550 and ends at 632, within 664.
		int WIDTH = 664;
		return WIDTH;
	}
	
	//********************************************************************************
	// CalcHeight
	//********************************************************************************
	public static int CalcHeight()
	{
		// Fixed height. The skill panel at y 148 is the lowest element placed by the builders, and
		// it sits below the five stat rows, whose last row starts at 64 + 4 × 24 = 160 on the
		// right column only.
		int HEIGHT = 224;
		return HEIGHT;
	}
	#endregion
 
	#region 通常の敵艦隊で画面表示
	/// <summary>
	/// Draws one ship of a fixed NPC deck. When the deck is the current event enemy, durability and
	/// crew are scaled by clear step and current values come from EVENT_ENEMY. Nothing is drawn if
	/// the deck, NPC ship or ship base is missing.
	/// </summary>
	protected void MakeBtFleetInfo( S_FIX_NPC_DECK rFixNPCDeck, int nShipIndex )
     {
         // A null deck leaves the window with only the close button that OnCreate adds afterwards.
         if (rFixNPCDeck == null) return;

        // The deck maps the slot index to an NPC ship ID. That ship's SHIP_KIND then leads to the
        // ship base record, which supplies the name, attribute icon and image.
        int nShipID = rFixNPCDeck.GetShip(nShipIndex);
		
		S_FIX_NPC_SHIP FIX_NPC_SHIP = MgrGVFix.FindDataNPCShip(nShipID);
		if ( FIX_NPC_SHIP == null ) return;
		
		S_FIX_SHIP_BASE FIX_SHIP_BASE = MgrGVFix.FindDataShipBase(FIX_NPC_SHIP.SHIP_KIND);
		if ( FIX_SHIP_BASE == null ) return;
		 

        //パフォーマンスの低い敵も居るので、エネミーの敵のみパラメータを変動させる
        bool isEnemy = false;
        // A deck counts as the event enemy only when the active event is a battle or match event
        // and the deck's ID equals EVENT_ENEMY.DECKID. Any other deck keeps its fixed values.
        if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent())
            if (rFixNPCDeck.ID == MgrGVPlayer.EVENT_ENEMY.DECKID)
                isEnemy = true;

        //パラメータ取得
        int iMAX_DURABILITY = FIX_NPC_SHIP.MAX_DURABILITY;
        int iMAX_CREW = FIX_NPC_SHIP.MAX_CREW;
        // For the event enemy, maxima grow by 45% per clear step, with integer division. Example:
        // MAX_DURABILITY 2000 at CLEAR_STEP 2 gives 2000 × 190 / 100 = 3800. At step 0 the value
        // is unchanged.
        if (isEnemy)
        {
            int iStage = MgrGVPlayer.EVENT_ENEMY.CLEAR_STEP;
            iMAX_DURABILITY = (iMAX_DURABILITY * (100 + (iStage * 45))) / 100;
            iMAX_CREW = (iMAX_CREW * (100 + (iStage * 45))) / 100;
        }
        
         // The heading shows the ship base's name. The match builder shows a player name in the
         // same spot instead.
         string sName = FIX_SHIP_BASE.NAME;
         
         // Name label position and the larger 20 font. All stat rows below use the 16 font.
         int nDP_X = 172;
         int nDP_Y = 16;
         int nFS = MgrSystem.FS_W20;
         
         InfoWndLbl NAME = new InfoWndLbl( sName, DefsCol.UI, nDP_X, nDP_Y, nFS, this );
         MgrWnd.CreateLbl( NAME );
		 
         // Layout constants shared in value by all four builders. Only the stat column and face
         // positions differ between the NPC, match and boss layouts.
         int nATTRIBUTE_X = 32;
         int nATTRIBUTE_Y = 96;
         int nATTRIBUTE_DIFF = 16;
         int nATTRIBUTE_SPEED_W = 40;
         int nATTRIBUTE_SPEED_H = 31;
         
         int nSHIP_ICON_SIZE = 76;
         
         int nBACKGROUND_X = -12;
         int nBACKGROUND_Y = -4;
         int nBACKGROUND_SIZE = 35;
         
         int nCUSTOM_FRAME_X = -1;
         int nCUSTOM_FRAME_Y = -1;
         int nCUSTOM_FRAME_SIZE = 17;
         
         int FACE_X = 370;
         int FACE_Y = 56;
         int FACE_SIZE = 82;
         
         int nLIFE_X = 144;
         int nLIFE_Y = 64;

         int nSTATUS_X = 344;
         // Values start on the same row as their labels. Each later row adds nSTATUS_Y_DIFF, so
         // row n sits at 64 + 24n.
         int nSTATUS_Y = nLIFE_Y;
         int nSTATUS_Y_DIFF = 24;

         int ICON_X = 372;
         int ICON_Y = 148;
         
         int nSHIP_ATTRIBUTE_ID = FIX_SHIP_BASE.GetAttrIcon();
     	 // The icon's x is the sum nATTRIBUTE_X + nATTRIBUTE_Y = 32 + 96 = 128, and its y is
     	 // nATTRIBUTE_DIFF = 16. The ship image below uses x 32 and the same y.
     	 IWIconSpr SHIP_ATTRIBUTE = new IWIconSpr( nSHIP_ATTRIBUTE_ID, nATTRIBUTE_X + nATTRIBUTE_Y, nATTRIBUTE_DIFF, nATTRIBUTE_SPEED_W, nATTRIBUTE_SPEED_H, this );
         MgrWnd.CreateSpr( SHIP_ATTRIBUTE );
         
         //アイコン装備
         
         IWShipSpr SHIP_ICON = new IWShipSpr((int)FIX_SHIP_BASE.IMAGE_ID, nATTRIBUTE_X, nATTRIBUTE_DIFF, nSHIP_ICON_SIZE, nSHIP_ICON_SIZE, this);
		 // The still frame parameter must be set before CreateFunc, because CreateFunc builds the
		 // ship image window from this descriptor.
		 SHIP_ICON.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.SHIP_ENEMY, true, 0 );

		 // The returned window becomes the parent of the border sprite. Because of this, the
		 // border and custom frame are positioned relative to the ship image, not to this window.
		 WndBase SHIP_ICON_EXEC_REP = GVWndFStill.CreateFunc( SHIP_ICON );
		 
         // The border sits at (-12, -4) relative to the ship image window, with size 35.
         IWBtnSpr BORDER = new IWBtnSpr( 85, nBACKGROUND_X, nBACKGROUND_Y, nBACKGROUND_SIZE, nBACKGROUND_SIZE, SHIP_ICON_EXEC_REP );
         // Marks the border as a slave child of the ship image window.
         BORDER.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		 // The created border window is kept as the parent for the custom frame created next.
		 WndBase BASE = MgrWnd.CreateSpr( BORDER );
		     
         //装飾カスタマイズ
         IWIconSprC CUSTOM_FRAME = new IWIconSprC( MgrWnd.GetNewWindowID(), 30 + nShipIndex, nCUSTOM_FRAME_X, nCUSTOM_FRAME_Y, nCUSTOM_FRAME_SIZE, nCUSTOM_FRAME_SIZE, BASE );
         MgrWnd.CreateSpr( CUSTOM_FRAME );

        // Large numbers widen the gap between the left-aligned labels and the right-aligned
        // values. A maximum of 45000 moves labels to x 136 and values to 352, and 150000 moves
        // them to 128 and 360. The check uses the already scaled maxima.
        if (Mathf.Max(iMAX_DURABILITY, iMAX_CREW) >= 100000)
        {
            nLIFE_X -= 16;
            nSTATUS_X += 16;
        }
        else if (Mathf.Max(iMAX_DURABILITY, iMAX_CREW) >= 10000)
        {
            nLIFE_X -= 8;
            nSTATUS_X += 8;
        }
        
        //艦隊戦力
        InfoWndLbl POWER_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Battle_INFO_SHIP_FLEET_WAR_POTENTIAL2 ), DefsCol.UI, nLIFE_X, nLIFE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
        MgrWnd.CreateLbl( POWER_MARK );
        
        // Fleet power comes from the deck's per-slot battle power with the second argument false.
        // This is a different call shape from the attack and armor rows below.
        InfoWndLbl POWER = new InfoWndLbl( rFixNPCDeck.GetBattlePower( nShipIndex, false ).ToString(), DefsCol.UI, nSTATUS_X, nSTATUS_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
         MgrWnd.CreateLbl(POWER);

         //体力
         InfoWndLbl DURABILITY_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_LIFE ), DefsCol.UI, nLIFE_X, nLIFE_Y + nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
         MgrWnd.CreateLbl( DURABILITY_MARK );
         
         // A deck that is not the event enemy shows its fixed maximum as the current value, so the
         // label reads max/max. The event enemy shows remaining durability from EVENT_ENEMY
         // against the scaled maximum, for example "1200/3800".
         int iMaxDurability = FIX_NPC_SHIP.MAX_DURABILITY;
         if (isEnemy)iMaxDurability = MgrGVPlayer.EVENT_ENEMY.DURABILITY[nShipIndex];
         InfoWndLbl DURABILITY = new InfoWndLbl(iMaxDurability + "/" + iMAX_DURABILITY, DefsCol.UI, nSTATUS_X, nSTATUS_Y + nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		 MgrWnd.CreateLbl( DURABILITY );
            
         //乗員
         InfoWndLbl CREW_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_CREW ), DefsCol.UI, nLIFE_X, nLIFE_Y + 2 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
		 MgrWnd.CreateLbl( CREW_MARK );
         
         // Crew follows the same rule as durability. EVENT_ENEMY.CREW is indexed by the same ship
         // slot, so its length must cover nShipIndex.
         int iMaxCrew = FIX_NPC_SHIP.MAX_CREW;
         if (isEnemy) iMaxCrew = MgrGVPlayer.EVENT_ENEMY.CREW[nShipIndex];
         InfoWndLbl CREW = new InfoWndLbl(iMaxCrew + "/" + iMAX_CREW, DefsCol.UI, nSTATUS_X, nSTATUS_Y + 2 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		 MgrWnd.CreateLbl( CREW );
            
         //火力
         InfoWndLbl ATTACK_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FORMATION_ADV_ATTACK ), DefsCol.UI, nLIFE_X, nLIFE_Y + 3 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
		 MgrWnd.CreateLbl( ATTACK_MARK );
         
         // Attack and armor both use the three-argument GetBattlePower. Only the second argument
         // differs: true for attack, false for armor.
         InfoWndLbl ATTACK = new InfoWndLbl( rFixNPCDeck.GetBattlePower( (int)nShipIndex, true, false ).ToString(), DefsCol.UI, nSTATUS_X, nSTATUS_Y + 3 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		 MgrWnd.CreateLbl( ATTACK );
         
            
         //装甲
         InfoWndLbl ARMOR_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FORMATION_ADV_DEFENCE ), DefsCol.UI, nLIFE_X, nLIFE_Y + 4 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
		MgrWnd.CreateLbl( ARMOR_MARK );
         
         InfoWndLbl ARMOR = new InfoWndLbl( rFixNPCDeck.GetBattlePower( (int)nShipIndex, false, false ).ToString(), DefsCol.UI, nSTATUS_X, nSTATUS_Y + 4 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
         MgrWnd.CreateLbl(ARMOR);
            
         //顔
         GVWndFFace.CreateFunc(new InfoWnd(FACE_X, FACE_Y, FACE_SIZE, FACE_SIZE, this) { PARAM = new GVWPFFace(DELAULT_OFFICER_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID) });
         GVWndFFace.CreateFunc(new InfoWnd(FACE_X + 2 * (FACE_SIZE + 8), FACE_Y, FACE_SIZE, FACE_SIZE, this) { PARAM = new GVWPFFace(DELAULT_OFFICER_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID) });

        //オフィサーがあれば表示
         int iNPC_OFF_ID = rFixNPCDeck.GetOfficer(nShipIndex);
         S_FIX_NPC_OFFICER FIX_NPC_OFF = MgrGVFix.FindDataNPCOfficer(iNPC_OFF_ID);
         if (FIX_NPC_OFF != null)
             GVWndFFace.CreateFunc(new InfoWnd(FACE_X + FACE_SIZE + 8, FACE_Y, FACE_SIZE, FACE_SIZE, this) { PARAM = new GVWPFFace((int)FIX_NPC_OFF.IMAGE_ID, FIX_NPC_OFF.RANK, 0, 0, false, false, E_BATTLE_SIDE.INVALID) });

         // The skill panel's size comes from GVChildOfficerSkill for the single-NPC mode, so its
         // layout and this window agree on the space it takes at (372, 148).
         GVCPOfficerSkill.E_MODE eMode = GVCPOfficerSkill.E_MODE.SINGLE_NPC;
         int iW = GVChildOfficerSkill.CalcWidth(eMode);
         int iH = GVChildOfficerSkill.CalcHeight(eMode);

         // The panel shows the NPC officer's own skill ID and skill level.
         if (FIX_NPC_OFF != null)
             GVChildOfficerSkill.CreateFunc( new InfoWnd( ICON_X, ICON_Y, iW, iH, this) { PARAM = new GVCPOfficerSkill(eMode, (int)FIX_NPC_OFF.SKILL_ID, (int)FIX_NPC_OFF.SKILL_LV) });

	}
	#endregion

	#region マイフリート練度
	/// <summary>
	/// Draws one ship of another player's fleet from the match target arrays. Stats come from
	/// S_INFO_SHIP built from the same target, power comes from the window parameter, and three
	/// officer slots come from the AP, BP and CP card fields.
	/// </summary>
	protected void MakeMatchFleetInfo( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
     {
		// 親から受け継いだパラメータ取得
		GVWPEnemyFleetInfo rParam;        
		// The parameter is fetched again here, only for PERCENTAGE_POW in the power row.
		rParam = GetParam<GVWPEnemyFleetInfo> ();

        // A null target leaves only the close button.
        if (rMatchTarget == null) return;

        // The ship kind is read from the SHIPn_KIND array for the slot. A slot outside 0–3 yields
        // kind 0, and the method stops if no ship base exists for that kind.
        S_FIX_SHIP_BASE FIX_SHIP_BASE = MgrGVFix.FindDataShipBase( GetShipKind(rMatchTarget, nShipIndex, nTargetIndex) );

         if (FIX_SHIP_BASE == null) return;
         
         // The heading is the target player's name at nTargetIndex, not the ship's name.
         string sName = rMatchTarget.PLAYER_NAME[nTargetIndex];
         
         int nDP_X = 172;
         int nDP_Y = 16;
         int nFS = MgrSystem.FS_W20;
         
         InfoWndLbl NAME = new InfoWndLbl( sName, DefsCol.UI, nDP_X, nDP_Y, nFS, this );
         MgrWnd.CreateLbl( NAME );
		 
         int nATTRIBUTE_X = 32;
         int nATTRIBUTE_Y = 96;
         int nATTRIBUTE_DIFF = 16;
         int nATTRIBUTE_SPEED_W = 40;
         int nATTRIBUTE_SPEED_H = 31;
         
         int nSHIP_ICON_SIZE = 76;
         
         int nBACKGROUND_X = -12;
         int nBACKGROUND_Y = -4;
         int nBACKGROUND_SIZE = 35;
         
         int nCUSTOM_FRAME_X = -1;
         int nCUSTOM_FRAME_Y = -1;
         int nCUSTOM_FRAME_SIZE = 17;
         
         int FACE_X = 370;
         int FACE_Y = 56;
         int FACE_SIZE = 82;
         
         int nLIFE_X = 144;
         int nLIFE_Y = 64;

         int nPARAM_X = 344;
         int nPARAM_Y = nLIFE_Y;
         int nSTATUS_Y_DIFF = 24;

         int ICON_X = 372;
         int ICON_Y = 148;
         
         int nSHIP_ATTRIBUTE_ID = FIX_SHIP_BASE.GetAttrIcon();
     	 // Same icon placement as the NPC layout: x 128, y 16.
     	 IWIconSpr SHIP_ATTRIBUTE = new IWIconSpr( nSHIP_ATTRIBUTE_ID, nATTRIBUTE_X + nATTRIBUTE_Y, nATTRIBUTE_DIFF, nATTRIBUTE_SPEED_W, nATTRIBUTE_SPEED_H, this );
         MgrWnd.CreateSpr( SHIP_ATTRIBUTE );
         
         //アイコン装備
         
         IWShipSpr SHIP_ICON = new IWShipSpr((int)FIX_SHIP_BASE.IMAGE_ID,nATTRIBUTE_X, nATTRIBUTE_DIFF, nSHIP_ICON_SIZE, nSHIP_ICON_SIZE, this);
		 // The ship image uses the same enemy frame as the NPC layouts.
		 SHIP_ICON.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.SHIP_ENEMY, true, 0 );

		 WndBase SHIP_ICON_EXEC_REP = GVWndFStill.CreateFunc( SHIP_ICON );
		 
         IWBtnSpr BORDER = new IWBtnSpr( 85, nBACKGROUND_X, nBACKGROUND_Y, nBACKGROUND_SIZE, nBACKGROUND_SIZE, SHIP_ICON_EXEC_REP );
         BORDER.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		 // The border again becomes the parent of the custom frame.
		 WndBase BASE = MgrWnd.CreateSpr( BORDER );
		     
         //装飾カスタマイズ
         IWIconSprC CUSTOM_FRAME = new IWIconSprC( MgrWnd.GetNewWindowID(), 30 + nShipIndex, nCUSTOM_FRAME_X, nCUSTOM_FRAME_Y, nCUSTOM_FRAME_SIZE, nCUSTOM_FRAME_SIZE, BASE );
         MgrWnd.CreateSpr( CUSTOM_FRAME );
		 
              
         S_INFO_SHIP SHIP = new S_INFO_SHIP();
         // Builds this ship's computed stats and enhancement amounts from the target arrays for
         // the slot and target. Durability, crew, attack, armor and their colours all come from
         // this one object.
         SHIP.Init(rMatchTarget, nShipIndex, nTargetIndex, 100);
         int iMAX_DURABILITY = SHIP.MAX_DURABILITY;
         int iMAX_CREW = SHIP.MAX_CREW;


        // Same widening rule as the NPC layout, applied to nLIFE_X and nPARAM_X.
        if (Mathf.Max(iMAX_DURABILITY, iMAX_CREW) >= 100000)
        {
            nLIFE_X -= 16;
            nPARAM_X += 16;
        }
        else if (Mathf.Max(iMAX_DURABILITY, iMAX_CREW) >= 10000)
        {
            nLIFE_X -= 8;
            nPARAM_X += 8;
        }
        
        //艦隊戦力
        InfoWndLbl POWER_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Battle_INFO_SHIP_FLEET_WAR_POTENTIAL2 ), DefsCol.UI, nLIFE_X, nLIFE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
        MgrWnd.CreateLbl( POWER_MARK );
        
        // The power row shows PERCENTAGE_POW passed in by the caller unchanged. Nothing here
        // computes it from the ship.
        int nPOW = rParam.PERCENTAGE_POW;
        InfoWndLbl POWER = new InfoWndLbl( nPOW.ToString(), DefsCol.UI, nPARAM_X, nPARAM_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
         MgrWnd.CreateLbl(POWER);
         
         //体力
         InfoWndLbl DURABILITY_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_LIFE ), DefsCol.UI, nLIFE_X, nLIFE_Y + nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
         MgrWnd.CreateLbl( DURABILITY_MARK );
         
         Color DURABILITY_COLOR;
         // Each stat is coloured with m_rColorEnhance when its enhancement is positive, and with
         // the normal UI colour otherwise. The same check repeats for crew, attack and armor.
         if( SHIP.ENHANCE_DURABILITY > 0 ) DURABILITY_COLOR = m_rColorEnhance;
         else DURABILITY_COLOR = DefsCol.UI;
         
         // Only a maximum is known for a match ship, so both sides show it, for example
         // "5200/5200".
         InfoWndLbl DURABILITY = new InfoWndLbl( (iMAX_DURABILITY + "/" + iMAX_DURABILITY), DURABILITY_COLOR, nPARAM_X, nPARAM_Y + nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		 MgrWnd.CreateLbl( DURABILITY );
            
         //乗員
         InfoWndLbl CREW_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_CREW ), DefsCol.UI, nLIFE_X, nLIFE_Y + 2 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
		 MgrWnd.CreateLbl( CREW_MARK );
         
         Color CREW_COLOR;
         if( SHIP.ENHANCE_CREW > 0 ) CREW_COLOR = m_rColorEnhance;
         else CREW_COLOR = DefsCol.UI;
         InfoWndLbl CREW = new InfoWndLbl( iMAX_CREW + "/" + iMAX_CREW, CREW_COLOR, nPARAM_X, nPARAM_Y + 2 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		 MgrWnd.CreateLbl( CREW );
            
         //火力
         InfoWndLbl ATTACK_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FORMATION_ADV_ATTACK ), DefsCol.UI, nLIFE_X, nLIFE_Y + 3 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
		 MgrWnd.CreateLbl( ATTACK_MARK );
         
         Color ATTACK_COLOR;
         // Attack and armor use S_INFO_SHIP's ATTACK and DEFENSE directly, not the deck
         // battle-power calls used by the NPC layout.
         if( SHIP.ENHANCE_ATTACK > 0 ) ATTACK_COLOR = m_rColorEnhance;
         else ATTACK_COLOR = DefsCol.UI;
         InfoWndLbl ATTACK = new InfoWndLbl( SHIP.ATTACK.ToString(), ATTACK_COLOR, nPARAM_X, nPARAM_Y + 3 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		 MgrWnd.CreateLbl( ATTACK );
         
            
         //装甲
         InfoWndLbl ARMOR_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FORMATION_ADV_DEFENCE ), DefsCol.UI, nLIFE_X, nLIFE_Y + 4 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
		MgrWnd.CreateLbl( ARMOR_MARK );
         
         Color ARMOR_COLOR;
         if( SHIP.ENHANCE_DEFENCE > 0 ) ARMOR_COLOR = m_rColorEnhance;
         else ARMOR_COLOR = DefsCol.UI;
         InfoWndLbl ARMOR = new InfoWndLbl( SHIP.DEFENSE.ToString(), ARMOR_COLOR, nPARAM_X, nPARAM_Y + 4 * nSTATUS_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
         MgrWnd.CreateLbl(ARMOR);
            
         //顔
         S_FIX_CARD CARD_AP = MgrGVFix.GetArrayCard().FindByID( GetAPCard(rMatchTarget, nShipIndex, nTargetIndex) );
         S_FIX_CARD CARD_BP = MgrGVFix.GetArrayCard().FindByID( GetBPCard(rMatchTarget, nShipIndex, nTargetIndex) );
         S_FIX_CARD CARD_CP = MgrGVFix.GetArrayCard().FindByID( GetCPCard(rMatchTarget, nShipIndex, nTargetIndex) );

         InfoWnd OFF_01 = new InfoWnd(FACE_X, FACE_Y, FACE_SIZE, FACE_SIZE, this);
         GVWPOfficer P_OFF_01 = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
         int nFaceID_AP = GetAPFaceID(rMatchTarget, nShipIndex, nTargetIndex);
         int nLvAP = GetAPLevel(rMatchTarget, nShipIndex, nTargetIndex );
         int nBreakAP = GetAPBreakCount(rMatchTarget, nShipIndex, nTargetIndex);
         // With a non-zero officer ID, the slot becomes a framed officer window filled from the
         // card's image and rarity plus the target's level and break count. Otherwise the default
         // face is drawn in the same rectangle.
         if ( nFaceID_AP != 0 )
        {
            P_OFF_01.SetEnemyInfo(CARD_AP.IMAGE_ID, CARD_AP.GetRareRank(), (int)nLvAP, (int)nBreakAP);//敵カードに備わっているパラメーター
             OFF_01.PARAM = P_OFF_01;
             MgrWnd.CreateWindow<GVWndOfficerSmall>(OFF_01);
         }
         else
         {
            OFF_01.PARAM = new GVWPFFace(DELAULT_OFFICER_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID);
            GVWndFFace.CreateFunc(OFF_01);
         }
         
          // The second slot starts one face width plus 8 to the right (x 460). The third, at 550,
          // follows the same spacing.
          InfoWnd OFF_02 = new InfoWnd(FACE_X +  FACE_SIZE + 8, FACE_Y, FACE_SIZE, FACE_SIZE, this);
         GVWPOfficer P_OFF_02 = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
         int nFaceID_BP = GetBPFaceID(rMatchTarget, nShipIndex, nTargetIndex);
         int nLvBP = GetBPLevel(rMatchTarget, nShipIndex, nTargetIndex);
         int nBreakBP = GetBPBreakCount(rMatchTarget, nShipIndex, nTargetIndex);
         // The BP slot follows the same rule as the AP slot: a card window for a non-zero ID,
         // otherwise the default face.
         if (nFaceID_BP != 0)
        {
            P_OFF_02.SetEnemyInfo(CARD_BP.IMAGE_ID, CARD_BP.GetRareRank(), (int)nLvBP, (int)nBreakBP);
			OFF_02.PARAM = P_OFF_02;
             MgrWnd.CreateWindow<GVWndOfficerSmall>(OFF_02);
         }
         else
         {
			OFF_02.PARAM = new GVWPFFace(DELAULT_OFFICER_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID);
            GVWndFFace.CreateFunc(OFF_02);
         }
         
          InfoWnd OFF_03 = new InfoWnd(FACE_X + 2 * (FACE_SIZE + 8), FACE_Y, FACE_SIZE, FACE_SIZE, this);
         GVWPOfficer P_OFF_03 = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
         int nFaceID_CP = GetCPFaceID(rMatchTarget, nShipIndex, nTargetIndex);
         int nLvCP = GetCPLevel(rMatchTarget, nShipIndex, nTargetIndex);
         int nBreakCP = GetCPBreakCount(rMatchTarget, nShipIndex, nTargetIndex);
         // The CP slot follows the same rule. With all three IDs zero, the window shows three
         // default faces.
         if (nFaceID_CP != 0)
        {
            P_OFF_03.SetEnemyInfo(CARD_CP.IMAGE_ID, CARD_CP.GetRareRank(), (int)nLvCP, (int)nBreakCP);
			OFF_03.PARAM = P_OFF_03;
            MgrWnd.CreateWindow<GVWndOfficerSmall>(OFF_03);
         }
         else
         {
			OFF_03.PARAM = new GVWPFFace(DELAULT_OFFICER_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID);
			GVWndFFace.CreateFunc(OFF_03);
         }
            
         //装備                
         S_INFO_CARD CARD = new S_INFO_CARD();
         // The card info is built for the BP officer of this ship, so the skill panel always shows
         // the second slot's officer, whatever the first and third hold.
         CARD.Init(rMatchTarget, E_OFFICER_POW_KIND.BP,  nShipIndex, nTargetIndex );
        
        //フレンドと自分が見る為、パラメータを参照してスペシャルスキルを参照
        GVCPOfficerSkill.E_MODE eMode = GVCPOfficerSkill.E_MODE.SINGLE_OFFICER;
         int iW = GVChildOfficerSkill.CalcWidth( eMode );
         int iH = GVChildOfficerSkill.CalcHeight( eMode );
         GVChildOfficerSkill.CreateFunc( new InfoWnd( ICON_X, ICON_Y, iW, iH, this) { PARAM = new GVCPOfficerSkill(eMode, CARD) });
     }
	#endregion
	 
	#region イベントボスで画面表示
	/// <summary>
	/// Draws a raid boss from slot 0 of a fixed NPC deck. Power, attack and armor are scaled by a
	/// raid level multiplier and by the active fleet count, and HP comes straight from the
	/// parameter. It stops without drawing if the deck, NPC ship or ship base is missing.
	/// </summary>
	protected void MakeRaidBossInfo(S_FIX_NPC_DECK rFixNPCDeck)
	{
		// The parameter supplies RAIDBOSS_LV for scaling and RAIDBOSS_HP for the HP row.
		GVWPEnemyFleetInfo rParam = GetParam<GVWPEnemyFleetInfo>();
         if (rFixNPCDeck == null) return;

        // Only the first ship of the deck is used, and the officer lookup below also uses slot 0.
        int nShipID = rFixNPCDeck.GetShip(0);

        S_FIX_NPC_SHIP FIX_NPC_SHIP = MgrGVFix.FindDataNPCShip(nShipID);
        if (FIX_NPC_SHIP == null) return;

        S_FIX_SHIP_BASE FIX_SHIP_BASE = MgrGVFix.FindDataShipBase(FIX_NPC_SHIP.SHIP_KIND);
        if (FIX_SHIP_BASE == null) return;
		 
         string sName = FIX_SHIP_BASE.NAME;
         
         int nDP_X = 172;
         int nDP_Y = 16;
         int nFS = MgrSystem.FS_W20;
         
         InfoWndLbl NAME = new InfoWndLbl( sName, DefsCol.UI, nDP_X, nDP_Y, nFS, this );
         MgrWnd.CreateLbl( NAME );
		 
         int nATTRIBUTE_X = 32;
         int nATTRIBUTE_Y = 96;
         int nATTRIBUTE_DIFF = 16;
         int nATTRIBUTE_SPEED_W = 40;
         int nATTRIBUTE_SPEED_H = 31;
         
         int nSHIP_ICON_SIZE = 76;
         
         int nBACKGROUND_X = -12;
         int nBACKGROUND_Y = -4;
         int nBACKGROUND_SIZE = 35;
         
         int nCUSTOM_FRAME_X = -1;
         int nCUSTOM_FRAME_Y = -1;
         int nCUSTOM_FRAME_SIZE = 17;
         
         int nLIFE_X = 144;
         int nLIFE_Y = 64;
         // The value column is fixed at nLIFE_X + 200 = 344, the same x as the NPC layout's
         // unwidened column. There is no widening step for large numbers here.
         int nLIFE_X_DIFF = 200;
         int nLIFE_Y_DIFF = 24;

        // Despite their names, these four values give the face slot position (370, 56) and size
        // (82 × 82). They match FACE_X, FACE_Y and FACE_SIZE of the other layouts.
        int nMaxHP_X = 370;
        int nMaxHP_Y = 56;
        int nMaxHP_X_Diff = 82;
        int nMaxHP_Y_Diff = 82;

        int nATTACKPOW_X = 372;
        int nATTACKPOW_Y = 148;
        
        //レイド倍率
        float fRAIDBOSS_LV = 1.0f + rParam.RAIDBOSS_LV * DELAY_STD_TIME;

         int nSHIP_ATTRIBUTE_ID = FIX_SHIP_BASE.GetAttrIcon();
     	 IWIconSpr SHIP_ATTRIBUTE = new IWIconSpr( nSHIP_ATTRIBUTE_ID, nATTRIBUTE_X + nATTRIBUTE_Y, nATTRIBUTE_DIFF, nATTRIBUTE_SPEED_W, nATTRIBUTE_SPEED_H, this );
         MgrWnd.CreateSpr( SHIP_ATTRIBUTE );
         
         //アイコン装備
         
         IWShipSpr SHIP_ICON = new IWShipSpr((int)FIX_SHIP_BASE.IMAGE_ID, nATTRIBUTE_X, nATTRIBUTE_DIFF, nSHIP_ICON_SIZE, nSHIP_ICON_SIZE, this);
		 SHIP_ICON.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.SHIP_ENEMY, true, 0 );

		 WndBase SHIP_ICON_EXEC_REP = GVWndFStill.CreateFunc( SHIP_ICON );
		 
         IWBtnSpr BORDER = new IWBtnSpr( 85, nBACKGROUND_X, nBACKGROUND_Y, nBACKGROUND_SIZE, nBACKGROUND_SIZE, SHIP_ICON_EXEC_REP );
         BORDER.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		 WndBase BASE = MgrWnd.CreateSpr( BORDER );
		     
         //装飾カスタマイズ
         IWIconSprC CUSTOM_FRAME = new IWIconSprC( MgrWnd.GetNewWindowID(), 30, nCUSTOM_FRAME_X, nCUSTOM_FRAME_Y, nCUSTOM_FRAME_SIZE, nCUSTOM_FRAME_SIZE, BASE );
         MgrWnd.CreateSpr( CUSTOM_FRAME );
		 
        //艦隊戦力
        InfoWndLbl POWER_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Battle_INFO_SHIP_FLEET_WAR_POTENTIAL2 ), DefsCol.UI, nLIFE_X, nLIFE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
        MgrWnd.CreateLbl( POWER_MARK );
        
		// The scaled power is cut to int before it is multiplied by the active fleet count.
		// Example: total 1000, multiplier 1.5, ACTIVE 3 gives 1500 × 3 = 4500. An ACTIVE of 0
		// shows 0.
		int iPOWER = (int)(rFixNPCDeck.GetTotalBattlePower(false) * fRAIDBOSS_LV) * MgrGVPlayer.FLEET.ACTIVE;
		
        InfoWndLbl POWER = new InfoWndLbl( iPOWER.ToString(), DefsCol.UI, nLIFE_X + nLIFE_X_DIFF, nLIFE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
         MgrWnd.CreateLbl(POWER);

         //HP
         InfoWndLbl DURABILITY_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BATTLE_RAID_HP ), DefsCol.UI, nLIFE_X, nLIFE_Y + nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
         MgrWnd.CreateLbl( DURABILITY_MARK );
         
         // HP is shown as a single number from the parameter, with no current/max pair and no
         // scaling here.
         int iMaxDurability = rParam.RAIDBOSS_HP;
         InfoWndLbl DURABILITY = new InfoWndLbl(iMaxDurability.ToString(), DefsCol.UI, nLIFE_X + nLIFE_X_DIFF, nLIFE_Y + nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		 MgrWnd.CreateLbl( DURABILITY );

        //火力
        InfoWndLbl ATTACK_MARK = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_ADV_ATTACK), DefsCol.UI, nLIFE_X, nLIFE_Y + 2 * nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT);
        MgrWnd.CreateLbl(ATTACK_MARK);

		// Attack and armor for slot 0 get the same truncate-then-multiply scaling as the power
		// row.
		int iATTACK = (int)(rFixNPCDeck.GetBattlePower(0, true, false) * fRAIDBOSS_LV) * MgrGVPlayer.FLEET.ACTIVE;
        InfoWndLbl ATTACK = new InfoWndLbl(iATTACK.ToString(), DefsCol.UI, nLIFE_X + nLIFE_X_DIFF, nLIFE_Y + 2 * nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		 MgrWnd.CreateLbl( ATTACK );
         
            
         //装甲
         InfoWndLbl ARMOR_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_FORMATION_ADV_DEFENCE ), DefsCol.UI, nLIFE_X, nLIFE_Y + 3 * nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
		MgrWnd.CreateLbl( ARMOR_MARK );
         
		int iARMOR = (int)(rFixNPCDeck.GetBattlePower(0, false, false) * fRAIDBOSS_LV) * MgrGVPlayer.FLEET.ACTIVE;
        InfoWndLbl ARMOR = new InfoWndLbl( iARMOR.ToString(), DefsCol.UI, nLIFE_X + nLIFE_X_DIFF, nLIFE_Y + 3 * nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
         MgrWnd.CreateLbl(ARMOR);
            
         //顔
         GVWndFFace.CreateFunc(new InfoWnd(nMaxHP_X, nMaxHP_Y, nMaxHP_X_Diff, nMaxHP_Y_Diff, this) { PARAM = new GVWPFFace(DELAULT_OFFICER_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID) });
         GVWndFFace.CreateFunc(new InfoWnd(nMaxHP_X + 2 * (nMaxHP_Y_Diff + 8), nMaxHP_Y, nMaxHP_X_Diff, nMaxHP_Y_Diff, this) { PARAM = new GVWPFFace(DELAULT_OFFICER_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID) });

        //オフィサーがあれば表示
        int iNPC_OFF_ID = rFixNPCDeck.GetOfficer(0);
        S_FIX_NPC_OFFICER FIX_NPC_OFF = MgrGVFix.FindDataNPCOfficer(iNPC_OFF_ID);
        if (FIX_NPC_OFF != null)
            GVWndFFace.CreateFunc(new InfoWnd(nMaxHP_X + nMaxHP_Y_Diff + 8, nMaxHP_Y, nMaxHP_X_Diff, nMaxHP_Y_Diff, this) { PARAM = new GVWPFFace((int)FIX_NPC_OFF.IMAGE_ID, FIX_NPC_OFF.RANK, 0, 0, false, false, E_BATTLE_SIDE.INVALID) });

        GVCPOfficerSkill.E_MODE eMode = GVCPOfficerSkill.E_MODE.SINGLE_NPC;
        int iW = GVChildOfficerSkill.CalcWidth(eMode);
        int iH = GVChildOfficerSkill.CalcHeight(eMode);

        // The skill panel uses the raid officer's own skill ID and level.
        if (FIX_NPC_OFF != null)
            GVChildOfficerSkill.CreateFunc(new InfoWnd(nATTACKPOW_X, nATTACKPOW_Y, iW, iH, this) { PARAM = new GVCPOfficerSkill(eMode, (int)FIX_NPC_OFF.SKILL_ID, (int)FIX_NPC_OFF.SKILL_LV) });
	}
	#endregion
	
	#region ギルドイベントのボス
	/// <summary>
	/// Draws a guild event boss from its boss record. Name, power, HP, attack and armor come from
	/// the record's totals, the image comes from the boss ship's ship base, and the officer comes
	/// from a card looked up by OFFICER_ID.
	/// </summary>
	protected void MakeGuildBossInfo(S_FIX_GUILD_BOSS_BOSS rFixGuildBossBoss)
	{
		// The parameter is fetched here but none of its fields are read. All values come from
		// rFixGuildBossBoss.
		GVWPEnemyFleetInfo rParam = GetParam<GVWPEnemyFleetInfo>();
		if (rFixGuildBossBoss == null) return;
		
		// The boss record points to a guild boss ship, whose SHIP_KIND selects the ship base used
		// for the icon and image.
		int nShipID = rFixGuildBossBoss.SHIP_ID;

		S_FIX_GUILD_BOSS_SHIP FIX_GUILD_BOSS_SHIP = MgrGVFix.FindDataGuildBossShip(nShipID);
		S_FIX_SHIP_BASE FIX_SHIP_BASE = MgrGVFix.FindDataShipBase(FIX_GUILD_BOSS_SHIP.SHIP_KIND);
		// Without a ship base the window keeps only its close button.
		if (FIX_SHIP_BASE == null)
			return;
		 
		// The heading is the boss fleet's name from the record rather than the ship base's name.
		string sName = rFixGuildBossBoss.BOSS_FLEET_NAME;
		
		int nDP_X = 172;
		int nDP_Y = 16;
		int nFS = MgrSystem.FS_W20;
		
		InfoWndLbl NAME = new InfoWndLbl(sName, DefsCol.UI, nDP_X, nDP_Y, nFS, this );
		MgrWnd.CreateLbl( NAME );

		 
		int nATTRIBUTE_X = 32;
		int nATTRIBUTE_Y = 96;
		int nATTRIBUTE_DIFF = 16;
		int nATTRIBUTE_SPEED_W = 40;
		int nATTRIBUTE_SPEED_H = 31;
		
		int nSHIP_ICON_SIZE = 76;
		
		int nBACKGROUND_X = -12;
		int nBACKGROUND_Y = -4;
		int nBACKGROUND_SIZE = 35;
		
		int nCUSTOM_FRAME_X = -1;
		int nCUSTOM_FRAME_Y = -1;
		int nCUSTOM_FRAME_SIZE = 17;
		
		int nLIFE_X = 144;
		int nLIFE_Y = 64;
		int nLIFE_X_DIFF = 200;
		int nLIFE_Y_DIFF = 24;

		int nMaxHP_X = 370;
		int nMaxHP_Y = 56;
		int nMaxHP_X_Diff = 82;
		int nMaxHP_Y_Diff = 82;

		int nATTACKPOW_X = 372;
		int nATTACKPOW_Y = 148;
		 
		int nSHIP_ATTRIBUTE_ID = FIX_SHIP_BASE.GetAttrIcon();
 		// Same icon placement as the other layouts: x 128, y 16.
 		IWIconSpr SHIP_ATTRIBUTE = new IWIconSpr( nSHIP_ATTRIBUTE_ID, nATTRIBUTE_X + nATTRIBUTE_Y, nATTRIBUTE_DIFF, nATTRIBUTE_SPEED_W, nATTRIBUTE_SPEED_H, this );
		MgrWnd.CreateSpr( SHIP_ATTRIBUTE );
		 
		//アイコン装備
		 
		IWShipSpr SHIP_ICON = new IWShipSpr((int)FIX_SHIP_BASE.IMAGE_ID,nATTRIBUTE_X, nATTRIBUTE_DIFF, nSHIP_ICON_SIZE, nSHIP_ICON_SIZE, this);
		SHIP_ICON.PARAM = new GVWPFStill(	GVWPFStill.E_FRAME.SHIP_ENEMY, true, 0 );
		
		WndBase SHIP_ICON_EXEC_REP = GVWndFStill.CreateFunc( SHIP_ICON );
		 
		IWBtnSpr BORDER = new IWBtnSpr( 85, nBACKGROUND_X, nBACKGROUND_Y, nBACKGROUND_SIZE, nBACKGROUND_SIZE, SHIP_ICON_EXEC_REP );
		BORDER.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase BASE = MgrWnd.CreateSpr( BORDER );
		     
		//装飾カスタマイズ
		IWIconSprC CUSTOM_FRAME = new IWIconSprC( MgrWnd.GetNewWindowID(), 30, nCUSTOM_FRAME_X, nCUSTOM_FRAME_Y, nCUSTOM_FRAME_SIZE, nCUSTOM_FRAME_SIZE, BASE );
		MgrWnd.CreateSpr( CUSTOM_FRAME );
		 
		//ギルド戦力
		InfoWndLbl POWER_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Battle_INFO_SHIP_FLEET_WAR_POTENTIAL2 ), DefsCol.UI, nLIFE_X, nLIFE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
		MgrWnd.CreateLbl( POWER_MARK );

		// Totals come from the record's own methods and are shown unscaled. Power is cast to int
		// before display.
		int iPOWER = (int)rFixGuildBossBoss.GetTotalBattlePowwer();
		InfoWndLbl POWER = new InfoWndLbl( iPOWER.ToString(), DefsCol.UI, nLIFE_X + nLIFE_X_DIFF, nLIFE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		MgrWnd.CreateLbl(POWER);

		//HP
		InfoWndLbl DURABILITY_MARK = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BATTLE_RAID_HP ), DefsCol.UI, nLIFE_X, nLIFE_Y + nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
		MgrWnd.CreateLbl( DURABILITY_MARK );
		  
		// The HP row shows the record's total HP with the raid HP message, as a single number.
		InfoWndLbl DURABILITY = new InfoWndLbl(rFixGuildBossBoss.GetTotalHP().ToString(), DefsCol.UI, nLIFE_X + nLIFE_X_DIFF, nLIFE_Y + nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		MgrWnd.CreateLbl( DURABILITY );

		//火力
		InfoWndLbl ATTACK_MARK = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_ADV_ATTACK), DefsCol.UI, nLIFE_X, nLIFE_Y + 2 * nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT);
		MgrWnd.CreateLbl(ATTACK_MARK);
		 
		// Attack and armor are also record totals, placed in the fixed value column at x 344.
		int iATTACK = rFixGuildBossBoss.GetTotalAtk();
		InfoWndLbl ATTACK = new InfoWndLbl(iATTACK.ToString(), DefsCol.UI, nLIFE_X + nLIFE_X_DIFF, nLIFE_Y + 2 * nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl( ATTACK );
		 
		    
		//装甲
		InfoWndLbl ARMOR_MARK = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_ADV_DEFENCE ), DefsCol.UI, nLIFE_X, nLIFE_Y + 3 * nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.LEFT );
		MgrWnd.CreateLbl( ARMOR_MARK );
		 
		int iARMOR = rFixGuildBossBoss.GetTotalDef();
		InfoWndLbl ARMOR = new InfoWndLbl( iARMOR.ToString(), DefsCol.UI, nLIFE_X + nLIFE_X_DIFF, nLIFE_Y + 3 * nLIFE_Y_DIFF, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		MgrWnd.CreateLbl(ARMOR);
		   
		//顔
		GVWndFFace.CreateFunc(new InfoWnd(nMaxHP_X, nMaxHP_Y, nMaxHP_X_Diff, nMaxHP_Y_Diff, this) { PARAM = new GVWPFFace(DELAULT_OFFICER_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID) });
		GVWndFFace.CreateFunc(new InfoWnd(nMaxHP_X + 2 * (nMaxHP_Y_Diff + 8), nMaxHP_Y, nMaxHP_X_Diff, nMaxHP_Y_Diff, this) { PARAM = new GVWPFFace(DELAULT_OFFICER_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID) });

		//オフィサーがあれば表示
		int iNPC_OFF_ID = rFixGuildBossBoss.OFFICER_ID;
		// Here the officer ID is treated as a card ID, not as an NPC officer ID. A missing card
		// leaves the middle face slot empty and skips the skill panel.
		S_FIX_CARD FIX_CARD = MgrGVFix.FindDataCard(iNPC_OFF_ID);
		if (FIX_CARD != null)
			GVWndFFace.CreateFunc(new InfoWnd(nMaxHP_X + nMaxHP_Y_Diff + 8, nMaxHP_Y, nMaxHP_X_Diff, nMaxHP_Y_Diff, this) { PARAM = new GVWPFFace(FIX_CARD.IMAGE_ID, 0, 0, 0, false, false, E_BATTLE_SIDE.INVALID) });

		GVCPOfficerSkill.E_MODE eMode = GVCPOfficerSkill.E_MODE.SINGLE_NPC;
		int iW = GVChildOfficerSkill.CalcWidth(eMode);
		int iH = GVChildOfficerSkill.CalcHeight(eMode);

		if (FIX_CARD != null)
	 		GVChildOfficerSkill.CreateFunc(new InfoWnd(nATTACKPOW_X, nATTACKPOW_Y, iW, iH, this) { PARAM = new GVCPOfficerSkill(eMode, (int)FIX_CARD.GetSkillID(0) ,10) });
	}
	#endregion
	
	#region 閉じる
	//********************************************************************************
	// コマンド：閉じる
	//********************************************************************************
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		// Command type 0 closes the modal window. Any other type does nothing, and the handler
		// returns true in every case.
		switch( _type )
		{
			case 0:	MgrWnd.CloseModal(true);		return true;
		}
		return true;
	}
	#endregion

	#region マイフリート表示：情報取得
	//********************************************************************************
	// 顔ID取得：第１艦隊用
	//********************************************************************************
	protected int GetAPFaceID( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Returns the first officer slot's ID for ship slots 0–3. A ship slot outside that range
		// returns 0, which MakeMatchFleetInfo treats as "no officer" and answers with the default
		// face.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_AP_ID[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_AP_ID[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_AP_ID[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_AP_ID[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// 顔ID取得：第２艦隊用
	//********************************************************************************
	protected int GetBPFaceID( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Same mapping for the second officer slot. MakeMatchFleetInfo uses a zero result to draw
		// the default face.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_BP_ID[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_BP_ID[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_BP_ID[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_BP_ID[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// 顔ID取得：第３艦隊用
	//********************************************************************************
	protected int GetCPFaceID( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Same mapping for the third officer slot, with the same zero fallback.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_CP_ID[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_CP_ID[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_CP_ID[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_CP_ID[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// 艦種：指定した先の
	//********************************************************************************
	protected int GetShipKind( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Returns the ship kind for the slot, or 0 for a slot outside 0–3. The result is used to
		// look up the ship base.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_KIND[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_KIND[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_KIND[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_KIND[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// 艦基本ステータス補正値を取得：攻撃力：指定した先の
	//********************************************************************************
	protected int GetShipAttack( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Attack is the stored base value plus the equipment bonus of type ATTACK from
		// GetShipPartsAddValue. Example: base 400 with a matching part worth 30 plus 5 gives 435.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_ATTACK[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.ATTACK);
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_ATTACK[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.ATTACK);
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_ATTACK[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.ATTACK);
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_ATTACK[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.ATTACK);
		return 0;
	}
	
	//********************************************************************************
	// 艦基本ステータス補正値を取得：防御力：指定した先の
	//********************************************************************************
	protected int GetShipDefense( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Defense is the stored base value plus the equipment bonus of type ARMOR, with 0 for a
		// slot outside 0–3.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_DEFENSE[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.ARMOR);
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_DEFENSE[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.ARMOR);
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_DEFENSE[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.ARMOR);
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_DEFENSE[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.ARMOR);
		return 0;
	}
	
	//********************************************************************************
	// 艦基本ステータス補正値を取得：耐久力：指定した先の
	//********************************************************************************
	protected int GetShipDurability( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Maximum durability is the stored value plus the equipment bonus of type SHIP_LIFE_MAX.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_MAX_DURABILITY[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.SHIP_LIFE_MAX);
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_MAX_DURABILITY[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.SHIP_LIFE_MAX);
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_MAX_DURABILITY[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.SHIP_LIFE_MAX);
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_MAX_DURABILITY[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.SHIP_LIFE_MAX);
		return 0;
	}
	
	//********************************************************************************
	// 艦基本ステータス補正値を取得：乗員数：指定した先の
	//********************************************************************************
	protected int GetShipCrew( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Maximum crew is the stored value plus the equipment bonus of type CREW_NUM.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_MAX_CREW[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.CREW_NUM);
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_MAX_CREW[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.CREW_NUM);
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_MAX_CREW[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.CREW_NUM);
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_MAX_CREW[ nTargetIndex ] + GetShipPartsAddValue(rMatchTarget, nShipIndex, nTargetIndex, E_SHIP_EQUIP_EFFECT.CREW_NUM);
		return 0;
	}
	
	//********************************************************************************
	// オフィサーレベルを取得：第１艦隊：指定した先の
	//********************************************************************************
	protected int GetAPLevel( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Level of the first officer slot. MakeMatchFleetInfo passes it to SetEnemyInfo only when
		// that slot's ID is non-zero.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_AP_LV[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_AP_LV[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_AP_LV[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_AP_LV[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// オフィサー限界突破回数を取得：第１艦隊：指定した先の
	//********************************************************************************
	protected int GetAPBreakCount( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Break count of the first officer slot, used alongside its level when the card window is
		// built.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_AP_BREAK_COUNT[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_AP_BREAK_COUNT[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_AP_BREAK_COUNT[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_AP_BREAK_COUNT[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// オフィサーレベルを取得：第２艦隊：指定した先の
	//********************************************************************************
	protected int GetBPLevel( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Level of the second officer slot, with 0 for a slot outside 0–3.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_BP_LV[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_BP_LV[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_BP_LV[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_BP_LV[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// オフィサー限界突破回数を取得：第２艦隊：指定した先の
	//********************************************************************************
	protected int GetBPBreakCount( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Break count of the second officer slot.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_BP_BREAK_COUNT[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_BP_BREAK_COUNT[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_BP_BREAK_COUNT[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_BP_BREAK_COUNT[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// オフィサーレベルを取得：第３艦隊：指定した先の
	//********************************************************************************
	protected int GetCPLevel( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Level of the third officer slot.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_CP_LV[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_CP_LV[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_CP_LV[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_CP_LV[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// オフィサー限界突破回数を取得：第３艦隊：指定した先の
	//********************************************************************************
	protected int GetCPBreakCount( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Break count of the third officer slot.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_CP_BREAK_COUNT[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_CP_BREAK_COUNT[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_CP_BREAK_COUNT[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_CP_BREAK_COUNT[ nTargetIndex ];
		return 0;
	}

	//********************************************************************************
	// オフィサーカードID取得：第１艦隊：指定した先の
	//********************************************************************************
	protected int GetAPCard( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Reads the same arrays as GetAPFaceID, so the card ID and face ID of a slot are always
		// equal.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_AP_ID[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_AP_ID[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_AP_ID[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_AP_ID[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// オフィサーカードID取得：第２艦隊：指定した先の
	//********************************************************************************
	protected int GetBPCard( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Reads the same arrays as GetBPFaceID.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_BP_ID[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_BP_ID[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_BP_ID[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_BP_ID[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// オフィサーカードID取得：第３艦隊：指定した先の
	//********************************************************************************
	protected int GetCPCard( S_UT_MATCH_TARGET rMatchTarget, int nShipIndex, int nTargetIndex )
	{
		// Reads the same arrays as GetCPFaceID.
		if( nShipIndex == 0 ) return rMatchTarget.SHIP1_CP_ID[ nTargetIndex ];
		if( nShipIndex == 1 ) return rMatchTarget.SHIP2_CP_ID[ nTargetIndex ];
		if( nShipIndex == 2 ) return rMatchTarget.SHIP3_CP_ID[ nTargetIndex ];
		if( nShipIndex == 3 ) return rMatchTarget.SHIP4_CP_ID[ nTargetIndex ];
		return 0;
	}
	
	//********************************************************************************
	// 加算値：艦の装備から取得する
	//********************************************************************************
	protected int GetShipPartsAddValue( S_UT_MATCH_TARGET rMatchTarget , int nShipIndex ,int nTargetIndex , E_SHIP_EQUIP_EFFECT eType )
	{
		// Collects the eight equipment part IDs and their per-slot addition values for one ship.
		// Both arrays start zeroed, so a ship slot outside 0–3 leaves every part empty and the
		// result 0.
		ushort[] shipPartsArray = new ushort[8];
		int[] shipPartsAdditionArray = new int[8]; 
		
		
		//艦と、指定したターゲットIDから、艦の装備情報、装備の付加情報を取得する
		//装備から基本効果値を取得と、装備付加情報から補正値を加算する
		if (nShipIndex == 0)
		{
        	shipPartsArray[0] = rMatchTarget.SHIP1_PARTS1[ nTargetIndex ];
        	shipPartsArray[1] = rMatchTarget.SHIP1_PARTS2[ nTargetIndex ];
        	shipPartsArray[2] = rMatchTarget.SHIP1_PARTS3[ nTargetIndex ];
        	shipPartsArray[3] = rMatchTarget.SHIP1_PARTS4[ nTargetIndex ];
        	shipPartsArray[4] = rMatchTarget.SHIP1_PARTS5[ nTargetIndex ];
        	shipPartsArray[5] = rMatchTarget.SHIP1_PARTS6[ nTargetIndex ];
        	shipPartsArray[6] = rMatchTarget.SHIP1_PARTS7[ nTargetIndex ];
			shipPartsArray[7] = rMatchTarget.SHIP1_PARTS8[ nTargetIndex ];
			
			shipPartsAdditionArray[0] = rMatchTarget.SHIP1_PARTS1_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[1] = rMatchTarget.SHIP1_PARTS2_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[2] = rMatchTarget.SHIP1_PARTS3_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[3] = rMatchTarget.SHIP1_PARTS4_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[4] = rMatchTarget.SHIP1_PARTS5_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[5] = rMatchTarget.SHIP1_PARTS6_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[6] = rMatchTarget.SHIP1_PARTS7_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[7] = rMatchTarget.SHIP1_PARTS8_ADDITION[ nTargetIndex ];
		}
		else if (nShipIndex == 1)
		{
        	shipPartsArray[0] = rMatchTarget.SHIP2_PARTS1[ nTargetIndex ];
        	shipPartsArray[1] = rMatchTarget.SHIP2_PARTS2[ nTargetIndex ];
        	shipPartsArray[2] = rMatchTarget.SHIP2_PARTS3[ nTargetIndex ];
        	shipPartsArray[3] = rMatchTarget.SHIP2_PARTS4[ nTargetIndex ];
        	shipPartsArray[4] = rMatchTarget.SHIP2_PARTS5[ nTargetIndex ];
        	shipPartsArray[5] = rMatchTarget.SHIP2_PARTS6[ nTargetIndex ];
        	shipPartsArray[6] = rMatchTarget.SHIP2_PARTS7[ nTargetIndex ];
			shipPartsArray[7] = rMatchTarget.SHIP2_PARTS8[ nTargetIndex ];

			shipPartsAdditionArray[0] = rMatchTarget.SHIP2_PARTS1_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[1] = rMatchTarget.SHIP2_PARTS2_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[2] = rMatchTarget.SHIP2_PARTS3_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[3] = rMatchTarget.SHIP2_PARTS4_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[4] = rMatchTarget.SHIP2_PARTS5_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[5] = rMatchTarget.SHIP2_PARTS6_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[6] = rMatchTarget.SHIP2_PARTS7_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[7] = rMatchTarget.SHIP2_PARTS8_ADDITION[ nTargetIndex ];
		}
		else if (nShipIndex == 2)
		{
        	shipPartsArray[0] = rMatchTarget.SHIP3_PARTS1[ nTargetIndex ];
        	shipPartsArray[1] = rMatchTarget.SHIP3_PARTS2[ nTargetIndex ];
        	shipPartsArray[2] = rMatchTarget.SHIP3_PARTS3[ nTargetIndex ];
        	shipPartsArray[3] = rMatchTarget.SHIP3_PARTS4[ nTargetIndex ];
        	shipPartsArray[4] = rMatchTarget.SHIP3_PARTS5[ nTargetIndex ];
        	shipPartsArray[5] = rMatchTarget.SHIP3_PARTS6[ nTargetIndex ];
        	shipPartsArray[6] = rMatchTarget.SHIP3_PARTS7[ nTargetIndex ];
			shipPartsArray[7] = rMatchTarget.SHIP3_PARTS8[ nTargetIndex ];
			
			shipPartsAdditionArray[0] = rMatchTarget.SHIP3_PARTS1_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[1] = rMatchTarget.SHIP3_PARTS2_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[2] = rMatchTarget.SHIP3_PARTS3_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[3] = rMatchTarget.SHIP3_PARTS4_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[4] = rMatchTarget.SHIP3_PARTS5_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[5] = rMatchTarget.SHIP3_PARTS6_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[6] = rMatchTarget.SHIP3_PARTS7_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[7] = rMatchTarget.SHIP3_PARTS8_ADDITION[ nTargetIndex ];
		}
		else if (nShipIndex == 3)
		{
        	shipPartsArray[0] = rMatchTarget.SHIP4_PARTS1[ nTargetIndex ];
        	shipPartsArray[1] = rMatchTarget.SHIP4_PARTS2[ nTargetIndex ];
        	shipPartsArray[2] = rMatchTarget.SHIP4_PARTS3[ nTargetIndex ];
        	shipPartsArray[3] = rMatchTarget.SHIP4_PARTS4[ nTargetIndex ];
        	shipPartsArray[4] = rMatchTarget.SHIP4_PARTS5[ nTargetIndex ];
        	shipPartsArray[5] = rMatchTarget.SHIP4_PARTS6[ nTargetIndex ];
        	shipPartsArray[6] = rMatchTarget.SHIP4_PARTS7[ nTargetIndex ];
			shipPartsArray[7] = rMatchTarget.SHIP4_PARTS8[ nTargetIndex ];

			shipPartsAdditionArray[0] = rMatchTarget.SHIP4_PARTS1_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[1] = rMatchTarget.SHIP4_PARTS2_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[2] = rMatchTarget.SHIP4_PARTS3_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[3] = rMatchTarget.SHIP4_PARTS4_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[4] = rMatchTarget.SHIP4_PARTS5_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[5] = rMatchTarget.SHIP4_PARTS6_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[6] = rMatchTarget.SHIP4_PARTS7_ADDITION[ nTargetIndex ];
			shipPartsAdditionArray[7] = rMatchTarget.SHIP4_PARTS8_ADDITION[ nTargetIndex ];
		}

		// Sums the bonus of the first equipped part whose ADD_TYPE matches eType. The loop breaks
		// after the first match, so later parts of the same type never count.
		int nResult = 0;
		
		for( int i = 0 ; i < 8 ; i++ )
		{
			// A part ID of 0 marks an empty slot and is skipped without a lookup.
			if (shipPartsArray[i] > 0)
			{
				S_FIX_SHIP_PARTS parts = MgrGVFix.FindDataShipParts( shipPartsArray[i] );
				// A part ID with no master record is skipped, and the loop goes on to the next
				// slot.
				if ( parts == null ) continue;
				
				if(parts.ADD_TYPE == (int)eType )
				{
					// The bonus is the part's base ADD_VALUE plus that slot's own addition.
					// Example: parts [0, 12, 15] where 12 and 15 both match, 12 has ADD_VALUE 30
					// and addition 5: the result is 35, and part 15 is never examined.
					nResult += parts.ADD_VALUE + shipPartsAdditionArray[i];
					break;
				}
			}
		}

		// Writes the result to the Unity console on every call, including when it is 0.
		Debug.Log("Parts Addvalue"+ nResult);
		return nResult;
	}
	#endregion
}
