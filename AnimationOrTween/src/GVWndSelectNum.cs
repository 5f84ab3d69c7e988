/*
 * A popup that lets the player pick a number. It shows a row of square buttons labelled 1 to
 * m_nNum and, optionally, a blank button whose value is 0. Create adds a window lock, sizes the
 * popup with GetWidth and GetHeight, opens it as an expanding sub-UI and stores the first
 * callback. When a button is pressed with a callback set, the window is destroyed, the lock
 * released and the callback called with the button's value; without a callback, command 16 is
 * posted to the window's own ID instead.
 */
using UnityEngine;

//#####################################################
//#####################################################
public class GVWndSelectNum : WndBase
{
	//ボタンのサイズ
	//この値で幅・高さを作る
	const int WIDTH_BUTTON = 80;
	/// <summary>
	/// Every button, including the blank one, is 80 x 80.
	/// </summary>
	const int HEIGHT_BUTTON = 80;

	//コールバック関数	
	public delegate void SelectCallBack( object _param );

	private int ID_BTN_BLANK = MgrWnd.GetNewWindowID();

	//ボタンのリスト
	private int[] ID_BTN_NUM;

	//コールバック関数
	private SelectCallBack m_Func;

	public GVWndSelectNum() {}
	
	public void Start ()
	{
	}

	public void Update ()
	{
		base.Update();
	}

	//作成
	public override void OnCreate ()
	{
		GVWPSelectNum param = GetParam<GVWPSelectNum>();

		//IDを取る
		ID_BTN_NUM = new int[param.m_nNum];
		// Button IDs are taken here, in OnCreate, because the count comes from the parameter.
		for( int i=0; i<param.m_nNum; ++i )
		{
			ID_BTN_NUM[i] = MgrWnd.GetNewWindowID();
		}

		//パーツを配置していく
		int x = MHX;
		// Buttons start at (MHX, MHY) and each one moves x right by one button width plus MHX.
		int y = MHY;
		for( int i=0; i<param.m_nNum; ++i )
		{
			//ボタングループの生成
			InfoWndLblBtn info = new InfoWndLblBtn( ID_BTN_NUM[i], "" + (i+1), DefsCol.SYS, x, y,
													WIDTH_BUTTON, HEIGHT_BUTTON, this);
			WndBase wndno = MgrWnd.CreateLblBtn(info);
			// Each button's value is its label number, 1 to m_nNum; the blank button's value is 0.
			wndno.SetParam(i+1);

			//コマンド登録
			RegCommand(ID_BTN_NUM[i], FUNC_BTN);
			x += WIDTH_BUTTON + MHX;
		}

		// The blank button takes the x just past the last number button.
		if( param.m_bBlank )
		{
			//ボタングループの生成
			InfoWndLblBtn info = new InfoWndLblBtn( ID_BTN_BLANK, "ー", DefsCol.SYS, x, y,
													WIDTH_BUTTON, HEIGHT_BUTTON, this);
			WndBase wndno = MgrWnd.CreateLblBtn(info);
			wndno.SetParam(0);
			
			//コマンド登録
			RegCommand(ID_BTN_BLANK, FUNC_BTN);
		}
		
		base.OnCreate();
	}

	//幅・高さの取得
	protected static int GetWidth(GVWPSelectNum objParam)
	{
		int nBtnCount = objParam.m_nNum + ((objParam.m_bBlank)?1:0);
		// One MHX gap sits before each button, plus one at the end. For example, m_nNum 3 with a
		// blank gives 4 buttons: 4*80 + 5*MHX.
		return nBtnCount * WIDTH_BUTTON + (nBtnCount+1) * MHX;
	}
	protected static int GetHeight(GVWPSelectNum objParam)
	{
		return HEIGHT_BUTTON + MY;
	}

	//コールバック関数設定
	public void SetCallBack( SelectCallBack rFunc )
	{
		m_Func = rFunc;
	}

	//生成メソッド　子画面用
	public static GVWndSelectNum Create( int _id, WndBase _parent, GVWPSelectNum objParam, SelectCallBack _yes, SelectCallBack _no )
	{
		// Adds the lock that Close later releases with LockDel.
		MgrWnd.LockAdd();

		//幅・高さの取得
		int w = GetWidth( objParam );
		int h = GetHeight( objParam );

		InfoWnd info = new InfoWnd(_id, 0, 0, w, h, _parent);
		info.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		info.PARAM = objParam;
		info.PARAM_SUBUI = new WndParamSubUIC( 0, 0, w, h, _parent );

		GVWndSelectNum wnd = MgrWnd.CreateSubUI<GVWndSelectNum>( info, 2 );

		// Only the first callback is stored; FUNC_BTN uses it for every button, including the
		// blank one.
		wnd.SetCallBack(_yes);

		return wnd;
	}

	//送信が必要かどうか
	protected bool IsNeedPost()
	{
		//コールバック関数がなければ返信必要
		if( m_Func == null )
		{
			// With no callback, the choice must be posted as a command instead.
			return true;
		}

		return false;
	}

	//派生ウィンドウを落とす
	protected void Close()
	{
		Destroy();
		MgrWnd.LockDel();
	}

	protected bool FUNC_BTN(int _type, object _param)
	{
		if( _type == 0 )
		{
			//クライアントだけで解決できるため送信しない
			if( IsNeedPost() == false )
			{
				// The window is closed and the lock released before the callback runs.
				Close();
				if( m_Func != null)
				{
					m_Func(_param);
				}

				return true;
			}
			//コマンドを送信する
			else
			{
				UnityEngine.Debug.Log ("POST!");
				// Posts command 16 with the chosen value to this window's ID; the window stays
				// open.
				PostCommand( ID, 16, _param);
				return true;
			}
		}

		return false;
	}	
};

//#####################################################
// EOF
//#####################################################
