/*
 * Shows the result of raising a card's level. It reads the received level-up data given as this
 * window's parameter and resolves the card, its fixed card data and its officer data. From these
 * it builds a name label, an officer card on the left, a stats panel on the right and a confirm
 * button. If any of the three lookups fails, base.OnCreate still runs but none of these children
 * are built. Pressing the button posts CLOSE to this window's own ID.
 */
using UnityEngine;

public class GVWndCharaBringResult : WndBase
{
	//-------------------------------------------------------------------
	public enum E_COM
	{
		/// <summary>
		/// CLOSE follows INVALID, so it is 23; FUNC_BTN_CLOSE posts this value.
		/// </summary>
		INVALID = 22,
		CLOSE,
	}
	
	//-------------------------------------------------------------------
	private const int NAME_X = 50;
	private const int NAME_Y = 28;
	private const int CARD_X = 50;
	private const int CARD_Y = 54;
	private const int CHILD_X = 318;
	private const int CHILD_Y = 54;
	private const int BTN_X = 542;
	private const int BTN_Y = 404;
	
	/// <summary>
	/// Each instance draws these IDs once, when its fields are initialised, so OnCreate and
	/// RegCommand refer to the same fixed IDs.
	/// </summary>
	private int ID_WND_OFFICER		= MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE		= MgrWnd.GetNewWindowID();


	//-------------------------------------------------------------------
	/* <summary>コンストラクタ</summary>							*/
	//-------------------------------------------------------------------
	public GVWndCharaBringResult() {}


	//-------------------------------------------------------------------
	/* <summary>モノビヘイビアイベント更新系タイミング</summary>*/
	//-------------------------------------------------------------------
	public void Start()
	{
		base.Start();
	}
	public void Update()
	{
		base.Update();
	}
	
	
	//-------------------------------------------------------------------
	/* <summary>ウィンドウ生成時に呼ばれます(完了時ではありません)</summary>*/
	//-------------------------------------------------------------------
	public override void OnCreate()
	{
		S_RECV_CHARA_BRING_DATA param = GetParam<S_RECV_CHARA_BRING_DATA>();
		
		S_INFO_CARD stCard = MgrGVPlayer.CARD_LIST.FindAll( param.UID );
		// Each early return still calls base.OnCreate, so creation completes with an empty window
		// instead of stalling.
		if (stCard == null) { base.OnCreate(); return; }
		
		S_FIX_CARD stFixCard = MgrGVFix.FindDataCard(stCard.ID);
		if (null == stFixCard) { base.OnCreate(); return; }
		
		S_FIX_OFFICER stFixOfficer = MgrGVFix.FindDataOfficer(stFixCard.OFFICER_ID);
		if (null == stFixOfficer) { base.OnCreate(); return; }
		
		
		// 氏名
		InfoWnd initName = new InfoWndLbl
		(
			stFixOfficer.NAME_FULL,
			DefsCol.UI,
			NAME_X, NAME_Y,
			MgrSystem.FS_W20, this
		);
		MgrWnd.CreateLbl(initName);
		
		// 左に役職者カード
		InfoWnd init1 = new InfoWnd(ID_WND_OFFICER, CARD_X, CARD_Y, 260, 345, this);
		GVWPOfficer param1 = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
		// The card is filled with AFTER_LV, so the left-hand card shows the new level while the
		// right panel shows before and after.
		param1.SetCommissionInfo(stCard.UID, param.AFTER_LV, stCard.ID);		// 充填
		init1.PARAM = param1;
		MgrWnd.CreateWindow<GVWndOfficer>(init1);
		
		
		// 右の詳細
		int nState = (int)E_FLAG_PARAM_OD.BRING;
		// This child's ID is drawn fresh and not kept; no later code here looks the panel up.
		InfoWnd init2 = new InfoWnd
		(
			MgrWnd.GetNewWindowID(),
			CHILD_X, CHILD_Y,
			GVChildOfficerStats.CalcWidth(E_FLAG_PARAM_OD.BRING),
			GVChildOfficerStats.CalcHeight(E_FLAG_PARAM_OD.BRING),
			this
		);
		GVCPOfficerDetail param2 = new GVCPOfficerDetail(nState);
		param2.SetBringData(
			new S_INFO_UID(param.UID),
			param.BEFORE_LV, param.AFTER_LV,
			param.BEFORE_EXP, param.AFTER_EXP,
			stCard.ID,
			param.PREMIUM_BEFORE_LV,param.PREMIUM_BEFORE_EXP
		);
		// The skill-up mark is set only on a strict rise, for example SKILL_BEFORE_LV 2 to
		// SKILL_LV 3; equal levels leave it off.
		if ( param.SKILL_LV > param.SKILL_BEFORE_LV ) { param2.SetSkillLvUp(); }
		if ( param.SUCCESS > 0 ) { param2.SetSuccess(); }
		init2.PARAM = param2;
		MgrWnd.CreateWindow<GVChildOfficerStats>(init2);
		
		
		// 確認ボタン
		GVWndComBtn.CreateFunc(
			new InfoWnd(ID_BTN_CLOSE, BTN_X, BTN_Y ,0 ,0,this)
			{ PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM))}
		);
		// Clicks on the confirm button are routed to FUNC_BTN_CLOSE.
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		
		//-----
		base.OnCreate();
	}
	
	

	
	//-------------------------------------------------------------------
	/* <summary>動的サイズ取得</summary>*/
	//-------------------------------------------------------------------
	public static int CalcWidth()
	{
		// The size is fixed and does not depend on the card shown.
		return (731);
	}
	public static int CalcHeight()
	{
		return (460);
	}

	
	//-------------------------------------------------------------------
	/* <summary>ボタンが押されたら呼ばれる</summary>*/
	//-------------------------------------------------------------------
	protected bool FUNC_BTN_CLOSE(int _type,System.Object _param)
	{
		// Only type 0 is handled, as a click; any other type returns false, so it is not treated
		// as handled here.
		if( 0 == _type )
		{		
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return (true);
		}
		
		return( false );
	}
}
