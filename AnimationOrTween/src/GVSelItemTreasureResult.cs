/*
 * Builds one row of a treasure-result list: a reward icon on the left, a flexible blank, then a
 * label with the reward's name and count. MakeContents reads the row's param, chooses the icon,
 * lays the widgets out in a horizontal WndSizer and creates them. CalcWidth and CalcHeight report
 * the row's fixed size.
 */
using UnityEngine;

public class GVSelItemTreasureResult : SelItemBase
{
	private const int WIDTH = 402;
	private const int HEIGHT = 88;
	private const int ICON_SIZE = 64;
	public GVSelItemTreasureResult()
	{
	}
	private void Start()
	{
		base.Start();
	}
	private void Update()
	{
		base.Update();
	}
	public override void OnCreate()
	{
		base.OnCreate();
	}
	public static int CalcWidth()
	{
		return WIDTH;
	}
	public static int CalcHeight()
	{
		return HEIGHT;
	}
	protected override void MakeContents()
	{
		GVSPItemTreasureResult param = this.GetParam<GVSPItemTreasureResult>();
		// With no param or no reward, the row is left empty.
		if (param == null)
		{
			return;
		}
		if (param.REWARD == null)
		{
			return;
		}
		string rewardName = DefsReward.GetRewardNameWithNum(param.REWARD.TYPE, param.REWARD.ID, param.REWARD.NUM, false);
		InfoWndSprite rewardIcon = DefsReward.GetRewardIcon(param.REWARD.TYPE, param.REWARD.ID, this);
		rewardIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
		InfoWndLbl nameLabel = new InfoWndLbl(rewardName, DefsCol.UI, MgrSystem.FS_W16, this);
		int blankWidth = 90;
		int posX = 10;
		int posY = 10;
		this.m_Sizer = new WndSizer();
		this.m_Sizer.BeginHorizontal();
		bool iconInserted = false;
		// Officer rewards, and items of category 6, get a face frame; every other case falls
		// through to the still sprite below.
		switch ((E_REWARD_TYPE)param.REWARD.TYPE)
		{
		case E_REWARD_TYPE.OFFICER:
		{
			S_FIX_CARD card = MgrGVFix.FindDataCard(param.REWARD.ID);
			// An unknown card id returns before anything is inserted, so the sizer begun above is
			// never created.
			if (card == null)
			{
				return;
			}
			InfoWnd infoWnd = new InfoWnd(0, 0, ICON_SIZE, ICON_SIZE, this);
			infoWnd.PARAM = new GVWPFFace(card.IMAGE_ID, card.RANK, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
			this.m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndFFace.CreateFunc), infoWnd);
			iconInserted = true;
			break;
		}
		case E_REWARD_TYPE.ITEM:
		{
			S_FIX_ITEM item = MgrGVFix.FindDataItem(param.REWARD.ID);
			if (item == null)
			{
				return;
			}
			if (item.CATEGORY == 6)
			{
				InfoWnd infoWnd2 = new InfoWnd(0, 0, ICON_SIZE, ICON_SIZE, this);
				// The item's POWER is passed in the slot that the officer case fills with RANK.
				infoWnd2.PARAM = new GVWPFFace(item.IMAGE_ID, item.POWER, 0, 0, true, false, E_BATTLE_SIDE.INVALID);
				this.m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndFFace.CreateFunc), infoWnd2);
				iconInserted = true;
			}
			break;
		}
		}
		if (!iconInserted)
		{
			InfoWndSprite infoWndSprite = DefsReward.GetRewardIcon(param.REWARD.TYPE, param.REWARD.ID, this);
			infoWndSprite.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
			infoWndSprite.X = 0;
			infoWndSprite.Y = 0;
			this.m_Sizer.Insert(new MgrWnd.CreateFunc(GVWndFStill.CreateFunc), infoWndSprite);
		}
		// A 90-pixel flexible blank separates the icon from the label.
		this.m_Sizer.InsertFlexHBlank(blankWidth);
		this.m_Sizer.BeginVertical();
		this.m_Sizer.Insert(new MgrWnd.CreateFunc(WndLbl.CreateFunc), nameLabel);
		this.m_Sizer.EndVertical();
		this.m_Sizer.EndHorizontal();
		// Places the content 10 pixels in from the row's top-left corner.
		this.m_Sizer.Create(posX, posY);
	}
}
