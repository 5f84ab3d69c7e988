/*
 * Builds a selection screen of five stacked buttons, each captioned from a fixed message list, and
 * forwards the pressed button's parameter to the parent window. It then shows the card of a
 * randomly picked active fleet captain with a trait message beneath it. If the card, its fixed
 * data or its officer data cannot be found, OnCreate returns early, skipping the skill animation
 * and base.OnCreate. When the fleet holds a pending skill, it locks the window manager and opens a
 * skill animation sub-window. It clears the pending skill and releases the lock only when that
 * animation reports it has finished.
 */
using System.Collections.Generic;
using UnityEngine;

/*
-----------------------------------------------------------------------------
秘密任務で出した募集状況選択画面
-----------------------------------------------------------------------------
*/
public class GVChildSneakSelect : ChildBase
{
	/// <summary>
	/// Sizes both ID arrays and must match the five captions in arHeadText, which is indexed by the
	/// same loop counter.
	/// </summary>
	private const int SELECT_NUM = 5;
	private int[] ID_BTN_SELECT;	// 選択ボタン
	private int[] ID_LBL_SELECT;	// 選択ラベル
	/// <summary>
	/// Reserved when the object is built; the same ID is used to create, register and later destroy
	/// the skill animation window.
	/// </summary>
	private int ID_WND_PRODUCT		= MgrWnd.GetNewWindowID();
	// =========================================================
	// メソッド
	//==========================================================
	// public

	/*-------------------------------------------------------------------------*//**
	* コンストラクタ
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public GVChildSneakSelect()
	{
	}

	/*-------------------------------------------------------------------------*//**
	* Called when active for the first time.
	* @param   nothing
	*//*--------------------------------------------------------------------------*/
	public void Start()
	{
		base.Start();
	}

	/*-------------------------------------------------------------------------*//**
	* Called once per frame.
	* @param   nothing
	*//*--------------------------------------------------------------------------*/
	public void Update()
	{
		base.Update();
	}

	/*-------------------------------------------------------------------------*//**
	* UI生成
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public override void OnCreate()
	{
		ID_BTN_SELECT = new int[SELECT_NUM];
		ID_LBL_SELECT = new int[SELECT_NUM];
		var arHeadText = new string[]{
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_A),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_B),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_C),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_D),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PORT_SNEAK_E),
			};

		for(int i=0; i<ID_BTN_SELECT.Length; ++i) {

			// ボタン＆ラベル
			int nBtnW = 324;
			int nBtnH = 51;
			int nBtnX = 488;
			// Each slot is 51 high plus a 5-pixel gap, so button tops fall at 154, 210, 266, 322
			// and 378.
			int nBtnY = 154 + i * (nBtnH+5);

			int nLblS = MgrSystem.FS_W20;

			// Every button and label gets a fresh window ID on each OnCreate.
			ID_BTN_SELECT[i] = MgrWnd.GetNewWindowID();
			ID_LBL_SELECT[i] = MgrWnd.GetNewWindowID();

			IWBtnBtn infoBtn = new IWBtnBtn(ID_BTN_SELECT[i], 13,
					nBtnX, nBtnY, nBtnW, nBtnH, this);
			infoBtn .CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;		// 秘密任務の募集結果画面が開いている場合はボタンを非アクティブにするため変更切り替え
			WndBtn wndBtn = MgrWnd.CreateBtn(infoBtn);
			// Each button carries its zero-based index 0 to 4 as its parameter; FUNC_BTN_SELECT
			// forwards whatever parameter it receives unchanged.
			wndBtn.SetParam(i);

			InfoWndLblC wndLblc = new InfoWndLblC(
					ID_LBL_SELECT[i],
					arHeadText[i],
					DefsCol.UI, 0, -2, nLblS, wndBtn);
			wndLblc.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;	// ↑にあわせる

			MgrWnd.CreateLbl(wndLblc);

			// コマンド登録
			RegCommand(ID_BTN_SELECT[i], new CmdTable(FUNC_BTN_SELECT));

		}//for()

		//===============================================================

		S_INFO_UID uid_captain = MgrGVPlayer.FLEET.GetRandCaptainActive();

		S_INFO_CARD info = MgrGVPlayer.CARD_LIST.Find(uid_captain);
		// Each missing lookup returns here, leaving the buttons registered but never reaching
		// base.OnCreate or the skill animation block.
		if( info == null ) return;

		S_FIX_CARD fix = MgrGVFix.FindDataCard( info.ID );
		if( fix == null ) return;

		S_FIX_OFFICER offi = MgrGVFix.FindDataOfficer( fix.OFFICER_ID );
		if( offi == null ) return;

		// --------------------
		// 艦長(秘書艦)のカード

		GVChildNPCTop childCard =
			GVChildNPCTop.Create( info.ID, this,
				GVCPNPCTop.E_MODE.CARD,
				false
				);
		// The card is set to SLAVE like the buttons and labels above.
		childCard.INIT_INFO.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

		// カード配下のメッセージ
		List<string> listMsg = new List<string>();
		// The message ID is TRAIT_01 offset by CHARACTER minus one, so CHARACTER 1 gives TRAIT_01
		// and CHARACTER 3 gives TRAIT_03.
		string line = MgrGVFix.GetMes( (E_SYS_MES)((int)E_SYS_MES.Others_MSG_TRAIT_01 + (byte)offi.CHARACTER-1) );
		listMsg.Add(line);
		childCard.SetMessage(listMsg);



		//=====================================
		// 偵察で獲得したPT演出
		if( MgrGVPlayer.FLEET.SKILL_ID > 0 ) {

			// This lock is released only in FUNC_WND_PRODUCT once the animation ends.
			MgrWnd.LockAdd();

			int w = GVProductSkillEmit.CalcWidth(),
				h = GVProductSkillEmit.CalcHeight();

			MgrWnd.CreateSubUI<GVProductSkillEmit>(
				new InfoWnd(ID_WND_PRODUCT, 0, 0, w, h, this){
					PARAM = new GVPPSkillEmit(
								MgrGVPlayer.FLEET.SKILL_OFFICER_UID,
								MgrGVPlayer.FLEET.SKILL_ID
							),
					PARAM_SUBUI = new WndParamSubUIC(0, 0, w, h)
					},
					2);

			// The officer UID and skill ID have already been copied into the animation parameter
			// above, so clearing them here does not affect the running animation.
			MgrGVPlayer.FLEET.ClearSneakSkill();

			// Registered after the sub-window exists so its end notification reaches
			// FUNC_WND_PRODUCT.
			RegCommand(ID_WND_PRODUCT, new CmdTable(FUNC_WND_PRODUCT));

		}



		// ---------------------------------

		// 作成
		base.OnCreate();
	}

	/*-------------------------------------------------------------------------*//**
	* 幅を取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcWidth()
	{
		return (960);
	}

	/*-------------------------------------------------------------------------*//**
	* 高さを取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcHeight()
	{
		return (600);
	}

	// =========================================================
	//*********************************************************
	// コールバック

	/*-------------------------------------------------------------------------*//**
	*    ボタンコールバック関数
	*    @param   _type       通知されたコールバックタイプ
	*    @param   _param      送られてきたパラメータ
	*//*-------------------------------------------------------------------------*/
	protected bool FUNC_BTN_SELECT( int _type, object _param )
	{
		// Type 0 is forwarded to the parent as command 0 with the button's parameter; any other
		// type is reported as unhandled.
		if (_type == 0 ) {

			PostCommand(ID, 0, _param);

			return (true);
		}
		return (false);
	}

	protected bool FUNC_WND_PRODUCT( int _type, object _param ) {
		// Only PRODUCT_END is handled: it destroys the animation window and undoes the LockAdd
		// from OnCreate; other notifications return false.
		if (_type == (int)GVProductBase.E_COM.PRODUCT_END ) {
			// SKILLアニメーション終了
			MgrWnd.FindDestroy(ID_WND_PRODUCT);
			MgrWnd.LockDel();
			return (true);
		}
		return (false);
	}

}
