/*
 * Shows a value as text such as current/maximum beside a bar, in one row with the label on the
 * left and the bar filling the rest of the width. OnCreate copies MIN, NOW and MAX from the
 * parameter object, then measures the label to place the bar. Update then pushes the formatted
 * text and NOW to both windows every frame, so writing NOW through its property shows on the next
 * frame.
 */
using UnityEngine;

public class ChildBarLbl : ChildBase
{
	/////////////////////////////////////////////////////////////
	// パラメーターここから
	//
	private int	m_nMin;
	private int	m_nNow;
	private int	m_nMax;

	//最小値読み込み－書き込み
	public int		MIN
	{
		get{
			return m_nMin;
		}
		set{
			m_nMin = value;
		}
	}
	//現在値読み込み－書き込み
	public int		NOW
	{
		get{
			return m_nNow;
		}
		set{
			m_nNow = value;
		}
	}
	//最大値読み込み－書き込み
	public int		MAX
	{
		get{
			return m_nMax;
		}
		set{
			m_nMax = value;
		}
	}
	//
	// パラメーターここまで
	/////////////////////////////////////////////////////////////


	/////////////////////////////////////////////////////////////
	// WindowID定義ここから
	//
	int ID_LABEL = MgrWnd.GetNewWindowID();
	int ID_BAR   = MgrWnd.GetNewWindowID();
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


		//テキストが変わるので、文字列＆各値変更を行わないと落ちる
		WndLbl	lbl = MgrWnd.Find(ID_LABEL) as WndLbl;
		if( lbl != null )
		{
			// Only the text and NOW are refreshed here; MIN and MAX reach the bar solely through
			// the InfoWndBar built in OnCreate.
			lbl.SetText( GetLabel() );
		}
		WndBar	bar	= MgrWnd.Find( ID_BAR ) as WndBar;
		if( bar != null )
		{
			bar.SetValue( NOW );
		}
	}
	//
	// Unityイベントここまで
	/////////////////////////////////////////////////////////////
	

	/// <summary>
	/// 初期化
	/// </summary>
	public override void OnCreate()
	{
		//---------------------------
		//パラメーター取得
		//---------------------------
		ChildParamBarLbl	param	= GetParam<ChildParamBarLbl>();
		m_nMin = param.MIN;
		m_nNow = param.NOW;
		m_nMax = param.MAX;

		//---------------------------
		//文字列生成
		//---------------------------
		string		strLabel	= GetLabel();
		int			nLabelWidth	= (int)MgrWnd.CalcTextSize( strLabel, param.LB_SIZE ).x;
		int			nLabel_x	= WndBase.MX;
		int			nLabel_y	= ( m_infoInit.HEIGHT - param.LB_SIZE ) / 2;
		MgrWnd.CreateLbl( new InfoWndLbl( ID_LABEL, strLabel, Color.white, nLabel_x, nLabel_y, param.LB_SIZE, this ) );


		//---------------------------
		//バー生成
		//---------------------------
		int		nBar_x		= nLabel_x + nLabelWidth + WndBase.MX;
		int		nBar_y		= ( m_infoInit.HEIGHT - param.HEIGHT ) / 2;
		// Example: WIDTH 300, MX 4 and a label width of 80 give the bar x 4 + 80 + 4 = 88 and
		// width 300 - 80 - 12 = 208, so it ends at 296 and leaves one MX margin on the right.
		int		nBar_width	= m_infoInit.WIDTH - nLabelWidth - WndBase.MX * 3;
		MgrWnd.CreateBar( new InfoWndBar( ID_BAR, nBar_x, nBar_y, nBar_width, param.HEIGHT, m_nMin, m_nNow, m_nMax, this ) );


		base.OnCreate();
	}
	/// <summary>
	/// 表示テキスト生成
	/// </summary>
	protected	string		GetLabel()
	{
		ChildParamBarLbl	param	= GetParam<ChildParamBarLbl>();

		int		nDigit	= param.DIGIT;
		// Both numbers are right-aligned to DIGIT characters; with DIGIT 3, NOW 7 and MAX 100 the
		// text is "  7/100".
		return	string.Format( "{0," + nDigit.ToString() + "}/{1," + nDigit.ToString() + "}", m_nNow, m_nMax );
	}
}
