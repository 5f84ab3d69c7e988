/*
 * Shows a guild's boss badges per master area. For one selected area it also shows three effect
 * rows, the guild's current rank, and a check on each row that rank reaches. OnCreate selects the
 * first master area, draws the badge cells through MakeList only when the guild has a badge, then
 * builds the effect rows through MakeEffect, a close button and an explanation label. Changing the
 * area combo stores the new area ID and calls MakeEffect again. MASTER_AREA_LIST and
 * GUILD_BOSS_RANK are read as parallel arrays indexed by area position.
 */
using System;
using UnityEngine;



public class GVChildGuildBossBadgeDetail : WndBase {


	// ====== 레이아웃 ======

	const	int		CELL_X	= 30;
	const	int		CELL_Y	= 80;
	const	int		CELL_W	= 100;
	const	int		CELL_H	= 100;
	const	int		EFFECT_CELL_W	= 708;
	const	int		EFFECT_CELL_H	= 60;

	const	int		AREA_X	= 30;
	const	int		AREA_Y	= 50;
	const	int		MOVE_X	= 10;
	const	int		TITLE_Y	= -100;

	/// <summary>
	/// Area whose effects are shown. It is set to the first master area on create and replaced by
	/// the combo's value.
	/// </summary>
	int m_nAreaID;

	public enum E_TYPE {
		BADGE,//1번 배지
		EFFECT,//2번 전장
		ALL,//전체
	};



	// ====== 필드 ======

	int ID_LBL_TITLE = MgrWnd.GetNewWindowID();
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	int ID_COMBO_AREA = MgrWnd.GetNewWindowID();
	int ID_WND_CELL1 = MgrWnd.GetNewWindowID();
	int ID_WND_CELL2 = MgrWnd.GetNewWindowID();
	int ID_WND_CELL3 = MgrWnd.GetNewWindowID();
	int ID_LBL_RANK = MgrWnd.GetNewWindowID();


	public enum E_COM {
		INVALID = 22,

		CLOSE,
	};

 // ====== 상속 ======

    public GVChildGuildBossBadgeDetail() {
    }
	
	public void Start() {
		base.Start();
	}
	
    public void Update() {
		base.Update();
	}

	public override void OnCreate() {
		
		// Requires at least one master area, since indexing an empty array throws.
		m_nAreaID = MgrGVPlayer.GUILD_BOSS.MASTER_AREA_LIST[0];

		int nGuildBossBadge = MgrGVPlayer.GUILD.GetGuildBossBadge();

		
		if(nGuildBossBadge != 0){
		MakeList();
		}
		
		MakeEffect();
		

		int nW = 57;
		int nH = EFFECT_CELL_H;
		int x = 0 -nW/2; int y = 0-nH/2;
		MgrWnd.CreateBtn(new IWBtnBtnR(ID_BTN_CLOSE ,(int)E_SYS_BTN.CLOSE,x,y,nW,nH, this) 
			{ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });


		int fontSize = 40;
		x = fontSize;y = fontSize;
		string strMes2 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_SEA_BONUS_EXPLAIN );
		InfoWndLblB iw1 = new InfoWndLblB( MgrWnd.GetNewWindowID(), strMes2, DefsCol.UI, x, y,MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(iw1);

		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		RegCommand(ID_COMBO_AREA, FUNC_COMBO_AREA);
		base.OnCreate();
	}

	public static int CalcWidth() {
		return 825;
	}

	/// <summary>
	/// Height is 531 for ALL and 321 for either single section.
	/// </summary>
	public static int CalcHeight(E_TYPE eType) {
		if ( eType == E_TYPE.ALL ) {
			return 531;
		}
		return 321;
	}


	//-----------------------------------------
	// 뱃지 리스트 만들기
	//-----------------------------------------

	protected void MakeList() {
		int nX = CELL_Y;
		int nY = CELL_Y;

		int[] areaList = MgrGVPlayer.GUILD_BOSS.MASTER_AREA_LIST;
			// Cells sit 110 apart from x 30 (30, 140, 250, and so on), each 100 by 100 at y 80.
			for( int n = 0; n < areaList.Length; n++ ) {
				string strName = MgrGVFix.FindDataGuildBossArea( areaList[n] ).AREA_NAME;
				
				InfoWndLbl iLbl = new InfoWndLbl( MgrWnd.GetNewWindowID(), strName, DefsCol.UI, AREA_X + n * MOVE_X + n * CELL_W, AREA_Y, MgrSystem.FS_W16, this);
				
				InfoWnd iw = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD,
					AREA_X + n * MOVE_X + n*CELL_W, nY, CELL_W, CELL_H,
					this);
				WndBase wnd = MgrWnd.CreateWindow<WndBase>(iw);
				

				// Rank 1 in an area earns the ribbon, with the badge sprite layered inside it.
				if ( MgrGVPlayer.GUILD.GUILD_BOSS_RANK[n] == 1 ) {
					
					IWIconSprC iwBadge = new IWIconSprC( (int)E_SYS_ICON.GUILD_BOSS_RIBBON, 0, 0, wnd ); // 전쟁 문양						
					WndBase wBadge = WndSprite.CreateFunc(iwBadge);

					//이중인 이유가 첫번째 배경잘못찍혀서
					IWIconSprC iwBg = new IWIconSprC( (int)E_SYS_ICON.GUILD_BOSS_BADGE01, 0, 0, wBadge ); // 전쟁 문양
					WndSprite.CreateFunc(iwBg);
				}

				// The name is centred over its cell once its measured width is known. For example,
				// a name 60 wide in the first cell lands at 30 + 20 = 50.
				iLbl.X = AREA_X + n * MOVE_X + n * CELL_W + (int)( CELL_W - iLbl.SIZE.x ) / 2;
				MgrWnd.CreateLbl(iLbl);
			}
		}
		
	
	
	

	//-----------------------------------------
	// 전장 리스트 만들기
	//-----------------------------------------

	protected void MakeEffect() {

		// The old rows and rank label are destroyed first, so an area change does not stack
		// duplicates.
		MgrWnd.FindDestroy(ID_WND_CELL1);

		MgrWnd.FindDestroy(ID_WND_CELL2);
	
		MgrWnd.FindDestroy(ID_WND_CELL3);

		MgrWnd.FindDestroy(ID_LBL_RANK);
		


		int x = 40;
		int y = CELL_Y;

		
		//리스트 영역
		InfoWndB iw1 = new InfoWndB(ID_WND_CELL1, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, x, y + EFFECT_CELL_H*2, EFFECT_CELL_W, EFFECT_CELL_H, this);
		
		// Rows stack top to bottom as cell3 at y 80, cell2 at 140 and cell1 at 200, so effect
		// numbers 3, 2 and 1 appear in that order.
		InfoWndB iw2 = new InfoWndB(ID_WND_CELL2, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, x, y + EFFECT_CELL_H, EFFECT_CELL_W, EFFECT_CELL_H, this);
		InfoWndB iw3 = new InfoWndB(ID_WND_CELL3, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, x, y, EFFECT_CELL_W, EFFECT_CELL_H, this);

		int nGuildBossBadge = MgrGVPlayer.GUILD.GetGuildBossBadge();
		int yAdd = CELL_Y;		// 어지간 하면 상단 좌표
		int yHeight = 196;		// 어지간하면 상단 배경 맨첨 좌표


		// With a badge the combo is created at offsets 40 and 228; without one, at 40 and 18.
		if(nGuildBossBadge > 0){
			yAdd = x;
			yHeight = 228;
		}else{
			yAdd = x;
			yHeight = 18;
			
		}

		GVWndUtilCombo.CreateEffectAreaSort(ID_COMBO_AREA,
						yAdd,
						yHeight, 
						MgrGVPlayer.GUILD_BOSS.MASTER_AREA_LIST, 
						this,
						m_nAreaID);

		// The guild's rank is read at the selected area's position in MASTER_AREA_LIST.
		int nRank =  MgrGVPlayer.GUILD.GUILD_BOSS_RANK[Array.IndexOf(MgrGVPlayer.GUILD_BOSS.MASTER_AREA_LIST, m_nAreaID)];

			InfoWndLbl iwLbl = new InfoWndLbl( ID_LBL_RANK, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RANK_NOW_RANK, nRank), DefsCol.UI, 0, 0, MgrSystem.FS_W16, this);
			//리스트 우측상단
			iwLbl.X = x + 531;
			// The rank label sits at x 571, with its bottom edge on the top of cell1.
			iwLbl.Y = iw1.Y - iwLbl.HEIGHT;
			Debug.Log(iw1.Y - 40);
			
			MgrWnd.CreateLbl(iwLbl);
		
		
		WndBase wnd1 = MgrWnd.CreateWindow<WndBase>(iw1);
		WndBase wnd2 = MgrWnd.CreateWindow<WndBase>(iw2);
		WndBase wnd3 = MgrWnd.CreateWindow<WndBase>(iw3);

		
		// Only the middle row is tinted.
		wnd2.SetColor(DefsCol.SEL_ODD,true);
		

		SetEffectInCell(wnd1 , 1);
		SetEffectInCell(wnd2 , 2);
		SetEffectInCell(wnd3 , 3);
		
	}

	//---------

	protected void SetEffectInCell(WndBase Cell, int nEffect) {

		
		int guildrank = MgrGVPlayer.GUILD.GUILD_BOSS_RANK[ Array.IndexOf( MgrGVPlayer.GUILD_BOSS.MASTER_AREA_LIST, m_nAreaID ) ];
		
		// 효과, 예) 경험치 증가 효과
		InfoWndLbl iwLbl0 =
			new InfoWndLbl( MgrWnd.GetNewWindowID(),
						MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_SEA_BONUS, nEffect), DefsCol.UI, 0, 0, MgrSystem.FS_W16, Cell);
		iwLbl0.X = 20;
		iwLbl0.Y = ( EFFECT_CELL_H - iwLbl0.HEIGHT ) / 2;
		MgrWnd.CreateLbl(iwLbl0);

		int x = 20;
		int y = 4;
		int nW = 102;
		int nH = 52;

		// Each area owns three consecutive effect records, starting at 3 × (area - 1) + 1. The
		// text comes from record m_nAreaID, given the area's first record and the effect number.
		string strRank = MgrGVFix.FindDataGuildBossAreaEffect(m_nAreaID ).GetOneString(MgrGVFix.FindDataGuildBossAreaEffect( 1 + 3*(m_nAreaID - 1)), nEffect);
		InfoWndLblC iwLblrank =
			new InfoWndLblC( MgrWnd.GetNewWindowID(),
						strRank, DefsCol.UI, 0,0, MgrSystem.FS_W16, Cell);

		iwLblrank.X = 177;
		iwLblrank.Y = ( EFFECT_CELL_H - iwLblrank.HEIGHT ) / 2;
		MgrWnd.CreateLbl(iwLblrank);
		// The check reads the area's records in reverse order, at 4 - nEffect. For area 2, effect
		// 1 reads record 6 and effect 3 reads record 4. A rank of 0 or less never gets a check.
		if (guildrank <= MgrGVFix.FindDataGuildBossAreaEffect(4 - nEffect + 3*(m_nAreaID - 1)).RANK_MIN && guildrank > 0) {
			MgrWnd.CreateSpr(new IWIconSprR( (int)E_SYS_ICON.GEN_CHECK, x, y, Cell ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
		}
	}


	//-----------------------------------------
	// 이벤트
	//-----------------------------------------

	

	//--------------
	protected bool FUNC_COMBO_AREA(int _type, object _param ) {

		
		if ( _type == (int)E_COMMAND_TYPE.COMBO_CHANGE ) { 
			// The combo passes the chosen area ID as its parameter text, which is parsed back to
			// an int.
			int n = int.Parse( _param.ToString() );
			m_nAreaID = n;

			MakeEffect();

			return true;
		}
		
		return false;
	}

		//----------------------------

	protected bool FUNC_BTN_CLOSE(int _type, object _param ) {

		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			PostCommand(ID, (int)E_COM.CLOSE, _param);

			return true;
		}
		return false;

		


	}

}
