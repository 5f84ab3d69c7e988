/*
 * Shows guild boss area effects as one row per rank band, under a title label, with a close button
 * that posts CLOSE to the parent. OnCreate builds the title, calls MakeList (which only calls
 * SetEffect), then adds the button and registers its handler.
 */
using UnityEngine;

public class GVChildGuildBossAreaEffectDetail : WndBase {
	const	int		TITLE_YC	= -170;

	int ID_LBL_TITLE = MgrWnd.GetNewWindowID();
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	public GVChildGuildBossAreaEffectDetail() {
	}
	
	public void Start() {
		base.Start();
	}
	
    public void Update() {
		base.Update();
	}

	public override void OnCreate() {
		string strMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_BADGE_SEA_BONUS);
		InfoWndLblC iw = new InfoWndLblC(ID_LBL_TITLE, strMes , DefsCol.UI, 0, TITLE_YC, MgrSystem.FS_W24, this);
		MgrWnd.CreateLbl(iw);

		MakeList();

		int nW = 57;
		int nH = 60;
		int x = 0 -nW/2; int y = 0-nH/2;
		MgrWnd.CreateBtn(new IWBtnBtnR(ID_BTN_CLOSE ,(int)E_SYS_BTN.CLOSE,x,y,nW,nH, this) 
			{ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });

		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		base.OnCreate();
	}

	public static int CalcWidth() {
		return 915;
	}

	public static int CalcHeight() {
		return 441;
	}

	protected void MakeList() {
		//전장
			SetEffect();

	}

	//-------------------
	protected void SetEffect() {

		int x = 30;
		int y = 110;
		int nW = 828;
		int nH = 90;

		int nRankMax = 1;

		int rankMin = 0;

		System.Collections.Generic.List<S_FIX_GUILD_BOSS_AREA_EFFECT> list = new System.Collections.Generic.List<S_FIX_GUILD_BOSS_AREA_EFFECT>();
		//data 가져오기
	if((int)INIT_INFO.PARAM == 0){
		// PARAM 0 loads the effects for the current boss day. Any other value loads the previous
		// day, clamped to at least day 1.
		MgrGVFix.GetArrayGuildBossAreaEffect().GetAreaEffectArray( MgrGVPlayer.GUILD_BOSS.EVENT_ID, MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY, ref list );
	}else{
			int nDay = 0;
			nDay = Mathf.Max(1, MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY - 1);
			MgrGVFix.GetArrayGuildBossAreaEffect().GetAreaEffectArray( MgrGVPlayer.GUILD_BOSS.EVENT_ID, nDay, ref list );
	}
		// Each row's rank band runs from the previous row's RANK_MIN plus one up to this row's
		// RANK_MIN. With RANK_MIN 1 and then 5, the rows read rank 1 and ranks 2 to 5. When both
		// ends match, the single-rank message is used.
		foreach ( S_FIX_GUILD_BOSS_AREA_EFFECT cell in list ) {

			
			
			
			InfoWnd iw = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE,
				x,y,
				nW,nH,this);
			
			WndBase wnd = MgrWnd.CreateWindow<WndBase>(iw);

			// 짝수면 다른색으로
			if ( (nRankMax % 2) == 0 ) {
				// nRankMax counts rows from 1, so the second, fourth and later even rows are
				// tinted.
				wnd.SetColor(DefsCol.SEL_ODD,true);
			}
			string Ranktitle = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ONE);
			Ranktitle =(rankMin+1).ToString();
			string RanktitleMax = cell.RANK_MIN.ToString();
			string strName = string.Empty;

			if(Ranktitle == RanktitleMax){
				strName = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, Ranktitle);
			}else{
				strName = MgrGVFix.GetMes( E_SYS_MES.General_MSG_EVENT_GENERAL_RANK, Ranktitle, RanktitleMax);
			}
			InfoWndLbl iLbl = new InfoWndLbl(MgrWnd.GetNewWindowID(), strName , DefsCol.UI, 10, 40, MgrSystem.FS_W16, wnd);
			MgrWnd.CreateLbl(iLbl);
			
			string strAll = cell.GetString(cell);
			

			InfoWndLblC iLbl1 = new InfoWndLblC( MgrWnd.GetNewWindowID(), strAll, DefsCol.UI, 0, 0, MgrSystem.FS_W16, wnd );
			// The effect text starts a third of the way into the row and is centred vertically: a
			// label 20 high sits at (90 - 20) / 2 = 35.
			iLbl1.X = nW / 3;
			iLbl1.Y = ( nH - iLbl1.HEIGHT ) / 2;
			MgrWnd.CreateLbl(iLbl1);
			

			



			// Rows stack 90 apart, starting from y 110.
			y += nH;
			nRankMax ++;
			rankMin = cell.RANK_MIN;

		}//모든 결과 for

	

		
	}




	//----------------------------------
	protected bool FUNC_BTN_CLOSE(int _type, object _param ) {

		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			// CLOSE is 23 here, since it follows INVALID = 22.
			PostCommand(ID, (int)E_COM.CLOSE, _param);

			return true;
		}
		return false;

		


	}

		//----------------------------

	public enum E_COM {
		INVALID = 22,

		CLOSE,
	};




}
