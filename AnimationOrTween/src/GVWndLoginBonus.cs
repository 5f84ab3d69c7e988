/*
 * Builds the login bonus popup from the window's GVWPLoginBonus parameter and the fix data for its
 * bonus ID. For the standing type it lays out today's and tomorrow's reward panels and a 30-cell
 * calendar. For the incentive, comeback and beginner types it lays out a strip of at most seven
 * reward panels positioned around the current login count. OnCreate builds the parts first, then
 * binds each child ID to a handler. In the standing layout the buttons start disabled, and
 * FUNC_PRODUCT_BONUS enables them when the login effect finishes; it also checks today's calendar
 * cell through m_nTodayBonusID. The present button requests the present list, and the reply hides
 * this window and opens the present box; SetNextStep shows pending premium-service popups before
 * posting the close command to this window's own ID.
 */
using System;
using UnityEngine;

/// <summary>
/// ログインボーナスＵＩ
/// </summary>
public class GVWndLoginBonus : WndBase
{
#region コマンド
	/// <summary>
	/// コマンドEnum
	/// </summary>
	public enum E_COM
	{
		/// <summary>
		/// CLOSE_CHILD takes the next value after INVALID, which is 23.
		/// </summary>
		INVALID = 22,
		CLOSE_CHILD,
	}

#endregion

#region システム変数
#region CONST
	/// <summary>
	/// ボーナス表示個数
	/// </summary>
	private const int BONUS_VIEW_CNT = 7;
	/// <summary>
	/// ボーナス最大日数(日)
	/// </summary>
	private const int BONUS_MAX = 30;
	/// <summary>
	/// 特別なボーナス表示No.
	/// </summary>
	private const int SPECIAL_BONUS_IDX = 5;

	/// <summary>
	/// 幅
	/// </summary>
	private const int WIDTH = 843 + WIDTH_DIF;
	/// <summary>
	/// 立ち絵付き専用幅
	/// </summary>
	private const int WIDTH_STAND = 843 + WIDTH_DIF;
	/// <summary>
	/// 高さ
	/// </summary>
	private const int HEIGHT = 390;
	/// <summary>
	/// 立ち絵付き専用高さ
	/// </summary>
	private const int HEIGHT_STAND = 510;
	/// <summary>
	/// 初心者支援専用の高さ
	/// </summary>
	private const int HEIGHT_BEGINNER = 458;
	/// <summary>
	/// 幅調整
	/// </summary>
	private const int WIDTH_DIF = 16;
	/// <summary>
	/// 羽のX座標(左)
	/// </summary>
	private const int WING_L_X = 108;
	/// <summary>
	/// 羽のX座標(右)
	/// </summary>
	private const int WING_R_X = 612;
	/// <summary>
	/// 羽のY座標
	/// </summary>
	private const int WING_Y = 23;
	/// <summary>
	/// 説明文のY座標
	/// </summary>
	private const int GUIDE_Y = 99;
	/// <summary>
	/// 説明文のY座標(初心者支援)
	/// </summary>
	private const int GUIDE_Y_BEGINNER = 125;
	/// <summary>
	/// プレゼントボタンのY座標
	/// </summary>
	private const int PRESENT_Y = 315;
	/// <summary>
	/// プレゼントボタンのX座標
	/// </summary>
	private const int PRESENT_X = 225;
	/// <summary>
	/// プレゼントボタンのY座標(初心者支援)
	/// </summary>
	private const int PRESENT_Y_BEGINNER = 384;
	/// <summary>
	/// プレゼントボタンのサイズ：X
	/// </summary>
	private const int BTN_PRESENT_W = 240;
	/// <summary>
	/// プレゼントボタンのサイズ：Y
	/// </summary>
	private const int BTN_PRESENT_H = 48;
	/// <summary>
	/// 確認するボタンのX座標
	/// </summary>
	private const int CONFIRM_X = 465;
	/// <summary>
	/// 確認するボタンのY座標
	/// </summary>
	private const int CONFIRM_Y = 315;
	/// <summary>
	/// 確認するボタンのY座標(初心者支援)
	/// </summary>
	private const int CONFIRM_Y_BEGINNER = 384;
	/// <summary>
	/// 確認するボタンのサイズ：X
	/// </summary>
	private const int BTN_CONFIRM_W = 165;
	/// <summary>
	/// 確認するボタンのサイズ：Y
	/// </summary>
	private const int BTN_CONFIRM_H = 48;

	/// <summary>
	/// スペース
	/// </summary>
	private const int SPAN = 4;
	/// <summary>
	/// 子ウィンドウ初期位置X
	/// </summary>
	private const int X_CHILD = 32;
	/// <summary>
	/// 子ウィンドウ初期位置Y
	/// </summary>
	private const int Y_CHILD = 135;

	/// <summary>
	/// ボーナスラベル１Ｘ
	/// </summary>
	private const int LBL_BONUS1_X = 39;
	/// <summary>
	/// ボーナスラベル１Ｙ
	/// </summary>
	private const int LBL_BONUS1_Y = 85;
	/// <summary>
	/// 子ウィンドウ１Ｘ
	/// </summary>
	private const int CHILD1_X = 44;
	/// <summary>
	/// 子ウィンドウ１Ｙ
	/// </summary>
	private const int CHILD1_Y = 110;
	/// <summary>
	/// ボーナスラベル２Ｘ
	/// </summary>
	private const int LBL_BONUS2_X = 39;
	/// <summary>
	/// ボーナスラベル２Ｙ
	/// </summary>
	private const int LBL_BONUS2_Y = 215;
	/// <summary>
	/// 子ウィンドウ２Ｘ
	/// </summary>
	private const int CHILD2_X = 44;
	/// <summary>
	/// 子ウィンドウ２Ｙ
	/// </summary>
	private const int CHILD2_Y = 240;

	/// <summary>
	/// 小子ウィンドウＸ
	/// </summary>
	private const int CAL_X = 461;
	/// <summary>
	/// 小子ウィンドウＹ
	/// </summary>
	private const int CAL_Y = 68;

	/// <summary>
	/// 説明文２行目のＸ座標
	/// </summary>
	private const int LBL_GUIDE2_X = 44;
	/// <summary>
	/// 説明文２行目のＹ座標
	/// </summary>
	private const int LBL_GUIDE2_Y = 347;

	/// <summary>
	/// 説明文３行目のＸ座標
	/// </summary>
	private const int LBL_GUIDE3_X = 44;
	/// <summary>
	/// 説明文３行目のＹ座標
	/// </summary>
	private const int LBL_GUIDE3_Y = 407;

	/// <summary>
	/// プレゼントボタンのX座標
	/// </summary>
	private const int STAND_PRESENT_X = 225;
	/// <summary>
	/// プレゼントボタンのY座標
	/// </summary>
	private const int STAND_PRESENT_Y = 442;
	/// <summary>
	/// 確認するボタンのX座標
	/// </summary>
	private const int STAND_CONFIRM_X = 465;
	/// <summary>
	/// 確認するボタンのY座標
	/// </summary>
	private const int STAND_CONFIRM_Y = 442;

	/// <summary>
	/// 駄文演出X
	/// </summary>
	private const int EFFECT_X = 203;
	/// <summary>
	/// 駄文演出Y
	/// </summary>
	private const int EFFECT_Y = -10;
#endregion

	/// <summary>
	/// 駄文を演出するべきかどうかのフラグ
	/// </summary>
	private bool m_bEmitEffect = false;
	/// <summary>
	/// 本日のボーナスノードのID
	/// </summary>
	private int m_nTodayBonusID = 0;
	/// <summary>
	/// プレミアムサービス表示の試行回数
	/// </summary>
	private int m_nEmergencyCnt = 0;

#endregion

#region プロパティ
#endregion

#region メンバ変数
#region ID
	/// <summary>
	/// プレゼントBOX専用ウィンドウID
	/// </summary>
	int ID_WND_PRESENT_BOX = MgrWnd.GetNewWindowID();
	/// <summary>
	/// プレミアムサービス専用ウィンドウID
	/// </summary>
	int ID_WND_PREMIUM_SERVICE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// 本日ボーナス子ウィンドウ専用ID
	/// </summary>
	int ID_CHILD_BONUS_TODAY = MgrWnd.GetNewWindowID();
	/// <summary>
	/// 翌日ボーナス子ウィンドウ専用ID
	/// </summary>
	int ID_CHILD_BONUS_TOMMOROW = MgrWnd.GetNewWindowID();
	/// <summary>
	/// ボーナス確認演出ID
	/// </summary>
	int ID_PRODUCT_BONUS = MgrWnd.GetNewWindowID();
	/// <summary>
	/// 確認するボタン専用ID
	/// </summary>
	int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	/// <summary>
	/// プレゼントボックスボタン専用ID
	/// </summary>
	int ID_BTN_PRESENTBOX = MgrWnd.GetNewWindowID();
	/// <summary>
	/// 本日ラベルID
	/// </summary>
	int ID_LBL_TODAY_BONUS = MgrWnd.GetNewWindowID();
	/// <summary>
	/// 明日ラベルID
	/// </summary>
	int ID_LBL_NEXT_BONUS = MgrWnd.GetNewWindowID();
#endregion
#endregion
#region メソッド
#region システム

	/// <summary>
	/// start this instance.
	/// </summary>
	void Start()
	{
		base.Start();
	}

	/// <summary>
	/// update this instance.
	/// </summary>
	void Update()
	{
		base.Update();
	}

	/// <summary>
	///  生成時に呼ばれる
	/// </summary>
	public override void OnCreate()
	{
		// 持ち物パーツを作成
		MakeParts();

		// 登録.
		RegCommand(ID_BTN_CONFIRM, new CmdTable(FUNC_BTN_CONFIRM));
		// Binds each child ID to its handler, so commands from these buttons, the present box, the
		// effect and the premium-service window reach the matching FUNC_ method; MakeParts runs
		// first, so the buttons already exist.
		RegCommand(ID_BTN_PRESENTBOX, new CmdTable(FUNC_BTN_PRESENTBOX));
		RegCommand(ID_WND_PRESENT_BOX, new CmdTable(FUNC_WND_PRESENT_BOX));
		RegCommand(ID_PRODUCT_BONUS, new CmdTable(FUNC_PRODUCT_BONUS));
		RegCommand(ID_WND_PREMIUM_SERVICE, new CmdTable(FUNC_WND_PREMIUM_SERVICE));

		// プレゼント一覧のコールバック.
		MgrGVProtcol.RegCallBack(E_PROTO.PRESENT_SYNC, CB_PRESENT_S, null);

		// The base creation step runs only after all parts are built and all handlers are
		// registered.
		base.OnCreate();

		// Only MakePartsStanding sets this flag, so the effect appears only in the standing
		// layout; clearing it keeps the effect to a single emit.
		if(m_bEmitEffect)
		{
			// The effect is created under ID_PRODUCT_BONUS, so its completion command reaches
			// FUNC_PRODUCT_BONUS, which unlocks the buttons.
			GVProductLoginBonusStr cProductStr = GVProductLoginBonusStr.Emit(ID_PRODUCT_BONUS,
																			 EFFECT_X,
																			 EFFECT_Y,
																			 this);
			cProductStr.SetScale(0.8f,0.8f);
			m_bEmitEffect = false;
		}
	}

	/// <summary>
	/// 幅を算出する
	/// </summary>
	/// <returns>幅</returns>
	public static int CalcWidth()
	{
		// Returns the fixed width 843 + 16 = 859 whatever the bonus type.
		return WIDTH;
	}
	
	/// <summary>
	/// 高さを算出する
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight()
	{
		return HEIGHT;
	}
	
	/// <summary>
	/// 幅を算出する
	/// </summary>
	/// <returns>幅</returns>
	public static int CalcWidth(
		E_SYS_LOGIN_BONUS eType
	)
	{
		// Any type not listed returns 0. All four listed types give 859, because WIDTH and
		// WIDTH_STAND hold the same value.
		int nRet = 0;
		switch(eType)
		{
			case E_SYS_LOGIN_BONUS.INCENTIVE:
			case E_SYS_LOGIN_BONUS.COMEBACK:
			case E_SYS_LOGIN_BONUS.BEGINNER:
			{
				nRet = WIDTH;
			}
			break;
		case E_SYS_LOGIN_BONUS.STANDING:
			{
				nRet = WIDTH_STAND;
			}break;
		}
		return nRet;
	}
	
	/// <summary>
	/// 高さを算出する
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight(
		E_SYS_LOGIN_BONUS eType
	)
	{
		// INCENTIVE and COMEBACK give 390, STANDING gives 510, BEGINNER gives 458, and any other
		// type gives 0.
		int nRet = 0;
		switch(eType)
		{
		case E_SYS_LOGIN_BONUS.INCENTIVE:
		case E_SYS_LOGIN_BONUS.COMEBACK:
			{
				nRet = HEIGHT;
			}
			break;
		case E_SYS_LOGIN_BONUS.STANDING:
			{
				nRet = HEIGHT_STAND;
			}break;
		case E_SYS_LOGIN_BONUS.BEGINNER:
			{
				nRet = HEIGHT_BEGINNER;
			}break;
		}
		return nRet;
	}
#endregion
#region インゲーム
	/// <summary>
	/// アイテムパーツを作成する
	/// </summary>
	protected void MakeParts()
	{
		// プレイヤー情報取得
		GVWPLoginBonus cWPLoginBonus = GetParam<GVWPLoginBonus>();
		// Without a parameter nothing is built and nothing is logged; the layout-specific builders
		// below log the same case.
		if(cWPLoginBonus == null)
		{
			return;
		}
		
		// COMEBACK and BEGINNER share the incentive layout; BEGINNER differs only in the Y
		// positions chosen inside MakePartsIncentive.
		switch(cWPLoginBonus.BONUS_TYPE)
		{
			case E_SYS_LOGIN_BONUS.STANDING:
			{
				MakePartsStanding();
			}
			break;
			case E_SYS_LOGIN_BONUS.INCENTIVE:
			case E_SYS_LOGIN_BONUS.COMEBACK:
			case E_SYS_LOGIN_BONUS.BEGINNER:
			{
				MakePartsIncentive();
			}
			break;
			default:
			{
				// An unlisted type logs an error and leaves the window without parts or buttons.
				Debug.LogError("Add case : " + cWPLoginBonus.BONUS_TYPE);
			}
			break;
		}
	}

	/// <summary>
	/// アイテムパーツを作成する：立ち絵あり
	/// </summary>
	protected void MakePartsStanding()
	{
		// プレイヤー情報取得
		GVWPLoginBonus cWPLoginBonus = GetParam<GVWPLoginBonus>();
		if(cWPLoginBonus == null)
		{
			Debug.LogError("MakeParts : Param is null.");
			return;
		}
		
		// ボーナスデータ取得
		S_FIX_LOGIN_BONUS cFixData = MgrGVFix.FindDataLoginBonus(cWPLoginBonus.BONUS_ID);
		// Missing fix data stops the build after logging, so no wings, panels or buttons are
		// created.
		if(cFixData == null)
		{
			Debug.LogError("FixData is null.");
			return;
		}
		
		//「翼」アイコンを表示（左）.
		IWIconSpr cWingL = new IWIconSpr((int)E_SYS_ICON.GEN_WING_L, WING_L_X, WING_Y, this);
		MgrWnd.CreateSpr(cWingL);

		//「翼」アイコンを表示（右）.
		IWIconSpr cWingR = new IWIconSpr((int)E_SYS_ICON.GEN_WING_R, WING_R_X, WING_Y, this);
		MgrWnd.CreateSpr(cWingR);

		// 取得できるボーナスが特別なボーナスか? 
		int nIdx = Util.IDtoIDX(cWPLoginBonus.BONUS_CNT);
		// Util.IDtoIDX turns the login count into an array index; a nonzero REWARD_SPECIAL entry
		// at that index marks today's reward as special, and that later selects MES003 instead of
		// MES002.
		bool bIsSpecial = (cFixData.REWARD_SPECIAL[nIdx] != 0) ? true : false;
		
		// ボーナス情報の更新（本日の取得ボーナス表示）.
		string strBonus = MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_REG_HEAD_001, cWPLoginBonus.BONUS_CNT);
		MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_TODAY_BONUS, strBonus, DefsCol.UI, LBL_BONUS1_X,
										LBL_BONUS1_Y, MgrSystem.FS_W16, this));

		// Today's and tomorrow's panels share one size, taken from GVChildLoginBonus for this
		// bonus type.
		int nWidth = GVChildLoginBonus.CalcWidth(cWPLoginBonus.BONUS_TYPE);
		int nHeight = GVChildLoginBonus.CalcHeight(cWPLoginBonus.BONUS_TYPE);
		MgrWnd.CreateWindow<GVChildLoginBonus>(
			new InfoWnd(ID_CHILD_BONUS_TODAY,
						CHILD1_X,
						CHILD1_Y,
						nWidth,
						nHeight,
						this){PARAM = new GVCPLoginBonus(cWPLoginBonus.BONUS_TYPE,nIdx,cFixData)});
		
		// ボーナス情報の更新（次の取得禁止ラベル）.
		// 次のボーナスの日数.
		int nNextDay = cWPLoginBonus.BONUS_CNT%(BONUS_MAX) + 1 ;
		
		// 次はどのアイテムをだすか? .
		int nRewardIdx = Util.IDtoIDX(nNextDay); 

		// 次はどのアイテムをだすか? .
		int nRewardType = cFixData.REWARDTYPE_ID[nRewardIdx];
		// The next day wraps after BONUS_MAX: BONUS_CNT 5 gives day 6, while BONUS_CNT 30 gives 30
		// % 30 + 1 = 1. The three reward arrays are then read at that day's index.
		int nReward = cFixData.REWARD_ID[nRewardIdx];
		int nRewardCnt = cFixData.REWARD_CNT[nRewardIdx];

		// 報酬データが不正な場合(Fix不整合等で、ガチャ回数が30行以下の場合)は1行目を出す.
		if(nRewardType == 0 && nReward == 0 && nRewardCnt == 0)
		{
			// An all-zero row falls back to the first row for the panel, but the label below still
			// shows nNextDay.
			nRewardIdx = 0;
		}
		
		// ボーナス情報の更新（翌日のボーナス表示）.
		strBonus = MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_REG_HEAD_002, nNextDay);
		MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_NEXT_BONUS, strBonus, DefsCol.UI,LBL_BONUS2_X,
										LBL_BONUS2_Y, MgrSystem.FS_W16, this));
		MgrWnd.CreateWindow<GVChildLoginBonus>(
			new InfoWnd(ID_CHILD_BONUS_TOMMOROW,
						CHILD2_X,
						CHILD2_Y,
						nWidth,
						nHeight,
						this){PARAM = new GVCPLoginBonus(cWPLoginBonus.BONUS_TYPE,nRewardIdx,cFixData)});
		
		// 説明文.
		//本日取得した報酬が特別な場合
		string strMes2;
		// The guide text depends on whether today's reward, not tomorrow's, is special.
		if(bIsSpecial)
		{
			strMes2 = MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_REG_MES003);
		}
		else
		{
			strMes2 = MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_REG_MES002);
		}
		MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), strMes2, DefsCol.UI,
										LBL_GUIDE2_X, LBL_GUIDE2_Y, MgrSystem.FS_W14, this));
		MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_REG_MES001), DefsCol.UI,
										LBL_GUIDE3_X, LBL_GUIDE3_Y, MgrSystem.FS_W14, this));
		
		// 本日ウィンドウ（小）.
		m_nTodayBonusID = 0;
		// Builds one small cell for each of the 30 days. A cell counts as special when its ID is
		// divisible by 5, and as received when its ID is below BONUS_CNT.
		for(int i=0; i<BONUS_MAX; ++i)
		{
			int nID = Util.IDXtoID(i);
			//特別な報酬かどうか.
			bool bIsSpecialCheck = (nID % SPECIAL_BONUS_IDX == 0) ? true : false;
			//受け取れる報酬かどうか.
			bool bIsGetCheck = (nID < cWPLoginBonus.BONUS_CNT) ? true : false;

			int nX = CAL_X;
			int nY = CAL_Y;
			int nChildW = GVChildLoginBonusSmall.CalcWidth(bIsSpecialCheck);
			int nChildH = GVChildLoginBonusSmall.CalcHeight();
			int nRow = (i != 0) ? i / SPECIAL_BONUS_IDX : 0; // 7行目以降、一つ上の行とY座標をそろえるため.
			int nCol = (i != 0) ? i % SPECIAL_BONUS_IDX : 0; // 7行目以降、一つ上の行とY座標をそろえるため.
			
			// Example: i = 7 gives row 1, column 2, so X = 461 + 2·w − 2 and Y = 68 + h − 1, where
			// w is the non-special width. The −1 per step makes neighbouring cells overlap by one
			// pixel. Using the non-special width keeps columns aligned even when a special cell is
			// wider.
			nX = nX + (nCol * (GVChildLoginBonusSmall.CalcWidth(false))) + (nCol * (-1)); 
			nY = nY + (nRow * (nChildH)) + (nRow * (-1));

			InfoWnd cInfoWnd = new InfoWnd(nX,
			                               nY,
			                               nChildW,
			                               nChildH,
			                               this);
			// The cell's ID comes from InfoWnd itself, not from a reserved field, so it is read
			// back below to remember today's cell.
			cInfoWnd.PARAM = new GVCPLoginBonusSmall(cFixData,bIsSpecialCheck,nID,bIsGetCheck);
			MgrWnd.CreateWindow<GVChildLoginBonusSmall>(cInfoWnd);
			
			// Only the cell whose ID equals BONUS_CNT is remembered; if none matches,
			// m_nTodayBonusID stays 0 and no cell is checked later.
			if(nID == cWPLoginBonus.BONUS_CNT)
			{
				m_nTodayBonusID = cInfoWnd.ID;
			}
		}
		
		// プレゼントボタンを表示する場合
		if(cWPLoginBonus.IS_DISP_PRESENT == true)
		{
			// プレゼントボタン.
			InfoWnd cWndPresentLogin = new InfoWnd(ID_BTN_PRESENTBOX,
			                                        STAND_PRESENT_X,
			                                        STAND_PRESENT_Y,
			                                        0,0,this);
			GVWPComBtn cWPBtnPresent = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU,
		                                               MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_BTN_PBOX),
		                                               GVWPComBtnFlex.E_SIZE.SP);
			cWPBtnPresent.SetSize(BTN_PRESENT_W,BTN_PRESENT_H);
			cWndPresentLogin.PARAM = cWPBtnPresent;
			GVWndComBtn cWndBtnPresentBox = GVWndComBtn.CreateFunc(cWndPresentLogin );
			// The present button starts disabled; FUNC_PRODUCT_BONUS enables it once the effect
			// ends, provided the player has a name.
			cWndBtnPresentBox.SetEnable(false,true);
		}

		// OKボタン.
		int nPorCofirmX = (cWPLoginBonus.IS_DISP_PRESENT == true) ? CONFIRM_X : CONFIRM_X - BTN_PRESENT_W/2;
		InfoWnd cWndCofirmLogin = new InfoWnd(ID_BTN_CONFIRM, nPorCofirmX, STAND_PRESENT_Y, 0,0,this);
		GVWPComBtn cWPBtnConfirm = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU,
		                                              MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_BTN_CONFIRM),
		                                              GVWPComBtnFlex.E_SIZE.SP);
		cWPBtnConfirm.SetSize(BTN_CONFIRM_W,BTN_CONFIRM_H);
		cWndCofirmLogin.PARAM = cWPBtnConfirm;
		GVWndComBtn cWndBtnConfirm = GVWndComBtn.CreateFunc(cWndCofirmLogin );
		// Confirm stays disabled until the effect's completion command reaches FUNC_PRODUCT_BONUS.
		cWndBtnConfirm.SetEnable(false,true);

		//駄文を表示してよいかどうか
		m_bEmitEffect = true;
	}
	/// <summary>
	/// アイテムパーツを作成する（報酬型インセンティブ）.
	/// </summary>
	protected void MakePartsIncentive()
	{
		// プレイヤー情報取得
		GVWPLoginBonus cWPLoginBonus = GetParam<GVWPLoginBonus>();
		if(cWPLoginBonus == null)
		{
			Debug.LogError("MakeParts : Param is null.");
			return;
		}
		
		// ボーナスデータ取得
		S_FIX_LOGIN_BONUS cFixData = MgrGVFix.FindDataLoginBonus(cWPLoginBonus.BONUS_ID);
		if(cFixData == null)
		{
			Debug.LogError("FixData is null.");
			return;
		}
		
		// 常時これらのGUIはある.
		{
			//「翼」アイコンを表示（左）.
			IWIconSpr cWingL = new IWIconSpr((int)E_SYS_ICON.GEN_WING_L, WING_L_X, WING_Y, this);
			MgrWnd.CreateSpr(cWingL);
			
			//「翼」アイコンを表示（右）.
			IWIconSpr cWingR = new IWIconSpr((int)E_SYS_ICON.GEN_WING_R, WING_R_X, WING_Y, this);
			MgrWnd.CreateSpr(cWingR);
			
			// 報酬名、報酬説明.
			int nMesSize = MgrSystem.FS_W24;
			// These centred-label offsets move up by 34 for BEGINNER, which is half of the 68
			// pixels its window is taller (458 against 390).
			int nLblPosY = ((cWPLoginBonus.BONUS_TYPE == E_SYS_LOGIN_BONUS.BEGINNER ) ? -191 : -157);
			int nLblParamPosY = ((cWPLoginBonus.BONUS_TYPE == E_SYS_LOGIN_BONUS.BEGINNER ) ? -145 : -111);

			InfoWndLblC cRewardNameLbl = new InfoWndLblC(cFixData.NAME, DefsCol.UI, 0, nLblPosY,nMesSize,this);
			MgrWnd.CreateLbl(cRewardNameLbl);
			
			InfoWndLblC cRewardParamLbl = new InfoWndLblC(cFixData.COMMENT, DefsCol.UI, 0, nLblParamPosY, MgrSystem.FS_W14,this);
			MgrWnd.CreateLbl(cRewardParamLbl);
			
			// 説明文.
			int nLinePosY = (cWPLoginBonus.BONUS_TYPE == E_SYS_LOGIN_BONUS.BEGINNER ) ? GUIDE_Y_BEGINNER : GUIDE_Y;
			string strMessage = MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_REG_MES001);
			InfoWndLblC cLineLbl = new InfoWndLblC(strMessage, DefsCol.UI, 0, nLinePosY, MgrSystem.FS_W14,this);
			MgrWnd.CreateLbl(cLineLbl);

			if(cWPLoginBonus.IS_DISP_PRESENT == true)
			{
				// プレゼントボタン.
				int nPresentPosY =  (cWPLoginBonus.BONUS_TYPE == E_SYS_LOGIN_BONUS.BEGINNER ) ? PRESENT_Y_BEGINNER : PRESENT_Y;
				InfoWnd cWndPresentLogin = new InfoWnd(ID_BTN_PRESENTBOX,
				                                       PRESENT_X,
				                                       nPresentPosY,
				                                       0,0,this);
				GVWPComBtn cWPBtnPresent = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU,
				                                               MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_BTN_PBOX),
				                                               GVWPComBtnFlex.E_SIZE.SP);
				cWPBtnPresent.SetSize(BTN_PRESENT_W,BTN_PRESENT_H);
				cWndPresentLogin.PARAM = cWPBtnPresent;
				GVWndComBtn cWndBtnPresentBox = GVWndComBtn.CreateFunc(cWndPresentLogin );
				bool bIsNameEnable = false;
				// No effect runs in this layout, so the present button is enabled at once whenever
				// the player name is neither null nor empty.
				if(cWndBtnPresentBox != null
				   && MgrGVPlayer.STATUS.NAME != null
				   && MgrGVPlayer.STATUS.NAME != string.Empty)
				{
					bIsNameEnable = true;
				}
				cWndBtnPresentBox.SetEnable(bIsNameEnable,true);
			}
		}
		
		//レイアウト調整：プレゼントボタンの有無
		int nPosX = (cWPLoginBonus.IS_DISP_PRESENT == true) ? CONFIRM_X : CONFIRM_X - BTN_PRESENT_W/2;
		// X follows the same shift as the standing layout (345 without the present button);
		// BEGINNER moves the button down from 315 to 384.
		int nPosY = (cWPLoginBonus.BONUS_TYPE == E_SYS_LOGIN_BONUS.BEGINNER ) ? CONFIRM_Y_BEGINNER : CONFIRM_Y;

		// OKボタン.
		InfoWnd cWndCofirmLogin = new InfoWnd(ID_BTN_CONFIRM, nPosX, nPosY, 0,0,this);
		GVWPComBtn cWPBtnConfirm = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU,
		                                              MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGINBONUS_BTN_CONFIRM),
		                                              GVWPComBtnFlex.E_SIZE.SP);
		cWPBtnConfirm.SetSize(BTN_CONFIRM_W,BTN_CONFIRM_H);
		cWndCofirmLogin.PARAM = cWPBtnConfirm;
		GVWndComBtn cWndBtnConfirm = GVWndComBtn.CreateFunc(cWndCofirmLogin );
		// This login data becomes the confirm button's parameter, and FUNC_BTN_CONFIRM passes it
		// on when it posts the close command. Unlike the standing layout, the button stays
		// enabled.
		cWndBtnConfirm.SetParam(MgrGVRecv.GetLogin());// インセンティブ
		
		// いろいろ計算する. 
		int nToday = cWPLoginBonus.BONUS_CNT;		// 今日までにやったログイン回数は
		int nMax = BONUS_MAX;							// 最大回数，は
		// nMax becomes the count of rows before the first all-zero row, or 30 if every row has
		// data.
		for(int j=0; j<BONUS_MAX; ++j)
		{
			int nRewardType = cFixData.REWARDTYPE_ID[j];
			int nReward = cFixData.REWARD_ID[j];
			int nRewardCnt = cFixData.REWARD_CNT[j];
			
			// 報酬データが不正な場合(Fix不整合等で、ガチャ回数が30行以下の場合)
			// 途中で抜けるようにする.
			if(nRewardType == 0 && nReward == 0 && nRewardCnt == 0)
			{
				nMax = j;
				break;
			}
		}
		// The visible window of seven starts three before today once today passes 3, and is pulled
		// back so it never runs past nMax. Example: nMax 30 and today 10 give start 7, showing
		// indices 7 to 13. Today 29 gives 26, which is pulled back to 23. With nMax 5, start stays
		// 0.
		int nStart = 0;
		//７以上あって、カレントが順列を超えている場合wはカレントが４以上の時だけ進める
		if(nMax > BONUS_VIEW_CNT && nToday > 3)
		{
			nStart = nToday - 3;

			//図柄が４未満の場合
			if((nStart + BONUS_VIEW_CNT) > nMax)
			{
				nStart = nMax - BONUS_VIEW_CNT;
			}	
		}
		// The start is clamped to the range 0 to the last index of a 30-row table.
		nStart = Mathf.Clamp(nStart, 0 , Util.IDtoIDX(BONUS_MAX));
		
		//７未満の場合
		//一行目の現在表示している番号のスタートの値を調整する.
		int nEnd = BONUS_VIEW_CNT;
		// With fewer than seven usable rows, only nMax panels are created.
		if(nMax < BONUS_VIEW_CNT)
		{
			nEnd = nMax;
		}
		
		// Day labels sit above each panel's centre by SPAN plus half the panel height plus half
		// the font size; the received label sits below by the same rule with the smaller font.
		int nWidth = GVChildLoginBonus.CalcWidth(cWPLoginBonus.BONUS_TYPE);
		int nHeight = GVChildLoginBonus.CalcHeight(cWPLoginBonus.BONUS_TYPE);

		//テキスト表示:Y座標
		int nDayLblPosY = -(SPAN + nHeight/2 + MgrSystem.FS_W16/2);

		//X座標
		int nAfterW = SPAN + nWidth;

		//日数をラベルを表示する位置Y
		int nLabelLinePosY = SPAN + nHeight/2 + MgrSystem.FS_W14/2;

		// ガチャ排出.
		for(int i=0; i<nEnd; ++i)
		{
			// Panels step right by SPAN plus the type's panel width, starting at X_CHILD.
			int nChildX = X_CHILD + nAfterW * i;
			int nWindowWidth = GVChildLoginBonus.CalcWidthIncen();
			int nWindowHeight = GVChildLoginBonus.CalcHeightIncen();
			
			InfoWnd cWind = new InfoWnd(nChildX,
			                            Y_CHILD,
			                            nWindowWidth,
			                            nWindowHeight,
			                            this);
			// Panel i shows reward row nStart + i, and its day label shows that row plus one.
			cWind.PARAM = new GVCPLoginBonus(cWPLoginBonus.BONUS_TYPE,nStart + i,cFixData);

			WndBase cChild = MgrWnd.CreateWindow<GVChildLoginBonus>(cWind);
			
			// x日目.// ホントは自分のところに付けたい. 
			string strDay = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_DIARY_DATE,(nStart + i+1).ToString());
			InfoWndLblC cRewardNameLbl = new InfoWndLblC(strDay, DefsCol.UI, 0, nDayLblPosY,MgrSystem.FS_W16,cChild);
			MgrWnd.CreateLbl(cRewardNameLbl);
			
			// もらってるかどうかのチェック.
			if(nStart + i < nToday)
			{
				// Days before the current login count get an already-received label.
				string strGot = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ALBUM_ACQUISITION_ALREADY);
				InfoWndLblC cLblGot = new InfoWndLblC(MgrWnd.GetNewWindowID(),
												 strGot,
												 DefsCol.UI, 0, nLabelLinePosY, MgrSystem.FS_W16, cChild);
				MgrWnd.CreateLbl(cLblGot);
			}
		}
	}

	
#endregion
#region COMMAND
	/// <summary>
	/// 戻るボタン：子ウィンドウ対応
	/// </summary>
	protected bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		// Posts command type WING_Y, which is 23, to this window's own ID and forwards the
		// button's parameter.
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			PostCommand(ID,WING_Y,_param);
			return true;
		}
		return false;		
	}		
	/// <summary>
	/// プレゼントボタン
	/// </summary>
	protected bool FUNC_BTN_PRESENTBOX(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Sends an empty PRESENT_SYNC request; the reply arrives at CB_PRESENT_S, which
			// OnCreate registered.
			MgrGVProtcol.Send(E_PROTO.PRESENT_SYNC, new JSONPack());
			return true;
		}
		return false;		
	}
	/// <summary>
	/// プレゼント一覧のコールバック.
	/// </summary>
	protected bool CB_PRESENT_S(E_PROTO _proto, object _param)
	{
		// Loads the received present list, hides this window and opens the present box under
		// ID_WND_PRESENT_BOX. It passes a flag that is true when DEL_COUNT is positive.
		S_RECV_PRESENT_SYNC_DATA cData = _param as S_RECV_PRESENT_SYNC_DATA;
		
		MgrGVPlayer.PRESENT_LIST.Init(cData.GET_PRESENT());
		Hide();
		MgrWnd.CreateWindow<GVWndPresentBox>(new InfoWndC(ID_WND_PRESENT_BOX, 0, 0, GVWndPresentBox.CalcWidth() , GVWndPresentBox.CalcHeight(), this)
		                                     {ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,PARAM = new GVWPPresentBox(GVWndPresentBox.E_MAKE_FROM.LOGINBONUS_INCEN,(cData.DEL_COUNT>0))});

		return true;
	}
	/// <summary>
	/// プレゼント受け取り成功時のポップアップの戻る
	/// </summary>
	protected bool FUNC_WND_PRESENT_BOX(int _type, object _param)
	{
		// When the present box reports type 23, this window shows again and the present box is
		// destroyed.
		if(_type == WING_Y)
		{
			Show();
			MgrWnd.FindDestroy(ID_WND_PRESENT_BOX);
			return true;
		}
		return false;
	}
	/// <summary>
	/// ボーナス演出完了時
	/// </summary>
	protected bool FUNC_PRODUCT_BONUS(int _type, object _param)
	{
		// On the effect's completion, both buttons are enabled (the present button only if the
		// player has a name) and today's calendar cell gets its check. The method returns false
		// even on this path.
		if(_type == WING_Y)
		{
			// プレゼントボタンを押せるようにしておく.
			WndBase cWndBtnPresent = MgrWnd.Find(ID_BTN_PRESENTBOX);
			if(cWndBtnPresent != null
			   && MgrGVPlayer.STATUS.NAME != null
			   && MgrGVPlayer.STATUS.NAME != string.Empty)
			{
				cWndBtnPresent.SetEnable(true,true);
			}
			
			// OKが押せるようにしておく.
			cWndBtnPresent = MgrWnd.Find(ID_BTN_CONFIRM);
			if(cWndBtnPresent != null)
			{
				cWndBtnPresent.SetEnable(true,true);
			}

			// チェックを付けて終わる.
			GVChildLoginBonusSmall cPresent = MgrWnd.Find(m_nTodayBonusID) as GVChildLoginBonusSmall;
			if(cPresent != null)
			{
				cPresent.MakeCheck();
			}
		}
		
		return false;
	}
	/// <summary>
	/// プレミアムサービス表示完了
	/// </summary>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_WND_PREMIUM_SERVICE(int _type, object _param)
	{
		// When a premium-service popup reports type 23, the next popup, or the close command,
		// follows.
		if(_type == WING_Y)
		{
			SetNextStep();
			return true;
		}	
		return false;
	}
#endregion
	/// <summary>
	/// 次の表示を行う
	/// </summary>
	protected void SetNextStep()
	{
		// Each call counts one attempt. Up to five unshown premium-service popups are shown in
		// turn; on the sixth call, or when none remain, the close command is posted instead.
		m_nEmergencyCnt++;

		//優先ポップアップをチェック
		S_INFO_PREMIUM_SERVICE cInfo = MgrGVPlayer.PREMIUM_SERVICE.GetNotYetShowed();
		if(cInfo != null && m_nEmergencyCnt <= 5)
		{
			Hide();
			// Any earlier popup under the same ID is destroyed first, so the new popup can reuse
			// that ID.
			MgrWnd.FindDestroy(ID_WND_PREMIUM_SERVICE);
			int nWndW = GVWndPremiumService.CalcWidth();
			int nWndH = GVWndPremiumService.CalcHeight();
			// Centres the popup on a 960×600 screen and then moves it 26 pixels down.
			int nWndX = 480 - nWndW / 2;
			int nWndY = 300 - nWndH / 2 + 26;
			MgrWnd.CreateSubUI<GVWndPremiumService>(
				new InfoWnd(ID_WND_PREMIUM_SERVICE, nWndX, nWndY, nWndW, nWndH, this){
				PARAM = new GVWPPremiumService(GVWPPremiumService.E_MODE.LOGIN, cInfo.PREMIUM_SERVICE_ID,0),
				PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600),
					ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND},
				2
			);
		}
		else
		{
			PostCommand(ID,WING_Y,null);
		}
	}
#endregion
}
