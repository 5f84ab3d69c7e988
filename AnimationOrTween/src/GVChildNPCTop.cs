/*
 * Shows a character portrait with a message frame. The frame holds a name label and a text label
 * that reveals each page letter by letter. OnCreate and UpdateNPC look up an NPC or card record by
 * mode to get the image and name. SetMessage paginates lines through MgrGVChat and starts the
 * CoReadText coroutine, which grows m_nLength about every 0.033 seconds. Update shows that prefix
 * of the current page each frame, and a left trigger calls FUNC_BTN_SCREEN to complete the page,
 * advance, or hide the frame and fire the callback. m_strMsg, m_nLineNum and m_nLength are shared
 * by all of these steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// GVChildNPCTop.
/// </summary>
public class GVChildNPCTop : ChildBase
{
	/// <summary>
	/// These IDs are static, so they are assigned once per type and every instance uses the same
	/// window IDs.
	/// </summary>
	private static int ID_SPR_NPC  = MgrWnd.GetNewWindowID();
	private static int ID_LBL_NPC  = MgrWnd.GetNewWindowID();
	private static int ID_WND_TEXT = MgrWnd.GetNewWindowID();
	private static int ID_LBL_TEXT = MgrWnd.GetNewWindowID();
	private static int ID_SPR_CHEEK = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Created in OnCreate inside the message frame; Update rewrites its text every frame.
	/// </summary>
	WndLbl m_LblText;
	/// <summary>
	/// 名前
	/// </summary>
	private string			m_strName   = string.Empty;
	/// <summary>
	/// セリフ
	/// </summary>
	private List<string>	m_strMsg    = new List<string>();
	/// <summary>
	/// 行数
	/// </summary>
	private int             m_nLineNum  = 0;
	/// <summary>
	/// 文字数
	/// </summary>
	private int				m_nLength   = 0;
	/// <summary>
	/// 名前の文字サイズ
	/// </summary>
	private int				m_nNameFontSize = MgrSystem.FS_W16;
	/// <summary>
	/// フォントの文字サイズ
	/// </summary>
	private int				m_nFontSize = MgrSystem.FS_W16;
	/// <summary>
	/// 名前の位置
	/// </summary>
	private int             X_NAME      = 17;
	/// <summary>
	/// The name label sits at (17, 9) inside the message frame.
	/// </summary>
	private int				Y_NAME      = 9;
	/// <summary>
	/// 会話の位置
	/// </summary>
	private int				X_MSG       = 17;
	/// <summary>
	/// The message text starts at (17, 37), below the name.
	/// </summary>
	private int				Y_MSG       = 37;

	/// コルーチン名
	private static string		strCoName       = "CoReadText";

	// コールバック関数
	protected NpcTopCallBack m_FuncCallBack;

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVChildNPCTop() 
		: base()
	{
	}

	private void Start() 
	{
		base.Start();
	}

	private void Update()
	{
		// Text is drawn only once the label exists and a message has been loaded.
		if(m_LblText != null && m_strMsg.Count > 0)
		{
			// Shows the first m_nLength characters of the current page.
			m_LblText.SetText(m_strMsg[m_nLineNum].Substring(0, m_nLength));
			// タッチでダイアログを送る.
			if(MgrInput.Inst.IsTrigLeft())
			{
				FUNC_BTN_SCREEN();
			}
		}

		base.Update();
	}

	IEnumerator CoReadText()
	{
		while(true)
		{
			// Once the whole page is visible the loop keeps waiting without growing m_nLength.
			if(m_strMsg[m_nLineNum].Length > m_nLength)
			{
				m_nLength++;
				// "\"の次の文字はRawデータを利用するため、2文字を飛ばす.
				if(m_strMsg[m_nLineNum].Substring(m_nLength-1, 1).Equals("\\"))
				{
					// A backslash is revealed together with the following character. For "a\\b",
					// moving from length 1 to 2 exposes '\\' and jumps to 3.
					m_nLength += 1;
				}
				// "["はRuby振り開始文字。なので飛ばす.
				if(m_strMsg[m_nLineNum].Substring(m_nLength-1, 1).Equals("["))
				{
					// A '[' pulls the reveal up to the matching ']' and one character past it. For
					// "x[ab]y", length goes 2 → 5 → 6, so the whole string appears in one step.
					while(!m_strMsg[m_nLineNum].Substring(m_nLength-1, 1).Equals("]"))
					{
						m_nLength += 1;
					}
					m_nLength += 1;
				}
			}
			// One step every 0.033 seconds gives roughly 30 characters per second.
			yield return new WaitForSeconds(0.033f);
		}
	}

	public static GVChildNPCTop Create( int nNPCID, WndBase wndParent, GVCPNPCTop.E_MODE eMode = GVCPNPCTop.E_MODE.NPC, bool bLayerFront = false )
	{
		// The window spans the full 960×600 area from the origin.
		InfoWnd child = new InfoWnd( MgrWnd.GetNewWindowID(), 0, 0, CalcWidth(), CalcHeight(), wndParent);
		child.PARAM = new GVCPNPCTop( nNPCID, eMode );
		if( bLayerFront )
		{
			// A front layer request makes the window an OVER child.
			child.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.OVER;
		}
		GVChildNPCTop child_npc_top = MgrWnd.CreateWindow<GVChildNPCTop>(child);
		return child_npc_top;
	}

	/// <summary>
	/// Creates this instance.
	/// </summary>
	public override void OnCreate()
	{
		GVCPNPCTop param = GetParam<GVCPNPCTop>();

		int nImage = 0;
		m_strName = string.Empty;
		// An unknown mode or a missing record leaves the image at 0 and the name empty, so neither
		// portrait nor name label is created.
		if( param.MODE == GVCPNPCTop.E_MODE.NPC )
		{
			S_FIX_NPC dataNPC = MgrGVFix.FindDataNPC( param.ID );
			if( dataNPC != null )
			{
				nImage   = dataNPC.IMAGE_ID;
				m_strName = dataNPC.NAME;
			}
		}
		else if( param.MODE == GVCPNPCTop.E_MODE.CARD )
		{
			S_FIX_CARD dataNPC = MgrGVFix.FindDataCard( param.ID );
			if( dataNPC != null )
			{
				nImage   = dataNPC.IMAGE_ID;
				m_strName = dataNPC.GetName();
			}
		}
		MgrWnd.FindDestroy(ID_SPR_NPC);
		if(nImage != 0)
		{
			MgrWnd.CreateSpr( new IWOfficer( ID_SPR_NPC, nImage, MgrGVChat.STILL_X, MgrGVChat.STILL_Y  ,this));
		}

		// The 519×141 message frame is a SLAVE child placed at MgrGVChat's text coordinates.
		InfoWnd lblText = new InfoWnd(ID_WND_TEXT, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG,
			MgrGVChat.TEXT_X, MgrGVChat.TEXT_Y, 519, 141, this);
		lblText.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase wnd_text = MgrWnd.CreateWindow<WndBase>(lblText);

		MgrWnd.CreateSpr( new IWIconSpr( MgrWnd.GetNewWindowID(), 139, 33, -25, wnd_text){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });

		// The frame stays hidden until SetMessage shows it.
		wnd_text.Hide();

		InfoWndLbl		lbl_param = new InfoWndLbl(ID_LBL_TEXT, string.Empty, DefsCol.UI, X_MSG, Y_MSG, m_nFontSize, wnd_text);
		lbl_param.PIVOT = MgrWnd.E_INNER_PIVOT.TOPLEFT;
		m_LblText = MgrWnd.CreateLbl(lbl_param);

		MgrWnd.FindDestroy(ID_LBL_NPC);
		if( m_strName != string.Empty )
		{
			WndBase name_label = MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_NPC, m_strName , DefsCol.MSG_NAME, X_NAME, Y_NAME, m_nNameFontSize, wnd_text));
			if( name_label != null )
			{
				// The name label is hidden on creation as well.
				name_label.Hide();
			}
		}

		base.OnCreate();
	}

	/// <summary>
	/// 横幅の算出.
	/// （ゲーム中に変化する可能性が無いので、ここからは切り離してください。）
	/// </summary>
	/// <returns>横幅.</returns>
	public static int CalcWidth()
	{
		// できるだけ、固定値でRETURNすることが望ましい.
		return 960;
	}

	/// <summary>
	/// 高さの算出.
	/// （ゲーム中に変化する可能性が無いので、ここからは切り離してください。）
	/// </summary>
	/// <returns>高さ.</returns>
	public static int CalcHeight()
	{
		// できるだけ、固定値でRETURNすることが望ましい.	
		return 600;
	}

	/// <summary>
	/// 立ち絵を変更する
	/// </summary>
	public void UpdateNPC( int nID, GVCPNPCTop.E_MODE eMode = GVCPNPCTop.E_MODE.NPC )
	{
		// The window is shown even if it then returns early for lack of a parameter.
		Show();
		GVCPNPCTop param = GetParam<GVCPNPCTop>();
		if( param == null )
		{
			return;
		}

		int nImage = 0;
		m_strName = string.Empty;
		if( eMode == GVCPNPCTop.E_MODE.NPC )
		{
			S_FIX_NPC dataNPC = MgrGVFix.FindDataNPC( nID );
			if( dataNPC != null )
			{
				nImage   = dataNPC.IMAGE_ID;
				m_strName = dataNPC.NAME;
			}
		}
		else if( eMode == GVCPNPCTop.E_MODE.CARD ) 
		{
			S_FIX_CARD dataNPC = MgrGVFix.FindDataCard( nID );
			if( dataNPC != null )
			{
				nImage   = dataNPC.IMAGE_ID;
				m_strName = dataNPC.GetName();
			}
		}

		// The cheek sprite is parented to the portrait, so it is cleared before the portrait is
		// replaced.
		MgrWnd.FindDestroy(ID_SPR_CHEEK);
		MgrWnd.FindDestroy(ID_SPR_NPC);

		if(nImage != 0)
		{
			MgrWnd.CreateSpr( new IWOfficer( ID_SPR_NPC, nImage, MgrGVChat.STILL_X, MgrGVChat.STILL_Y  ,this));
		}

		MgrWnd.FindDestroy(ID_LBL_NPC);

		if(m_strName != string.Empty)
		{
			WndBase wnd_text = MgrWnd.Find(ID_WND_TEXT);
			WndBase name_label = MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_NPC, m_strName , DefsCol.MSG_NAME, X_NAME, Y_NAME, m_nNameFontSize, wnd_text));

			if( name_label != null )
			{
				name_label.Hide();
			}
		}
		WndBase wnd_text1 = MgrWnd.Find(ID_WND_TEXT);
		if( wnd_text1 != null )
		{
			wnd_text1.Hide();
		}
		// Stores the new ID and mode so the parameter matches what is now displayed.
		SetParam( new GVCPNPCTop( nID, eMode ) );
	}

	/// <summary>
	/// Sets the message.
	/// </summary>
	/// <param name="arStr">String message.</param>
	public void SetMessage( List<string> arStr )
	{
		// Counters reset before loading, so the new text starts from page 0 with no characters
		// shown.
		m_strMsg.Clear();
		m_nLineNum = 0;
		m_nLength = 0;

		// ページ送りをここで行う.
		List<string> arStrPager = MgrGVChat.Inst.ConvStrPager(arStr);

		// With a null list the messages stay empty and the frame is not shown.
		if(arStr != null)
		{
			for(int nCnt = 0; nCnt < arStrPager.Count; nCnt++)
			{
				m_strMsg.Add(arStrPager[nCnt]);
				
			}

			WndBase wnd_text = MgrWnd.Find( ID_WND_TEXT );
			if( wnd_text != null )
			{
				wnd_text.Show();
			}

			// 喋りコールチン開始.
			StopCoroutine(strCoName);
			// Stopping by name first keeps a single reveal coroutine running.
			StartCoroutine(strCoName);
		}
	}

	public void DelMessage()
	{
		m_strMsg.Clear();
		m_nLineNum = 0;
		m_nLength = 0;

		// Only the frame is destroyed here; the message state is already cleared above.
		MgrWnd.FindDestroy(ID_WND_TEXT);
	}

	public void SetCheek( )
	{
		bool onCheek = false;

		// 部屋で待機中に程よい親密度
		int idleID = MgrGVPlayer.IDLE.ID;
		// The cheek appears only while the idle ID is nonzero, equals NOW_IDLE, and intimacy is at
		// least 230.
		if(idleID != 0 && idleID == MgrGVPlayer.IDLE.NOW_IDLE && MgrGVPlayer.IDLE.INTIMACY >= 230) onCheek = true;

		if(onCheek)
		{
			S_FIX_IDLE eventIdle = MgrGVFix.FindDataIdle( idleID );
			if (eventIdle != null)
			{
				WndBase npcspr = MgrWnd.Find(ID_SPR_NPC);
				// CHEEK_ID is 1-based: a value of 1 selects icon 371, and 2 selects 372.
				int idCheek = 371 + (eventIdle.CHEEK_ID - 1);
				MgrWnd.CreateSpr( new IWIconSpr(ID_SPR_CHEEK, idCheek, (int)eventIdle.CHEEK_X, (int)eventIdle.CHEEK_Y, npcspr) );
			}
		}
		else
		{
			MgrWnd.FindDestroy(ID_SPR_CHEEK);
		}
	}

	public void DelCheek()
	{
		MgrWnd.FindDestroy(ID_SPR_CHEEK);
	}

	/// <returns><c>true</c>, if last string was ised, <c>false</c> otherwise.</returns>
	public bool IsLastString( )
	{
		if ( m_strMsg.Count == Util.IDXtoID(m_nLineNum) )
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public void SetCallBack( NpcTopCallBack _func )
	{
		m_FuncCallBack = _func;
	}

	/// <summary>
	/// ダイアログを画面タッチで送る.
	/// </summary>
	protected void FUNC_BTN_SCREEN()
	{
		// ダイアログを送らせるコードを記述する
		if(m_strMsg[m_nLineNum].Length > m_nLength)
		{
			// 最後の文字タッチなら全部の文章を表示させ止める.
			m_nLength = m_strMsg[m_nLineNum].Length;
			// A tap during the reveal completes the page at once instead of advancing.
			m_LblText.SetText(m_strMsg[m_nLineNum].Substring(0, m_nLength));
		}
		else if(m_strMsg.Count-1 > m_nLineNum)
		{
			// テキストが残っているので、続ける.
			m_LblText.SetText(string.Empty);
			m_nLength = 0;
			// Moving to the next page restarts the reveal from zero characters.
			m_nLineNum++;
			// 喋りコールチン開始.
			StopCoroutine(strCoName);
			StartCoroutine(strCoName);
		}
		else
		{
			// コルーチン停止.
			WndBase wnd_text = MgrWnd.Find( ID_WND_TEXT );
			if( wnd_text != null )
			{
				// The callback fires only while the frame is visible, so taps after it is hidden
				// do not repeat it.
				if( wnd_text.IsShow() && m_FuncCallBack != null )
				{
					m_FuncCallBack();
				}

				StopCoroutine(strCoName);
				wnd_text.Hide();
			}
		}
	}

	public delegate void NpcTopCallBack();

}
