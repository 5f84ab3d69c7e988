using System;

/// <summary>
/// <para>着せ替え子ウィンドウ.</para>
/// </summary>
public class GVChildFashionItem : ChildBase
{
	//テーブル
	private const int W_STILL = 62;
	private const int H_STILL = 62;
	private const int X_STILL = 22;
	private const int Y_STILL = 10;

	private int FONT_SIZE = MgrSystem.FS_W16;

	private const int X_TEXT = 101;
	private const int Y_LINE_1 = 11;
	private const int Y_LINE_2 = 36;
	private const int Y_LINE_3 = 61;

	//---
	//コマンド用ID(ウィンドウ作成毎に変更)
	//---
	private int ID_SPR_STILL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// <para>コンストラクタ.</para>
	/// </summary>
	public GVChildFashionItem() 
	{
	}

	
	/// <summary>
	/// <para>開始処理.</para>
	/// </summary>
	public void Start() 
	{
		// 基本処理
		base.Start();

		// 処理無し
	}

	
	/// <summary>
	/// <para>更新処理.</para>
	/// </summary>
	public void Update()
	{
		// 基本処理
		base.Update();

		// 処理無し
	}

	
	/// <summary>
	/// <para>ウィンドウ生成時処理.</para>
	/// </summary>
	public override void OnCreate()
	{
		S_FASHION info = GetParam<S_FASHION>();
		// Goods id 0 or less marks a padding row, which shows only the empty background.
		if( info.nGoodsID <= 0 )
		{
			base.OnCreate();
			return;
		}
		S_FIX_TRADE_GOODS fixTradeGoods = MgrGVFix.FindDataTradeGoods( info.nGoodsID );
		if( fixTradeGoods == null )
		{
			base.OnCreate();
			return;
		}

		//---
		//アイテム
		//---
		IWTradeBtn item = new IWTradeBtn( ID_SPR_STILL, info.nGoodsID, X_STILL, Y_STILL, W_STILL, H_STILL, this );
		item.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.TRADE, true, 0 );
		GVWndFStill.CreateFunc( item );

		//1行目:アイテム名
		InfoWndLbl line1 = new InfoWndLbl( fixTradeGoods.NAME, DefsCol.UI, X_TEXT, Y_LINE_1, FONT_SIZE, this );
		WndLbl.CreateFunc( line1);

		//2行目:都市名
		S_FIX_POINT point = MgrGVFix.FindDataPoint( info.nCityID );
		// The city lookups are not null-checked, so an unknown city id throws here.
		S_FIX_POINT_BASE pointBase = MgrGVFix.FindDataPointBase( point.POINT_BASE_ID );
		InfoWndLbl line2 = new InfoWndLbl( pointBase.NAME, DefsCol.UI, X_TEXT, Y_LINE_2, FONT_SIZE, this );
		WndLbl.CreateFunc( line2 );

		//3行目:期限
		string line3Str = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_DIG_GOLDRUSH_TIME );
		// The end date string is parsed with the current culture; a bad string throws
		// FormatException.
		DateTime endDate = DateTime.Parse( info.strEndDate );
		if( endDate > MgrGVPlayer.SYSTEM.SERVER_TIME )
		{
			TimeSpan leasttime = endDate - MgrGVPlayer.SYSTEM.SERVER_TIME;

			// Hours and days are folded into the minutes part:
			// 1h05m30s shows as 65m30s.
			if( (int)leasttime.TotalMinutes > 0 )
			{
				line3Str += string.Format( "{0:D2}", (int)leasttime.TotalMinutes ) + MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_MINUTE );
			}

			// A zero part is omitted: exactly 3 minutes shows 03 minutes with no seconds.
			if( leasttime.Seconds > 0 )
			{
				line3Str += string.Format( "{0:D2}", leasttime.Seconds ) + MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_SECOND );
			}
		}
		else
		{
			line3Str = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUET_TIMEUP_MENU );
		}
		InfoWndLbl line3 = new InfoWndLbl( line3Str, DefsCol.UI, X_TEXT, Y_LINE_3, FONT_SIZE, this );
		WndLbl.CreateFunc( line3 );

		// 基本処理
		base.OnCreate();
	}

	/// <summary>
	/// <para>パネルサイズ取得.</para>
	/// </summary>
	public static int CalcWidth()
	{
		return 400;
	}
	public static int CalcHeight()
	{
		return 91;
	}
}
