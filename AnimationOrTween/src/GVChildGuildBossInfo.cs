/*
 * Builds a guild boss summary panel from MgrGVPlayer data. The panel shows the guild name, golden
 * leaf count, total score, best score and best time, plus a challenge history button and a
 * three-row member score list with the player's own score. OnCreate lays out the labels with a
 * WndSizer, and MakeMemRank then places the member rows at fixed coordinates. Pressing the guild
 * name sends GUILD_READY, whose callback loads guild data and switches scene. The history button
 * sends GUILD_BOSS_HISTORY; its callback hides the parent and opens a modal with window ID 84, and
 * FUNC_WND_HISTORY reverses both on that modal's close command.
 */
using UnityEngine;

public class GVChildGuildBossInfo : WndBase
{
	/// <summary>
	/// Each instance takes its control IDs from MgrWnd as its fields initialize, instead of using
	/// fixed numbers. The labels and the button below are created under these IDs, and commands are
	/// registered against them; the history modal's fixed ID 84 is the exception.
	/// </summary>
	private int ID_LBL_GUILD_NAME = MgrWnd.GetNewWindowID();
	private int ID_LBL_GUILD_LEAF = MgrWnd.GetNewWindowID();
	private int ID_LBL_GUILD_TOTAL_POINT = MgrWnd.GetNewWindowID();
	private int ID_BTN_GUILD_NAME = MgrWnd.GetNewWindowID();
	private int ID_LBL_GUILD_MAX_POINT = MgrWnd.GetNewWindowID();
	private int ID_LBL_GUILD_MAX_TIME = MgrWnd.GetNewWindowID();
	private int ID_BTN_HISTORY = MgrWnd.GetNewWindowID();
	private int ID_WND_HISTORY = MgrWnd.GetNewWindowID();
	private int ID_LBL_MEM_RANK = MgrWnd.GetNewWindowID();
	private int ID_LBL_POINT = MgrWnd.GetNewWindowID();
	//--------------------------------------------
	public GVChildGuildBossInfo() { }
	//--------------------------------------------
	public void Start() { base.Start(); }
	//--------------------------------------------
	public void Update(){}
	//--------------------------------------------
	public override void OnCreate()
	{
		//ギルド名
		string guildName = MgrGVPlayer.GUILD.NAME;
		InfoWndLbl infoCreateCharaID = new InfoWndLbl(ID_LBL_GUILD_NAME,
													  MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_NAME, guildName),
													  DefsCol.UI,
													  MgrSystem.FS_W16,
													  this);
		//BGリーフ一覧
		int leafPossession = MgrGVPlayer.GUILD_BOSS.GOLDENLEAF;
		InfoWndLbl infoLeaf = new InfoWndLbl(ID_LBL_GUILD_LEAF,
													  MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_LEAF, leafPossession),
													  DefsCol.UI,
													  MgrSystem.FS_W16,
													  this);

		//戦績
		int rowPoint = MgrGVPlayer.GUILD_BOSS.GUILD_TOTAL_POINT;
		InfoWndLbl infoTotalPoint = new InfoWndLbl(ID_LBL_GUILD_TOTAL_POINT,
													  MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_TOTAL_SCORE, rowPoint),
													  DefsCol.UI,
													  MgrSystem.FS_W16,
													  this);
		// Descriptor handed to GVWndHLine in the layout. It draws a divider between the total
		// score row and the best score row, with 10 pixels of blank above and 15 below.
		InfoWnd lineStts = new InfoWnd(340, 10, this);

		//最大獲得ポイント
		int nMaxPoint = MgrGVPlayer.GUILD_BOSS.MAX_POINT;
		InfoWndLbl infoMaxPoint = new InfoWndLbl(ID_LBL_GUILD_MAX_POINT,
													  MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_MAX_SCORE, nMaxPoint.ToString()),
													  DefsCol.UI,
													  MgrSystem.FS_W16,
													  this);

		//最小記録時間
		int sec = MgrGVPlayer.GUILD_BOSS.MAX_TIME;
		// The stored seconds are split into minutes and remaining seconds, each zero-padded to at
		// least two digits. For example, 125 seconds gives 2 and 5, shown as "02" and "05". 6000
		// seconds or more gives a three-digit minute part, because {0:00} only sets a minimum
		// width.
		int min = sec / 60;
		int newSec = sec % 60;
		string minMes = string.Format("{0:00}", min);
		string secMes = string.Format("{0:00}", newSec);
		InfoWndLbl infoMaxTime = new InfoWndLbl(ID_LBL_GUILD_MAX_TIME,
													  MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_MIN_TIME, minMes, secMes),
													  DefsCol.UI,
													  MgrSystem.FS_W16,
													  this);

		//挑戦履歴ボタン
		int btnHistory_X = 10;
		int btnHistory_Y = 117;
		int btnHistory_RX = 114;
		int btnHistory_H = 45;
		string historyMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_HISTORY_BUTTON);

		// The history button is placed at fixed coordinates (10, 117) in this window, outside the
		// sizer layout. Its title is assigned before GVWndIconLblBtn.CreateFunc builds it.
		IWBtnBtnR btnHistory = new IWBtnBtnR(ID_BTN_HISTORY, 
													1,
													btnHistory_X,
													btnHistory_Y,
													btnHistory_RX,
													btnHistory_H,
													this);
		btnHistory.TITLE = historyMes;
		GVWndIconLblBtn.CreateFunc(btnHistory);

		//メンバー一覧ラベル
		InfoWndLbl infoMemRank = new InfoWndLbl(ID_LBL_MEM_RANK,
													  MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_MEMBER_SCORE),
													  DefsCol.UI,
													  MgrSystem.FS_W16,
													  this);

		//個人スコアラベル
		int playerScore = 0;
		// MEMBER_POINT is read only when it holds exactly four entries. Index 3 is the player's
		// own score shown here, and indices 0 to 2 feed the member rows in MakeMemRank. Any other
		// length, or a zero entry, leaves the label at 0.
		if (MgrGVPlayer.GUILD_BOSS.MEMBER_POINT.Length == 4)
		{
			if (MgrGVPlayer.GUILD_BOSS.MEMBER_POINT[3] != 0)
			{
				playerScore = MgrGVPlayer.GUILD_BOSS.MEMBER_POINT[3];
			}
		}
		
		InfoWndLbl infoPoint = new InfoWndLbl(ID_LBL_POINT,
													  MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_SINGLE_SCORE, playerScore.ToString()),
													  DefsCol.UI,
													  MgrSystem.FS_W16,
													  this);

		//レイアウト作成
		m_Sizer = new WndSizer();
		// Rows stack top to bottom, and each horizontal group holds one label. The last row puts
		// the member score header and the player's score side by side with a 63 pixel gap.
		m_Sizer.BeginVertical();
		{
			m_Sizer.BeginHorizontal();
			m_Sizer.Insert(WndLbl.CreateFunc, infoCreateCharaID);
			m_Sizer.EndHorizontal();
			
			m_Sizer.BeginHorizontal();
			m_Sizer.Insert(WndLbl.CreateFunc, infoLeaf);
			m_Sizer.EndHorizontal();
			
			m_Sizer.BeginHorizontal();
			m_Sizer.Insert(WndLbl.CreateFunc, infoTotalPoint);
			m_Sizer.EndHorizontal();
			
			m_Sizer.InsertVBlank(10);
			m_Sizer.Insert(GVWndHLine.CreateFunc, lineStts);
			m_Sizer.InsertVBlank(15);
			
			m_Sizer.BeginHorizontal();
			m_Sizer.Insert(WndLbl.CreateFunc, infoMaxPoint);
			m_Sizer.EndHorizontal();

			m_Sizer.BeginHorizontal();
			m_Sizer.Insert(WndLbl.CreateFunc, infoMaxTime);
			m_Sizer.EndHorizontal();


			m_Sizer.InsertVBlank(30);

			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert(WndLbl.CreateFunc, infoMemRank);
				m_Sizer.InsertHBlank(63);
				m_Sizer.Insert(WndLbl.CreateFunc, infoPoint);

			}
			m_Sizer.EndHorizontal();
		}
		m_Sizer.EndVertical();
		
		// Builds the laid-out controls with their origin at (10, 10) inside this window. The
		// member rows added afterwards use absolute positions and do not go through the sizer.
		m_Sizer.Create(10, 10);

		//メンバー一覧
		MakeMemRank();

		//-------------------------------------

		RegCommand(ID_BTN_GUILD_NAME, FUNC_BTN_GUILD_NAME);
		// After the history button handler, fixed ID 84 is registered. It matches the ID of the
		// history modal that CB_GUILD_BOSS_HISTORY_S creates with this window as parent, which
		// ties that modal's close command to FUNC_WND_HISTORY.
		RegCommand(ID_BTN_HISTORY, FUNC_BTN_HISTORY);

		//回避用ダミー
		RegCommand(84, FUNC_WND_HISTORY);
		base.OnCreate();
	}
	//--------------------------------------------
	public static int CalcWidth() { return 360; }
	//--------------------------------------------
	public static int CalcHeight() { return 389; }
	//--------------------------------------------
	protected void MakeMemRank() {
		// Builds three fixed member rows below the sizer layout. Each row is a 328 by 42 frame at
		// x 10, at y 226, 268 and 310 (226 plus 0, 1 and 2 times 42), coloured even, odd, even.
		// Each row holds a 36 pixel square button area with an 18 pixel icon, then the member name
		// and score.
		int FONT_SIZE = MgrSystem.FS_W16;

		int w = 42;
		int WND_SIZE_W = 328;
		int WND_SIZE_H = 42;
		int WND_SIZE_X = 10;

		int wnd_y_0 = 226 + 0 * w;
		int wnd_y_1 = 226 + 1 * w;
		int wnd_y_2 = 226 + 2 * w;

		int localInnerMargin	= 3;
		// 42 - 2 * 3 = 36. The name label starts at 36 + 5 = 41, just right of the 36 pixel icon
		// area that begins at x 3.
		int localInnerSize		= WND_SIZE_H - localInnerMargin * 2;

		int icon_y = 6;
		int icon_square = 36;
		int icon_size = 18;
		
		InfoWnd wndinfo_1 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS,
		                                  MgrWnd.PATH_FRAME_SELITEM_BASE, WND_SIZE_X, wnd_y_0, WND_SIZE_W, WND_SIZE_H, this);		
		InfoWnd wndinfo_2 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS,
		                                  MgrWnd.PATH_FRAME_SELITEM_BASE, WND_SIZE_X, wnd_y_1, WND_SIZE_W, WND_SIZE_H, this);		
		InfoWnd wndinfo_3 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS,
		                                  MgrWnd.PATH_FRAME_SELITEM_BASE, WND_SIZE_X, wnd_y_2, WND_SIZE_W, WND_SIZE_H, this);
		
		WndBase wnd_1 = MgrWnd.CreateWindow<WndBase>(wndinfo_1);
		WndBase wnd_2 = MgrWnd.CreateWindow<WndBase>(wndinfo_2);
		WndBase wnd_3 = MgrWnd.CreateWindow<WndBase>(wndinfo_3);

		wnd_1.SetColor(DefsCol.SEL_EVEN, false);
		wnd_2.SetColor(DefsCol.SEL_ODD, false);
		wnd_3.SetColor(DefsCol.SEL_EVEN, false);
		
		// Each icon area is a slave child of its row window. Each icon sprite is a child of that
		// area, with -1 as both position values.
		IWBtnSpr IWAreaBtn_1 = new IWBtnSpr(85, localInnerMargin, icon_y, icon_square, icon_square, wnd_1);
		IWAreaBtn_1.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase AreaBtn_1 = MgrWnd.CreateSpr(IWAreaBtn_1);
		
		IWIconSprC icon_1 = new IWIconSprC(MgrWnd.GetNewWindowID(), 30,
		                                    -1, -1, icon_size, icon_size, AreaBtn_1);
		MgrWnd.CreateSpr(icon_1);
		
		IWBtnSpr IWAreaBtn_2 = new IWBtnSpr(85, localInnerMargin, icon_y, icon_square, icon_square, wnd_2);
		IWAreaBtn_2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase AreaBtn_2 = MgrWnd.CreateSpr(IWAreaBtn_2);
		
		IWIconSprC icon_2 = new IWIconSprC(MgrWnd.GetNewWindowID(), 31,
		                                    -1, -1, icon_size, icon_size, AreaBtn_2);
		MgrWnd.CreateSpr(icon_2);

		IWBtnSpr IWAreaBtn_3 = new IWBtnSpr(85, localInnerMargin, icon_y, icon_square, icon_square, wnd_3);
		IWAreaBtn_3.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase AreaBtn_3 = MgrWnd.CreateSpr(IWAreaBtn_3);
		
		IWIconSprC icon_3 = new IWIconSprC(MgrWnd.GetNewWindowID(), 32,
		                                    -1, -1, icon_size, icon_size, AreaBtn_3);
		MgrWnd.CreateSpr(icon_3);
	
		//---------------------------------------
		
		string memberName_0 = "-";
		string memberName_1 = "-";
		string memberName_2 = "-";
		// Names are read only when MEMBER_NAME has exactly four entries; a null entry or any other
		// array length shows "-".
		if (MgrGVPlayer.GUILD_BOSS.MEMBER_NAME.Length == 4)
		{
			if (MgrGVPlayer.GUILD_BOSS.MEMBER_NAME[0] != null)
			{
				memberName_0 = MgrGVPlayer.GUILD_BOSS.MEMBER_NAME[0];
			}
			if (MgrGVPlayer.GUILD_BOSS.MEMBER_NAME[1] != null)
			{
				memberName_1 = MgrGVPlayer.GUILD_BOSS.MEMBER_NAME[1];
			}
			if (MgrGVPlayer.GUILD_BOSS.MEMBER_NAME[2] != null)
			{
				memberName_2 = MgrGVPlayer.GUILD_BOSS.MEMBER_NAME[2];
			}
		}

		// Labels are vertically centred in the 42 pixel row with (42 - font size) / 2. Names start
		// at x 41 and scores at x 200.
		InfoWndLbl info_1 = new InfoWndLbl(memberName_0,
		                                 DefsCol.UI,
		                                 localInnerSize + 5, 
		                                 (WND_SIZE_H - FONT_SIZE) / 2, FONT_SIZE, wnd_1);
		InfoWndLbl info_2 = new InfoWndLbl(memberName_1,
		                                 DefsCol.UI,
		                                 localInnerSize + 5,
		                                 (WND_SIZE_H - FONT_SIZE) / 2, FONT_SIZE, wnd_2);
		InfoWndLbl info_3 = new InfoWndLbl(memberName_2,
		                                 DefsCol.UI,
		                                 localInnerSize + 5,
		                                 (WND_SIZE_H - FONT_SIZE) / 2, FONT_SIZE, wnd_3);
		
		WndLbl.CreateFunc(info_1);
		WndLbl.CreateFunc(info_2);
		WndLbl.CreateFunc(info_3);

		int memberPoint_0 = 0;
		int memberPoint_1 = 0;
		int memberPoint_2 = 0;
		// Same four-entry rule as the personal score: indices 0 to 2 map to rows one to three, and
		// any other length or a zero entry shows 0.
		if (MgrGVPlayer.GUILD_BOSS.MEMBER_POINT.Length == 4)
		{
			if (MgrGVPlayer.GUILD_BOSS.MEMBER_POINT[0] != 0)
			{
				memberPoint_0 = MgrGVPlayer.GUILD_BOSS.MEMBER_POINT[0];
			}
			if (MgrGVPlayer.GUILD_BOSS.MEMBER_POINT[1] != 0)
			{
				memberPoint_1 = MgrGVPlayer.GUILD_BOSS.MEMBER_POINT[1];
			}
			if (MgrGVPlayer.GUILD_BOSS.MEMBER_POINT[2] != 0)
			{
				memberPoint_2 = MgrGVPlayer.GUILD_BOSS.MEMBER_POINT[2];
			}
		}
		
		InfoWndLbl info_1_score = new InfoWndLbl(memberPoint_0.ToString(),
		                                       DefsCol.UI,
		                                       200, 
		                                       (WND_SIZE_H - FONT_SIZE) / 2, FONT_SIZE, wnd_1);
		InfoWndLbl info_2_score = new InfoWndLbl(memberPoint_1.ToString(),
		                                       DefsCol.UI,
		                                       200,
		                                       (WND_SIZE_H - FONT_SIZE) / 2, FONT_SIZE, wnd_2);
		InfoWndLbl info_3_score = new InfoWndLbl(memberPoint_2.ToString(),
		                                       DefsCol.UI,
		                                       200,
		                                       (WND_SIZE_H - FONT_SIZE) / 2, FONT_SIZE, wnd_3);
		
		WndLbl.CreateFunc(info_1_score);
		WndLbl.CreateFunc(info_2_score);
		WndLbl.CreateFunc(info_3_score);
	}

	//--------------------------------------------
	
	/// <summary>
	/// ギルド名ボタン押下ファンクション
	/// </summary>
	protected bool FUNC_BTN_GUILD_NAME(int _type,object _param)
	{
		switch (_type)
		{
			// Type 0 is the press. If the current view is already the guild view, nothing is sent
			// and the press still counts as handled.
			case 0:
				{
					GVWndViewBase desktop = MgrGVApp.GetView();
					if(null != desktop && desktop.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.GUILD)
					{
						return true;
					}

					//----------------------------------------------
					//結果Packetパラメータ
					//通信
					MgrGVProtcol.RegCallBack(E_PROTO.GUILD_READY,CB_GUILD_READY_S);
					// The callback is registered before Send so that the GUILD_READY reply is
					// routed to CB_GUILD_READY_S. The request carries an empty JSONPack.
					MgrGVProtcol.Send(E_PROTO.GUILD_READY,new JSONPack());
				}
				return true;
		}
		return false;
	}

	//--------------------------------------------
	/// <summary>
	/// ギルドリクエストコールバック
	/// </summary>
	protected bool CB_GUILD_READY_S(E_PROTO _proto,System.Object _param)
	{
		// The reply first fills the guild's standard data, ranking, BBS log, and boss leaf and
		// rank in MgrGVPlayer.GUILD. Only then does it reserve the GUILD command and set the guild
		// scene as next, so that scene starts from the freshly loaded data.
		S_RECV_GUILD_READY_DATA retSelf = _param as S_RECV_GUILD_READY_DATA;
		
		//----------------------------------------
		//ギルドデータ初期化
		MgrGVPlayer.GUILD.InitSTD(retSelf.GET_GUILD_STD());
		
		//----------------------------------------
		//ギルドランキング初期化
		MgrGVPlayer.GUILD.InitRanking(retSelf.GET_GUILD_RANKING());
		
		//----------------------------------------
		//ギルドBBSログ初期化
		MgrGVPlayer.GUILD.InitBBSLog(retSelf.GET_GUILD_BBS());

		MgrGVPlayer.GUILD.InitGuildBoss (retSelf.GOLDEN_LEAF, retSelf.GUILD_BOSS_RANK);
		
		//----------------------------------------
		MgrGVApp.ReserveCom(E_COM_RESERVE.GUILD);
		MgrScene.SetNext((int)E_SYS_SCENE.GUILD);
		return true;
	}


	/// <summary>
	/// 挑戦履歴ボタン押下ファンクション
	/// </summary>
	protected bool FUNC_BTN_HISTORY(int _type,object _param)
	{
		switch (_type)
		{
			case 0:
				{
					//通信
					MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_HISTORY, CB_GUILD_BOSS_HISTORY_S);
					// The callback is registered before the empty-body request is sent, so the
					// reply reaches CB_GUILD_BOSS_HISTORY_S.
					MgrGVProtcol.Send(E_PROTO.GUILD_BOSS_HISTORY, new JSONPack());
				}
				return true;
		}
		return false;
	}
	/// <summary>
	/// ギルドボス挑戦履歴コールバック
	/// </summary>
	protected bool CB_GUILD_BOSS_HISTORY_S(E_PROTO _proto,System.Object _param)
	{
		S_RECV_GUILD_BOSS_HISTORY_DATA retSelf = _param as S_RECV_GUILD_BOSS_HISTORY_DATA;

		//ギルドデータ初期化
		MgrGVPlayer.GUILD_BOSS_HISTORY.Init(retSelf.CHALLENGE_DAY,
		                                    retSelf.CHALLENGE_ROUND,
		                                    retSelf.START_TIME,
		                                    retSelf.RESULT,
		                                    retSelf.POINT);
		// Any existing window with ID 84 is destroyed first, so a repeated reply does not stack a
		// second history modal.
		MgrWnd.FindDestroy(84);


		// The parent stays hidden while the modal is open, and FUNC_WND_HISTORY shows it again.
		// The modal is centred on a 960 by 600 area and pushed 50 pixels down: x = (960 - width) /
		// 2 and y = (600 - height) / 2 + 50. It receives the whole reply as PARAM.
		this.PARENT.Hide();
		MgrWnd.CreateModal<GVWndGuildBossHistory>(new InfoWnd(84, (960 - GVWndGuildBossHistory.CalcWidth()) / 2, (600 - GVWndGuildBossHistory.CalcHeight()) / 2 + 50, GVWndGuildBossHistory.CalcWidth(), GVWndGuildBossHistory.CalcHeight(), this) { PARAM = retSelf, PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600, null) }, null, true);
		return  true;
	}


	/// <summary>
	/// ギルド挑戦履歴閉じるボタンファンクション
	/// </summary>
	protected bool FUNC_WND_HISTORY(int _type,object _param)
	{
		switch (_type)
		{
			// On the history window's close command, shows the parent hidden by
			// CB_GUILD_BOSS_HISTORY_S again and removes the modal with ID 84. Other command types
			// return false.
			case (int)GVWndGuildBossHistory.E_COM.CLOSE:
			{
				this.PARENT.Show();
				MgrWnd.FindDestroy(84);
				return true;
			}
		}
		return false;
	}
}
