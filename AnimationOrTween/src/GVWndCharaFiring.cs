/*
 * Lets the player choose owned cards from a filtered, sorted and paged list and fire them for a
 * payout. OnCreate builds the filter and sort combos, the hint text, the list, the page buttons,
 * the selected-count label and the fire button, then registers the command handlers and the
 * protocol callbacks. A change of filter or sort goes back to page 0 and refreshes the list, then
 * rebuilds the count and the page buttons. The fire button totals FIRE_NP over the selection and
 * asks for confirmation. "Yes" sends the selected UIDs. A successful reply removes those cards and
 * updates player status. It then sets m_bInvalidateList, so the next Update rebuilds the list, the
 * count and the page buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndCharaFiring : WndBase
{
	//-------------------------------------------------------------------
	private const float CUTIN_TIME = 0.5f;
	private const int FONT_SIZE = 20;
	
	private const int FILTER_X = 60;
	private const int SORT_X = 226;
	
	private const int PAGE_X = 209;
	private const int PAGE_Y = 295;
	
	private const int LBL_SELECT_X = 710;
	private const int LBL_SELECT_Y = 17;
	private const int LBL_SELECT_CNT_X = 840;
	private const int LBL_SELECT_CNT_Y = 17;
	
	private const int HINT_X = 451;
	/// <summary>
	/// A negative Y places the hint 40 units above the window's origin.
	/// </summary>
	private const int HINT_Y = -40;
	
	
	private int ID_CHILD_COMMISSION	= MgrWnd.GetNewWindowID();
	private int ID_BTN_FIRING		= MgrWnd.GetNewWindowID();
	private int ID_COMBO_SORT		= MgrWnd.GetNewWindowID();
	private int ID_COMBO_TYPE_FILTER= MgrWnd.GetNewWindowID();
	private int ID_LBL_HINT			= MgrWnd.GetNewWindowID();
	private int ID_LBL_COUNT		= MgrWnd.GetNewWindowID();
	private int ID_CHILD_PAGE_BTNS	= MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// The current filter and sort, kept so that a rebuilt list (MakeList) and each combo handler
	/// apply both settings together.
	/// </summary>
	private S_LIST_CARD.E_FILTER m_eFilter;
	private S_LIST_CARD.E_SORTING m_eSorting;
	
	/// <summary>
	/// Total payout of the current selection, recalculated on every fire-button click.
	/// </summary>
	private int m_nPrice;
	
	/// <summary>
	/// Set by the success callback and consumed in Update, so the list is rebuilt on the next frame
	/// and not inside the network callback.
	/// </summary>
	private bool m_bInvalidateList;
	
	//-------------------------------------------------------------------
	/* <summary>コンストラクタ</summary>							*/
	//-------------------------------------------------------------------
	public GVWndCharaFiring() {}

	//-------------------------------------------------------------------
	/* <summary>モノビヘイビアイベント更新系タイミング</summary>*/
	//-------------------------------------------------------------------
	private void Start()
	{	base.Start(); }
	private void Update()
	{
		base.Update();
		
		if (m_bInvalidateList)
		{
			// The flag is cleared before rebuilding, so one request causes exactly one rebuild.
			m_bInvalidateList = false;
			MakeList();
			
			// リスト変更したらページ数変わるし 
			RefreshCount();
			// The page buttons depend on the new list's item count, so they are remade after
			// MakeList.
			MakePageButton();
		}
	}
	
	
	//-------------------------------------------------------------------
	/* <summary>ウィンドウ生成時に呼ばれます(完了時ではありません)</summary>*/
	//-------------------------------------------------------------------
	public override void OnCreate()
	{
		// フィルター
		GVWndUtilCombo.CreateLinage(
			ID_COMBO_TYPE_FILTER,GVWndUtilCombo.LIST_DEFAULT_FILTER,
			FILTER_X, 0, this,0,162,42
		);
		
		// ソート
		GVWndUtilCombo.CreateSort(
			ID_COMBO_SORT, SORT_X, 0, this,(int)m_eSorting,162,42
		);
		
		// 解雇ヒントガイド
		string sStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_MES_001);
		GVWndTextArea.CreateFunc(new InfoWndLbl(
			ID_LBL_HINT,sStr, DefsCol.UI,
			HINT_X, HINT_Y, MgrSystem.FS_W12, this,MgrWnd.E_INNER_PIVOT.LEFT
			)
			{ PARAM = new GVWPTextArea(24,-20)} );
		
		
		// The list must exist before MakePageButton, which is given ID_CHILD_COMMISSION to size
		// its pages from.
		MakeList();
		MakePageButton();
		
		// 配属数 ラベル
		string sData = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_012);
		InfoWndLbl initDataAmount = new InfoWndLbl(
			sData, DefsCol.UI,
			LBL_SELECT_X, LBL_SELECT_Y,
			MgrSystem.FS_W16, this
		);
		MgrWnd.CreateLbl(initDataAmount);
		
		// 配属数
		InfoWndLbl initDataCounter = new InfoWndLbl( ID_LBL_COUNT, "0", DefsCol.UI,
			LBL_SELECT_CNT_X, LBL_SELECT_CNT_Y,
			MgrSystem.FS_W16, this,MgrWnd.E_INNER_PIVOT.RIGHT
		);
		// The count starts at "0"; RefreshCount later replaces this label using the same ID.
		MgrWnd.CreateLbl(initDataCounter);
		
		// 解雇
		int nX = 675;
		int nY = 308;
		GVWndComBtn.CreateFunc(
			new InfoWnd(ID_BTN_FIRING, nX, nY, 0, 0, this)
			{
				PARAM = new GVWPComBtn(
					E_SYS_BTN.GENERIC_SQU,
					MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BUTTON_002)
				)
			}
		);
		// ナビゲータメッセージに
		(MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as  GVWndFooter).ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_MES_002));
		
		// 関数登録
		RegCommand(ID_COMBO_TYPE_FILTER, FUNC_COMBO_TYPE_FILTER);
		RegCommand(ID_COMBO_SORT, FUNC_COMBO_SORTING);
		RegCommand(ID_BTN_FIRING, FUNC_BTN_FIRING);
		RegCommand(ID_CHILD_COMMISSION, FUNC_CHILD_COMMISSION);
		RegCommand(ID_CHILD_PAGE_BTNS, FUNC_CHILD_PAGEBTNS);
		
		// 通信
		MgrGVProtcol.RegCallBack(
			E_PROTO.FIRING_COMMISSION,
			CB_FIRING_COMMISSION_S,CB_FIRING_COMMISSION_F
		);
		
		// 継承
		base.OnCreate();
	}
	
	
	//-------------------------------------------------------------------
	/* <summary>中身の指定の再処理(基本的に変更)</summary									*/
	//-------------------------------------------------------------------	
	public override void Rebuild()
	{
		// The count is refreshed before base.Rebuild, so the label matches the list's current
		// selection.
		RefreshCount();
		base.Rebuild();
	}
	
	
	//-------------------------------------------------------------------
	/* <summary>動的サイズ取得</summary>*/
	//-------------------------------------------------------------------
	public static int CalcWidth()
	{	return (862);}
	public static int CalcHeight()
	{	return (MgrSystem.PAGE_HEIGHT);}
	
	
	//-------------------------------------------------------------------	
	/* <summary>解雇数リフレッシュ</summary>								*/
	//-------------------------------------------------------------------
	protected void RefreshCount()
	{
		// リスト取得
		GVChildCharaList list = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
		List<S_INFO_UID> lsSelect = list.GetSelectedList();
		
		// 破棄
		if (!MgrWnd.FindDestroy(ID_LBL_COUNT))
		{ Debug.LogError("why not found:" + ID_LBL_COUNT); }
		
		// 再生成
		InfoWndLbl init = new InfoWndLbl
		(
			ID_LBL_COUNT,
			lsSelect.Count.ToString(), DefsCol.UI,
			LBL_SELECT_CNT_X, LBL_SELECT_CNT_Y,
			MgrSystem.FS_W16, this,MgrWnd.E_INNER_PIVOT.RIGHT
		);
		MgrWnd.CreateLbl(init);
	}
	
	
	//-------------------------------------------------------------------
	/* <summary>リスト再生成								*/
	//-------------------------------------------------------------------
	protected void MakeList()
	{
		// リスト破棄
		MgrWnd.FindDestroy(ID_CHILD_COMMISSION);
		
		// 生成
		int nX = FILTER_X;
		int nY = 42;
		int nW = GVChildCharaList.CalcWidth();
		int nH = GVChildCharaList.CalcHeight();
		
		GVChildCharaList list = MgrWnd.CreateWindow<GVChildCharaList>(new InfoWnd(ID_CHILD_COMMISSION, nX, nY,nW,nH,this)
			{ PARAM = new GVCPCharaList(GVCPCharaList.E_MODE.FIRING, 0) });
		
		if (list != null)
		{
			// The stored filter and sort are applied again, so a rebuilt list keeps the player's
			// choices but starts from the list's own initial page.
			list.SetSorting(m_eFilter, m_eSorting);
			list.Refresh();
		}
	}
	
	//-------------------------------------------------------------------
	/* <summary>ページボタン再生成							*/
	//-------------------------------------------------------------------
	protected void MakePageButton()
	{
		GVChildPageButtons.MakePageButton(ID_CHILD_PAGE_BTNS,ID_CHILD_COMMISSION,
			PAGE_X, PAGE_Y,this);
	}

	
	//-------------------------------------------------------------------	
	/* <summary>解雇価格を計算								*/
	//-------------------------------------------------------------------
	protected int CalculatePrice()
	{
		// リスト取得
		GVChildCharaList list = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
		List<S_INFO_UID> lsSel = list.GetSelectedList();
		
		int nPrice = 0;
		// The price is the sum of FIRE_NP over the selection; for example, two cards worth 100 and
		// 250 give 350, and an empty selection gives 0.
		foreach( S_INFO_UID stUid in lsSel )
		{
			S_INFO_CARD stCard = MgrGVPlayer.CARD_LIST.Find( stUid );
			int nDeltaPrice = stCard.FIRE_NP;
			nPrice += nDeltaPrice;
		}
		return( nPrice );
	}

	
	
	
	//-------------------------------------------------------------------
	/* <summary>ソートが変わったら呼ばれる</summary>*/
	//-------------------------------------------------------------------
	protected bool FUNC_COMBO_SORTING( int _type,System.Object _param)
	{
		if ((int)E_COMMAND_TYPE.COMBO_CHANGE == _type)
		{
			int nSel = int.Parse(_param.ToString());
			m_eSorting = (S_LIST_CARD.E_SORTING)nSel;
			GVChildCharaList list = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
			list.SetSorting(m_eFilter, m_eSorting);
			// The page is reset to 0 because the old page number may exceed the page count after
			// re-sorting or filtering.
			list.CUR_PAGE_NUM = 0;
			list.Refresh();

			// 解雇数 再計算
			RefreshCount();
			
			// ページボタン再生成
			MakePageButton();
		}
		
		return (true);
	}
	
	//-------------------------------------------------------------------
	/* <summary>フィルター変えたよ</summary>	*/
	//-------------------------------------------------------------------
	protected bool FUNC_COMBO_TYPE_FILTER( int _type,System.Object _param)
	{
		if ((int)E_COMMAND_TYPE.COMBO_CHANGE == _type)
		{
			int nSel = int.Parse(_param.ToString());
			m_eFilter = (S_LIST_CARD.E_FILTER)nSel;
			GVChildCharaList list = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
			list.SetSorting(m_eFilter, m_eSorting);
			list.CUR_PAGE_NUM = 0;
			list.Refresh();
			
			// 解雇数 再計算
			RefreshCount();
			
			// ページボタン再生成
			MakePageButton();
		}
		
		return (true);
	}
	
	
	//-------------------------------------------------------------------
	/* <summary>解雇ボタンがクリックされた時に呼ばれます</summary>*/
	//-------------------------------------------------------------------
	protected bool FUNC_BTN_FIRING( int _type,System.Object _param)
	{
		if (0 == _type)
		{
			// クリック時にリストから今クリックされているUID(単数/複数/無し)を取得
			GVChildCharaList childWnd = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
			List<S_INFO_UID> lsSelect = childWnd.GetSelectedList();
				
			// ガード
			string sName = string.Empty;//パラメータ差し込んで使用するものです
			// The price is calculated before the empty check, so m_nPrice is overwritten even when
			// the click does nothing.
			m_nPrice = CalculatePrice();
			
			// With nothing selected the click returns false and no dialog is shown.
			if (0 == lsSelect.Count)				{ return false; }	// ガードしてリターン
			else if (1 == lsSelect.Count)			{					// シングルバージョン
								
				// 役職者取得し直して...
				S_INFO_UID stSingleUid = lsSelect[0];
				S_INFO_CARD stInfoCard = MgrGVPlayer.CARD_LIST.Find( stSingleUid );
				S_FIX_CARD stFixCard = MgrGVFix.FindDataCard(stInfoCard.ID);
				S_FIX_OFFICER stFixOfficer = MgrGVFix.FindDataOfficer(stFixCard.OFFICER_ID);
				
				// R未満なら
				if( stInfoCard.GetRarity() < 4 )
				{
					sName = MgrGVFix.GetMes(
						E_SYS_MES.Info_MSG_OFRINFO_LAYOFF_N,
						stFixOfficer.NAME_FULL,
						m_nPrice.ToString()
					);
				}
				else // R以上なら
				{
					sName = MgrGVFix.GetMes(
						E_SYS_MES.Info_MSG_OFRINFO_LAYOFF_R,
						stFixOfficer.NAME_FULL,
						m_nPrice.ToString(),
						MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Info_MSG_OFRINFO_LAYOFF_R1 + stInfoCard.GetRarity()-1) )
					);
				}
				
			}else
			{										// マルチバージョン
				
				// データを整えて
				S_INFO_UID stSingleUid = lsSelect[0];
				S_INFO_CARD stInfoCard = MgrGVPlayer.CARD_LIST.Find( stSingleUid );
				S_FIX_CARD stFixCard = MgrGVFix.FindDataCard(stInfoCard.ID);
				S_FIX_OFFICER stFixOfficer = MgrGVFix.FindDataOfficer(stFixCard.OFFICER_ID);
				
				// 文面取得
				sName = MgrGVFix.GetMes (
					E_SYS_MES.Info_MSG_OFRINFO_LAYOFF_MULTI,
					stFixOfficer.NAME_FULL,
					lsSelect.Count.ToString(),
					m_nPrice.ToString()
				);
			}
			
			// 作って出す
			GVWndYesNo.Create(
				new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, sName,DefsCol.UI), 
				CB_FIRING_YES,CB_FIRING_NO,false,true
			);
			
			return (true);
		}
		
		return (false);
	}
	
	
	/////////////////////////////////////////////////////////////////////
	// 子ウィンドウからのメッセージ										
	//																	
	/////////////////////////////////////////////////////////////////////
	
	//-------------------------------------------------------------------
	/* <summary>子ウィンドウから持ってきた(キャラ一覧)</summary>*/
	//-------------------------------------------------------------------
	protected bool FUNC_CHILD_COMMISSION( int _type,System.Object _param)
	{
		// リストの選択状態が変わったとき
		if ((int)E_COMMAND_TYPE.GRID_SELECT == _type)
		{
			// Only a selection change is handled; it marks the window for a base-class refresh,
			// which Rebuild uses to update the count.
			m_bInvalidate = true;
			return true;
		}
		
		return false;
	}
	
	
	//-------------------------------------------------------------------
	/* <summary>YNウィンドウに出した"はい"が選ばれたら呼ばれる	</summary>*/
	//-------------------------------------------------------------------
	protected void CB_FIRING_YES(object _param)
	{
		// リスト取得
		GVChildCharaList childWnd = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
		List<S_INFO_UID> lsSelect = childWnd.GetSelectedList();
		
		// UID構造体に変換
		S_SEND_FIRING_COMMISSION_DATA sSend = new S_SEND_FIRING_COMMISSION_DATA();
		// The UIDs are copied in the list's order into an array sized exactly to the selection.
		sSend.UID = new ulong[lsSelect.Count];
		int nAdvance = 0;
		foreach (S_INFO_UID stUid in lsSelect)
		{ sSend.UID[nAdvance++] = stUid.ID; }
		
		// 送信
		MgrGVProtcol.Send(E_PROTO.FIRING_COMMISSION,sSend);
	}
	
	protected void CB_FIRING_NO(object _param) { }
	
	
	
	
	//-------------------------------------------------------------------
	/* <summary>送信に対する返信：成功</summary>							*/
	//-------------------------------------------------------------------
	protected bool CB_FIRING_COMMISSION_S(E_PROTO _proto,System.Object _param)
	{
		S_RECV_FIRING_COMMISSION_DATA stRecvPara = _param as S_RECV_FIRING_COMMISSION_DATA;
		
		// 持ってるカードから削除	
 		foreach (ulong nUid in stRecvPara.UID)
		{	MgrGVPlayer.CARD_LIST.FiringCommision( new S_INFO_UID(nUid) ); }
		
		// ステータス更新
		MgrGVPlayer.STATUS.SetLottery	( stRecvPara.NP );	// lp
 		MgrGVPlayer.CARD_LIST.Init  	( stRecvPara.GET_CARD() );
		
		// インフォメーション更新
		GVWndPlayerStatus.NotifyUpdate();
		
		// リスト再生成
		m_bInvalidateList = true;
		// Both flags are set: m_bInvalidateList triggers the list rebuild in Update, and
		// m_bInvalidate triggers Rebuild, which refreshes the count.
		m_bInvalidate = true;

		return (true);
	}
	//-------------------------------------------------------------------
	/* <summary>送信に対する返信：失敗</summary>							*/
	//-------------------------------------------------------------------
	protected bool CB_FIRING_COMMISSION_F(E_PROTO _proto,System.Object _param)
	{
		return( true );
	}
	
	
	//-------------------------------------------------------------------
	/* <summary>ページボタンからのコマンド</summary>						*/
	//-------------------------------------------------------------------
	protected bool FUNC_CHILD_PAGEBTNS( int _type,System.Object _param)
	{
		if ((int)GVChildPageButtons.E_COM.REFRESH == _type)
		{
			GVChildCharaList list = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
			// If the list is missing, the command is reported as handled without changing any
			// page.
			if (list == null)				{ return (true); }
			// The page-button payload is the new page index as a boxed int.
			list.CUR_PAGE_NUM = (int)_param;
			list.Refresh();
			
			// 解雇数 再計算
			RefreshCount();
		}
		// Even after a REFRESH is handled, false is returned.
		return( false );
	}
}
