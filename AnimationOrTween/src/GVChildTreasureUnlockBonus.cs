/*
 * Shows the treasure-unlock bonuses with a header, the player's total unlock count and a close
 * button. GetBonusList walks the fixed bonus array, skipping null entries. It marks a bonus as
 * obtained when the player's unlock count is at least its NEED_CNT, and it never sets the apply
 * flag. MakeItemList destroys any previous list window before building one that shows five rows at
 * a time with a slider bar. Pressing close posts E_COM.CLOSE to the parent.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildTreasureUnlockBonus : ChildBase
{
	public enum E_COM
	{
		/// <summary>
		/// CLOSE is the command FUNC_BTN_CLOSE sends to the parent.
		/// </summary>
		CLOSE		= 23,
		INVALID		= 22,
	};

	// 子ウインドウ
	private int ID_CHILD_LIST	= MgrWnd.GetNewWindowID();

	private int ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();

	// =========================================================
	// define

	private const int DEF_SHOW_CNT		= 5;

	// =========================================================
	// member

	List<GVSPItemTreasureUnlockBonus>	m_arList;			// アイテムリスト

	public GVChildTreasureUnlockBonus()
	{
	}
	
	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		//=============================================

		int nX = 0;
		// With a height of 460, nY is 200, so the centred header is placed at y -200.
		int nY = CalcHeight() / 2 - 30;
		int rFontSize = MgrSystem.FS_W20;

		// ラベル
		InfoWndLblC lblLineUp = 
			new InfoWndLblC(MgrWnd.GetNewWindowID(),
			MgrGVFix.GetMes (E_SYS_MES.Others_MSG_OTHERS_BONUS_ACQUISITION_CONDITIONS),
			DefsCol. UI, nX, -nY, rFontSize, this);
		MgrWnd.CreateLbl(lblLineUp);

		int iConundrums	= MgrGVPlayer.SEA_SEARCH.GetTreasureUnlockCnt();
		string strConundrums = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BONUS_TRESURE_TOTAL) + " " + iConundrums.ToString();
		int nX2 = 60;
		// The total label is right-aligned at x 60, y 460 - 48 = 412.
		int nY2 = CalcHeight() - 48;
		InfoWndLblR lblConundrums = new InfoWndLblR(MgrWnd.GetNewWindowID (), strConundrums, DefsCol. UI, nX2, nY2, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblConundrums);

		//=============================================

		// 閉じるボタン
		int nBtnW = 57;
		int nBtnH = 60;
		// Integer halves of the button size: 60/2 = 30 and 57/2 = 28, giving offsets -30 and -28.
		int nBtnY = 0 - nBtnH/2;
		int nBtnR = 0 - nBtnW/2;
		IWBtnBtnR vwBtnClose = new IWBtnBtnR(ID_BTN_CLOSE, 21,
			nBtnR,nBtnY, nBtnW,nBtnH, this);
		MgrWnd.CreateBtn(vwBtnClose);


		// 項目
		MakeItemList();

		// ---------------------------------

		// コマンド登録
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		// 作成
		base.OnCreate();
	}

	/*-------------------------------------------------------------------------*//**
	* 幅を取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcWidth()
	{
		return 635;		// 枠の幅
	}

	/*-------------------------------------------------------------------------*//**
	* 高さを取得する
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	public static int CalcHeight()
	{
		return 460;		// 枠の高さ
	}

	// =========================================================
	//*********************************************************
	// プロトタイプ宣言

	/*-------------------------------------------------------------------------*//**
	* 項目を作る
	* @param	nothing
	*//*--------------------------------------------------------------------------*/
	protected void MakeItemList()
	{
		// ---------------------------------

		// 前回分を破棄
		MgrWnd.FindDestroy(ID_CHILD_LIST);

		// ---------------------

		// アイテムリストを取得
		// 達成時は値が入っているものもある
		m_arList = GetBonusList();

		// ---------------------

		// リスト
		int nChildW = GVChildListTreasureUnlockBonus.CalcWidth();
		// The list height is sized for DEF_SHOW_CNT rows whatever the list length; the slider bar
		// covers longer lists.
		int nChildH = GVChildListTreasureUnlockBonus.CalcHeight(DEF_SHOW_CNT);
		GVSPListTreasureUnlockBonus spList = new GVSPListTreasureUnlockBonus(
			DEF_SHOW_CNT,	// 標準表示項目数
			m_arList.Count,	// 項目数
			m_arList);		// アイテムリスト

		// Barは必要
		spList.SetSliderBar(true);

		GVChildListTreasureUnlockBonus winList =
			MgrWnd.Find(ID_CHILD_LIST) as GVChildListTreasureUnlockBonus;
		// If a list window with this ID is still found, it is refreshed with the new items instead
		// of being created again.
		if (null == winList)
		{
			int rPosX = 46;
			int rPosY = 52;
			MgrWnd.CreateWindow<GVChildListTreasureUnlockBonus>(
				new InfoWnd(ID_CHILD_LIST, rPosX, rPosY,
					nChildW, nChildH, this)
				{
					PARAM = spList
				});
		}
		else
		{
			winList.Refresh(m_arList);
		}
	}

	/// <summary>
	/// 情報を作る
	/// </summary>
	protected List<GVSPItemTreasureUnlockBonus> GetBonusList()
	{
		List<GVSPItemTreasureUnlockBonus> arList = new List<GVSPItemTreasureUnlockBonus>();

		//どのアルバムのボーナスを参照するのかを取得
		E_ALBUM_TYPE rAlbumType = (E_ALBUM_TYPE) ((int)m_infoInit.PARAM);

		// idx counts only non-null bonuses, so each item's index matches its position in arList.
		int idx = 0;
		S_FIX_ARRAY_TREASURE_UNLOCK_BONUS fixBon = MgrGVFix.GetArrayTreasureUnlockBonus();
		foreach(S_FIX_TREASURE_UNLOCK_BONUS bonus in fixBon) {
			if(bonus == null) continue;

			bool	bGet	= false;
			// Never set to true in this method, so every item is built with apply false.
			bool	bApply	= false;
		
			//解除数が所定number_of_unlock数を超えたら資格はあり
			if(
				MgrGVPlayer.SEA_SEARCH.GetTreasureUnlockCnt()  >= bonus.NEED_CNT
			) {
				// Reaching the count exactly qualifies: with 10 unlocks, a bonus needing 10 is
				// marked obtained.
				bGet	= true;
			}

			// ---------------------------------

			GVSPItemTreasureUnlockBonus spItem = new GVSPItemTreasureUnlockBonus(idx, bonus.ID, bGet, bApply, rAlbumType);
			arList.Add(spItem);

			idx++;
		}//foreach
		// The list order follows the fixed bonus array.
		return arList;
	}

	// =========================================================

	/*-------------------------------------------------------------------------*//**
	* 閉じるボタンを押した時のコールバック
	*    @param   _type       通知されたコールバックタイプ
	*    @param   _param      送られてきたパラメータ
	*//*-------------------------------------------------------------------------*/
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		// Only type 0 is handled; it is turned into E_COM.CLOSE (23) for the parent.
		if (_type == 0)
		{
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return (true);
		}
		return (false);
	}
}
