/*
 * Pairs a checkbox with a text label in one row, in either order as chosen by the LAYOUT
 * parameter. OnCreate computes both positions, creates the two windows, then maps the checkbox ID
 * to FUNC_CHECK so its events are re-posted under this child's ID. IsCheck reads the state back
 * from the checkbox window.
 */
using UnityEngine;

public class ChildChkLbl : ChildBase
{
	/////////////////////////////////////////////////////////////
	// WindowID定義ここから
	//
	int	ID_CHECK	= MgrWnd.GetNewWindowID();
	//
	// WindowID定義ここまで
	/////////////////////////////////////////////////////////////


	/////////////////////////////////////////////////////////////
	// Unityイベントここから
	//
	// Use this for initialization
	void	Start()
	{
	}
	
	// Update is called once per frame
	void	Update()
	{
		//---------------------------
		//親クラス呼び出し
		//---------------------------
		base.Update();
	}
	//
	// Unityイベントここまで
	/////////////////////////////////////////////////////////////
	

	/// <summary>
	/// 初期化
	/// </summary>
	public override void OnCreate()
	{
		ChildParamChkLbl	param	= GetParam<ChildParamChkLbl>();

		//---------------------------
		//各ウィンドウの座標指定
		//---------------------------
		int			nChk_x		= 0;
		int			nChk_y		= 0;
		int			nLbl_x		= 0;
		int			nLbl_y		= 0;
		// Both layouts center each window vertically; an unknown LAYOUT leaves every position at
		// 0, stacking both windows in the top-left corner.
		switch( param.LAYOUT )
		{
		//チェックボックス＋文字
		case ChildParamChkLbl.E_LAYOUT.CHECK_LABEL:
			nChk_x	= WndBase.MX;
			nChk_y	= ( m_infoInit.HEIGHT - param.CH_HEIGHT ) / 2;
			nLbl_x	= nChk_x + param.CH_WIDTH + WndBase.MX;
			nLbl_y	= ( m_infoInit.HEIGHT - param.LB_SIZE ) / 2;
			break;
		//文字＋チェックボックス
		case ChildParamChkLbl.E_LAYOUT.LABEL_CHECK:
			nLbl_x	= WndBase.MX;
			nLbl_y	= ( m_infoInit.HEIGHT - param.LB_SIZE ) / 2;
			// Example: MX 4 and a text width of 60 put the label at x 4 and the checkbox at 4 + 60
			// + 4 = 68.
			nChk_x	= nLbl_x + (int)MgrWnd.CalcTextSize( param.TEXT, param.LB_SIZE ).x + WndBase.MX;
			nChk_y	= ( m_infoInit.HEIGHT - param.CH_HEIGHT ) / 2;
			break;
		default:
			break;
		};
		
		
		//---------------------------
		//各ウィンドウ生成
		//---------------------------
		MgrWnd.CreateChk( new InfoWnd( ID_CHECK, nChk_x, nChk_y, param.CH_WIDTH, param.CH_HEIGHT, this ) );
		MgrWnd.CreateLbl( new InfoWndLbl( param.TEXT , Color.white, nLbl_x, nLbl_y, param.LB_SIZE, this ) );

		//---------------------------
		//外部コマンド設定
		//---------------------------
		m_htCommand.Add( ID_CHECK, FUNC_CHECK );

		base.OnCreate();
	}

	/// <summary>
	/// チェック状態検索
	/// </summary>
	/// <returns></returns>
	public	bool	IsCheck()
	{
		WndChk	chk	= MgrWnd.Find( ID_CHECK ) as WndChk;
		// A missing checkbox window reads as unchecked instead of throwing.
		if( chk == null )		return false;

		return chk.IS_CHECK;
	}





	/////////////////////////////////////////////////////////////
	// イベント処理ここから
	//
	//親からのみのイベント処理
	//チェック
	protected bool	FUNC_CHECK( int _type, System.Object _param )
	{
		// Every event type from the checkbox is forwarded unchanged, and the handler always
		// reports it as handled.
		PostCommand( m_nID, _type, _param );
		return true;
	}
	//
	// イベント処理ここまで
	/////////////////////////////////////////////////////////////
}
