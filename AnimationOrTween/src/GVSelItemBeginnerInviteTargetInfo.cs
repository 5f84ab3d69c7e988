
/// <summary>
/// Draws one row of a beginner-invite objective list in one of two layouts, chosen by param.TYPE.
/// TARGET_INFO shows the objective text plus either a completion sprite or a progress count.
/// TARGET_REWARD shows the objective text, up to three reward icons with labels, and a receive
/// button. Objective data comes from MgrGVFix.FindDataBeginnerInvite using param.ID. MakeContents
/// stores that ID in m_nSubjectID and registers the receive command, MakeLayerChild builds the
/// button, and a confirmed click sends BEGINNER_INVITE_REWARD_RECV with the stored ID.
/// </summary>
public class GVSelItemBeginnerInviteTargetInfo : SelItemBase
{
	private const int X_BTN = 30;
	private const int Y_BTN = 39;
	private const int BTN_W = 108;
	private const int BTN_H = 34;
	private const int BEGINNER_IVINTE_REWARD_NUM = 3;
	private int m_nSubjectID;

	/// <summary>
	/// Allocated per instance, so each row's receive button has its own command registration.
	/// </summary>
	private int ID_BTN_RECV = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Slot i puts its icon at X = REWARD_X + i * REWARD_MOVE_X (55, 135, 215) and its label at
	/// INFO_X with Y = INFO_Y + i * INFO_MOVE_Y (30, 52, 74).
	/// </summary>
	private int REWARD_X = 55;
	private int REWARD_Y = 30;
	private int REWARD_MOVE_X = 80; 
	private int INFO_X = 300;
	private int INFO_Y = 30;
	private int INFO_MOVE_Y = 22; 
	public GVSelItemBeginnerInviteTargetInfo(){
	}

	public void Start(){
		
	}

	// Update is called once per frame
	public void Update(){
		base.Update();
	}

	public static int CalcWidth()
	{
		return 414;
	}

	public static int CalcHeight()
	{
		return 53;
	}

	/// <summary>
	/// Any type other than TARGET_REWARD, including unexpected values, gets the TARGET_INFO size.
	/// </summary>
	public static int CalcWidth( GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE _type )
	{
		if (_type == GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_INFO) {
			return 414;
		}
		else if (_type == GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_REWARD) {
			return 584;
		}
		return 414;
	}

	public static int CalcHeight( GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE _type )
	{
		if (_type == GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_INFO) {
			return 53;
		}
		else if (_type == GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_REWARD) {
			return 113;
		}
		return 53;
	}

	protected override void MakeContents ()
	{
		GVSPItemBeginnerInviteTargetInfo param = GetParam<GVSPItemBeginnerInviteTargetInfo>();
		// Kept in a field because FUNC_RECV_REWARD_YES runs later, from the dialog callback, and
		// needs the ID then.
		m_nSubjectID = (int)param.ID;

		if (param.TYPE == GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_INFO) {
			// An ID of 0 leaves the info row empty.
			if (param.ID != 0) {
				int x    = 10;
				int y    = 16;

				string beginnerInviteData = MgrGVFix.FindDataBeginnerInvite ((int)param.ID).TARGET_INFO;
				InfoWndLbl wnd = new InfoWndLbl (beginnerInviteData, DefsCol.UI, x, y, MgrSystem.FS_W18, this);
				WndLbl.CreateFunc (wnd);

				int targetNum = MgrGVFix.FindDataBeginnerInvite ((int)param.ID).INVITE_NUM;
				int completeNum = param.COMPLETE_NUM;

				// Compares the progress in COMPLETE_NUM with the fixed INVITE_NUM. For example, 3
				// of 3 shows the completion sprite, while 2 of 3 shows the count message at the
				// same offsets.
				if (completeNum >= targetNum) {
					WndSprite.CreateFunc(new IWIconSprR(MgrWnd.GetNewWindowID(),143, 5, 5, this));
				}else{
					int mesX = 10;
					int mesY = 16;
					string mes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_OBJECTIVE_NUM, completeNum, targetNum); 
					InfoWndLblR countWnd = new InfoWndLblR(mes, DefsCol.UI, mesX, mesY, MgrSystem.FS_W18, this);
					WndLbl.CreateFunc(countWnd);
				}
			}
		}else{
			//報酬リスト
			S_FIX_BEGINNER_INVITE data = MgrGVFix.FindDataBeginnerInvite((int)param.ID);
			string beginnerInviteData = data.TARGET_INFO;
			InfoWndLbl wnd = new InfoWndLbl(beginnerInviteData, DefsCol.UI, 5, 5, MgrSystem.FS_W18, this);
			WndLbl.CreateFunc(wnd);
			string rewardText = string.Empty;
			string postitem_name = string.Empty;
			// Copies the three fixed ITEMn fields into arrays so the loop below can index them by
			// slot.
			int[] rewardType = new int[BEGINNER_IVINTE_REWARD_NUM];
			int[] rewardId = new int[BEGINNER_IVINTE_REWARD_NUM];
			int[] rewardNum = new int[BEGINNER_IVINTE_REWARD_NUM];
			rewardType[0] = data.ITEM1_TYPE;
			rewardType[1] = data.ITEM2_TYPE;
			rewardType[2] = data.ITEM3_TYPE;
			rewardId[0] = data.ITEM1_ID;
			rewardId[1] = data.ITEM2_ID;
			rewardId[2] = data.ITEM3_ID;
			rewardNum[0] = data.ITEM1_NUM;
			rewardNum[1] = data.ITEM2_NUM;
			rewardNum[2] = data.ITEM3_NUM;

			for(int i = 0; i < BEGINNER_IVINTE_REWARD_NUM; i++ ){
				// A type of 0 or less marks an empty slot. It is skipped, but its position stays
				// reserved, so later slots do not shift left.
				if(0 < rewardType[i]){
					string infoText = DefsReward.GetRewardNameWithNum(rewardType[i], rewardId[i], rewardNum[i], true);
					InfoWndLbl RewardInfo = new InfoWndLbl(infoText, DefsCol.UI, INFO_X, INFO_Y + i * INFO_MOVE_Y, MgrSystem.FS_W16, this);
					WndLbl.CreateFunc(RewardInfo);
					//報酬表示
					InfoWndSprite iconSprite = DefsReward.GetRewardIcon(rewardType[i], rewardId[i], this);
					// Forces each reward icon to 60x60 whatever size GetRewardIcon returned.
					iconSprite.SetRect(0,0,60,60);
					iconSprite.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
					iconSprite.X = REWARD_X + i*REWARD_MOVE_X;
					iconSprite.Y = REWARD_Y;

					GVWndFStill.CreateFunc(iconSprite);
				}
			}
		}
		// Registered in both layouts, although MakeLayerChild creates the receive button only for
		// TARGET_REWARD.
		RegCommand(ID_BTN_RECV, new CmdTable(this.FUNC_BTN_RECV_REWARD));
	}

	protected override void MakeLayerButton(){
		GVSPItemBeginnerInviteTargetInfo param = GetParam<GVSPItemBeginnerInviteTargetInfo>();
		if (param.TYPE == GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_INFO) {
			base.MakeLayerButton();
		} else {
			base.MakeLayerButton();
		}
	}

	protected override void MakeLayerChild()
	{

		GVSPItemBeginnerInviteTargetInfo param = GetParam<GVSPItemBeginnerInviteTargetInfo>();

		if (param.TYPE == GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_REWARD) {
			S_FIX_BEGINNER_INVITE fix = MgrGVFix.FindDataBeginnerInvite((int)param.ID);

			if (param == null) {
				return;
			}

			// The receive button is parented to the layer-button window found by ID_LAYER_BUTTON,
			// not to the row itself.
			WndBase wnd = MgrWnd.Find (ID_LAYER_BUTTON);
			IWBtnBtnR iwBtn = new IWBtnBtnR (ID_BTN_RECV, 1, X_BTN,Y_BTN, BTN_W, BTN_H, wnd);
			iwBtn.PARAM = 0;
			// The button has three states. A nonzero RECV_FLAG shows the BTN_04 title disabled. A
			// complete but unreceived objective shows BTN_03 enabled. An incomplete one shows the
			// same BTN_03 title but disabled.
			if (param.RECV_FLAG != 0) {
				//受け取り済みならＭＳＧを変更して選択不可
				iwBtn.TITLE = MgrGVFix.GetMes (E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_BTN_04);
				GVWndIconLblBtn retBtn = MgrWnd.CreateWindow<GVWndIconLblBtn> (iwBtn);
				retBtn.SetEnable (false, true);
			} else {
				if (param.COMPLETE_NUM >= fix.INVITE_NUM) {
					//達成済みなら受け取りボタン表示
					iwBtn.TITLE = MgrGVFix.GetMes (E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_BTN_03);
					GVWndIconLblBtn retBtn = MgrWnd.CreateWindow<GVWndIconLblBtn> (iwBtn);
					retBtn.SetEnable (true, true);
				} else {
					//達成していないなら未達成ボタン表示
					iwBtn.TITLE = MgrGVFix.GetMes (E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_BTN_03);
					GVWndIconLblBtn retBtn = MgrWnd.CreateWindow<GVWndIconLblBtn> (iwBtn);
					retBtn.SetEnable (false, true);
				}
			}
		}
	}

	protected bool FUNC_BTN_RECV_REWARD(int _type, object _param){
		// Only type 0 opens the yes/no confirmation. Any other type returns false, reporting the
		// command as not handled.
		if (_type == 0) {
			string mes = MgrGVFix.GetMes (E_SYS_MES.Tc_Msg_MSG_VIP_REWARD_EXTBOX_1);
			var param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI);
			GVWndYesNo.Create(param, FUNC_RECV_REWARD_YES);
			return true;
		} else {
			return false;
		}
	}
	protected void FUNC_RECV_REWARD_YES(object _param){
		S_SEND_BEGINNER_INVITE_REWARD_RECV_DATA sendParam = new S_SEND_BEGINNER_INVITE_REWARD_RECV_DATA ();
		// Uses the ID stored during MakeContents. The protocol sends only this ID, with no reward
		// details.
		sendParam.RECV_ID = m_nSubjectID;
		MgrGVProtcol.Send (E_PROTO.BEGINNER_INVITE_REWARD_RECV, sendParam);
	}

}
