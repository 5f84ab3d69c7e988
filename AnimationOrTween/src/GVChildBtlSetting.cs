/*
 * Modal sub-window for choosing how many points to spend on a sortie. OnCreate binds each button
 * to its USE_POINT value, so a press runs FUNC_BTN_POINT and then Decide, and the return button
 * runs FUNC_BTN_RETURN and then Back. NowPoint, Decide and Back are virtual, so a derived window
 * can change the point source and the reply.
 */
using UnityEngine;

/// <summary>
/// 出撃設定：使うドライブポイントを選んで出撃する（PARAM は GVCPBtlSetting）
/// 選ぶと設定を付けて 0（決定）を、戻るで 17（YESNO_NO）を親に伝える.
/// </summary>
public class GVChildBtlSetting : ChildBase
{
	/// <summary>
	/// 選べるドライブポイント（MgrGVBattle2 の BP 倍率が決まっている値）
	/// </summary>
	private static readonly int[] USE_POINT = new int[] { 1, 2, 3, 4, 6 };

	/// <summary>
	/// This is only the denominator of the title text; the buttons come from USE_POINT, not from
	/// this value.
	/// </summary>
	private const int MAX_POINT	= 6;
	private const int Y_TITLE	= 24;
	private const int Y_POINT	= 80;
	private const int X_POINT	= 30;
	private const int W_POINT	= 84;
	private const int Y_BTN		= 200;

	private int[] ID_BTN_POINT	= new int[USE_POINT.Length];
	private int ID_BTN_RETURN	= MgrWnd.GetNewWindowID();

	public GVChildBtlSetting() {}

	public void Start () { base.Start(); }

	public void Update () { base.Update(); }

	public override void OnCreate()
	{
		// 今のポイント.
		int nNow = NowPoint();
		string strDP = string.Format( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT_NOW ), nNow, MAX_POINT );
		MgrWnd.CreateLbl( new InfoWndLblC( strDP, DefsCol.UI, 0, Y_TITLE, MgrSystem.FS_W16, this ) );

		// ポイントごとのボタン（持っている分まで選べる）.
		for( int i = 0; i < USE_POINT.Length; i++ )
		{
			ID_BTN_POINT[i] = MgrWnd.GetNewWindowID();
			WndBase rBtn = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_POINT[i], X_POINT + i * W_POINT, Y_POINT, 0, 0, this ) {
				PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, USE_POINT[i].ToString() )
			} );
			// For example, holding 3 points enables the 1, 2 and 3 buttons and disables 4 and 6.
			rBtn.SetEnable( USE_POINT[i] <= nNow );
			// Copied into a local so each lambda keeps its own value instead of reading the loop
			// index after the loop ends.
			int nPoint = USE_POINT[i];
			RegCommand( ID_BTN_POINT[i], ( _type, _param ) => FUNC_BTN_POINT( _type, nPoint ) );
		}

		// 戻る.
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_RETURN, CalcWidth() / 2 - 165 / 2, Y_BTN, 0, 0, this ) {
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN ) )
		} );
		RegCommand( ID_BTN_RETURN, FUNC_BTN_RETURN );

		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 480;
	}

	public static int CalcHeight()
	{
		return 270;
	}

	/// <summary>
	/// 出撃設定を開く（画面中央のモーダル）
	/// </summary>
	public static GVChildBtlSetting CreateBtlSetting( int nID, GVCPBtlSetting.E_BTL_TYPE eType, byte nIsBoss, int nIndex, WndBase rParent )
	{
		int nW = CalcWidth();
		int nH = CalcHeight();
		// The lock is taken before the window exists; Back here leaves the closing to the parent,
		// while the competition variant opens without taking it.
		MgrWnd.LockAdd();
		return MgrWnd.CreateSubUI<GVChildBtlSetting>( new InfoWnd( nID, 0, 0, nW, nH, rParent ) {
			PARAM		= new GVCPBtlSetting( eType, nIsBoss, nIndex ),
			PARAM_SUBUI	= new WndParamSubUIC( 0, 0, nW, nH ),
		}, 2 );
	}

	/// <summary>
	/// 今使えるポイント：ドライブポイント
	/// </summary>
	protected virtual int NowPoint()
	{
		return MgrGVPlayer.STATUS.DRIVE_POINT;
	}

	/// <summary>
	/// ポイントを選んだ：1ポイントにつき活力1を使う
	/// </summary>
	protected bool FUNC_BTN_POINT( int _type, int nPoint )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			Decide( nPoint );
			return true;
		}
		return false;
	}

	/// <summary>
	/// 決定：設定を付けて親に伝える
	/// </summary>
	protected virtual void Decide( int nPoint )
	{
		GVCPBtlSetting rParam = GetParam<GVCPBtlSetting>();
		rParam.SetUseInfo( nPoint, 0, 0 );
		// The same number goes in as used points and as vitality, so one point costs one vitality.
		rParam.SetUseVital( nPoint );
		PostCommand( ID, (int)E_COMMAND_TYPE.COMMAND, rParam );
	}

	protected bool FUNC_BTN_RETURN( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			Back();
			return true;
		}
		return false;
	}

	/// <summary>
	/// 戻る：親が閉じてロックを外す
	/// </summary>
	protected virtual void Back()
	{
		// Hands back the PARAM the window was opened with, unchanged.
		PostCommand( ID, (int)E_COMMAND_TYPE.YESNO_NO, INIT_INFO.PARAM );
	}
}
