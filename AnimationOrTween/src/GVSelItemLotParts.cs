/*
 * Builds one row of an item-lottery list window from a GVSPItemLotParts parameter, using one of
 * two layouts chosen by its MODE. NORMAL mode creates an image sprite plus name, rarity and
 * comment labels and arranges them with a WndSizer. NAME_ONLY mode places name, keyword, rarity
 * and probability labels at fixed offsets. The sprite is created under the window ID held in
 * ID_STILL, and OnAppear later looks that window up by the same ID to scale it and play a sound.
 * The static CalcWidth and CalcHeight methods give the row size for each mode.
 */
using UnityEngine;

public class GVSelItemLotParts : SelItemBase
{
	private const int FONT_SIZE = 20;
	/// <summary>
	/// Each instance takes a fresh window ID when it is constructed. The still image is created
	/// with this ID and OnAppear finds it again through it, so both places must use this field.
	/// </summary>
	private int ID_STILL = MgrWnd.GetNewWindowID();

	public GVSelItemLotParts()
	{
	}

	public new void Start()
	{
		base.Start();
	}

	public new void Update()
	{
		base.Update();
	}

	protected override void MakeContents()
	{
		GVSPItemLotParts pItemLotParts = GetParam<GVSPItemLotParts>();
		// A MODE outside these two cases builds no contents, yet ChangeBack still runs below.
		switch( pItemLotParts.MODE ) {
		case GVSPItemLotParts.E_MODE.NORMAL :
			MakeGachaResult();
		break;
		case GVSPItemLotParts.E_MODE.NAME_ONLY :
			MakeNameOnly();
		break;
		}
		ChangeBack();
	}

	// 演出の開始
	protected override void OnAppear()
	{
		// The null check skips the scale animation and the sound when Find yields nothing that is
		// a GVWndFStill, as can happen in NAME_ONLY mode, which builds no still with this ID.
		GVWndFStill pWndFStill = MgrWnd.Find( ID_STILL ) as GVWndFStill;
		if( pWndFStill != null ) {
			pWndFStill.ScaleAnime( 1.15f, 0.5f );
			MgrGVSE.Play( E_SE.MARKET, 1f );
		}
	}

	public static int CalcWidth()
	{
		return( 338 );
	}
	public static int CalcHeight()
	{
		return( 73 );
	}
	/// <summary>
	/// Modes other than NORMAL (422 by 91) and NAME_ONLY (555 by 40) fall back to the 338 by 73
	/// size of the parameterless overloads.
	/// </summary>
	public static int CalcWidth( GVSPItemLotParts.E_MODE eMode )
	{
		switch( eMode ) {
		case GVSPItemLotParts.E_MODE.NORMAL :
			return( 422 );
		case GVSPItemLotParts.E_MODE.NAME_ONLY :
			return( 555 );
		}
		return( CalcWidth() );
	}
	public static int CalcHeight( GVSPItemLotParts.E_MODE eMode )
	{
		switch( eMode ) {
		case GVSPItemLotParts.E_MODE.NORMAL :
			return( 91 );
		case GVSPItemLotParts.E_MODE.NAME_ONLY :
			return( 40 );
		}
		return( CalcHeight() );
	}
	protected void MakeGachaResult()
	{
		int nImageWidth = 62;
		int nImageHeight = 62;

		GVSPItemLotParts pItemLotParts = GetParam<GVSPItemLotParts>();

		IWShipSpr pIWShip = null;
		IWShipPartSpr pIWShipPart = null;
		IWIconSpr pIWIcon = null;

		string strName = string.Empty;
		string strComment = string.Empty;
		string strRarityKeyword = string.Empty;
		string strRarity = string.Empty;

		// BLUEPRINT looks up the blueprint and then its ship for the image, name and description.
		// MATERIAL uses a fixed icon and shows PART_ID as an amount. Every other kind is looked up
		// as a ship part.
		switch( ( E_REWARD_TYPE )pItemLotParts.PART_KIND ) {
		case E_REWARD_TYPE.BLUEPRINT : {
			S_FIX_BLUE_PRINT pBluePrint = MgrGVFix.FindDataBluePrint( pItemLotParts.PART_ID );
			S_FIX_SHIP_BASE pShip = MgrGVFix.FindDataShipBase( pBluePrint.SHIP_ID );
			pIWShip = new IWShipSpr(
				ID_STILL,
				pShip.IMAGE_ID,
				0,
				0,
				nImageWidth,
				nImageHeight,
				this
			);
			pIWShip.PARAM = new GVWPFStill (
				GVWPFStill.E_FRAME.NONE,
				true,
				0
			);
			strName = pShip.NAME;
			strComment = pShip.EXP;
			strRarityKeyword = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_RARITY );
			strRarity = pBluePrint.RARITY.ToString();
		}
		break;
		case E_REWARD_TYPE.MATERIAL : {
			pIWIcon = new IWIconSpr(
				ID_STILL,
				208,
				0,
				0,
				this
			);
			pIWIcon.PARAM = new GVWPFStill (
				GVWPFStill.E_FRAME.NONE,
				true,
				0
			);
			strName = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_MATERIALS );
			strRarityKeyword = MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_COUNT );
			// For materials PART_ID is the count, so a PART_ID of 30 shows "30" next to the count
			// label instead of a rarity.
			strRarity = pItemLotParts.PART_ID.ToString();
		}
		break;
		default : {
			S_FIX_SHIP_PARTS pParts = MgrGVFix.FindDataShipParts( pItemLotParts.PART_ID );
			pIWShipPart = new IWShipPartSpr(
				ID_STILL,
				pParts.IMAGE_ID,
				0,
				0,
				nImageWidth,
				nImageHeight,
				this
			);
			pIWShipPart.PARAM = new GVWPFStill (
					GVWPFStill.E_FRAME.NONE,
					true,
					0
				);
			strName = pParts.NAME;
			strComment = pParts.COMMENTS;
			strRarityKeyword = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_RARITY );
			strRarity = pParts.RARITY.ToString();
		}
		break;
		}

		InfoWndLbl pLblName = new InfoWndLbl(
			strName,
			DefsCol.UI,
			MgrSystem.FS_W16,
			this
		);
		InfoWndLbl pLblComment = new InfoWndLbl(
			strComment,
			DefsCol.UI,
			MgrSystem.FS_W16,
			this
		);
		pLblComment.PARAM = new GVWPTextArea( 16, -20 );
		InfoWndLbl pLblRarityKeyword = new InfoWndLbl(
			strRarityKeyword,
			DefsCol.UI,
			MgrSystem.FS_W16,
			this
		);
		InfoWndLbl pLblRarity = new InfoWndLbl(
			strRarity,
			DefsCol.UI,
			MgrSystem.FS_W16,
			this,
			MgrWnd.E_INNER_PIVOT.RIGHT
		);

		// The layout puts the image on the left and one blank column after it, then a vertical
		// stack with the name, keyword and rarity row above the comment text area.
		m_Sizer = new WndSizer();
		//----
		m_Sizer.BeginHorizontal();
		// This switch must pick the same case as the one above, because only the sprite built
		// there is non-null. Inserting a different sprite would pass null to the sizer.
		switch( ( E_REWARD_TYPE )pItemLotParts.PART_KIND ) {
		case E_REWARD_TYPE.BLUEPRINT : {
			m_Sizer.Insert(
				GVWndFStill.CreateFunc,
				pIWShip
			);
		}
		break;
		case E_REWARD_TYPE.MATERIAL : {
			m_Sizer.Insert(
				GVWndFStill.CreateFunc,
				pIWIcon
			);
		}
		break;
		default : {
			m_Sizer.Insert(
				GVWndFStill.CreateFunc,
				pIWShipPart
			);
		}
		break;
		}
		//----
		m_Sizer.InsertHBlank( 1 );
		//----
		m_Sizer.BeginVertical();
		//----
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(
			WndLbl.CreateFunc,
			pLblName
		);
		m_Sizer.InsertFlexHBlank( 321 );
		m_Sizer.Insert(
			WndLbl.CreateFunc,
			pLblRarityKeyword
		);
		m_Sizer.InsertFlexHBlank( 400 );
		m_Sizer.Insert(
			WndLbl.CreateFunc,
			pLblRarity
		);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertVBlank( 5 );
		m_Sizer.Insert(
			GVWndTextArea.CreateFunc,
			pLblComment
		);
		//----
		m_Sizer.EndVertical();
		//----
		m_Sizer.EndHorizontal();
		m_Sizer.Create( 11, 10 );
	}
	protected void MakeNameOnly()
	{
		GVSPItemLotParts pItemLotParts = GetParam<GVSPItemLotParts>();

		string strName = string.Empty;
		string strRarityKeyword = string.Empty;
		string strRarity = string.Empty;
		// PROB is formatted with two decimals and the percent message is appended, so 12.5 becomes
		// "12.50" followed by that message.
		string strProbability = ( pItemLotParts.PROB ).ToString( "0.00" ) + MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PERCENT );

		switch( ( E_REWARD_TYPE )pItemLotParts.PART_KIND ) {
		case E_REWARD_TYPE.BLUEPRINT : {
			S_FIX_BLUE_PRINT pBluePrint = MgrGVFix.FindDataBluePrint( pItemLotParts.PART_ID );
			S_FIX_SHIP_BASE pShip = MgrGVFix.FindDataShipBase( pBluePrint.SHIP_ID );
			strName = pShip.NAME + pBluePrint.RANK_NAME;
			strRarity = pBluePrint.RARITY.ToString();
			strRarityKeyword = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PLANS );
		}
		break;
		case E_REWARD_TYPE.MATERIAL : {
			strName = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_MATERIALS );
			strRarity = pItemLotParts.PART_ID.ToString();
			strRarityKeyword = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_MATERIALS );
		}
		break;
		default : {
			S_FIX_SHIP_PARTS pParts = MgrGVFix.FindDataShipParts( pItemLotParts.PART_ID );
			strName = pParts.NAME;
			strRarity = pParts.RARITY.ToString();
			// For ship parts, the keyword column shows the part's kind name instead of a rarity
			// heading.
			strRarityKeyword = S_INFO_SHIP_PART.GetKindName( pParts.KIND );
		}
		break;
		}
		// Labels are placed directly by offsets instead of through a sizer. The third constructor
		// argument steps through 20, 250, 370 and 525 across the row, while the fourth stays 10
		// for all four labels. The last label is right-pivoted at 525, which ends the row near
		// this mode's width of 555.
		int X = 10, Y = FONT_SIZE;
		int KEYWORD_X = 250;
		int RARITY_X = 370;
		int RARITY_VALUE_X = 525;
		InfoWndLbl pName = new InfoWndLbl( strName, DefsCol.UI, Y, X, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( pName );
		InfoWndLbl pKeyword = new InfoWndLbl( strRarityKeyword, DefsCol.UI, KEYWORD_X, X, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( pKeyword );
		InfoWndLbl pRarity = new InfoWndLbl( strRarity, DefsCol.UI, RARITY_X, X, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( pRarity );
		InfoWndLbl pRarityValue = new InfoWndLbl( strProbability, DefsCol.UI,
			RARITY_VALUE_X, X, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		WndLbl.CreateFunc( pRarityValue );
	}
}
