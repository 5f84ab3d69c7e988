/// <summary>
/// Builds one reward row from a GVCPRewardSlot parameter: an icon, a name-with-count label and an
/// optional multiplier label. When the parameter asks for it, a second row holds either a receive
/// button or a red over-limit label. OnCreate runs ChkRecieve first, because m_bReceiveOK decides
/// what that second row holds; it then lays both rows out with a sizer. Pressing the button posts
/// this slot's UID under the window's own ID.
/// </summary>
public class GVChildRewardSlot : ChildBase
{
	private bool m_bReceiveOK = false;
	private int ID_BTN_RECEIVE = MgrWnd.GetNewWindowID();
	private int m_nUID = -1;

	public int UID { get { return this.m_nUID; } }
	public bool RECEIVE_OK { get { return this.m_bReceiveOK; } }
	

	public GVChildRewardSlot() {}
	void Start()
	{
		base.Start();
	}

	void Update()
	{
		base.Update();
	}

	//-------------------------------------------------------------------
	/*! @brief
	 *	生成時
	 */
	//-------------------------------------------------------------------
	public override void OnCreate()
	{
		GVCPRewardSlot param = GetParam<GVCPRewardSlot>();

		// An INVALID type returns before any child or layout is made and before base.OnCreate
		// runs, so UID stays at -1.
		if( param.TYPE == E_REWARD_TYPE.INVALID ){
			return;
		}
		
		m_nUID = param.UID;
	
		ushort nID = param.ID;
		
		// アイテムアイコンを作成
		InfoWndSprite ICON = DefsReward.GetRewardIcon((int)param.TYPE, (int)nID, this);
		ICON.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);

		string strName = DefsReward.GetRewardNameWithNum((int)param.TYPE, nID, param.NUM);
		string strTail = string.Empty;
		
		// 獲得内容
		InfoWndLbl LAB_NAME = new InfoWndLbl(strName, DefsCol.UI, MgrSystem.FS_W16, this);
		
		//ゴールドラッシュフラグの判定
		InfoWndLbl LAB_GOLD = null;
		// A skill effect above 1 builds a suffix from the cross message. With gold rush, the label
		// is that message for a literal 3 followed by the suffix; otherwise the label is the
		// suffix alone.
		if( param.SKILL_EFFECT > 1 ){
			strTail = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, param.SKILL_EFFECT);
		}
		
		if( param.GOLD_RASH ){
			LAB_GOLD = new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, 3.ToString()) + strTail, DefsCol.Get(E_COL.RATIO_UP), MgrSystem.FS_W16, this);
		}
		else if( param.SKILL_EFFECT > 1 ){
			LAB_GOLD = new InfoWndLbl(MgrWnd.GetNewWindowID(), strTail, DefsCol.Get(E_COL.RATIO_UP), MgrSystem.FS_W16, this);
		}
		
		//受取可能か判定(ボタン・上限を超えるの切り替えで使用。)
		ChkRecieve();
		
		InfoWndLblBtn BTN_RECIEVE = null;
		InfoWndLbl INF_BTN_RECIEVE = null;
		//パラメータの設定
		if( param.RECEIVE_BTN_ON ){
			if( m_bReceiveOK ){
				//チェックOKならボタンを作る
				string strBtnText = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_RECEIPT);
				BTN_RECIEVE = new InfoWndLblBtn(ID_BTN_RECEIVE, strBtnText, DefsCol.UI, 80, 40, this);
				RegCommand(ID_BTN_RECEIVE, new CmdTable(FUNC_BTN_RECEIVE));
			}else{
				//チェックNGなら上限を超えるラベルを作る
				string strBtnText = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LIMIT_ITEM);
				INF_BTN_RECIEVE = new InfoWndLbl(strBtnText, DefsCol.Get(E_COL.RED), MgrSystem.FS_W16, this); 
			}
		}
		
		
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		{
			m_Sizer.InsertVBlank(10);
			// 1行目
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.InsertHBlank(10);
				m_Sizer.Insert(GVWndFStill.CreateFunc, ICON);
				m_Sizer.InsertFlexHBlank(100);
				m_Sizer.Insert(WndLbl.CreateFunc, LAB_NAME);
				// LAB_GOLD is null unless one of the two branches above ran, so this test stays
				// within them. A gold rush on a DISCOVERY reward still builds the label but leaves
				// it out of the row.
				if ( (param.GOLD_RASH && param.TYPE != E_REWARD_TYPE.DISCOVERY) || param.SKILL_EFFECT > 1.0f ){
					m_Sizer.InsertHBlank(20);
					m_Sizer.Insert(WndLbl.CreateFunc, LAB_GOLD);
				}
			}
			m_Sizer.EndHorizontal();
			// 2行目(ボタン)
			if( param.RECEIVE_BTN_ON ){
				m_Sizer.BeginHorizontal();
				{
					m_Sizer.InsertFlexHBlank(100);
					if( m_bReceiveOK ){
						//ボタンを作る
						m_Sizer.Insert(WndLblBtn.CreateFunc, BTN_RECIEVE);
					}else{
						//ラベルを作る
						m_Sizer.Insert(WndLbl.CreateFunc, INF_BTN_RECIEVE);
					}
				}
				m_Sizer.EndHorizontal();
			}
		}
		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
		base.OnCreate();
	}
	
	/// <summary>
	/// The size is fixed and does not depend on the reward shown.
	/// </summary>
	public static int CalcWidth()
	{
		return 300;
	}
	
	public static int CalcHeight()
	{
		return 80;
	}
	
	//-------------------------------------------------------------------
	/*! @brief
	 *	受け取りボタン
	 */
	//-------------------------------------------------------------------
	protected bool FUNC_BTN_RECEIVE(int _type, object _param)
	{
		if (_type == 0){
			// Only press type 0 is handled; the UID identifies which reward the receiver should
			// take.
			PostCommand(ID, 0, m_nUID);
			return true;
		}
		return false;
	}
	
	//受取OKか判定しm_bReceiveOKに記憶
	protected void ChkRecieve()
	{
		GVCPRewardSlot param = GetParam<GVCPRewardSlot>();
	
		// m_bReceiveOK starts false and is only ever set to true here. Types with a running total
		// pass only while the total plus NUM stays below 65535; for example, 65000 materials plus
		// 600 gives 65600, so the slot shows the limit label instead of a button.
		switch( param.TYPE ){
			case E_REWARD_TYPE.ITEM:
			m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.LOT_POINT:			//無いと思う
			if( MgrGVPlayer.STATUS.LOTTERY_POINT + param.NUM  < 65535 ) m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.BLUEPRINT:
			m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.CHART:
			m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.MATERIAL:
			if( MgrGVPlayer.STATUS.MATERIAL_SHIP + param.NUM  < 65535 ) m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.CHARGES:	//無いと思う
			if( MgrGVPlayer.STATUS.JEWEL_TOTAL + param.NUM < 65535 ) m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.PARTS:
			m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.TRADEGOODS:
			m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.OFFICER:
			m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.TIME_EFFECT:
			m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.FLAG_SET:				//無いと思う
			m_bReceiveOK = true;
			break;
			case E_REWARD_TYPE.SILVER:					//無いと思う
			if( MgrGVPlayer.STATUS.LOTTERY_POINT + param.NUM  < 65535 ) m_bReceiveOK = true;
			break;
			// Unlisted types log the ID and leave receiving off.
			default:
			UnityEngine.Debug.Log("not_set_reward_type:"+param.ID);
			break;
		}
	}
}
