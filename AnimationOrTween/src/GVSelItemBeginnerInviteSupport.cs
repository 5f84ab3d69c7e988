
/// <summary>
/// Builds one row of a beginner-invite support list with an online-time label, a centred name and
/// level, an overlord icon for listed players, and a friend-request button. MakeContents reads the
/// GVSPItemBeginnerInviteSupport parameter and builds the labels and button only when its ID is
/// positive. ChangeBack runs in either case. MakeButton registers both button IDs to
/// FUNC_BTN_FRIEND, which passes each click on to the owner through PostCommand under this row's
/// ID.
/// </summary>
public class GVSelItemBeginnerInviteSupport : SelItemBase
{
	private const int LOGIN_TIME_X = 5;
	private const int LOGIN_TIME_Y = 3;
	private const int ICON_X = 11;
	private const int ICON_Y = 20;
	private const int ICON_SIZE = 32;
	private const int NAME_Y = 27;
	private const int NAME_W = 180;
	private const int NAME_X = 50;
	private const int LV_X = 290;
	private const int LV_W = 45;
	private const int WIN_PRIVATE_X = 118;
	private const int WIN_PRIVATE_Y = 300;

	/// <summary>
	/// Window IDs are allocated per instance as each row is constructed, so every row's buttons get
	/// their own IDs.
	/// </summary>
	private int ID_BTN1 = MgrWnd.GetNewWindowID();
	private int ID_BTN2 = MgrWnd.GetNewWindowID();	
	public GVSelItemBeginnerInviteSupport(){
		
	}
	public void Start(){
		
	}
	
	// Update is called once per frame
	public void Update(){
		base.Update();
	}

	public static int CalcWidth()
	{
		return 600;
	}
		
	public static int CalcHeight()
	{
		return 70;
	}

	private S_INFO_FRIEND m_infoFriend;

	protected override void MakeContents ()
	{
		GVSPItemBeginnerInviteSupport param = GetParam<GVSPItemBeginnerInviteSupport>();

		if (param != null && 0 < param.ID) {
			// The plain online message is the default. The checks below replace it with an hour
			// count for ONLINE_TIME 1–23, a day count from the integer division ONLINE_TIME / 24
			// for 24–167 (50 gives 2), or the week message at 168 and above. Zero or a negative
			// value keeps the default.
			InfoWndLbl infoWndOnline = new InfoWndLbl (MgrGVFix.GetMes (E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_LOGIN_ONLINE), DefsCol.UI, 5, NAME_Y, MgrSystem.FS_W16, this);
			if (param.ONLINE_TIME > 0 & param.ONLINE_TIME < 24) {
					infoWndOnline = new InfoWndLbl (param.ONLINE_TIME.ToString () + MgrGVFix.GetMes (E_SYS_MES.Info_MSG_INFO_HOUR), DefsCol.UI, 5, NAME_Y, MgrSystem.FS_W16, this);
			}
			if (param.ONLINE_TIME >= 24 && param.ONLINE_TIME < 168) {
				infoWndOnline = new InfoWndLbl (MgrGVFix.GetMes (E_SYS_MES.Shop_MSG_PREMIUMSERVICE_DAYCOUNT, param.ONLINE_TIME / 24), DefsCol.UI, 5, NAME_Y, MgrSystem.FS_W16, this);
			}
			if(param.ONLINE_TIME >= 168){
				infoWndOnline = new InfoWndLbl (MgrGVFix.GetMes (E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_LOGIN_WEEK), DefsCol.UI, 5, NAME_Y, MgrSystem.FS_W16, this);
			}

			InfoWndLbl infoName = new InfoWndLbl (param.NAME, DefsCol.UI, NAME_X, NAME_Y, MgrSystem.FS_W16, this);
			InfoWndLbl infoLv = new InfoWndLbl (param.LEVEL.ToString (), DefsCol.UI, LV_X, NAME_Y, MgrSystem.FS_W16, this);

			// Centres the label in the NAME_W slot: a label 100 wide gets X = 50 + (180 - 100) / 2
			// = 90. A label wider than the slot gives a negative offset and starts left of NAME_X.
			infoName.X = NAME_X + (NAME_W - (int)infoName.SIZE.x) / 2;
			infoLv.X = LV_X + (LV_W - (int)infoLv.SIZE.x) / 2;

			if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList (param.ID)) {
				// Moves the name 25 to the right so there is room for the overlord icon that
				// SetOverLordIcon attaches once the label window exists.
				infoName.X += 25;
			}

			// The InfoWndLbl objects are only descriptions; the labels appear only when CreateFunc
			// builds them.
			WndLbl.CreateFunc (infoWndOnline);
			var nameLbl = WndLbl.CreateFunc (infoName);
			if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList (param.ID)) {
				MgrGVPlayer.GUILD_BOSS.SetOverLordIcon (nameLbl);
			}			
			WndLbl.CreateFunc (infoLv);

			MakeButton (this);
		}

		ChangeBack();
	}

	protected void MakeButton(WndBase wndParent)
	{
		// Destroying any windows still holding these IDs before registering them again keeps
		// repeated builds from stacking duplicate buttons.
		MgrWnd.FindDestroy (ID_BTN1);
		MgrWnd.FindDestroy (ID_BTN2);
		RegCommand (ID_BTN1,  new CmdTable (this.FUNC_BTN_FRIEND));
		RegCommand (ID_BTN2,  new CmdTable (this.FUNC_BTN_FRIEND));

		int right  = 691;
		int right2 = 533;
		int center = 375;
		int y      = 9;
		int btnW   = 148;
		int btnH   = 56;

		GVSPItemBeginnerInviteSupport param = GetParam<GVSPItemBeginnerInviteSupport> ();

		// Only the INVALID status (not yet a friend) gets a button; any other status leaves the row without one.
		switch (param.STATUS) {
		case E_FRIEND_STATUS.INVALID:
			{
				IWBtnBtn iwBtn = new IWBtnBtn(ID_BTN1, 1, center, y, btnW, btnH, wndParent);
				iwBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_APPLY);
				WndBase wnd = GVWndIconLblBtn.CreateFunc(iwBtn);
				wnd.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.FRIEND_REQUEST, param.ID, param.NAME));
				// At 100 or more friends the apply button is still shown but disabled.
				if (MgrGVPlayer.FRIEND_LIST.GetFriendCount() >= 100) {
					wnd.SetEnable (false, true);
				}
			}
			break;
		}
	}

	protected override void MakeLayerButton(){
		
	}

	protected bool FUNC_BTN_FRIEND(int _type, object _param) {
		// Passes the button type and its parameter, the GVTPFriendBtn set in MakeButton, to the
		// owner under this row's ID, and always reports the click as handled.
		PostCommand (ID, _type, _param);
		
		return true;
	}
}
