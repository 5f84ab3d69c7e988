/// <summary>
/// Draws one row of a block list with an online icon, a centred name and level, an overlord marker,
/// an unblock button and a profile button. Contents and the layer button are built only when
/// param.BLOCK is non-null with a positive PLAYER_ID. MakeLayerButton creates a slave button window
/// over the whole row and hands it to MakeButton as the parent. Profile clicks send
/// OTHER_PROFILE_READY with the player ID. The callback registered in MakeContents shows the reply
/// only while the current view is the friend view.
/// </summary>
public class GVSelItemBlock : SelItemBase
{
	private const int ICON_X = 11;
	private const int ICON_Y = 20;
	private const int ICON_SIZE = 32;
	private const int NAME_Y = 27;
	private const int NAME_W = 180;
	private const int LV_X = 290;
	private const int LV_W = 45;

	/// <summary>
	/// Allocated per instance, so each row's block and profile buttons keep separate command
	/// registrations.
	/// </summary>
	private int ID_BTN_BLOCK = MgrWnd.GetNewWindowID();
	private int ID_BTN_PROFILE = MgrWnd.GetNewWindowID();
	private int NAME_X = 50;
	public GVSelItemBlock(){

	}
	public void Start(){
		
	}
	
	// Update is called once per frame
	public void Update(){
		base.Update();
	}

	public static int CalcWidth()
	{
		return 800;
	}
		
	public static int CalcHeight()
	{
		return 70;
	}

	protected override void MakeContents ()
	{
		GVSPItemBlock param = GetParam<GVSPItemBlock>();

		if (param.BLOCK != null && 0 < param.BLOCK.PLAYER_ID) {
			IWIconSpr iwSpr = new IWIconSpr (75, ICON_X, ICON_Y, ICON_SIZE, ICON_SIZE, this);

			InfoWndLbl infoName = new InfoWndLbl (param.BLOCK.NAME, DefsCol.UI, NAME_X, NAME_Y, MgrSystem.FS_W16, this);
			InfoWndLbl infoLv = new InfoWndLbl (param.BLOCK.LV.ToString (), DefsCol.UI, LV_X, NAME_Y, MgrSystem.FS_W16, this);

			infoName.X = NAME_X + (NAME_W - (int)infoName.SIZE.x) / 2;
			infoLv.X = LV_X + (LV_W - (int)infoLv.SIZE.x) / 2;

			// The online sprite is described in every case but created only when the player is
			// online.
			if (param.BLOCK.IS_ONLINE) {
				WndSprite.CreateFunc (iwSpr);
			}
			var nameLbl = WndLbl.CreateFunc (infoName);
			if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList (param.BLOCK.PLAYER_ID)) {
				MgrGVPlayer.GUILD_BOSS.SetOverLordIcon (nameLbl);
			}			
			WndLbl.CreateFunc (infoLv);
		}

		ChangeBack();

		// Registered outside the player check, so it is registered on each MakeContents call, even
		// for an empty row.
		MgrGVProtcol.RegCallBack(E_PROTO.OTHER_PROFILE_READY,CB_PROFILE_READY_S, null);

	}

	protected void MakeButton(WndBase wndParent)
	{
		MgrWnd.FindDestroy (ID_BTN_BLOCK);
		MgrWnd.FindDestroy (ID_BTN_PROFILE);
		RegCommand (ID_BTN_BLOCK,  new CmdTable (this.FUNC_BTN_BLOCK));
		RegCommand (ID_BTN_PROFILE,  new CmdTable (this.FUNC_BTN_PROFILE));

		int right  = 691;
		int center = 375;
		int y      = 9;
		int btnW   = 148;
		int btnH   = 56;

		GVSPItemBlock param = GetParam<GVSPItemBlock> ();

        //ブロック解除
        IWBtnBtn btnUnblock = new IWBtnBtn (ID_BTN_BLOCK , 1, center, y, btnW, btnH, wndParent);
        btnUnblock.TITLE = MgrGVFix.GetMes (E_SYS_MES.General_MSG_BLOCK_03);
		WndBase wndUnblock = GVWndIconLblBtn.CreateFunc (btnUnblock);
		// The GVTPBlockBtn carries the ID, the name and the BLOCK_REMOVE request. FUNC_BTN_BLOCK
		// passes it to the owner unchanged.
		wndUnblock.SetParam (new GVTPBlockBtn (param.BLOCK.PLAYER_ID, param.BLOCK.NAME, E_BLOCK_REQUEST_TYPE.BLOCK_REMOVE));

		IWBtnBtn btnProfile = new IWBtnBtn (ID_BTN_PROFILE , 1, right, y, 94, btnH, wndParent);
		btnProfile.TITLE = MgrGVFix.GetMes (E_SYS_MES.General_MSG_FRIEND_SEE_PROFILE);
		WndBase wndProfile = GVWndIconLblBtn.CreateFunc (btnProfile);
		// The player ID is stored as a boxed int, which FUNC_BTN_PROFILE casts back with
		// (int)_param.
		wndProfile.SetParam (param.BLOCK.PLAYER_ID);
	}

	protected override void MakeLayerButton(){
		GVSPItemBlock param = GetParam<GVSPItemBlock>();

		if (param.BLOCK != null && 0 < param.BLOCK.PLAYER_ID) {
			// The layer button spans the full row size from m_infoInit. Offsets are disabled and
			// the row parameter is copied onto it, so the buttons sit in row coordinates.
			InfoWnd child = new InfoWnd (ID_LAYER_BUTTON, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this);
			child.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBtn btn = MgrWnd.CreateBtn (child);
			btn.EnableOffset (false);
			btn.SetParam (m_objParam);
			MakeButton (btn);
		}
	}

	protected bool FUNC_BTN_BLOCK(int _type, object _param) {
		PostCommand (ID, _type, _param);
		
		return true;
	}

	protected bool FUNC_BTN_PROFILE(int _type, object _param) {
			// Only type 0 sends the request. Every type still returns true.
			if (_type == 0) {
				S_SEND_OTHER_PROFILE_READY_DATA send = new S_SEND_OTHER_PROFILE_READY_DATA();
				send.TARGET_ID = (int)_param;	
				MgrGVProtcol.Send(E_PROTO.OTHER_PROFILE_READY, send);
			}
		
		return true;
	}

	protected bool CB_PROFILE_READY_S(E_PROTO _proto, object _param){
		
		// Yields null if the payload is of another type.
		S_RECV_OTHER_PROFILE_READY_DATA recv = _param as S_RECV_OTHER_PROFILE_READY_DATA;
		
		GVWndViewBase view = MgrGVApp.GetView();
		if (view == null) {
			return true;
		}
		
		// Under any other view the reply is dropped, and true is still returned.
		if (view.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.FRIEND) {
			GVWndFriendView block = view as GVWndFriendView;
			block.ShowProfileWnd(recv);
		}
		return true;
	}
}
