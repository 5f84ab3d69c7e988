/*
 * Shows the battle panel for one ship, from an S_BTL_SHIP parameter. OnCreate builds the ship
 * frame, officer sprite, gauge bars and formation icon. Ally panels put the frame on the left and
 * the officer on the right; enemy panels are the mirror image, and only ally panels get a cursor.
 * After creation, the battle code pushes state in: DamageEffect shows floating numbers and
 * refreshes the bars, and NotifyUpdate refreshes the bars and, once the ship is sunk, greys the
 * panel. Every method reaches its parts through MgrWnd.Find with the IDs held in the fields below,
 * so they act only on parts that MakeParts created.
 */
using UnityEngine;

public class GVChildBtlShipInfo :  ChildBase
{
	private const int COM_ARMY_SELECT = 23;	// 士官選択.
	private const int COM_BACK        = 24;	// 戻る.

	/// <summary>
	/// Field initializers run per instance, so each panel asks MgrWnd for its own set of part IDs
	/// when it is constructed.
	/// </summary>
	int ID_SPR_SHIP			= MgrWnd.GetNewWindowID();	// 船アイコン.
	int ID_SPR_OFFICER      = MgrWnd.GetNewWindowID();	// 士官アイコン.
	int ID_BAR_DURABILITY   = MgrWnd.GetNewWindowID();	// 艦体バー.
	int ID_BAR_SAILOR       = MgrWnd.GetNewWindowID();	// 乗員バー.
	int ID_SPR_ORDER        = MgrWnd.GetNewWindowID();	// 陣形アイコン.
	int ID_SPR_SINKING		= MgrWnd.GetNewWindowID();	// 撃沈アイコン.
	int ID_SPR_CURSOR       = MgrWnd.GetNewWindowID();	// カーソル.
	int ID_WND_DAMAGE_SHIP   = MgrWnd.GetNewWindowID();	// ダメージ艦.
	int ID_WND_DAMAGE_SAILOR = MgrWnd.GetNewWindowID();	// ダメージ乗員.

	// 構築.
	public GVChildBtlShipInfo() {}
	public void Start()  { base.Start (); }
	public void Update() { base.Update(); }
	//--------------------------------------------------------------
	// 生成.
	//--------------------------------------------------------------
	public override void OnCreate()
	{
		MakeParts ();
		// Officer sprite commands are routed to FUNC_BTL_ARMY_SELECT, which rejects every command
		// while that sprite is disabled.
		RegCommand(ID_SPR_OFFICER, new CmdTable(FUNC_BTL_ARMY_SELECT));
		base.OnCreate ();
	}
	//--------------------------------------------------------------
	/*!
	 * @brief	幅と高さ.
	 */
	//--------------------------------------------------------------
	public static int CalcWidth()	{ return(128 + 4); }
	/// <summary>
	/// The panel is 132 by 66; DamageEffect also uses CalcWidth to place ally damage numbers past
	/// the panel's right edge.
	/// </summary>
	public static int CalcHeight()	{ return( 64 + 2); }
	//--------------------------------------------------------------
	public static WndBase CreateFunc(InfoWnd _info)
	{
		return( MgrWnd.CreateWindow<GVChildBtlShipInfo>(_info) );
	}
	//-------------------------------------------------------------
	// ダメージエフェクトを出す.
	//-------------------------------------------------------------
	public void DamageEffect(int nShip, int nSailor)
	{
		S_BTL_SHIP dat = GetParam<S_BTL_SHIP>();

		// Removing the previous numbers first means a new hit replaces the old popups rather than
		// stacking on them.
		MgrWnd.FindDestroy ( ID_WND_DAMAGE_SHIP );
		MgrWnd.FindDestroy ( ID_WND_DAMAGE_SAILOR );

		// 艦ダメージ数字.
		int w = GVWndBtlDamageNumber.CalcWidth (nShip, GVWPBtlDamageNumber.E_TYPE.ALL);
		int h = GVWndBtlDamageNumber.CalcHeight(GVWPBtlDamageNumber.E_TYPE.ALL);
		int x = 0;
		int y = 3;
		// Ally numbers are right-aligned against the widest possible ally damage. For example,
		// with max width n=40 and this number's w=24, x = 132+4+40-24 = 152, so the right edge
		// sits at 176 for every ally panel. Enemy numbers end 4 px left of the panel (x = -4 - w).
		if (dat.SIDE == E_BATTLE_SIDE.ALLY) {
			int max = MgrGVBattle2.MaxAllyDmg();
			int n = GVWndBtlDamageNumber.CalcWidth( max, GVWPBtlDamageNumber.E_TYPE.ALL );
			x = CalcWidth () + 4 + n - w;
		} else {
			x = -4 - w;
		}
		// The side passed to each number is fixed per kind (ENEMY for hull, ALLY for crew), not
		// taken from dat.SIDE.
		MgrWnd.CreateWindow<GVWndBtlDamageNumber> (
			new InfoWnd( ID_WND_DAMAGE_SHIP, x, y, w, h, this) {
			PARAM = new GVWPBtlDamageNumber(
				nShip,
				E_BATTLE_SIDE.ENEMY,
				GVWPBtlDamageNumber.E_TYPE.ALL,
				dat.CRITICAL,
				dat.CRITICAL_GUARD
			)
		});

		// 乗員ダメージ数字.
		int w2 = GVWndBtlDamageNumber.CalcWidth (nSailor, GVWPBtlDamageNumber.E_TYPE.ALL);
		int h2 = GVWndBtlDamageNumber.CalcHeight(GVWPBtlDamageNumber.E_TYPE.ALL);
		int x2 = 0;
		// y2=33 puts the crew number in the lower half of the 66-px panel, under the hull number
		// at y=3.
		int y2 = 33;
		if (dat.SIDE == E_BATTLE_SIDE.ALLY) {
			int max = MgrGVBattle2.MaxAllyDmg();
			int n = GVWndBtlDamageNumber.CalcWidth(max, GVWPBtlDamageNumber.E_TYPE.ALL);
			x2 = CalcWidth() + 4 + n - w2;
		} else {
			x2 = -4 - w2;
		}
		GVWndBtlDamageNumber wnd = MgrWnd.CreateWindow<GVWndBtlDamageNumber> (
			new InfoWnd( ID_WND_DAMAGE_SAILOR, x2, y2, w2, h2, this) {
			PARAM = new GVWPBtlDamageNumber(
				nSailor,
				E_BATTLE_SIDE.ALLY,
				GVWPBtlDamageNumber.E_TYPE.ALL,
				dat.CRITICAL,
				dat.CRITICAL_GUARD
			)
		});

		// RaidVer 乗員数値表示しない.
		if( wnd != null ) {
			// In raid boss battles the enemy crew number is hidden, matching MakeEnemyParts, which
			// hides the enemy crew bar.
			if( MgrGVBattle2.Inst.RAID_BOSS_BATTLE ) {
				if( dat.SIDE == E_BATTLE_SIDE.ENEMY ) {
					wnd.SetVisible( false );
				}
			}
		}
		// ゲージ関係.
			WndBar barDurability = MgrWnd.Find ( ID_BAR_DURABILITY ) as WndBar;
		// Bars are missing when MakeParts built nothing (SIDE neither ALLY nor ENEMY), hence the
		// early return below.
		WndBar barSailor = MgrWnd.Find ( ID_BAR_SAILOR ) as WndBar;
		// nullならつくってないので何もしない.
		if( barDurability == null || barSailor == null ) { return; }
		barDurability.SetValue (dat.DURABILITY);
		barSailor    .SetValue (dat.CREW);
	}
	//-------------------------------------------------------------
	/*!
	 * @brief	更新のおしらせ.
	 */
	//-------------------------------------------------------------
	public void NotifyUpdate()
	{
		S_BTL_SHIP dat = GetParam<S_BTL_SHIP>();

		// ゲージ関係.
		WndBar barDurability = MgrWnd.Find ( ID_BAR_DURABILITY ) as WndBar;
		WndBar barSailor = MgrWnd.Find ( ID_BAR_SAILOR ) as WndBar;
		// nullならつくってないので何もしない.
		if( barDurability == null || barSailor == null ) { return; }
		// 値更新.
		barDurability.SetValue (dat.DURABILITY);
		barSailor    .SetValue (dat.CREW);

		// 撃沈アイコン.
		WndBase wndSink = MgrWnd.Find ( ID_SPR_SINKING );
		// An existing sinking icon ends the call, so the grey tint, icon, tween and
		// SelectEnable(false) happen only once per panel.
		if( wndSink != null ) { return; }
		// The ship counts as sunk when either crew or durability reaches zero or below.
		if( dat.CREW <= 0 || dat.DURABILITY <= 0 ) {
			// 色.
			SetColor(Color.gray,true);
			// アイコン生成.
			wndSink = MgrWnd.CreateSpr (new IWTextCGSpr(27 ,0,0,this) { //CG27:撃沈アイコン
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
			});
			// The icon gets a SIN_RETURN scale tween toward 1.5x over 0.8 s.
			wndSink.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2(1.5f,1.5f), 0.8f, null );
			// 艦隊Myカーソル表示.
			SelectEnable(false);
		}
	}
	
	//-------------------------------------------------------------
	/*!
	 * @brief	戦術スキルを発動した.
	 */
	//-------------------------------------------------------------
	public void ActivateSkillEffect(int _skillID)
	{
		// 点滅させる.
		BlinkWindow(E_BLINK_TYPE.SIN, 0.5f, 2, DefsCol.Get(E_COL.BLUE));
	}
	//-------------------------------------------------------------
	/*!
	 * @brief	カーソル非表示.
	 */
	//-------------------------------------------------------------
	public void HideCursor()
	{
		// Only ally panels create the cursor, so for enemy panels this finds nothing and does
		// nothing.
		if( MgrWnd.Find ( ID_SPR_CURSOR ) != null ) {
			MgrWnd.Find ( ID_SPR_CURSOR ).SetVisible(false);
		}
	}
	//-------------------------------------------------------------
	/*!
	 * @brief	選択可能にするか設定(SetEnableだとタッチ穴のOFF、Spriteの白黒になる).
	 */
	//-------------------------------------------------------------
	public void SelectEnable(bool bEnable)
	{
		S_BTL_SHIP dat = GetParam<S_BTL_SHIP>();
		// A sunk ship ignores requests to enable it, but it can still be disabled; this keeps the
		// officer sprite off after NotifyUpdate.
		if( dat.CREW <= 0 || dat.DURABILITY <= 0 ) {
			if( bEnable == true ) { return; } // 撃沈申請は何もしない.
		}
		WndBase wndOfficer = MgrWnd.Find ( ID_SPR_OFFICER );
		if( wndOfficer != null ) {
			wndOfficer.SetEnable ( bEnable, true );
		}
	}
	
	//--------------------------------------------------------------
	// パーツを作る.
	//--------------------------------------------------------------
	protected void MakeParts()
	{
		S_BTL_SHIP dat = GetParam<S_BTL_SHIP>();
		// Any SIDE other than ALLY or ENEMY leaves the panel without parts.
		switch( dat.SIDE ) {
		case E_BATTLE_SIDE.ALLY:
			MakeAllyParts ();
			break;

		case E_BATTLE_SIDE.ENEMY:
			MakeEnemyParts ();
			break;
		}
	}
	
	//--------------------------------------------------------------
	// 味方側.
	//--------------------------------------------------------------
	protected void MakeAllyParts()
	{
		S_BTL_SHIP dat = GetParam<S_BTL_SHIP> ();
		int stillID = dat.STILL_ID;
		int armyImageID = dat.IMAGE_ID;

		MgrWnd.FindDestroy ( ID_SPR_SHIP );
		// Ally layout puts the ship frame at x=0 and the officer at x=66; MakeEnemyParts swaps
		// these.
		IWShipBtn  btnInfo  = new IWShipBtn (ID_SPR_SHIP, stillID, 0,0, 56,56, this);	// ボタン生成.
		btnInfo.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY,true,0);
		// wndBase is the parent of the bars and the formation frame, so their coordinates are
		// relative to the ship frame.
		WndBase wndBase = GVWndFStill.CreateFunc(btnInfo);

		// 士官セット.
		InfoWnd infoOfficer = new InfoWnd (ID_SPR_OFFICER, 64+2, 0, 64,64, this);
		GVWPOfficer CPOfficer = new GVWPOfficer (GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
		CPOfficer.SetArmySelectInfo( dat.OFFICER_UID, armyImageID, E_BATTLE_SIDE.ALLY, dat.MANAGE_ID, dat.IsRENTAL );
		infoOfficer.PARAM = CPOfficer;
		MgrWnd.CreateWindow<GVWndOfficerSmall>( infoOfficer );
		// The officer sprite starts disabled; it becomes selectable only when SelectEnable(true)
		// is called on a ship that is not sunk.
		MgrWnd.Find ( ID_SPR_OFFICER ).SetEnable( false );

		// カーソル(表示には白sprが必要)
		MgrWnd.CreateWindow<WndBase>( 
			new InfoWnd(
				ID_SPR_CURSOR, 
				MgrWnd.Inst.ATLAS, 
				MgrWnd.PATH_FRAME_CURSOR,
				64 - 2, -4, 64 + 8, 64 + 8, 
				this)
			{ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE }
		);
		// The cursor is created hidden and is 72x72 at (62,-4), which frames the 64x64 officer
		// sprite at (66,0) with 4 px on each side.
		MgrWnd.Find ( ID_SPR_CURSOR ).SetVisible(false);

		// 艦体ゲージ.
		GVWndBarSmall.CreateFunc (new InfoWndBar (ID_BAR_DURABILITY, 4, 48, 54, 4, 0, 
			dat.DURABILITY, dat.GetMaxDurability (), wndBase) {
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		}, DefsCol.SHIP_HP);

		// 乗員ゲージ.
		GVWndBarSmall.CreateFunc (new InfoWndBar (ID_BAR_SAILOR, 4, 53, 54, 4, 0, 
			(int)dat.CREW, dat.GetMaxCrew(), wndBase) {
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		}, DefsCol.SHIP_SAILOR);

		// 陣形.
		int orderFrameSpr = 85;
		IWBtnSpr infoOrderSpr = new IWBtnSpr(
				ID_SPR_ORDER,
				orderFrameSpr, -7, -7, 30, 30,
				wndBase);
			infoOrderSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase wndOrderSpr = MgrWnd.CreateSpr (infoOrderSpr);
		
		int order = dat.ORDER;
		// For example, ORDER 1 gives sprite 30 and ORDER 3 gives 32.
		int orderSpr = 30 + order - 1; // 陣形はCGに並んでいる順なので1つずつ+で計算.
		IWIconSpr orderIcon = new IWIconSpr(orderSpr,7,7,14,14,wndOrderSpr);
		MgrWnd.CreateSpr (orderIcon);
	}

	//--------------------------------------------------------------
	// 敵側.
	//--------------------------------------------------------------
	protected void MakeEnemyParts()
	{
		S_BTL_SHIP dat = GetParam<S_BTL_SHIP> ();
		int stillID = dat.STILL_ID;
		int armyImageID = dat.IMAGE_ID;

		MgrWnd.FindDestroy ( ID_SPR_SHIP );
		IWShipBtn  btnInfo = new IWShipBtn (ID_SPR_SHIP, stillID, 64+2,0, 56,56, this);	// ボタン生成.
		btnInfo.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ENEMY,true,0);
		WndBase wndBase = GVWndFStill.CreateFunc(btnInfo);

		// 士官セット.
		MgrWnd.FindDestroy ( ID_SPR_OFFICER );
		InfoWnd infoOfficer = new InfoWnd (ID_SPR_OFFICER, 0, 0, 64,64, this);
		GVWPOfficer cpOfficer = new GVWPOfficer (GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
		// Unlike the ally version, this also passes BAT_OFFICER_BREAK_COUNT to the officer
		// parameter.
		cpOfficer.SetArmySelectInfo( dat.OFFICER_UID, armyImageID, E_BATTLE_SIDE.ENEMY, dat.MANAGE_ID, dat.IsRENTAL, dat.BAT_OFFICER_BREAK_COUNT);
		infoOfficer.PARAM = cpOfficer;
		MgrWnd.CreateWindow<GVWndOfficerSmall>( infoOfficer );
		MgrWnd.Find ( ID_SPR_OFFICER ).SetEnable( false );

		// 艦体ゲージ.
		GVWndBarSmall.CreateFunc (new InfoWndBar (ID_BAR_DURABILITY, 4, 48, 54, 4, 0, 
			dat.DURABILITY, dat.GetMaxDurability (), wndBase) {
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		}, DefsCol.SHIP_HP);

		// 乗員ゲージ.
		GVWndBarSmall gva = GVWndBarSmall.CreateFunc (new InfoWndBar (ID_BAR_SAILOR, 4, 53, 54, 4, 0, 
			(int)dat.CREW, dat.GetMaxCrew(), wndBase) {
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		}, DefsCol.SHIP_SAILOR);

		// RaidVer 乗員数値表示しない.
		if( gva != null  ) {
			// In raid boss battles the enemy crew gauge is created but hidden.
			if( MgrGVBattle2.Inst.RAID_BOSS_BATTLE ) {
				gva.SetVisible( false );
			}
		}

		// 陣形.
		int orderFrameSpr = 85;
		IWBtnSprR infoOrderSpr = new IWBtnSprR(
				ID_SPR_ORDER,
				orderFrameSpr, -7, -7, 30, 30,
				wndBase);
			infoOrderSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase wndOrderSpr = MgrWnd.CreateSpr (infoOrderSpr);
		
		int order = dat.ORDER;
		// The same sequential lookup as the ally side: sprite 30 for ORDER 1, 31 for ORDER 2, and
		// so on.
		int orderSpr = 30 + order - 1; // 陣形はCGに並んでいる順なので1つずつ+で計算.
		IWIconSpr orderIcon = new IWIconSpr(orderSpr,7,7,14,14,wndOrderSpr);
		MgrWnd.CreateSpr (orderIcon);
	}
	
	//--------------------------------------------------------------
	// カーソルを出す.
	//--------------------------------------------------------------
	protected void ShowCursor()
	{
		if( MgrWnd.Find ( ID_SPR_CURSOR ) != null ) {
			MgrWnd.Find ( ID_SPR_CURSOR ).SetVisible(true);
		}
	}
	
	//--------------------------------------------------------------
	// 戦闘の士官選択.
	//--------------------------------------------------------------
	protected bool FUNC_BTL_ARMY_SELECT(int _type,object _param)
	{
		S_BTL_SHIP dat = GetParam<S_BTL_SHIP> ();

		// While the officer sprite is disabled, every command type returns false here.
		if( MgrWnd.Find ( ID_SPR_OFFICER ).isEnabled == false ) {
			return false;
		}
			switch (_type)
			{
			// Type 0 shows the cursor if the selection's UID is this ship's officer, or if there
			// is any selection on an ally panel; otherwise it hides the cursor. It returns true in
			// all three cases.
			case 0:
				if( MgrWnd.SELECTED != null && MgrWnd.SELECTED.UID == dat.OFFICER_UID ) {
					ShowCursor();
					return(true);
				} else
				if( MgrWnd.SELECTED != null && dat.SIDE == E_BATTLE_SIDE.ALLY ) {
					ShowCursor();
					return(true);
				} else {
					HideCursor();
				}
				return(true);
			
			case COM_BACK:
				HideCursor();
				return(true);

			case COM_ARMY_SELECT:
				{
					// _param is unboxed as an int manage ID; TARGET_MANAGE_ID changes only if that
					// ID matches an entry in LIST_ENEMY.
					int id = (int)_param;
					
					HideCursor();
					
					// 選択された艦が選択できるもので、その攻撃対象だったら.
					foreach( S_BTL_SHIP ship in MgrGVBattle2.LIST_ENEMY ) {
						if( ship.MANAGE_ID == id ) {
							dat.TARGET_MANAGE_ID = id;
							break;
						}
					}
					
					// The command is forwarded under this window's ID whether or not a target
					// matched.
					PostCommand(m_nID,_type,_param); return(true);
				}
			}
		return(false);
	}

	//--------------------------------------------------------------
	// ボタン.
	//--------------------------------------------------------------
	protected bool FUNC_BTN_ALGO(int _type,object _param)
	{
		switch (_type) {
		// Accepts only type 0, and does nothing with it.
		case 0: return (true);
		}
		return(false);
	}
}
