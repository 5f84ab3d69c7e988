/*
 * Builds a panel that summarizes the current trade: the fashion goods for the fleet's current
 * point, a combat-power flag, a stock bonus percentage and four rows of totals. All of it is
 * created once, in OnCreate, through MakeSystemInfo. The totals come from a GVWndMarket window
 * whose ID arrives as the init parameter. CalcWidth and CalcHeight report 250×426, and the close
 * button ends the modal.
 */
using UnityEngine;

public class GVChildMarketDetail : WndBase
{
	// ==============================================================
	// 定数

	/// <summary>
	/// アイコンX座標
	/// </summary>
	private const int X_ICON = 24;

	/// <summary>
	/// アイコンY座標
	/// </summary>
	private const int Y_ICON = 24;

	// ==============================================================
	// 定数 ID
	
	/// <summary>
	/// 閉じるボタン
	/// </summary>
	private int ID_CLOSE_BTN = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 戦闘力画像
	/// </summary>
	private int ID_CHILD_CP = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 買値
	/// </summary>
	private int ID_LBL_BUY = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 売値
	/// </summary>
	private int ID_LBL_SELL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 利益金額
	/// </summary>
	private int ID_LBL_BENEFIT = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 買値
	/// </summary>
	private int ID_LBL_BUY_VAL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 売値
	/// </summary>
	private int ID_LBL_SELL_VAL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 利益金額
	/// </summary>
	private int ID_LBL_BENEFIT_VAL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 収支
	/// </summary>
	private int ID_LBL_RESULT = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 収支
	/// </summary>
	private int ID_LBL_RESULT_VAL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 入荷数ボーナスタイトル
	/// </summary>
	private int ID_LBL_STOCK_INC_LBL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 入荷数ボーナス
	/// </summary>
	private int ID_LBL_STOCK_INC_VAL = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// 戦闘力旗サイズ
	/// </summary>
	private int W_POWER = 140;
	/// <summary>
	/// Size of the tinted window that holds the power icon and total.
	/// </summary>
	private int H_POWER = 40;

	// ==============================================================
	// 定数 ID 流行品

	/// <summary>
	/// おすすめアイコン
	/// </summary>
	private int ID_ICON = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ファッションアイテム名
	/// </summary>
	private int ID_LBL_GOODS = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ファッションアイテム
	/// </summary>
	private int ID_ICON_GOODS = MgrWnd.GetNewWindowID();
	
	private const int X_GOODS_NAME = 27;
	private const int Y_GOODS_NAME = 71;

	private const int X_GOODS_ICON = 27;
	private const int Y_GOODS_ICON = 93;
	private const int SIZE_STILL = 62;
	
	// ==============================================================
	// Unity Event

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVChildMarketDetail()
	{
	}
	
	/// <summary>
	/// Start
	/// </summary>
	public new void Start()
	{
		base.Start();
	}
	
	/// <summary>
	/// Update
	/// </summary>
	public new void Update()
	{
		base.Update();
	}
	
	//==============================================================
	// witicuiコールバック
	
	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate()
	{
		// Base setup runs first, then the content and the close button are added.
		base.OnCreate();

		// 親情報表示
		MakeSystemInfo();
		
		// 閉じるボタン
		IWBtnBtnR btn = new IWBtnBtnR(ID_CLOSE_BTN, (int)E_SYS_BTN.CLOSE, -33, -27, 57, 60, this);
		MgrWnd.CreateBtn(btn);
		RegCommand(ID_CLOSE_BTN, new CmdTable(FUNC_CLOSE_BTN));
	}
	
	// ==============================================================
	// staticアクセッサ

	/// <summary>
	/// サイズ設定
	/// </summary>
	public static int CalcWidth()
	{
		return(250);
	}
	public static int CalcHeight()
	{
		return(426);
	}

	// ==============================================================
	// メソッド

	/// <summary>
	/// 親情報表示
	/// </summary>
	protected void MakeSystemInfo()
	{
		// INIT_INFO.PARAM must be the ID of an existing GVWndMarket, because the totals further
		// down call child directly.
		GVWndMarket child = MgrWnd.Find((int)INIT_INFO.PARAM) as GVWndMarket;

		// 一致する寄港地のファッションアイテムを入手
		int nPortStart = MgrGVPlayer.FLEET.POINT_ID;
		int nGoodsFashion = 0;
		// A positive result shows the icon sprite and sets nGoodsFashion, which controls the name
		// and still below. A zero or negative result leaves it at 0, and the no-fashion label is
		// shown instead.
		if(MgrGVPlayer.FASHION.GetFashionGood(nPortStart) > 0)
		{
			nGoodsFashion = (int)MgrGVPlayer.FASHION.GetFashionGood(nPortStart);

			// アイコン
			IWIconSpr iwIcon = new IWIconSpr(ID_ICON, 168, X_ICON, Y_ICON, 160, 35, this);
			MgrWnd.CreateSpr(iwIcon);
		}
		
		// ファッションアイテムあるとき
		if(nGoodsFashion > 0)
		{
			// 名前
			S_FIX_TRADE_GOODS work = MgrGVFix.FindDataTradeGoods(nGoodsFashion);
			// The looked-up goods data is used directly, so nGoodsFashion must exist in the fixed
			// trade goods data.
			InfoWndLbl iwLbl = new InfoWndLbl(ID_LBL_GOODS, work.NAME, DefsCol.UI, X_GOODS_NAME, Y_GOODS_NAME, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(iwLbl);

			// 画像
			GVWndFStill.CreateFunc(new IWTradeSpr(ID_ICON_GOODS, nGoodsFashion, X_GOODS_ICON, Y_GOODS_ICON, SIZE_STILL, SIZE_STILL, this) {PARAM = new GVWPFStill(GVWPFStill.E_FRAME.TRADE, true, 0)});
		}

		// ファッションアイテムなし
		if(nGoodsFashion <= 0)
		{
			// 名前
			InfoWndLbl iwLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_NOFASHION_SP), DefsCol.UI, X_GOODS_NAME, Y_GOODS_NAME, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(iwLbl);
		}

		// 戦闘力旗画像
		MgrWnd.FindDestroy(ID_CHILD_CP);

        // The old flag window is destroyed just before this, so calling the method again does not
        // duplicate it. The flag is a null window at (86, 242) tinted with DefsCol.CP; the power
        // icon and the total label are its children.
        InfoWnd infoCs = new InfoWnd(ID_CHILD_CP, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FUDDATION, 86, 242, W_POWER, H_POWER, this, (UIAtlas)null, (string)null);
		WndBase nullCp = MgrWnd.CreateWindow<WndColNull>(infoCs);
		nullCp.SetColor(DefsCol.CP, true);
		
		// 戦闘力アイコン作成
		IWIconSpr iwCp = new IWIconSpr(54, 10, 7, 23, 23, nullCp);
		MgrWnd.CreateSpr(iwCp);
		
		// 戦闘力ラベル
		string totalCP = Util.NumToFormatedString(MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.CP, true));
		// The formatted total is placed at x 130 with a right pivot, inside the 140-wide flag.
		InfoWndLbl iwLblCp = new InfoWndLbl(totalCP, DefsCol.UI, 130, 8, MgrSystem.FS_W16, nullCp, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(iwLblCp);

		// 入荷数UP
		{
			// ポートID
			int nPortID = MgrGVRecv.GetTradeMarket().PORT_ID;
			// The stock bonus uses the trade market's PORT_ID, not the fleet point used for
			// fashion goods. If no point base matches, both bonus labels are left out and an error
			// is logged.
			S_INFO_POINT_BASE pointBase = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(nPortID);
			if(pointBase != null)
			{
				// ポートレベルボーナス
				int portLVBouns = pointBase.CITY_LV;

				// 配下戦闘力ボーナス
				int totalBouns = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.CP, true) ;
				// Integer percent. Worked example: power 50 and city level 20 give 150*120/100 =
				// 180.
				int stockBouns = (100 + totalBouns) * (100 + portLVBouns) / 100;

				// 入荷数ボーナスタイトル
				string strBounsTitle = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_SHOP_INFO_STOCK_BOUNS);
				InfoWndLbl iwBounsTitle = new InfoWndLbl(ID_LBL_STOCK_INC_LBL, strBounsTitle, DefsCol.UI, 24, 212, MgrSystem.FS_W16, this);
				WndLbl.CreateFunc(iwBounsTitle);
				
				// ラベル表示
				string strBouns = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_X_PERCENT, stockBouns);
				// stockBouns is passed as the argument of the percent message; in the worked
				// example above, that is 180.
				InfoWndLbl iwBounsVal = new InfoWndLbl(ID_LBL_STOCK_INC_VAL, strBouns, DefsCol.UI, 216, 212, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
				MgrWnd.CreateLbl(iwBounsVal);
			}
			else
			{
				Debug.LogError("POINT BASE is null");
			}
		}

		// 買値取得
		InfoWndLbl iwLblBuy = new InfoWndLbl(ID_LBL_BUY, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_BUY), DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 売値取得
		InfoWndLbl iwLblSell = new InfoWndLbl(ID_LBL_SELL, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_SELL), DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 利益
		InfoWndLbl iwLblBenefit = new InfoWndLbl(ID_LBL_BENEFIT, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_BENEFIT), DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 収支
		InfoWndLbl iwLblResult = new InfoWndLbl(ID_LBL_RESULT, MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_MONEY), DefsCol.UI, MgrSystem.FS_W16, this);
		
		// Each total from the market window is formatted before it becomes a label.
		string strBuyTotal = Util.NumToFormatedString(child.GetBuyTotal());
		string strSellTotal = Util.NumToFormatedString(child.GetSellTotal());
		string strTradeBenefitTotal = Util.NumToFormatedString(child.GetBenefitTotal());
		string strResult = Util.NumToFormatedString(child.GetResultMoney());
		
		// 金額
		InfoWndLbl iwBuyVal = new InfoWndLbl(ID_LBL_BUY_VAL, strBuyTotal, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl iwSellVal = new InfoWndLbl(ID_LBL_SELL_VAL, strSellTotal, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl iwLblBenefitVal = new InfoWndLbl(ID_LBL_BENEFIT_VAL, strTradeBenefitTotal, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl iwLblResultVal = new InfoWndLbl(ID_LBL_RESULT_VAL, strResult, DefsCol.UI, MgrSystem.FS_W16, this);
		
		// シザー化
		m_Sizer = new WndSizer();
		
		int W_VALUE = 192;
		
		// These eight labels carry no coordinates of their own. The sizer stacks four rows, each a
		// title followed by its value right-flexed within 192 pixels, with 5-pixel gaps, and
		// places the block at (24, 292) using WndLbl.CreateFunc.
		m_Sizer.BeginVertical();
		
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), iwLblBuy);
		m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), iwBuyVal, W_VALUE);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank(5);
		
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), iwLblSell);
		m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), iwSellVal, W_VALUE);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank(5);
		
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), iwLblBenefit);
		m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), iwLblBenefitVal, W_VALUE);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank(5);
		
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), iwLblResult);
		m_Sizer.InsertFlexR(new MgrWnd.CreateFunc(WndLbl.CreateFunc), iwLblResultVal, W_VALUE);
		m_Sizer.EndHorizontal();
		
		m_Sizer.EndVertical();
		m_Sizer.Create(X_ICON, 292);
	}

	// ==============================================================
	// コマンド
	
	/// <summary>
	/// 閉じた
	/// </summary>
	protected bool FUNC_CLOSE_BTN(int _type, object _param)
	{
		// Type 0 from the close button closes the current modal with false; other types return
		// false.
		switch(_type)
		{
		case 0:
			
			MgrWnd.CloseModal(false);
			break;
			
		default: return (false);
		}
		
		return (true);
	}
}
