/*
 * Draws a small day cell for a login bonus with the day number, an optional check mark and, on
 * special days, a reward icon. The number label moves left when SP_BONUS is set. In that case the
 * reward at INDEX is drawn to the right as a 48-pixel still-framed icon. CalcWidth widens the cell
 * for special days.
 */
using UnityEngine;

public class GVChildLoginBonusSmall : ChildBase
{
	private const int LBL_X = 87;
	private const int LBL_Y = 12;

	private const int SP_X = 10;
	private const int SP_Y = 11;

	public GVChildLoginBonusSmall()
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

	public override void OnCreate()
	{
		GVCPLoginBonusSmall sParam = GetParam<GVCPLoginBonusSmall>();
		int nOfs = 0;
		// スペシャル時は位置を変える
		if(sParam.SP_BONUS)
		{
			// Special cells shift the number 27 pixels left, which frees room for the reward icon.
			nOfs = -27;
		}
		// 番号
		MgrWnd.CreateLbl(new InfoWndLblC(sParam.INDEX.ToString(), DefsCol.UI, nOfs, 0, MgrSystem.FS_W20, this));

		// チェックがついていれば
		if(sParam.CHECK == true)
		{
			MakeCheck();
		}

		// スペシャル時はアイコン
		if( sParam.SP_BONUS && (sParam.FIX_BONUS != null))
		{
			// INDEX is converted with Util.IDtoIDX before it is used to index the arrays, while
			// the label shows INDEX unconverted.
			int nIdx = Util.IDtoIDX(sParam.INDEX);
			int nType = sParam.FIX_BONUS.REWARDTYPE_ID[nIdx];
			int nRewardID = sParam.FIX_BONUS.REWARD_ID[nIdx];

			InfoWndSprite pRewardIcon = DefsReward.GetRewardIcon(nType, nRewardID, this);

			pRewardIcon.SetRect(0, 0, 48, 48);

			pRewardIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
			// The icon lands at x = 52 and y = 4.
			pRewardIcon.X = SP_X + 42;
			pRewardIcon.Y = SP_Y - 7;

			//フレーム作成
			GVWndFStill.CreateFunc(pRewardIcon);
		}
		base.OnCreate();
	}

	// ---------------------------------------------------------
	public static int CalcWidth( bool bIsSpecial = false )
	{
		if( bIsSpecial )
		{
			// Special cells are SP_X + 102 = 112 wide, against 62 for normal cells.
			return SP_X + 102;
		}

		return 62;
	}
	// ---------------------------------------------------------
	public static int CalcHeight()
	{
		return 62;
	}

	public void MakeCheck()
	{
		//アイコン作成
		IWIconSpr_SP icon = new IWIconSpr_SP(60, 1, 1, this);
		// The check sprite is created as a SLAVE child of this cell.
		icon.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

		MgrWnd.CreateSpr(icon);
	}
}
