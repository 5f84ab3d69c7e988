using UnityEngine;

/// <summary>
/// 子要素: 航海結果 船.
/// </summary>
public class GVChildVoyageResultShip : ChildBase
{
	/** X 座標 耐久値. */
	const int X_DURABILITY = 11;

	/** X 座標 耐久値バー. */
	const int X_DURABILITY_BAR = X_DURABILITY;

	/** X 座標 船員. */
	const int X_SAILOR = X_DURABILITY;

	/** X 座標 船員バー. */
	const int X_SAILOR_BAR = X_DURABILITY;

	/** X 座標 順位アイコン. */
	const int X_ORDER_ICON = 0;

	/** X 座標 順位数. */
	const int X_ORDER_NUM = X_ORDER_ICON + 6;

	/** Y 座標 耐久値. */
	const int Y_DURABILITY = 90;

	/** Y 座標 耐久値バー. */
	const int Y_DURABILITY_BAR = Y_DURABILITY + 15;

	/** Y 座標 船員. */
	const int Y_SAILOR = Y_DURABILITY + 25;

	/** Y 座標 船員バー. */
	const int Y_SAILOR_BAR = Y_DURABILITY + 40;

	/** Y 座標 順位アイコン. */
	const int Y_ORDER_ICON = 0;

	/** Y 座標 順位数. */
	const int Y_ORDER_NUM = Y_ORDER_ICON + 6;

	/** 幅 順位アイコン. */
	const int W_ORDER_ICON = 35;

	/** 幅 順位数. */
	const int W_ORDER_NUM = 18;

	/** 幅 耐久値バー. */
	const int W_DURABILITY_BAR = 60;

	/** 高さ 順位アイコン. */
	const int H_ORDER_ICON = 35;

	/** 高さ 順位数. */
	const int H_ORDER_NUM = 18;

	/** 高さ 耐久値バー. */
	const int H_DURABILITY_BAR = 4;

	/** コンストラクタ. */
	public GVChildVoyageResultShip()
	{
	}

	/** 開始. */
	public void Start()
	{
		base.Start();
	}

	/** 更新. */
	public void Update()
	{
		base.Update();
	}

	/** 作成直後. */
	public override void OnCreate()
	{
		S_INFO_SHIP info_ship = GetParam<S_INFO_SHIP>();

		int x = 9;
		int y = 4;
		int shipSize = 70;
		// The ship picture is a 70 by 70 square at 9,4, inside the 100 by 100 panel that CalcWidth
		// and CalcHeight report.
		GVWndFStill.CreateFunc(new IWShipSpr(info_ship.STILL_ID, x, y, shipSize, shipSize, this)
		{
			PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true)
		});

		// The order icon is parented to this button window, so its 6,6 offset is relative to the
		// button at 85,0.
		var btnSpr = new IWBtnSpr (85, 0, 0, 35, 35, this);
		btnSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		var btnWindow = MgrWnd.CreateSpr (btnSpr);

		// Stays 5 when the ship has no UID, so a ship outside the fleet still gets an order icon.
		int shipOrder = 5;

		if (!info_ship.UID.IsZero())
		{
			shipOrder = MgrGVPlayer.FLEET.GetShipOrderByUID(info_ship.UID);
		}

		// Order 1 maps to texture 30, so order 5 (the default when the UID is zero) maps to 34.
		int textureNumber = 30 + (shipOrder - 1);
		var shipOrderSpr = new IWIconSpr (textureNumber, 6, 6, 18, 18, btnWindow);
		MgrWnd.CreateSpr(shipOrderSpr);

		// 耐久値.
		{
			string 		str = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SHIP_DURABILITY, info_ship.DURABILITY.ToString(), info_ship.CONDITION.ToString());
			MgrWnd.CreateLbl(new InfoWndLbl(str, DefsCol.UI, X_DURABILITY, Y_DURABILITY, MgrSystem.FS_W12, this));
		}

		// 船員.
		{
			string str = info_ship.CREW.ToString();
			MgrWnd.CreateLbl(new InfoWndLbl(str, DefsCol.UI, X_SAILOR, Y_SAILOR, MgrSystem.FS_W12, this));
		}

		// 耐久値バー.
		{
			InfoWndBar 	tempwnd = new InfoWndBar(MgrWnd.GetNewWindowID(), X_DURABILITY_BAR, Y_DURABILITY_BAR, W_DURABILITY_BAR, H_DURABILITY_BAR, 0, info_ship.DURABILITY, info_ship.MAX_DURABILITY, _parent:this);
			GVWndBarSmall.CreateFunc(tempwnd, DefsCol.Get(E_COL.SHIP_HP));
		}

		// 船員バー.
		{
			// The crew bar reuses the durability bar's width and height so both bars line up at
			// the same size; crew is cast to int for the bar.
			InfoWndBar 	tempwnd = new InfoWndBar(MgrWnd.GetNewWindowID(), X_SAILOR_BAR, Y_SAILOR_BAR, W_DURABILITY_BAR, H_DURABILITY_BAR, 0, (int)info_ship.CREW, info_ship.MAX_CREW, _parent:this);
			GVWndBarSmall.CreateFunc(tempwnd, DefsCol.Get(E_COL.SHIP_SAILOR));
		}

		// The base handler runs after all child windows are created.
		base.OnCreate();
	}

	/** 幅の計算. */
	static public int CalcWidth()
	{
		return 100;
	}

	/** 高さの計算. */
	static public int CalcHeight()
	{
		return 100;
	}
}
