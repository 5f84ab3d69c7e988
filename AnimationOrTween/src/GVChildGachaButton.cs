/*
 * Builds a 218×78 lottery button with a caption above it. The caption text comes from the draw
 * count of a fixed scout or lot record looked up by the parameter's ID. The record's category
 * decides what is drawn on the button: a gem icon with the price, a count text, a free-draw text,
 * or a materials label. All widgets are parented to the button window. A free scout draw skips the
 * caption entirely. Presses are forwarded up through PostCommand, and SetEnable greys the window
 * and caption together.
 */
using UnityEngine;

/// <summary>
/// ガチャボタン上部に在る、説明文字列
/// </summary>
public class GVChildGachaButton : WndBase 
{
	private const int X_ICON = 71;  // アイコンスプライトのX位置
	private const int Y_ICON = 39;  // アイコンスプライトのY位置
	private const int X_COST = 103; // コスト表示のX位置
	private const int Y_COST = 39;  // コスト表示のY位置


	/// <summary>
	/// Per-instance IDs. SetEnable finds the button and the caption again later by these.
	/// </summary>
	protected int	ID_BTN		= MgrWnd.GetNewWindowID();	// ボタンのウィンドウID
	protected int	ID_DECO		= MgrWnd.GetNewWindowID();	// 説明文字列のウィンドウID
	// -------------------------------------------------
	/// <summary>
	/// 初期化
	/// </summary>
	public void Start()
	{
		base.Start();
	}
	// -------------------------------------------------
	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		base.Update();
	}
	// -------------------------------------------------
	/// <summary>
	/// 生成時処理
	/// </summary>
	public override void OnCreate()
	{
		// The parameter is used without a null check.
		GVCPGachaBtn rParam = GetParam<GVCPGachaBtn>();

		// ボタン下部の説明文字列 同時にガチャTYPEによって文字変わる 回数変更あつかいも同様
		// 抽選TYPEによって変更点がある
		// スカウト：ルビ：随時回復消費。回数のみ。ゴールド表示
		// スカウト：無料：○時間あたり無料ルビ回数
		// スカウト：ガチャチケット：回数
		// スカウト：広告：
		// 装備：　：装備：ウェポンケース
		// 装備：　：カズレイ
		// ---------------------------------------------
		IWBtnBtn rBtn	= new IWBtnBtn( ID_BTN, 23, 0, 0, CalcWidth(), CalcHeight(), this );
		// Icons and labels below use the button as parent, so they are placed relative to it and
		// drawn on it.
		WndBase rBase = MgrWnd.CreateBtn( rBtn );  // ボタン
		RegCommand(ID_BTN, FUNC_BTN);	// ボタン用コマンド登録
		
		// 文字列作成
		string sDeco			= string.Empty;
		
		// Scout categories: 1 shows gem and price, 2 and 7 show VARIOUS_NUM in centred text, and 3
		// shows either free text or gem and price. Any other category gets only the caption.
		if(rParam.TYPE == GVCPChildLot.E_TYPE.SCOUT){
			S_FIX_SCOUT_MANAGE rLot = MgrGVFix.FindDataScoutManage(rParam.ID);
			int max0 = rLot.GetNum(true);
			sDeco = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_EVDSPN_POINT_BTN, max0.ToString() );
			//--------------------------
			switch(rLot.CATEGORY){//
			case 1:	//ルビ随時
				IWIconSpr icon0	= new IWIconSpr( (int)E_SYS_ICON.GEN_GEM, X_ICON, Y_ICON, rBase ); //アイコン
				WndSprite.CreateFunc( icon0 );
				
				int fs0 = MgrSystem.FS_W14;
				InfoWndLbl lbl0	= new InfoWndLbl( rLot.GetPrice().ToString(), DefsCol.UI, X_COST, Y_COST, fs0, rBase );	// 残り回数
				WndLbl.CreateFunc(lbl0);
				break;
			case 2:
				int max01 = rLot.VARIOUS_NUM;
				string sCount = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_CKT_COUNT, max01.ToString() );
				InfoWndLblC lblTIK = new InfoWndLblC(sCount, DefsCol.UI, 0, 14, MgrSystem.FS_W20, rBase);
				WndLbl.CreateFunc(lblTIK);
				
				break;
			case 3:
				//-----------------------
				if(rLot.IsFree() && MgrGVPlayer.STATUS.IsEnableFreeLot()){ // 無料ボタンだった場合
					string msg = string.Empty;
					// VIP_LEVEL above 1 shows the FREE_GACHA_NUM count in the message; otherwise a
					// fixed free message is used.
					if( MgrGVPlayer.STATUS.VIP_LEVEL > 1 ){
						msg = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_CRUEDSPN_BTNFREE_2, MgrGVPlayer.STATUS.FREE_GACHA_NUM.ToString() );
					}else{
						msg = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTNFREE);
					}
					InfoWndLblC lblFree = new InfoWndLblC(msg, DefsCol.UI, 0, 0, MgrSystem.FS_W20, rBase);
					WndLbl.CreateFunc(lblFree);

				}else{
					IWIconSpr icon1	= new IWIconSpr( (int)E_SYS_ICON.GEN_GEM, X_ICON, Y_ICON, rBase ); //アイコン
					WndSprite.CreateFunc( icon1 );
					string sRuby = rLot.GetPrice().ToString();

					int fs1 = MgrSystem.FS_W14;
					InfoWndLbl lbl1	= new InfoWndLbl( sRuby, DefsCol.UI, X_COST, Y_COST, fs1, rBase );	// 残り回数
					WndLbl.CreateFunc(lbl1);
				}
				break;
			case 7:
				InfoWndLblC lblNum = new InfoWndLblC(
					MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EVDSPN_POINT_02, rLot.VARIOUS_NUM.ToString()),
					DefsCol.UI, 0, 14, MgrSystem.FS_W20, rBase);
				
				WndLbl.CreateFunc(lblNum);

				break;

			}//endswitch;
		}
		
		// ロットのとき
		if(rParam.TYPE == GVCPChildLot.E_TYPE.LOT){
			// Lot categories: 5 shows a count, 4 shows gem and price, and 6 shows a materials
			// label next to VARIOUS_NUM. Any other category gets only the caption.
			S_FIX_LOT_MANAGE rLot = MgrGVFix.FindDataLotManage(rParam.ID);
			int max0 = rLot.GET_NUM;
			sDeco = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_EVDSPN_POINT_BTN, max0.ToString() );
			switch(rLot.CATEGORY){
			case 5:	//銀河記念の回数があるとき
				int max01 = rLot.VARIOUS_NUM;
				string sCount = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_CKT_COUNT, max01.ToString() );
				InfoWndLblC lblTIK = new InfoWndLblC(sCount, DefsCol.UI, 0, 14, MgrSystem.FS_W20, rBase);
				WndLbl.CreateFunc(lblTIK);
				break;
			case 4:	//チケット
				IWIconSpr icon1	= new IWIconSpr( (int)E_SYS_ICON.GEN_GEM, X_ICON, Y_ICON, rBase ); //アイコン
				WndSprite.CreateFunc( icon1 );
				string sRuby = rLot.GetPrice().ToString();

				int fs1 = MgrSystem.FS_W14;
				InfoWndLbl lbl1	= new InfoWndLbl( sRuby, DefsCol.UI, X_COST, Y_COST, fs1, rBase );	// 残り回数
				WndLbl.CreateFunc(lbl1);
				break;
			case 6:
				int fs3 = MgrSystem.FS_W14;
				string sShip = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS);
				// Anchored by its right side at X_ICON, so the text ends where the number at
				// X_COST begins.
				InfoWndLbl lbl3 = new InfoWndLbl(sShip, DefsCol.UI, X_ICON, Y_COST, fs3, rBase, MgrWnd.E_INNER_PIVOT.RIGHT);
				WndLbl.CreateFunc(lbl3);
				
				InfoWndLbl lbl4	= new InfoWndLbl( rLot.VARIOUS_NUM.ToString(), DefsCol.UI, X_COST, Y_COST, fs3, rBase );
				WndLbl.CreateFunc(lbl4);
				
				break;
				
				
			}//endswitch;
		}
		// Matches the free branch of scout category 3. The caption is skipped, but base.OnCreate
		// still runs.
		if(rParam.TYPE == GVCPChildLot.E_TYPE.SCOUT 
			&& MgrGVPlayer.STATUS.IsEnableFreeLot()) {// スカウトで無料使用ならば装飾表示を抑制
			S_FIX_SCOUT_MANAGE ruScoutLot = MgrGVFix.FindDataScoutManage(rParam.ID);
			if(ruScoutLot.CATEGORY == 3 && ruScoutLot.IsFree()){
				base.OnCreate();
				return;
			}
		}
		//--------------------------
		// ---------------------------------------------
		// 金が足りない抽選はできない
		// 説明文字列は常に表示する
		InfoWndLblC rInfoDeco			= new InfoWndLblC(ID_DECO, sDeco, DefsCol.UI, 0, -12, MgrSystem.FS_W14, rBase );
		GVWPDecoLbl rInfoDecoData	= new GVWPDecoLbl(DefsCol.UI, DefsCol.SYS);
		// Gives the caption a grey disabled colour, which SetEnable(false) uses.
		rInfoDecoData.SetDisableColor(DefsCol.BTNB, Color.gray);
		rInfoDeco.PARAM = rInfoDecoData;
		rInfoDeco.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		rInfoDeco.Z = 10;
		GVWndDecoLbl rWnd = GVWndDecoLbl.CreateFunc( rInfoDeco );
		//---------------------------------------
		base.OnCreate();
	}
	// -------------------------------------------------
	/// <summary>
	/// 生成 データ指定
	/// </summary>
	public static GVChildGachaButton CreateFunc(InfoWnd rInfo)
	{
		return MgrWnd.CreateWindow<GVChildGachaButton>(rInfo);
	}
	// -------------------------------------------------
	/// <summary>
	/// Calculates the width.幅
	/// </summary>
	/// <returns>The width.</returns>
	public static int CalcWidth()
	{
		// Also used by OnCreate for the inner button's size.
		return 218;
	}
	// -------------------------------------------------
	/// <summary>
	/// Calculates the height.高さ
	/// </summary>
	/// <returns>The height.</returns>
	public static int CalcHeight()
	{
		return 78;
	}
	// -------------------------------------------------
	/// <summary>
	/// 表示指定処置関数オーバーライド
	/// </summary>
	/// <param name="bEnable">If set to <c>true</c> b enable.</param>
	public override void SetEnable(bool bEnable, bool bChangeColor = true)
	{
		if(bChangeColor){	// 色を変更する
			// Tints this window with its initial colour or grey, then passes the state to the
			// caption. Find returns nothing when the caption was skipped.
			Color col = (bEnable) ? INIT_INFO.COLOR : Color.gray;
			SetColor(col, false);
			GVWndDecoLbl rWnd = MgrWnd.Find(ID_DECO) as GVWndDecoLbl;
			if(rWnd != null){ rWnd.SetEnable(bEnable, bChangeColor); }
		}
		// The button's enabled state changes even when bChangeColor is false.
		MgrWnd.Find(ID_BTN).SetEnable(bEnable);
	}
	// -------------------------------------------------
	/// <summary>
	/// ボタン・コールバック
	/// </summary>
	protected bool FUNC_BTN(
		int _type,
		object _param)
	{
		// Only COMMAND is forwarded. It is posted under this window's ID with its parameter, so
		// the parent can tell which button was pressed.
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			PostCommand(ID, 0, m_objParam );
			return true;
		}//endif
		return true;
	}
}//endclass
