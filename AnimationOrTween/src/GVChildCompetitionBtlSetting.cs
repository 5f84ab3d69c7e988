/*
 * Reuses the base layout and buttons, but swaps in the practice-point balance, a reply that pairs
 * the opponent with the chosen points, and a back button that only closes this window.
 */
using UnityEngine;

/// <summary>
/// 大海戦の出撃設定：使う演習ポイント（MgrGVPlayer.PVP.BTL_POINT）を選び、相手と合わせて親に伝える（PARAM は相手のプレイヤーID）
/// </summary>
public class GVChildCompetitionBtlSetting : GVChildBtlSetting
{
	public GVChildCompetitionBtlSetting() {}

	/// <summary>
	/// 大海戦の出撃設定を開く
	/// </summary>
	public static GVChildCompetitionBtlSetting CreateCompetitionBtlSetWindow( int nID, int nTargetID, WndBase rParent )
	{
		int nW = CalcWidth();
		int nH = CalcHeight();
		// Unlike the base opener, this takes no MgrWnd.LockAdd, and PARAM is the bare opponent ID
		// that Decide casts back to int.
		return MgrWnd.CreateSubUI<GVChildCompetitionBtlSetting>( new InfoWnd( nID, 0, 0, nW, nH, rParent ) {
			PARAM		= nTargetID,
			PARAM_SUBUI	= new WndParamSubUIC( 0, 0, nW, nH ),
		}, 2 );
	}

	/// <summary>
	/// 今使えるポイント：演習ポイント
	/// </summary>
	protected override int NowPoint()
	{
		return MgrGVPlayer.PVP.BTL_POINT;
	}

	/// <summary>
	/// 決定：相手と使うポイントを親に伝える
	/// </summary>
	protected override void Decide( int nPoint )
	{
		PostCommand( ID, (int)E_COMMAND_TYPE.COMMAND, new S_INFO_COMPETITION_PVP_USE_POINT( (int)INIT_INFO.PARAM, nPoint, 0 ) );
	}

	/// <summary>
	/// 戻る：確認画面に戻る（開いた時にロックしていないので閉じるだけ）
	/// </summary>
	protected override void Back()
	{
		Destroy();
	}
}
