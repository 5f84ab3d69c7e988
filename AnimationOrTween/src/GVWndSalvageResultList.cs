using System.Collections.Generic;
using UnityEngine;

public class GVWndSalvageResultList : WndBase
{
	private const int MAX_ROW = 1;
	
	private const int MAX_LEVEL_ROW = 5;
	
	/// <summary>
	/// The values continue from 22, so CLOSE is 23, UNLOCK is 24, DESTROY is 25 and UPDATE is 26;
	/// the button handlers below post 23, 24 and 25, which are these values.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		CLOSE,
		UNLOCK,
		DESTROY,
		UPDATE
	}
	
	private int m_nCurrentRuinID;
	
	private int m_nLevel;
	
	private GVWPTreasureMapMinimalData m_rTreasureMapDetail;
	
	/// <summary>
	/// Each instance takes fresh window IDs when it is constructed; MakeButtons gives them to the
	/// buttons it creates and maps them to handlers with RegCommand.
	/// </summary>
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	
	private int ID_BTN_OPEN_TREASURE_BOX = MgrWnd.GetNewWindowID();
	
	private int ID_BTN_DESTROY = MgrWnd.GetNewWindowID();
	
	private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
	
	private int ID_PRODUCT_DIG = MgrWnd.GetNewWindowID();
	
	public GVWndSalvageResultList()
	{
	}
	
	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}
	
	/// <summary>
	/// The parameter is kept in m_rTreasureMapDetail, and all child labels, reward rows and buttons
	/// are built before base.OnCreate runs.
	/// </summary>
	public override void OnCreate()
	{
		GVWPTreasureMapMinimalData param = GetParam<GVWPTreasureMapMinimalData>();
		m_rTreasureMapDetail = param;
		CreateSalvageResult(param);
		base.OnCreate();
	}
	
	/// <summary>
	/// The window is a fixed 560 by 360; calls to CalcWidth() and CalcHeight() without arguments in
	/// this class use these hiding versions, not the base ones.
	/// </summary>
	public static new int CalcWidth()
	{
		return 560;
	}
	
	public static new int CalcHeight()
	{
		return 360;
	}
	
	/// <summary>
	/// The width is 438 for every list type; only the height differs, 483 for RUIN_SELECT and 503
	/// otherwise.
	/// </summary>
	public static int CalcWidth(E_LIST_RTS _eType)
	{
		if (_eType == E_LIST_RTS.RUIN_SELECT)
		{
			return 438;
		}
		return 438;
	}
	
	public static int CalcHeight(E_LIST_RTS _eType)
	{
		if (_eType == E_LIST_RTS.RUIN_SELECT)
		{
			return 483;
		}
		return 503;
	}
	
	public static int CalcBtnMargin()
	{
		return MgrGVAtlas.HeightBtn(7) - 4;
	}
	
	protected void CreateSalvageResult(GVWPTreasureMapMinimalData _rParam)
	{
		int nLabelY = 5;
		int nRewardY = 19 + 32 + 20;
		int nTier = 0;
		// Small kinds map to tier 1, middle kinds to tier 2, and large or famous kinds to tier 3;
		// any other kind leaves nTier at 0 for the lookup.
		switch ((E_SEA_SEARCH_TREASURE_KIND)_rParam.TREASURE_KIND)
		{
			case E_SEA_SEARCH_TREASURE_KIND.SMALL_TREASURE_BOX:
			case E_SEA_SEARCH_TREASURE_KIND.SMALL_SHIP:
				nTier = 1;
				break;
			case E_SEA_SEARCH_TREASURE_KIND.MIDDLE_TREASURE_BOX:
			case E_SEA_SEARCH_TREASURE_KIND.MIDDLE_SHIP:
				nTier = 2;
				break;
			case E_SEA_SEARCH_TREASURE_KIND.LARGE_TREASURE_BOX:
			case E_SEA_SEARCH_TREASURE_KIND.LARGE_SHIP:
			case E_SEA_SEARCH_TREASURE_KIND.FAMOUS_SHIP:
				nTier = 3;
				break;
		}
		S_FIX_TREASURE_UNLOCK sFixTreasureUnlock = MgrGVFix.FindDataTreasureUnlock(nTier);
		// With no unlock data for the tier, the method returns before the header, labels, reward
		// row and buttons are created, so the window has no buttons to close it.
		if (sFixTreasureUnlock == null)
		{
			return;
		}
		Debug.Log("rFixTreasureUnlock.DURABILITY" + sFixTreasureUnlock.DURABILITY);
		int nDurability = sFixTreasureUnlock.DURABILITY;
		string strKeyName = null;
		List<S_FIX_ITEM> itemArrayFromCategory = MgrGVFix.GetArrayItem().GetItemArrayFromCategory(9);
		// The key item is the first TREASURE_UNLOCK item whose POWER equals the tier's DURABILITY.
		// If none matches, strKeyName stays null and is passed to the warning message as is.
		foreach (S_FIX_ITEM item in itemArrayFromCategory)
		{
			if (item != null)
			{
				if (item.POWER == nDurability)
				{
					strKeyName = item.NAME;
					break;
				}
			}
		}
		CreateHeader(this);
		int nPointID = MgrGVPlayer.FLEET.POINT_ID;
		int nTreasureKind = _rParam.TREASURE_KIND;
		// The key count is fixed at 1 and is shown in the first warning as the text "1".
		int nKeyCount = 1;
		string strQuestion = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_YESNO);
		string strWarning1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_WARNINIG_1, new object[2]
		{
			strKeyName,
			nKeyCount.ToString()
		});
		string strWarning2 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_WARNINIG_2);
		string strPlace = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_PLACE);
		int fS_W = MgrSystem.FS_W16;
		// Labels stack from nLabelY: y = 5, 30, 50 and 70. The reward row starts just below, at nRewardY =
		// 71.
		InfoWndLblC lblQuestion = new InfoWndLblC(strQuestion, DefsCol.UI, 0, nLabelY, fS_W, this);
		MgrWnd.CreateLbl(lblQuestion);

		InfoWndLblC lblWarning1 = new InfoWndLblC(strWarning1, DefsCol.UI_RED, 0, nLabelY + 25, fS_W, this);
		MgrWnd.CreateLbl(lblWarning1);

		InfoWndLblC lblWarning2 = new InfoWndLblC(strWarning2, DefsCol.UI_RED, 0, nLabelY + 25 + 20, fS_W, this);
		MgrWnd.CreateLbl(lblWarning2);

		InfoWndLblC lblPlace = new InfoWndLblC(strPlace, DefsCol.UI_RED, 0, nLabelY + 25 + 20 + 20, fS_W, this);
		MgrWnd.CreateLbl(lblPlace);

		// The reward row is half the window width, 280, and is centred at x = (560 - 280) / 2 =
		// 140.
		int nRowW = CalcWidth() / 2;
		int nRowH = GVSelItemReward.CalcHeight();
		// The loop runs once with i = 0, so only the branch that builds the reward from 32 and
		// nTier is taken, and the row sits at y = 71.
		for (int i = 0; i < 1; i++)
		{
			InfoWnd infoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), (CalcWidth() - nRowW) / 2, nRewardY + nRowH * i, nRowW, nRowH, this);
			GVSPItemReward gVSPItemReward = null;
			if (i == 0)
			{
				gVSPItemReward = new GVSPItemReward(32, nTier);
			}
			else
			{
				gVSPItemReward = new GVSPItemReward(0, 0);
			}
			gVSPItemReward.SetShift(i);
			gVSPItemReward.SetEnable(false);
			infoWnd.PARAM = gVSPItemReward;
			MgrWnd.CreateWindow<GVSelItemReward>(infoWnd);
		}
		MakeButtons();
	}
	
	protected void CreateHeader(WndBase rParent)
	{
		string mes = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK);
		// The title width is estimated at 30 per character. For a 10-character title, nHalfTitleW
		// is 150, so the label starts at x = 280 - 150 = 130. Both icon sprites are placed at x =
		// 430, y = 20.
		int nHalfTitleW = mes.Length * 30 / 2;
		int nCenterX = CalcWidth() / 2;
		int fS_W = MgrSystem.FS_W30;
		fS_W = MgrSystem.FS_W26;
		MgrWnd.CreateSpr(new IWIconSprR(MgrWnd.GetNewWindowID(), 58, nCenterX + nHalfTitleW, 20, rParent));
		MgrWnd.CreateLbl(new InfoWndLbl(mes, DefsCol.UI, nCenterX - nHalfTitleW, 14, fS_W, rParent));
		MgrWnd.CreateSpr(new IWIconSpr(MgrWnd.GetNewWindowID(), 59, nCenterX + nHalfTitleW, 20, rParent));
	}
	
	protected void MakeButtons()
	{
		GVWPTreasureMapMinimalData param = GetParam<GVWPTreasureMapMinimalData>();
		// From left to right the buttons are force open, key unlock and close, all on one row.
		int nDestroyX = 31;
		int nUnlockX = 203;
		int nCloseX = 373;
		// The row position comes from CalcHeight() - 60 = 300, adjusted by GVWndComBtn.ComY.
		int argPosY = GVWndComBtn.ComY(CalcHeight() - 60);
		InfoWnd destroyBtnInfo = new InfoWnd(ID_BTN_DESTROY, nDestroyX, argPosY, 0, 0, this);
		string strDestroy = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_FORCE);
		destroyBtnInfo.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strDestroy);
		GVWndComBtn.CreateFunc(destroyBtnInfo);
		InfoWnd unlockBtnInfo = new InfoWnd(ID_BTN_OPEN_TREASURE_BOX, nUnlockX, argPosY, 0, 0, this);
		string strUnlock = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_KEY);
		unlockBtnInfo.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strUnlock);
		GVWndComBtn.CreateFunc(unlockBtnInfo);
		
			GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, nCloseX, argPosY, 0, 0, this)
			{
				PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE))
			});
		
		// The IDs must match the ones given to the buttons above, or the presses reach no handler.
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		RegCommand(ID_BTN_OPEN_TREASURE_BOX, FUNC_BTN_UNLOCK);
		RegCommand(ID_BTN_DESTROY, FUNC_BTN_DESTROY);
	}
	
	/// <summary>
	/// Only command type 0 is handled. The handler destroys the window and posts CLOSE (23) under
	/// its own ID, and it returns true to mark the command as consumed. Other types return false.
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == 0)
		{
			Destroy();
			PostCommand(ID, 23, null);
			return true;
		}
		return false;
	}
	
	protected bool FUNC_BTN_UNLOCK(int _type, object _param)
	{
		if (_type == 0)
		{
			Destroy();
			PostCommand(ID, 24, null);
			return true;
		}
		return false;
	}
	
	protected bool FUNC_BTN_DESTROY(int _type, object _param)
	{
		if (_type == 0)
		{
			Destroy();
			PostCommand(ID, 25, null);
			return true;
		}
		return false;
	}
}
