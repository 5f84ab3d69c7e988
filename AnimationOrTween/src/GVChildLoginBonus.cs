/*
 * Draws one login-bonus reward cell, whose bonus type and slot index come from the GVCPLoginBonus
 * parameter. OnCreate reads that slot's reward type, ID and count from parallel arrays and picks a
 * layout by bonus type. Each layout calls MakeIcon, and the standing type also adds a name label.
 * MakeIcon builds either a face icon or a still-framed item icon from master data, then attaches a
 * count display to it. The static size methods give the cell size per type, with 0 for a type they
 * do not list.
 */
using UnityEngine;

public class GVChildLoginBonus : ChildBase
{
	private const int LBL_X = 87;
	private const int LBL_Y = 12;

	private const int STAND_X = 10;
	private const int STAND_Y = 11;

	private const int INCEN_X = 16;
	private const int INCEN_Y = 16;

	private const int COMEBACK_X = 16;
	private const int COMEBACK_Y = 16;

	private const int OFFICER_ICON_SIZE = 70;

	private const int ICON_SIZE = 64;

	private const int NUM_POS_BTM_X = 8;
	private const int NUM_POS_BTM_Y = 8;


	public GVChildLoginBonus()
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
		GVCPLoginBonus sParam = GetParam<GVCPLoginBonus>();

		// INDEX selects the same position in all three reward arrays, so those arrays must be
		// parallel and long enough for it.
		int nIndex = sParam.INDEX;
		
		int nRewardType = sParam.FIX_BONUS.REWARDTYPE_ID[nIndex];
		int nRewardID = sParam.FIX_BONUS.REWARD_ID[nIndex];
		int nRewardCnt = sParam.FIX_BONUS.REWARD_CNT[nIndex];

		E_SYS_LOGIN_BONUS eType = sParam.BONUS_TYPE;
		switch( eType )
		{
			//インセ・ビギナーログインボーナス報酬表示.
			case E_SYS_LOGIN_BONUS.INCENTIVE:
			case E_SYS_LOGIN_BONUS.BEGINNER:
				{
					MakeIncenBonus( nRewardType, nRewardID, nRewardCnt );
				}
				break;

			//カムバックボーナス報酬表示.
			case E_SYS_LOGIN_BONUS.COMEBACK:
				{
					MakeComebackBonus( nRewardType, nRewardID, nRewardCnt );
				}
				break;

			//スタンディング報酬（SP）表示.
			case E_SYS_LOGIN_BONUS.STANDING:
				{
					MakeStandBonus( nRewardType, nRewardID, nRewardCnt );
				}
				break;

			// An unlisted type only logs an error and creates no reward icon, but base.OnCreate
			// still runs.
			default:
				Debug.LogError( "Add case : " + eType );
				break;
		}
		
		base.OnCreate();
	}
		
	// ---------------------------------------------------------
	public static int CalcWidth(E_SYS_LOGIN_BONUS eType)
	{
		// An unlisted type falls through with w still 0, which yields a zero-width cell.
		int w = 0;
		switch(eType)
		{
			case E_SYS_LOGIN_BONUS.INCENTIVE:	w = 109; break;
			case E_SYS_LOGIN_BONUS.COMEBACK:	w = 109; break;
			case E_SYS_LOGIN_BONUS.BEGINNER:	w = 109; break;
			case E_SYS_LOGIN_BONUS.STANDING:	w = 372; break;
		}
		return w;
	}
	// ---------------------------------------------------------
	public static int CalcHeight(E_SYS_LOGIN_BONUS eType)
	{
		int h = 0;
		switch(eType)
		{
			case E_SYS_LOGIN_BONUS.INCENTIVE:	h = 108; break;
			case E_SYS_LOGIN_BONUS.COMEBACK:	h = 108; break;
			case E_SYS_LOGIN_BONUS.STANDING:	h = 95; break;
			case E_SYS_LOGIN_BONUS.BEGINNER:	h = 108; break;
		}
		return h;
	}
	// ---------------------------------------------------------
	public static int CalcWidthStand()
	{
		// These fixed values match the cases in CalcWidth and CalcHeight, so a size change needs
		// editing in both places.
		return 372;
	}
	public static int CalcHeightStand()
	{
		return 95;
	}
	// ---------------------------------------------------------
	public static int CalcWidthIncen()
	{
		return 109;
	}
	public static int CalcHeightIncen()
	{
		return 108;
	}
	// ---------------------------------------------------------
	public static int CalcWidthComeback()
	{
		return 109;
	}
	public static int CalcHeightComeback()
	{
		return 108;
	}

	public static int CalcWidthBeginner()
	{
		return 109;
	}
	public static int CalcHeightBeginner()
	{
		return 108;
	}

	protected void MakeStandBonus(int nRewardType, int nRewardID, int nRewardCnt)
	{
		MakeIcon(nRewardType, nRewardID, nRewardCnt, STAND_X, STAND_Y, this);

		// The label sits to the right of the icon at LBL_X and shows the reward name together with
		// its count.
		MgrWnd.CreateLbl( new InfoWndLbl(MgrWnd.GetNewWindowID(), DefsReward.GetRewardNameWithNum(nRewardType, nRewardID, nRewardCnt, false), DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this ) );
	}

	protected void MakeIncenBonus( int nRewardType, int nRewardID, int nRewardCnt )
	{
		MakeIcon(nRewardType, nRewardID, nRewardCnt, INCEN_X, INCEN_Y, this);
	}
	protected void MakeComebackBonus( int nRewardType, int nRewardID, int nRewardCnt )
	{
		MakeIcon(nRewardType, nRewardID, nRewardCnt, COMEBACK_X, COMEBACK_Y, this);
	}
	protected void MakeIcon(int nRewardType, int nRewardID, int nRewardCnt, int _nX, int _nY, WndBase _parent)
	{
		//アイコンのタイプが艦であれば、正方形に整える必要が無いので.
		int nNumPosX = NUM_POS_BTM_X;
		// These are the offsets of the count overlay, placed relative to the icon; face icons
		// switch them to 1,1.
		int nNumPosY = NUM_POS_BTM_Y;

		//ここにアイテムIDが記録されていれば、艦タイプであるという判定にする.
		WndBase pChildIcon = null;;

		//報酬元が艦であれば.
		if( (int)E_REWARD_TYPE.OFFICER == nRewardType )
		{
			//艦IDからマスタデータを取得.
			S_FIX_CARD pCardFix = MgrGVFix.FindDataCard( nRewardID );

			//マスタデータの取得に失敗していれば終了.
			if( pCardFix == null )
			{
				// An unknown card ID returns before creating anything, so neither an icon nor a
				// count is shown.
				return;
			}

			//アイコン作成.
			pChildIcon = MgrWnd.CreateWindow<GVWndFFace>( new InfoWnd( _nX, _nY, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, _parent )
			{
				PARAM = new GVWPFFace( pCardFix.IMAGE_ID, pCardFix.RANK )
			}
			 );

			//数アンカー位置変更の為にアイコンタイプ情報の設定.
			nNumPosX = 1;
			// Face icons get a tighter anchor of 1,1 in place of 8,8.
			nNumPosY = 1;
		}
		//報酬元がアイテムであれば.
		else
		{
			// For any reward type other than ITEM, eIconType, nFace and nRank stay 0, and the icon
			// comes from DefsReward.GetRewardIcon.
			int nID = nRewardID;
			int eIconType = 0;
			int nFace = 0;
			int nRank = 0;

			//特殊リワードタイプ.
			if( E_REWARD_TYPE.ITEM == (E_REWARD_TYPE)nRewardType )
			{
				//報酬元からマスタデータを取得.
				S_FIX_ITEM pItemFix = MgrGVFix.FindDataItem( nID );
				
				//マスタデータの取得に失敗していれば終了.
				if( pItemFix == null )
				{
					// A missing item record ends the method with no icon and no count.
					return;
				}

				//アイテムタイプを艦タイプ判定用に入れとく.
				eIconType	= pItemFix.CATEGORY;
				// Rank and image come from the item record and are used when its category selects
				// a face icon.
				nRank			= pItemFix.POWER;
				nFace		= pItemFix.IMAGE_ID;
			}

			//アイコンタイプが艦タイプであれば.
			InfoWnd pIcon = null;
			// The item category is compared with the OFFICER reward value to decide whether a face
			// icon is drawn.
			if( (int)E_REWARD_TYPE.OFFICER == eIconType )
			{
				//アイコン作成.
				pIcon = new InfoWnd( 0, 0, OFFICER_ICON_SIZE, OFFICER_ICON_SIZE, _parent );
				pIcon.PARAM = new GVWPFFace( nFace, nRank );

				//数アンカー位置変更の為にアイコンタイプ情報の設定.
				nNumPosX = 1;
				nNumPosY = 1;
			}
			//艦タイプでなければ
			else
			{
				//アイテムのアイコン取得
				pIcon = DefsReward.GetRewardIcon(nRewardType, nID, _parent);

				// PARAM設定
				GVWPFStill param = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
				pIcon.PARAM = param;
			}

			//アイコン取得の失敗を確認
			if( pIcon == null )
			{
				return;
			}

			//アイコン作成
			int nSize = ( (int)E_REWARD_TYPE.OFFICER == eIconType ) ? OFFICER_ICON_SIZE : ICON_SIZE;
			// Face icons are OFFICER_ICON_SIZE (70) square and other icons are ICON_SIZE (64),
			// both placed at the given position.
			pIcon.SetRect( _nX, _nY, nSize, nSize );

			if( (int)E_REWARD_TYPE.OFFICER == eIconType )
			{
				// The created window is kept in pChildIcon so the count display can be attached to
				// it as its parent.
				pChildIcon = GVWndFFace.CreateFunc(pIcon);
			}
			else
			{
				pChildIcon = GVWndFStill.CreateFunc(pIcon);
			}
		}

		//数表示.
		MgrWnd.CreateWindow<GVChildNumberDisplay>( new InfoWndRB( MgrWnd.GetNewWindowID(), nNumPosX, nNumPosY, GVChildNumberDisplay.CalcWidth( nRewardCnt ), GVChildNumberDisplay.CalcHeight( nRewardCnt ), pChildIcon )
		{
			CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE,
			PARAM			 	= nRewardCnt
		}
		);
	}
}
