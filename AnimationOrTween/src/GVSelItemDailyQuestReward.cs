/*
 * Builds one row of a daily quest reward list with three parts. A numbered box shows the reward's
 * order, and a text line names each reward in the master record with its count. A completion stamp
 * appears once enough quests are cleared. The size is fixed at 440 by 52, and the layer button is
 * made only when the parameter asks for it.
 */
using UnityEngine;

public class GVSelItemDailyQuestReward : SelItemBase
{

	const int X_ORDER_MARK = 10;
	/// <summary>
	/// X_REWARD_INFO is 48 and X_COMPLETE is 135, both measured from the row's left edge.
	/// </summary>
	const int X_REWARD_INFO = X_ORDER_MARK + 38;
	const int X_COMPLETE = X_ORDER_MARK + 38 + 87;
	const int Y_ORDER_MARK = 10;
	const int Y_REWARD_INFO = 10;
	const int Y_COMPLETE = 0;
	const int ICON_W = 40;
	const int ICON_H = 40;
	
	public GVSelItemDailyQuestReward() : base()
	{
	}
	
	// Use this for initialization
	public void Start()
	{
	}
	
	// Update is called once per frame
	public void Update()
	{
		base.Update();
	}

	public static int CalcWidth()
	{
		return 440;
	}

	public static int CalcHeight()
	{
		return 52;
	}

	protected override void MakeContents()
	{
		GVSPItemDailyQuestReward pdata = GetParam<GVSPItemDailyQuestReward>();

		// IDセット済み(詳細で利用)
		SetParam((object)pdata.REWARD_ID);
		SetParam((object)pdata.ORDER);
		SetParam((object)pdata.CLEAR_CNT);

		// 報酬ID
		S_FIX_DAILY_QUEST_REWARD data = MgrGVFix.FindDataDailyQuestReward( pdata.REWARD_ID );
		// The three values are stored before the lookup, so they stay set even when the reward
		// record is missing and nothing is drawn.
		if( data == null ) { return; }

		// 報酬表示
		{
			// 達成ボックス背景
			int box_pos_x = 3;
			int box_pos_y = 6;
			int box_icon_w = 36;
			int box_icon_h = 36;
			IWBtnSpr box = new IWBtnSpr((int)E_SYS_BTN.GENERIC_SQU,
											box_pos_x, box_pos_y,
											box_icon_w, box_icon_h,
											this);
			box.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase box_sp = MgrWnd.CreateSpr(box);
			
			// 達成ボックス数値
			int mark_icon_w = 18;
			int mark_icon_h = 18;
			// ORDER picks the mark sprite counting from NUM_1, so ORDER 1 uses NUM_1
			// itself; ORDER must be 1 or more.
			IWIconSprC mark = new IWIconSprC(MgrWnd.GetNewWindowID(),
																   (int)E_SYS_ICON.NUM_1 + pdata.ORDER - 1,
																   -1, -1, mark_icon_w, mark_icon_h,
																   box_sp);
			MgrWnd.CreateSpr(mark);
			
			// 報酬種類・数文言
			string msg = string.Empty;
			{
				string str;
				for( int i = 0; i < data.ITEM_TYPE_ARRAY.Length; i++)
				{
					str = null;
					
					// Counts above 1 use the name-with-number form, while a count of 1 or less
					// shows the name only. Names that come back empty are left out of the text.
					if( data.ITEM_NUM_ARRAY[i] > 1 )
					{
						str = DefsReward.GetRewardNameWithNum( data.ITEM_TYPE_ARRAY[i], data.ITEM_ID_ARRAY[i], data.ITEM_NUM_ARRAY[i], true );
					}
					else
					{
						str = DefsReward.GetRewardName( data.ITEM_TYPE_ARRAY[i], data.ITEM_ID_ARRAY[i], true );
					}
					
					if( str != string.Empty )
					{
						// 先頭以外は"、"区切り
						if( i > 0 )
						{
							msg += MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERIOD );
						}
						
						msg += str;
					}
				}
			}

			InfoWndLbl reward_num_txt = new InfoWndLbl(msg, DefsCol.UI,
														X_REWARD_INFO, Y_REWARD_INFO,
														MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl( reward_num_txt );
		}

		// 達成文言
		if( pdata.ORDER <= pdata.CLEAR_CNT )
		{
			IWIconSprR complete = new IWIconSprR((int)E_SYS_ICON.QUEST_COMPLETE,
																		 X_COMPLETE, Y_COMPLETE,
																		 this);

			complete.SetRect( X_COMPLETE, Y_COMPLETE, 102, 52 );
			complete.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateSpr( complete );
		}
	}

	public int GetRewardID()
	{
		GVSPItemDailyQuestReward pdata = GetParam<GVSPItemDailyQuestReward>();
		return (int)pdata.ID;
	}

	protected override void MakeLayerButton()
	{
		GVSPItemDailyQuestReward param = this.GetParam<GVSPItemDailyQuestReward>();
		// When MAKELAYER is false no button layer is created.
		if( param.MAKELAYER )
		{
			base.MakeLayerButton();
		}
		return;
	}

}
