/*
 * Runs a three-step screen for feeding material cards into one target card: a target list, a
 * material page, and a result stage. m_eFlow selects the step, and Rebuild tears down and redraws
 * the matching page. Button, list and combo handlers registered in OnCreate change the shared
 * state: the target UID, m_arEditList of chosen slots, m_arMaterialList of candidates with their
 * NUM counts, the filters and the view mode. Each handler then sets m_bInvalidate. The decide
 * button builds a confirmation popup from ordered checks; a yes sends the request. The success
 * callback reloads player data, records the result and moves to RESULT, which shows the product
 * page and then the result window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Ionic.Zlib;


public class GVWndCharaBring : WndBase
{
	/// <summary>
	/// Window IDs come from MgrWnd.GetNewWindowID as the instance is built; OnCreate binds them to
	/// handlers with RegCommand, and Rebuild finds and destroys children by these same values.
	/// </summary>
	private int		ID_WND_TARGET_OFFICER		= MgrWnd.GetNewWindowID( );
	private int		ID_WND_MATERIAL_LIST		= MgrWnd.GetNewWindowID( );
	private int		ID_WND_RESULT				= MgrWnd.GetNewWindowID( );
	private int		ID_WND_MATERIAL_SELECTED	= MgrWnd.GetNewWindowID( );
	private int		ID_WND_PRODUCT				= MgrWnd.GetNewWindowID( );
	private int		ID_WND_POPUP				= MgrWnd.GetNewWindowID( );
	private int		ID_LIST_OFFICER				= MgrWnd.GetNewWindowID( );
	private int		ID_LIST_MATERIAL			= MgrWnd.GetNewWindowID( );
	private int		ID_CHILD_DETAIL				= MgrWnd.GetNewWindowID( );

	private int		ID_BTN_TARGET_EDIT			= MgrWnd.GetNewWindowID( );
	private int		ID_BTN_MATERIAL_LIST_RESET	= MgrWnd.GetNewWindowID( );
	private int		ID_BTN_CHARA_BRING_DECIDE	= MgrWnd.GetNewWindowID( );

	private int		ID_COMBO_TARGET_TYPE_FILTER		= MgrWnd.GetNewWindowID( );
	private int		ID_COMBO_TARGET_SORTING			= MgrWnd.GetNewWindowID( );
	private int		ID_COMBO_MATERIAL_LV_FILTER		= MgrWnd.GetNewWindowID( );
	private int		ID_COMBO_MATERIAL_RARITY_FILTER	= MgrWnd.GetNewWindowID( );
	private int		ID_COMBO_MATERIAL_SORTING		= MgrWnd.GetNewWindowID( );

	private int		ID_LBL_HINT				= MgrWnd.GetNewWindowID( );
	private int		ID_LBL_PRICE			= MgrWnd.GetNewWindowID( );
	/// <summary>
	/// Holds the right-aligned cost number, separate from the caption label under ID_LBL_PRICE.
	/// </summary>
	private int		ID_LBL_PRIVE_VAL		= MgrWnd.GetNewWindowID( );

	/* エディットモード時のソート */
	private S_LIST_CARD.E_SORTING	m_eTargetSorting		= S_LIST_CARD.E_SORTING.CAPTAIN;
	/// <summary>
	/// Applied to both the commission list and the homebase list in TargetSelectionPage.
	/// </summary>
	private S_LIST_CARD.E_FILTER	m_eTargetTypeFilter;
 
	/// <summary>
	/// Passed to S_LIST_CARD.GetSortedList for the candidates; its two skill values also trigger
	/// the same-skill-first reordering in MaterialSelectionPage.
	/// </summary>
	private S_LIST_CARD.E_SORTING	m_eMaterialSorting;
	/// <summary>
	/// Read as an int and shifted up by one for UR targets in MaterialSelectionPage, so its member
	/// names do not map one to one onto the rarity cut applied.
	/// </summary>
	private E_RARITY_FILTER			m_eMaterialRarityFilter;

	/// <summary>
	/// 1 hides non-skill cards at LV 2 or higher, 2 keeps only NP cards, 3 keeps only skill cards,
	/// 4 drops cards with any SKILL as well as all NP and skill cards; other values add no cut.
	/// </summary>
	private int						m_nMaterialLv2Filter	= 1;

	/// <summary>
	/// Recomputed on each material page draw from the target's fix-data rare rank (10 or more).
	/// </summary>
	private bool					m_bTargetIsUR;
	/// <summary>
	/// UIDs placed in the material slots, in order; the add paths stop at Y_BASE (10). A counted NP
	/// or skill card appears once per slot it fills, so one UID can repeat.
	/// </summary>
	private List<S_INFO_UID>		m_arEditList;
	/// <summary>
	/// Candidate materials rebuilt by InitData. Picking a card lowers its NUM or removes the entry,
	/// and removing it from a slot adds it back, so this list tracks stock minus what sits in
	/// m_arEditList. MaterialSelectionPage also rewrites its order to match the current sort.
	/// </summary>
	private List<S_INFO_CARD>		m_arMaterialList;

	
	/* 各状態の内部保管データ */
	private S_INFO_UID					m_nTargetUID = MgrGVPlayer.CACHE.BRING_TARGET;
	/// <summary>
	/// Page selector read by Rebuild; handlers change it together with m_bInvalidate.
	/// </summary>
	private E_FLOW						m_eFlow;
	/// <summary>
	/// Stored by the success callback and handed to the result window; ResultPage does nothing
	/// while it is null.
	/// </summary>
	private S_RECV_CHARA_BRING_DATA		m_objResultData;
	private int							m_nCost;		// 現在のベース－素材のセットから算出されたコスト
	/// <summary>
	/// Set by SendBringRequest when an NP slot is sent; Rebuild clears it and goes straight to
	/// ResultPage, skipping the product page.
	/// </summary>
	private bool						m_bNPused;
	/// <summary>
	/// Highest-priority visible candidate from the last material page draw, used by the reset
	/// button to fill empty slots.
	/// </summary>
	private S_INFO_CARD					m_FirstCard;
	/// <summary>
	/// Up to Y_BASE visible normal-card UIDs in list order, used by the reset button when the fill
	/// is for normal cards.
	/// </summary>
	private List<S_INFO_UID>			m_arPreCardList;
	private int							m_nAddExp;		// 現在のベース+素材のセットから算出される経験値
	/// <summary>
	/// Restricts the candidate list to one kind once a kind is in the slots; InitData and an
	/// emptied slot list set it back to NEUTRAL.
	/// </summary>
	private E_VIEW_SKILL_CARD_MODE		m_eViewSkillCardMode;
	/// <summary>
	/// Product page parameter built by SetBringResult or the tutorial callback; ProductPage returns
	/// at once while it is null.
	/// </summary>
	private GVPPBring					m_rBringParam;
	/// <summary>
	/// Scroll value saved before a selection change and applied when the material list window is
	/// created anew; m_bResetVScrollPos instead zeroes the scroll of a reused list once.
	/// </summary>
	private float						m_fListVScrollPos;
	private bool						m_bResetVScrollPos;

	/// <summary>
	/// Choices offered by the target type combo, in this order; its handler casts the reported
	/// number straight back to E_FILTER.
	/// </summary>
	private static readonly List<S_LIST_CARD.E_FILTER> LIST_FILTER
		= new List<S_LIST_CARD.E_FILTER>{ 
					S_LIST_CARD.E_FILTER.ALL
					, S_LIST_CARD.E_FILTER.AP
					, S_LIST_CARD.E_FILTER.BP
					, S_LIST_CARD.E_FILTER.CP
					, S_LIST_CARD.E_FILTER.EV
					};

	/// <summary>
	/// Y_BASE (10) serves both as the number of material slots and as the skill level ceiling in
	/// the popup checks.
	/// </summary>
	public const int X_BASE = 38;
	public const int Y_BASE = 10;
	private const int X_TARGET = 41;
	private const int Y_TARGET = 12;
	private const int X_MATERIAL_SELECTED = 485;
	private const int Y_MATERIAL_SELECTED = 21;
	private const int X_SORT_1 = 41;
	private const int X_SORT_2 = 246;
	private const int X_SORT_3 = 433;
	private const int Y_SORT = 202;
	private const int X_MATERIAL_LIST = 41;
	private const int Y_MATERIAL_LIST = 244;
	private const int X_COST = 584;
	private const int Y_COST = 202;
	private const int X_COST_VAL = 749;
	private const int X_RESET_BTN = 758;
	private const int Y_RESET_BTN = 197;

	public List<S_INFO_UID> LIST { get{ return m_arEditList; } }

	/// <summary>
	/// Step order of the screen: target list, material page, then result stage.
	/// </summary>
	public enum E_FLOW : int
	{
		TARGET = 0,
		MATERIAL,
		RESULT,
	}
	
	/// <summary>
	/// Numeric order matters: for UR targets the value is raised by one before the switch, so
	/// HR_BELOW behaves as HR_ABOVE and SR_ABOVE as ALL.
	/// </summary>
	public enum E_RARITY_FILTER : int
	{
		HR_BELOW = 0,
		HR_ABOVE,
		SR_ABOVE,
		ALL,
	}

	/// <summary>
	/// Set from the kind of the card most recently put into a slot, so later picks stay of that
	/// kind; CreateBringPopupParam also chooses its checks by this mode.
	/// </summary>
	public enum E_VIEW_SKILL_CARD_MODE : int
	{
		NEUTRAL			= 0,	// いずれのカードだけ表示することもない。
		SKILL_CARD_ONLY	= 1,	// スキルカードのみ表示する。
		NORMAL_CARD_ONLY= 2,	// 通常カードのみ表示する。
		NP_CARD_ONLY	= 3,	// NPカードのみ表示する。
	}

	void Start( )
	{
		base.Start( );
	}

	void Update( )
	{
		base.Update( );
	}

	/// <summary>
	/// A cached target is usable only if its UID is nonzero, the card still exists in the full
	/// list, its STATE is not HOME, and it is not in STOCK_ARRAY; any failure sends OnCreate to the
	/// target list.
	/// </summary>
	private bool IsSavedTargetValid( )
	{
		if( m_nTargetUID == 0 )
		{
			return( false );
		}

		S_INFO_CARD rTarget = MgrGVPlayer.CARD_LIST.FindAll( m_nTargetUID );
		if( rTarget == null )	// 1
		{
			return( false );
		}

		if( rTarget.STATE == (byte)S_LIST_CARD.E_OFFICER_CARD_STATE.HOME )		// 2
		{
			// 依頼中なので保管されていたけど引き受けられない。
			return( false );
		}

		bool bExists = MgrGVPlayer.CARD_LIST.STOCK_ARRAY.Exists( delegate( S_INFO_CARD k )
		{
			return( k.UID == m_nTargetUID );
		});
		if( bExists ) // 3
		{
			// 素材としてストックされているので引き受けられない。
			return( false );
		}

		return( true );
	}

	/// <summary>
	/// InitData runs before anything else so the slot and candidate lists exist before either page
	/// draws.
	/// </summary>
	public override void OnCreate( )
	{
		base.OnCreate( );

		InitData( );

		// A positive UID passed in the window parameter overrides the cached target.
		S_INFO_UID nNew = this.INIT_INFO.PARAM as S_INFO_UID;
		if( nNew > 0 )
		{
			m_nTargetUID = nNew;
		}

		Debug.Log( m_nTargetUID.ID );

		// A valid target skips the list: only the flow is set here and Rebuild draws the material
		// page; otherwise the target list is built right away.
		if( IsSavedTargetValid() )
		{
			m_eFlow = E_FLOW.MATERIAL;
			m_bInvalidate = true;
		}
		else
		{
			TargetSelectionPage( );
		}

		// Both list windows share FUNC_CHILD_LIST, which tells them apart by command type.
		RegCommand( ID_BTN_TARGET_EDIT,				FUNC_BTN_TARGET_EDIT );
		RegCommand( ID_BTN_MATERIAL_LIST_RESET,		FUNC_BTN_MATERIAL_LIST_RESET );
		RegCommand( ID_BTN_CHARA_BRING_DECIDE,		FUNC_BTN_CHARA_BRING_DECIDE );
		RegCommand( ID_LIST_OFFICER,				FUNC_CHILD_LIST );
		RegCommand( ID_LIST_MATERIAL,				FUNC_CHILD_LIST );
		RegCommand( ID_WND_MATERIAL_SELECTED,		FUNC_WND_MATERIAL_SELECTED );
		RegCommand( ID_WND_POPUP,					FUNC_WND_POPUP );
		RegCommand( ID_WND_MATERIAL_LIST,			FUNC_MATERIAL_LIST );
		RegCommand( ID_WND_PRODUCT,					FUNC_WND_PRODUCT );
		RegCommand( ID_WND_RESULT,					FUNC_WND_RESULT );
		RegCommand( ID_CHILD_DETAIL,				FUNC_CHILD_DETAIL );
		RegCommand( ID_COMBO_TARGET_TYPE_FILTER,	FUNC_COMBO_TARGET_TYPE_FILTER );
		RegCommand( ID_COMBO_TARGET_SORTING,		FUNC_COMBO_TARGET_SORTING );
		RegCommand( ID_COMBO_MATERIAL_SORTING,		FUNC_COMBO_MATERIAL_SORTING );
		RegCommand( ID_COMBO_MATERIAL_LV_FILTER,	FUNC_COMBO_MATERIAL_LV2_FILTER );
		RegCommand( ID_COMBO_MATERIAL_RARITY_FILTER, FUNC_COMBO_MATERIAL_RARITY_FILTER );
	}

	public override void Rebuild( )
	{
		/* 必ず破棄しないといけないもの。 */
		MgrWnd.FindDestroy( ID_WND_MATERIAL_LIST );
		// These children are recreated by every page, so they are destroyed on every rebuild.
		MgrWnd.FindDestroy( ID_WND_RESULT );
		MgrWnd.FindDestroy( ID_WND_POPUP );
		MgrWnd.FindDestroy( ID_LIST_OFFICER );
		MgrWnd.FindDestroy( ID_BTN_CHARA_BRING_DECIDE );
		MgrWnd.FindDestroy( ID_BTN_MATERIAL_LIST_RESET );
		MgrWnd.FindDestroy( ID_COMBO_MATERIAL_LV_FILTER );
		MgrWnd.FindDestroy( ID_COMBO_MATERIAL_RARITY_FILTER );
		MgrWnd.FindDestroy( ID_COMBO_MATERIAL_SORTING );
		MgrWnd.FindDestroy( ID_COMBO_TARGET_SORTING );
		MgrWnd.FindDestroy( ID_COMBO_TARGET_TYPE_FILTER );
		MgrWnd.FindDestroy( ID_LBL_HINT );
		MgrWnd.FindDestroy( ID_LBL_PRICE );
		MgrWnd.FindDestroy( ID_LBL_PRIVE_VAL );

		MgrWnd.Inst.RefreshSubUI( );

		// 状態に応じて破棄する方を変更しているものはココ。
		switch( m_eFlow )
		{
		case E_FLOW.TARGET:
			MgrWnd.FindDestroy( ID_LIST_MATERIAL );
			MgrWnd.FindDestroy( ID_WND_MATERIAL_SELECTED );
			MgrWnd.FindDestroy( ID_WND_TARGET_OFFICER );
			MgrWnd.FindDestroy( ID_BTN_TARGET_EDIT );

			TargetSelectionPage( );
			break;

		// The MATERIAL flow keeps the target box, the slot grid and the material list alive;
		// MaterialSelectionPage finds and refreshes them in place, which also preserves the list's
		// scroll position. The other flows destroy them.
		case E_FLOW.MATERIAL:
			MaterialSelectionPage( );
			break;

		case E_FLOW.RESULT:
			MgrWnd.FindDestroy( ID_LIST_MATERIAL );
			MgrWnd.FindDestroy( ID_WND_MATERIAL_SELECTED );
			MgrWnd.FindDestroy( ID_WND_TARGET_OFFICER );
			MgrWnd.FindDestroy( ID_BTN_TARGET_EDIT );

			// An NP bring skips the product page, so this path does the Hide and LockAdd that
			// ProductPage would otherwise do; FUNC_WND_RESULT undoes both when the result closes.
			if( m_bNPused )
			{
				m_bNPused = false;
				/* ここに来た時に素材選択画面がまだ表示されているので非表示にしておく。 */
				this.Hide( );
				MgrWnd.LockAdd( );
				ResultPage( );
			}
			else
			{
				ProductPage( );
			}

			break;
		}

		base.Rebuild( );
	}

	/// <summary>
	/// Fixed size, also used to place the decide button at the bottom of the material page.
	/// </summary>
	public static int CalcWidth( )
	{
		return ( 951 );
	}

	public static int CalcHeight( )
	{
		return ( 440 );
	}

	/// <summary>
	/// Base exp is rarity*60 plus (rarity+60) for each level above 1, scaled by a rarity rate, then
	/// raised by 2 percent per peerage above 1, plus a flat UR-rank addition. Example: rarity 3, LV
	/// 5 gives 180+252=432; on a rarity-5 target the rate is 90, giving 388.8; peerage 3 makes it
	/// 388.8*1.06=412.13 before any flat addition.
	/// </summary>
	private static float CalcAddExpIndividual_Normal( S_INFO_CARD rTarget, S_INFO_CARD rMaterial )
	{
		int nRarity = rMaterial.GetRarity( );
		float fExp = nRarity * 60 + ( nRarity + 60 ) * ( rMaterial.LV - 1 );
		int nPeerageBonus = ( rMaterial.PEERAGE > 1 ) ? rMaterial.PEERAGE * 2 : 0;
		// The rate loses 10 points per step the target is above the material beyond one: equal
		// rarity gives 110, a material one above gives 120 (the cap), a target ten above gives the
		// floor of 10.
		int nRarityRate = Mathf.Clamp( 100 - 10 * ( rTarget.GetRarity( ) - nRarity - 1 ), 10, 120 );
		fExp *= nRarityRate / 100f;

		/* 素材のURによって追加経験加算 */
		int nAddExpUR = 0;
		switch( (E_OFFICER_RANK)nRarity )
		{
		case E_OFFICER_RANK.ULTRARARE:		nAddExpUR = 1500; break;
		case E_OFFICER_RANK.ULTRARARE_PLUS:	nAddExpUR = 2000; break;
		case E_OFFICER_RANK.S_ULTRARARE:	nAddExpUR = 2500; break;
		default: break;
		}

		return fExp * ( 1f + nPeerageBonus / 100f ) + nAddExpUR;
	}

	/// <summary>
	/// Used by CalcAddExpTotal when a rarity-10+ target takes a rarity-7+ material. The result is a
	/// rank bonus times peerage (2 percent per peerage above 1), times a rarity factor, times 1.3
	/// for a same-name officer, plus 2*rarity per level above 1. Missing fix data for either card
	/// gives 0. Example: bonus 6000, both rarity 10, LV 3: 6000*1.15+40=6940, or 9010 with a shared
	/// name.
	/// </summary>
	private static float CalcAddExpIndividual_Extra( S_INFO_CARD rTarget, S_INFO_CARD rMaterial )
	{
		int nRarity = rMaterial.GetRarity( );
		int nBonus = 0;
		switch( (E_OFFICER_RANK)nRarity )
		{
		case E_OFFICER_RANK.SUPERRARE:		nBonus = 1000; break;
		case E_OFFICER_RANK.SUPERRARE_PLUS:	nBonus = 2000; break;
		case E_OFFICER_RANK.S_SUPERRARE:	nBonus = 3000; break;
		case E_OFFICER_RANK.ULTRARARE:		nBonus = 6000; break;
		case E_OFFICER_RANK.ULTRARARE_PLUS:	nBonus = 8000; break;
		case E_OFFICER_RANK.S_ULTRARARE:	nBonus = 10000; break;
		default: break;
		}

		float fPeerage = ( rMaterial.PEERAGE > 1 ) ? rMaterial.PEERAGE * 2f / 100f + 1f : 1f;
		// A material two or more rarity steps above the target hits the 1.2 cap; one six or more
		// below stays at 1.
		float fRarity = Mathf.Clamp( 1f + ( 6f + ( nRarity - rTarget.GetRarity( ) ) ) * 0.025f, 1f, 1.2f );

		S_FIX_CARD rFixTarget = MgrGVFix.FindDataCard( rTarget.ID );
		S_FIX_CARD rFixMaterial = MgrGVFix.FindDataCard( rMaterial.ID );
		if( rFixTarget == null )
		{
			return 0f;
		}
		if( rFixMaterial == null )
		{
			return 0f;
		}

		/* 同名キャラクターならボーナス値を増やす。 */
		float fSameName = ( rFixTarget.SAME_NAME_OFFICER_ID == rFixMaterial.SAME_NAME_OFFICER_ID ) ? 1.3f : 1f;
		int nLevelExp = nRarity * ( rMaterial.LV - 1 ) * 2;

		return nBonus * fPeerage * fRarity * fSameName + nLevelExp;
	}

	/// <summary>
	/// Static preview total for a material list. Skill cards add nothing, the Extra formula applies
	/// when the target is rarity 10+ and the material 7+, and Normal applies otherwise. The sum is
	/// then scaled by 1.5 during a bring campaign and by boost/100 under a BRING_EXP boost, and
	/// truncated. Example: 1000 with a campaign and a boost of 120 gives 1000*1.5*1.2=1800.
	/// </summary>
	public static int CalcAddExpTotal( S_INFO_CARD rTarget, List<S_INFO_CARD> arMaterial )
	{
		float fTotal = 0f;
		bool bTargetIsUR = rTarget.GetRarity( ) >= 10;
		foreach( S_INFO_CARD rMaterial in arMaterial )
		{
			if( rMaterial.IsSkillCard( ) )
			{
				continue;
			}

			bool bExtra = bTargetIsUR && rMaterial.GetRarity( ) >= 7;
			fTotal += bExtra ? CalcAddExpIndividual_Extra( rTarget, rMaterial ) : CalcAddExpIndividual_Normal( rTarget, rMaterial );
		}

		if( MgrGVPlayer.CAMPAIGN_LIST.GetActiveBringCampaign() != null )
		{
			fTotal *= 1.5f;
		}

		// The boost value is a rate, not an addition: 100 leaves the total unchanged, and 0 or
		// less skips the step.
		int nBoost = MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue( E_REWARD_LIMITED_TIME_BOOST.BRING_EXP );
		if( nBoost > 0 )
		{
			fTotal *= nBoost / 100f;
		}

		// Truncates toward zero, so 412.9 becomes 412.
		return (int)fTotal;
	}

	/// <summary>
	/// Draws the material page in order: cost and exp, target box, slot grid, filtered candidate
	/// list, buttons and combos, cost label, footer message. Along the way it recomputes
	/// m_FirstCard and m_arPreCardList, which the reset button depends on, and rewrites
	/// m_arMaterialList in the current sort order.
	/// </summary>
	protected void MaterialSelectionPage( )
	{
		// Saving the target here makes it the one OnCreate checks with IsSavedTargetValid the next
		// time the screen opens.
		MgrGVPlayer.CACHE.BRING_TARGET = m_nTargetUID;

		// Both results must be ready before the target box reads m_nAddExp and the decide button
		// and cost label read m_nCost.
		CalculateCost( );

		CalculateExp( );

		/* 仕切り直して操作対象キャラの枠を表示する。 */
		int nOffsetX, nOffsetY;
		int nNumCol = 2;
		int nNumRow = 2;
		nOffsetX = X_TARGET;
		nOffsetY = Y_TARGET;
		int nWidth = GVChildOfficerBox.CalcWidth( GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX );
		int nHeight = GVChildOfficerBox.CalcHeight( GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX );
		InfoWnd rInfo = new InfoWnd( ID_WND_TARGET_OFFICER, nOffsetX, nOffsetY, nWidth, nHeight, this );
		GVCPOfficerBox rInteriolParam = new GVCPOfficerBox( GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX );

		// The box shows m_nAddExp from CalculateExp, while PresumeResult below gets
		// CalcAddExpTotal over the same slots; the two formulas differ in rounding and in the
		// BRING_EXP boost.
		S_INFO_CARD rTarget = MgrGVPlayer.CARD_LIST.FindAll( m_nTargetUID );
		rInteriolParam.SetCommissionInfo( rTarget.UID, rTarget.LV, rTarget.ID, m_nAddExp );

		// Leaving out the edit button during the tutorial keeps the target fixed.
		if( !TBL_TUTORIAL.IsCharaBringTutorial( ) )
		{
			string strEditBtn = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_BUTTON_006 );
			rInteriolParam.AddButton( ID_BTN_TARGET_EDIT, strEditBtn );
		}

		rInfo.PARAM = rInteriolParam;

		// Reuses the box that Rebuild kept alive on the MATERIAL flow and only updates its
		// contents; otherwise a new box is created.
		GVChildOfficerBox rInterior = MgrWnd.Find( ID_WND_TARGET_OFFICER ) as GVChildOfficerBox ?? MgrWnd.CreateWindow<GVChildOfficerBox>( rInfo );
		if( rInterior != null )
		{
			List<S_INFO_CARD> rSelectedCard = new List<S_INFO_CARD>( );
			// Slot UIDs whose card no longer resolves are left out of the preview.
			foreach( S_INFO_UID rUID in m_arEditList )
			{
				S_INFO_CARD rInf = MgrGVPlayer.CARD_LIST.Find( rUID );
				if( rInf != null )
				{
					rSelectedCard.Add( rInf );
				}
			}
			rInterior.PresumeResult( CalcAddExpTotal( rTarget, rSelectedCard ) );
			rInterior.UpdateOfficerBox( rInteriolParam );
		}
		else
		{
			rInterior = MgrWnd.CreateWindow<GVChildOfficerBox>( rInfo );
		}

		/* 素材槽の生成 */
		int nFlag = 0;
		nFlag = 20;	// GVSelItemOfficer: FLAG_ONLY_FACE | FLAG_COMMISSION

		List<GVSPItemOfficer> arMaterialSelect = new List<GVSPItemOfficer>( );

		/* モードによって表示内容を変更する。 */
		if( TBL_TUTORIAL.IsCharaBringTutorial() )
		{
			// The tutorial forces the slots to the single UID 2 on every draw.
			m_arEditList.Clear();
			m_arEditList.Add( new S_INFO_UID(2) );
			m_bInvalidate = true;
		}

		// Each slot UID gets one cell, repeats included; the loop below pads with blank cards up
		// to Y_BASE, so 3 picks get 7 blanks.
		foreach( S_INFO_UID rCardUID in m_arEditList )
		{
			/* インスタンスの生成 */
			S_INFO_CARD rCard = MgrGVPlayer.CARD_LIST.Find( rCardUID );
			GVSPItemOfficer item = new GVSPItemOfficer( nFlag );
			item.SetCardData( rCard );
			arMaterialSelect.Add( item );
		}

		/* 残りを空白で埋める。 */
		while( arMaterialSelect.Count < Y_BASE )
		{
			GVSPItemOfficer itemN = new GVSPItemOfficer( nFlag );
			itemN.SetCardData( new S_INFO_CARD( ) );
			arMaterialSelect.Add( itemN );
		}

		GVSPGridOfficer BringMaterial = new GVSPGridOfficer( 5, 5, 2, 2, nFlag, arMaterialSelect );
		/* 生成済みか調べる。 */
		GVChildGridOfficer rExprSelected = MgrWnd.Find( ID_WND_MATERIAL_SELECTED ) as GVChildGridOfficer;
		// Created once, then replaced in place while the MATERIAL flow keeps it alive.
		if( rExprSelected == null )
		{
			InfoWnd rInfo1 = new InfoWnd( ID_WND_MATERIAL_SELECTED, X_MATERIAL_SELECTED, Y_MATERIAL_SELECTED,
										GVChildGridOfficer.CalcWidth( 5, 2, 2, nFlag ), GVChildGridOfficer.CalcHeight( 2, 5, 5, nFlag ),
										this );
			rInfo1.PARAM = BringMaterial;
			GVChildGridOfficer rInterior1 = MgrWnd.CreateWindow<GVChildGridOfficer>( rInfo1 );
			rInterior1.SetMode( GVChildGridOfficer.E_MODE.MATERIAL );
		}
		else
		{
			rExprSelected.Replace( BringMaterial );
		}

		/* マテリアルのリストを表示する。 */
		List<GVSPItemOfficer> arFoundCard = new List<GVSPItemOfficer>( );
		// Reset here because the candidate scan below recomputes both from scratch.
		m_FirstCard = new S_INFO_CARD( );
		m_arPreCardList = new List<S_INFO_UID>( );

		nFlag = 8216;	// GVWndCharaAwake の素材リストと同じ
		// Sorted with the ALL filter; kind, rarity and level cuts are applied in the loop below
		// instead.
		List<S_INFO_CARD> rSortedMaterial = S_LIST_CARD.GetSortedList( m_arMaterialList
										, S_LIST_CARD.E_FILTER.ALL
										, m_eMaterialSorting
										, false
										, E_EVENT_BONUS_CONDITION.INVALID );

		// With a skill sort and a target that has a skill, cards sharing the target's SKILL move
		// to the front in their sorted order.
		if( m_eMaterialSorting == S_LIST_CARD.E_SORTING.SKILL_ASC_PRIORITY
			|| m_eMaterialSorting == S_LIST_CARD.E_SORTING.SKILL_DES_PRIOTIRY )
		{
			if( rTarget.SKILL > 0 )
			{
				List<S_INFO_CARD> ssClone = new List<S_INFO_CARD>(rSortedMaterial);
				rSortedMaterial.Clear();

				/* ターゲットと同じスキルのキャラクターをキューの先頭へ移動する。 */
				for(int i=0; i<ssClone.Count; i++)
				{
					if(ssClone[i] == null)
					{
						continue;
					}

					if(ssClone[i].SKILL != rTarget.SKILL)
					{
						rSortedMaterial.Add(ssClone[i]);
						// Moving a card out at index i and stepping i back keeps the loop on the
						// card that shifted into i.
						ssClone.Remove(ssClone[i]);
						i--;
					}
				}

				if(ssClone.Count > 0)
				{
					// Inserting at index 0 from the last kept card to the first preserves their
					// order: kept [A,B] inserts B, then A, leaving A,B ahead of the rest.
					for(int i=ssClone.Count-1; i>=0; i--)
					{
						rSortedMaterial.Insert(0, ssClone[i]);
					}
				}
			}
		}

		// The stored candidate list is rebuilt from the sorted copy, so its order now follows the
		// current sort.
		m_arMaterialList.Clear( );

		#region Sort Skillcard below NP card 
		{
			// Two queues split the cards stably: non-skill cards in sorted order first, then skill
			// cards in sorted order.
			Queue<S_INFO_CARD> siQueueCard = new Queue<S_INFO_CARD>();
			Queue<S_INFO_CARD> siQueueSkill = new Queue<S_INFO_CARD>();

			/* 通常キャラよりスキルカードは下でリストを構成する。 */
			foreach(S_INFO_CARD rCard in rSortedMaterial)
			{
				if(rCard.IS_SKILL_CARD)
				{
					siQueueSkill.Enqueue(rCard);
				}
				else
				{
					siQueueCard.Enqueue(rCard);
				}
			}

			while(siQueueCard.Count > 0)
			{
				m_arMaterialList.Add(siQueueCard.Dequeue());
			}
			while(siQueueSkill.Count > 0)
			{
				m_arMaterialList.Add(siQueueSkill.Dequeue());
			}
		}
		#endregion

		// UR status comes from the fix-data rare rank, not from GetRarity on the card.
		S_FIX_CARD rTargetFix = MgrGVFix.FindDataCard( rTarget.ID );
		m_bTargetIsUR = false;

		if( rTargetFix.GetRareRank() >= 10 )
		{
			m_bTargetIsUR = true;
		}

		foreach( S_INFO_CARD rInfoCardMaterialListData in m_arMaterialList )
		{
			bool bEnable = true;

			// The target is never offered as its own material.
			if( m_nTargetUID == rInfoCardMaterialListData.UID )
			{
				/* 自分自信は表示しない。 */
				continue;
			}

			int nRarity = rInfoCardMaterialListData.GetRarity();

			/* URを育成するときは低レアとNP枠は使用できない。 */
			if( m_bTargetIsUR )
			{
				// UR targets also hide rarity 3 and below, and all NP cards.
				if( nRarity <= 3 )
				{
					continue;
				}

				/* NP枠は表示しない。 */
				if(rInfoCardMaterialListData.IsNPCard())
				{
					continue;
				}
			}
			
			/* Rarityによるフィルタリング */
			if( !rInfoCardMaterialListData.IsSkillCard() )
			{
				// Level and rarity cuts apply only to non-skill cards, so skill cards pass them at
				// any level.
				if( m_nMaterialLv2Filter == 1 && rInfoCardMaterialListData.LV >= 2 )
				{
					continue;
				}

				// With the shift, a UR target on SR_ABOVE reaches the ALL case and loses nothing
				// by rarity, while a non-UR target on HR_BELOW hides rarity 3 and up.
				int nFilter = (int)m_eMaterialRarityFilter;
				
				/* URの場合はフィルタリングで±1の調整。 */
				if(m_bTargetIsUR)
				{
					nFilter++;
				}

				switch( nFilter )
				{
				case (int)E_RARITY_FILTER.HR_BELOW:
					if( nRarity >= 3 )
						continue;
					break;

				case (int)E_RARITY_FILTER.HR_ABOVE:
					if( nRarity >= 7 )
						continue;
					break;

				case (int)E_RARITY_FILTER.SR_ABOVE:
					if( nRarity >= 10 )
						continue;
					break;

				case (int)E_RARITY_FILTER.ALL:
				default:
					break;
				}
			}
			// NP cards with no remaining count are hidden.
			if( rInfoCardMaterialListData.IsNPCard() )
			{
				if( rInfoCardMaterialListData.NUM <= 0 )
				{
					continue;
				}
			}

			if( m_nMaterialLv2Filter == 2 )
			{
				if( ! rInfoCardMaterialListData.IsNPCard() )
				{
					continue;
				}
			}

			if( m_nMaterialLv2Filter == 3 )
			{
				if( ! rInfoCardMaterialListData.IsSkillCard() )
				{
					continue;
				}
			}

			if( m_nMaterialLv2Filter == 4 )
			{
				if( ( rInfoCardMaterialListData.SKILL != 0 )
						||( rInfoCardMaterialListData.IsNPCard() || rInfoCardMaterialListData.IsSkillCard( )) )
				{
					continue;
				}
			}

			// Once a kind is in the slots, only that kind is listed; NEUTRAL lists whatever the
			// filters allow.
			switch( m_eViewSkillCardMode )
			{
			case E_VIEW_SKILL_CARD_MODE.SKILL_CARD_ONLY :
				if( !rInfoCardMaterialListData.IsSkillCard() )
				{
					continue;
				}
				break;

			case E_VIEW_SKILL_CARD_MODE.NORMAL_CARD_ONLY :
				if( rInfoCardMaterialListData.IsSkillCard() )
				{
					continue;
				}

				/* NPではないこと */
				if(rInfoCardMaterialListData.IsNPCard())
				{
					continue;
				}

				break;

			case E_VIEW_SKILL_CARD_MODE.NP_CARD_ONLY :
				if( !rInfoCardMaterialListData.IsNPCard() )
				{
					continue;
				}
				break;

			case E_VIEW_SKILL_CARD_MODE.NEUTRAL :
			default :
				break;
			}
			/* チュートリアル中は選ばせない */
			if( TBL_TUTORIAL.IsCharaBringTutorial() )
			{
				// During the tutorial every candidate is dropped, so only disabled cells show.
				continue;
			}

			/* フィルタ外の事例 */
			if( MgrGVPlayer.FLEET.IsCaptain( rInfoCardMaterialListData.UID ) )	// キャプテン
			{
				// Captains and preset cards stay out of both the list and the reset fill.
				continue;
			}

			if( rInfoCardMaterialListData.PRESET_FLAG > 0 )	// プリセット中
			{
				continue;
			}

			/* 足りないときに入れるキャラを保持しておく。 */
			if ( arFoundCard.Count <= 0 )
			{
				// m_FirstCard priority: the first visible card starts it, a later NP card replaces
				// a skill card, and a normal card replaces an NP or skill card, so normal beats NP
				// beats skill. Visible normal cards are collected into m_arPreCardList in order up
				// to Y_BASE.
				m_FirstCard = rInfoCardMaterialListData;

				if( !rInfoCardMaterialListData.IsSkillCard()
				 && !rInfoCardMaterialListData.IsNPCard() )
				{
					if( m_arPreCardList.Count < Y_BASE )
					{
						m_arPreCardList.Add( rInfoCardMaterialListData.UID );
					}
				}
			}
			else if( rInfoCardMaterialListData.IsNPCard() && m_FirstCard.IsSkillCard() )
			{
				m_FirstCard = rInfoCardMaterialListData;
			}
			else if( !rInfoCardMaterialListData.IsSkillCard() 
					&& !rInfoCardMaterialListData.IsNPCard() )
			{
				if( m_FirstCard.IsNPCard()
						|| m_FirstCard.IsSkillCard() )
				{
					m_FirstCard = rInfoCardMaterialListData;
				}

				if( m_arPreCardList.Count < Y_BASE )
				{
					m_arPreCardList.Add( rInfoCardMaterialListData.UID );
				}
			}
			
			GVSPItemOfficer rNewFound = new GVSPItemOfficer( nFlag );
			rNewFound.SetCardData( rInfoCardMaterialListData );
			rNewFound.SetEnable( bEnable );
			arFoundCard.Add( rNewFound );
		}

		// Pads the list to at least one 2x2 block of disabled cells.
		for( int i = arFoundCard.Count; i < nNumCol * nNumRow; ++i )
		{
			/* グリッドに空白を詰める。 */
			GVSPItemOfficer rSquare = new GVSPItemOfficer( nFlag );
			rSquare.SetEnable( false );
			arFoundCard.Add( rSquare );
		}

		/* 埋まってなかったら、もう一列分入れる。 */
		if ( arFoundCard.Count % nNumCol == 1 )
		{
			// An odd count gets one more disabled cell so the last row is full: 5 cards become 6
			// cells in 3 rows.
			GVSPItemOfficer rSquareSingle = new GVSPItemOfficer( nFlag );
			rSquareSingle.SetEnable( false );
			arFoundCard.Add( rSquareSingle );
		}
		int maxRow	= Mathf.CeilToInt((float)arFoundCard.Count/(float)nNumCol);
		GVSPGridOfficer rFoundCardList = new GVSPGridOfficer( nNumCol, nNumCol, nNumRow, maxRow, nFlag, arFoundCard );

		/* 生成済みか調べる。 */
		GVChildListCharaBring rListLeft = MgrWnd.Find( ID_LIST_MATERIAL ) as GVChildListCharaBring;

		// A new list starts at the saved scroll value; a reused list keeps its own position unless
		// a reset was requested, which zeroes it once.
		if( rListLeft == null )
		{
			InfoWnd rInfo2 = new InfoWnd( ID_LIST_MATERIAL, X_MATERIAL_LIST, Y_MATERIAL_LIST,
										GVChildListCharaBring.CalcWidth( rFoundCardList ), GVChildListCharaBring.CalcHeight( rFoundCardList ),
										this );
			rInfo2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			rInfo2.PARAM = rFoundCardList;
			GVChildListCharaBring rInterior1 = MgrWnd.CreateWindow<GVChildListCharaBring>( rInfo2 );
			rInterior1.SetVScrollValue( m_fListVScrollPos );
		}
		else
		{
			rListLeft.Replace( rFoundCardList );
			if( m_bResetVScrollPos )
			{
				rListLeft.SetVScrollValue( 0 );
				m_bResetVScrollPos = false;
			}
			
		}

		/* 全解除ボタンの生成 */
		string strBtn = string.Empty;
		// The same button clears all slots when any are filled and fills them when none are; its
		// caption follows that state.
		if( m_arEditList.Count > 0 )
		{
			strBtn = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_BUTTON_002 );
		}
		else
		{
			strBtn = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_TRAIN_INCLUDE_ALL );
		}

		GVWndComBtn rResetBtn = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_MATERIAL_LIST_RESET, X_RESET_BTN, Y_RESET_BTN, 0, 0, this )
													{ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strBtn) } );
		if( TBL_TUTORIAL.IsCharaBringTutorial() )
		{
			rResetBtn.SetEnable( false, true );
		}

		/* チェックボックス付きコンボボックスの表示 */
		GVWndUtilCombo.CreateLV2Filter( ID_COMBO_MATERIAL_LV_FILTER, X_MATERIAL_LIST, Y_SORT, this, m_nMaterialLv2Filter );

		// A UR target may not keep ALL; it falls back to SR_ABOVE, which the +1 shift already
		// treats as no rarity cut.
		if( m_bTargetIsUR && (int)m_eMaterialRarityFilter >= (int)E_RARITY_FILTER.ALL )
		{
			m_eMaterialRarityFilter = E_RARITY_FILTER.SR_ABOVE;
		}

		GVWndUtilCombo.CreateRarityFilter( ID_COMBO_MATERIAL_RARITY_FILTER, X_SORT_2, Y_SORT, this, (int)m_eMaterialRarityFilter, m_bTargetIsUR );

		/* コンボボックスの表示 */
		GVWndUtilCombo.CreateSortForMaterialSelection( ID_COMBO_MATERIAL_SORTING, X_SORT_3, Y_SORT, this, (int)m_eMaterialSorting );

		/* 最後の方で作りましょ。 */
		int	nNpCenterX	= GVWndComBtn.ComX( CalcWidth(), 7 );
		int	nNpCenterY	= GVWndComBtn.ComY( CalcHeight() );

		strBtn = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_BUTTON_001 );

		GVWndComBtn rBringBtn = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_CHARA_BRING_DECIDE, nNpCenterX, nNpCenterY, 0, 0, this )
													{ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, strBtn) } );

		// Outside the tutorial the decide button is disabled when the cost is 0, as with empty
		// slots, or above current silver.
		if( TBL_TUTORIAL.IsCharaBringTutorial() )
		{
			TBL_TUTORIAL.SetArrow( rBringBtn, true );
		}
		else if( m_nCost == 0
			|| m_nCost > MgrGVPlayer.STATUS.SILVER )
		{
			rBringBtn.SetEnable( false, true );
		}

		/* フッター部分の素材合計コストの表示 */
		int nFontSize = MgrSystem.FS_W20;
		// The tutorial shows a cost of 0; the value turns red once it reaches or exceeds current
		// silver.
		int nShowCost = m_nCost;
		if( TBL_TUTORIAL.IsCharaBringTutorial() )
		{
			nShowCost = 0;
		}
		string strTempCost = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_TEMPCOST );
		InfoWndLbl rCostLabel = new InfoWndLbl( ID_LBL_PRICE, strTempCost, DefsCol.UI, X_COST, Y_COST, nFontSize, this );
		WndLbl.CreateFunc( rCostLabel );

		string strCost = Util.NumToFormatedString( nShowCost );
		Color col = ( nShowCost >= MgrGVPlayer.STATUS.SILVER ) ? DefsCol.UI_RED : DefsCol.UI;
		InfoWndLbl rPriceLable = new InfoWndLbl( ID_LBL_PRIVE_VAL, strCost, col, X_COST_VAL, Y_COST, nFontSize, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		WndLbl.CreateFunc( rPriceLable );

		GVWndFooter rFooter = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
		// Two counters pick the footer message: a bring campaign counts toward both, a BRING_COST
		// boost only toward the first, a BRING_EXP boost only toward the second. A campaign alone
		// gives (1,1), a cost boost alone (1,0), all three (2,2); with nothing active the default
		// message shows without the blue color.
		int nTimeCampaignCnt = 0;
		int	nEvieCampaignCnt = 0;
		if( MgrGVPlayer.CAMPAIGN_LIST.GetActiveBringCampaign() != null )
		{
			nTimeCampaignCnt++;
			nEvieCampaignCnt++;
		}
		if( MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue( E_REWARD_LIMITED_TIME_BOOST.BRING_COST ) > 0 )
		{
			nTimeCampaignCnt++;
		}
		if( MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue( E_REWARD_LIMITED_TIME_BOOST.BRING_EXP ) > 0 )
		{
			nEvieCampaignCnt++;
		}

		if( nTimeCampaignCnt == 2 && nEvieCampaignCnt == 2 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_017), DefsCol.UI_BLUE );
		}
		else if( nTimeCampaignCnt == 1 && nEvieCampaignCnt == 2 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_016), DefsCol.UI_BLUE );
		}
		else if( nTimeCampaignCnt == 2 && nEvieCampaignCnt == 1 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_014), DefsCol.UI_BLUE );
		}
		else if( nTimeCampaignCnt == 1 && nEvieCampaignCnt == 1 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_009), DefsCol.UI_BLUE );
		}
		else if( nTimeCampaignCnt == 0 && nEvieCampaignCnt == 1 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_013), DefsCol.UI_BLUE );
		}
		else if( nTimeCampaignCnt == 1 && nEvieCampaignCnt == 0 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_011), DefsCol.UI_BLUE );
		}
		else
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_002) );
		}

		/* もし素材が1枚で、それが本人だったときは、メッセージを出しておく。 */
		if( m_arMaterialList.Count == 1 && m_arMaterialList[0].UID == m_nTargetUID )
		{
			// Shown when the only candidate is the target itself, so there is nothing to feed.
			GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_NGMES001 ), DefsCol.UI )
								,  FUNC_IDLE_NONE_CALLBACK
								, null
								, false
								, true );
		}
	}

	/// <summary>
	/// Builds the 2x4 target grid from commission cards first, then homebase cards, each sorted by
	/// the current type filter and sorting, without skill or NP cards. It then adds the filter and
	/// sort combos and the footer message. Unlike the material page, it always creates a new list,
	/// since Rebuild destroys the old one on every pass.
	/// </summary>
	protected void TargetSelectionPage( )
	{
		/* マテリアルのリストを表示する。 */
		int nNumCol = 2;
		int nNumRow = 4;
		List<GVSPItemOfficer> arFoundCard = new List<GVSPItemOfficer>( );

		int nFlag = 4104;	// GVWndCharaAwake の対象リストと同じ
		nFlag |= 2097152;

		/* 自分以外の依頼中のキャラクターを挿入する。 */
		#region {依頼中のキャラクターリスト作成}
		List<S_INFO_CARD> rSortedCommisionCard = S_LIST_CARD.GetSortedList( MgrGVPlayer.CARD_LIST.COMMISION_ARRAY
										,m_eTargetTypeFilter
										,m_eTargetSorting
										, false
										, E_EVENT_BONUS_CONDITION.INVALID );
		foreach( S_INFO_CARD rCard in rSortedCommisionCard )
		{
			if( rCard.IsSkillCard() )
			{
				continue;
			}
			if( rCard.IsNPCard() )
			{
				continue;
			}
			// The tag is the card's ID when the UID resolves and 0 otherwise; it goes to the cell
			// together with the UID and level.
			int nTimerTag = 0;
			S_INFO_CARD rTargetCard = MgrGVPlayer.CARD_LIST.Find( rCard.UID );
			if( rTargetCard != null )
			{
				nTimerTag = rTargetCard.ID;
			}

			int flag = nFlag;
			// In the tutorial only cards whose ID is 433 stay enabled and get the extra flag bit;
			// every other cell is disabled.
			if( TBL_TUTORIAL.IsCharaBringTutorial() && nTimerTag == 433 )
			{
				flag |= 1024;
			}

			GVSPItemOfficer rNewFound = new GVSPItemOfficer( flag );
			rNewFound.SetCommissionData( rCard.UID, rCard.LV, nTimerTag );

			if( TBL_TUTORIAL.IsCharaBringTutorial() && nTimerTag != 433 )
			{
				rNewFound.SetEnable( false );
			}
			arFoundCard.Add( rNewFound );
		}
		#endregion

		/* そのあとに通常のキャラを入れておく。 */
		#region {通常リスト作成}
		List<S_INFO_CARD> rSotedPosessingCard = S_LIST_CARD.GetSortedList( MgrGVPlayer.CARD_LIST.HOMEBASE_ARRAY
										, m_eTargetTypeFilter
										, m_eTargetSorting
										, false
										, E_EVENT_BONUS_CONDITION.INVALID );
		foreach( S_INFO_CARD rCard in rSotedPosessingCard )
		{
			if( rCard.IsSkillCard() )
			{
				continue;
			}
			if( rCard.IsNPCard() )
			{
				continue;
			}
			int nTimerTag = 0;
			// Homebase cards resolve through FindHomebase rather than Find.
			S_INFO_CARD rTargetCard = MgrGVPlayer.CARD_LIST.FindHomebase( rCard.UID );
			if( rTargetCard != null )
			{
				nTimerTag = rTargetCard.ID;
			}

			int flag = nFlag;
			if( TBL_TUTORIAL.IsCharaBringTutorial() && nTimerTag == 433 )
			{
				flag |= 1024;
			}
			GVSPItemOfficer rNewFound = new GVSPItemOfficer( flag );
			rNewFound.SetCommissionData( rCard.UID, rCard.LV, nTimerTag );

			if( TBL_TUTORIAL.IsCharaBringTutorial() && nTimerTag != 433 )
			{
				rNewFound.SetEnable( false );
			}
			arFoundCard.Add( rNewFound );
		}
		#endregion

		// Same padding as the material list, with a 2x4 minimum: 9 cards become 10 cells in 5
		// rows.
		for( int i = arFoundCard.Count; i < nNumCol * nNumRow; ++i )
		{
			/* グリッドに空白を詰める。 */
			GVSPItemOfficer rSquare = new GVSPItemOfficer( nFlag );
			rSquare.SetEnable( false );
			arFoundCard.Add( rSquare );
		}

		/* 埋まってなかったら、もう一列分入れる。 */
		if ( arFoundCard.Count % nNumCol == 1 )
		{
			GVSPItemOfficer rSquareSingle = new GVSPItemOfficer( nFlag );
			rSquareSingle.SetEnable( false );
			arFoundCard.Add( rSquareSingle );
		}

		int nListX = 47;
		int nListY = 59;
		GVSPGridOfficer rFoundCardList = new GVSPGridOfficer( nNumCol, nNumCol, nNumRow, Mathf.CeilToInt((float)arFoundCard.Count/(float)nNumCol), nFlag, arFoundCard );
		int	nWid = GVChildListCharaBring.CalcWidth( rFoundCardList );
		int nHei = GVChildListCharaBring.CalcHeight( rFoundCardList );

		InfoWnd rInfo2 = new InfoWnd( ID_LIST_OFFICER, nListX, nListY, nWid, nHei, this );
		rInfo2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		rInfo2.PARAM = rFoundCardList;
		GVChildListCharaBring rListLeft = MgrWnd.CreateWindow<GVChildListCharaBring>( rInfo2 );

		/* チェックボックス付きコンボボックスの表示 */
		int nFilterX = 47;
		int nFilterY = 15;
		GVWndUtilCombo.CreateLinage( ID_COMBO_TARGET_TYPE_FILTER, LIST_FILTER, nFilterX, nFilterY, this, (int)m_eTargetTypeFilter, 82, 42 );

		/* コンボボックスの表示 */
		nFilterX += 82 + 10;
		// The sort combo sits to the right of the type combo: its 82 width plus a 10 gap.
		GVWndUtilCombo.CreateSortForTargetSelection( ID_COMBO_TARGET_SORTING,
		nFilterX, nFilterY, this, (int)m_eTargetSorting );

		// Same counter scheme and messages as on the material page.
		GVWndFooter rFooter = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
		int iTimeCampaignCnt = 0;
		int iEvieCampaignCnt = 0;
		if( MgrGVPlayer.CAMPAIGN_LIST.GetActiveBringCampaign() != null )
		{
			iTimeCampaignCnt++;
			iEvieCampaignCnt++;
		}
		if( MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue( E_REWARD_LIMITED_TIME_BOOST.BRING_COST ) > 0 )
		{
			iTimeCampaignCnt++;
		}
		if( MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue( E_REWARD_LIMITED_TIME_BOOST.BRING_EXP ) > 0 )
		{
			iEvieCampaignCnt++;
		}

		if( iTimeCampaignCnt == 2 && iEvieCampaignCnt == 2 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_017), DefsCol.UI_BLUE );
		}
		else if( iTimeCampaignCnt == 1 && iEvieCampaignCnt == 2 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_016), DefsCol.UI_BLUE );
		}
		else if( iTimeCampaignCnt == 2 && iEvieCampaignCnt == 1 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_014), DefsCol.UI_BLUE );
		}
		else if( iTimeCampaignCnt == 1 && iEvieCampaignCnt == 1 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_009), DefsCol.UI_BLUE );
		}
		else if( iTimeCampaignCnt == 0 && iEvieCampaignCnt == 1 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_013), DefsCol.UI_BLUE );
		}
		else if( iTimeCampaignCnt == 1 && iEvieCampaignCnt == 0 )
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_011), DefsCol.UI_BLUE );
		}
		else
		{
			rFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_002) );
		}
	}

	/// <summary>
	/// Hides this window and adds a lock before opening the product page; FUNC_WND_RESULT later
	/// shows the window and removes the lock. Without m_rBringParam nothing happens, not even the
	/// hide or the lock.
	/// </summary>
	protected void ProductPage( )
	{
		if ( m_rBringParam == null )
		{
			return;
		}

		this.Hide( );
		MgrWnd.LockAdd( );

		int nWid = GVProductBring.CalcWidth( );
		int nHei = GVProductBring.CalcHeight( );
		MgrWnd.CreateSubUI<GVProductBring>( new InfoWnd( ID_WND_PRODUCT, 0, 0, nWid, nHei, this ) { PARAM = m_rBringParam
																			, PARAM_SUBUI = new WndParamSubUIC( 0, 0, nWid, nHei) }
											, 2);
	}

	/// <summary>
	/// Opens the result window with the received data over the hidden screen; it does nothing until
	/// the success callback has stored that data.
	/// </summary>
	protected void ResultPage( )
	{
		if ( m_objResultData == null )
		{
			return;
		}

		int nX = 115;
		int nY = 70;
		int nWid = GVWndCharaBringResult.CalcWidth( );
		int nHei = GVWndCharaBringResult.CalcHeight( );
		MgrWnd.CreateSubUI<GVWndCharaBringResult>( new InfoWnd( ID_WND_RESULT, nX, nY, nWid, nHei, this ) { ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND, PARAM = m_objResultData
																			, PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, false ) }
											, 2);
	}

	/// <summary>
	/// Clears the slots and view mode, then rebuilds the candidates from COMMISION_ARRAY, skipping
	/// locked cards. Counted cards get a fresh NUM: IDs 943 and 946 from FindSkillCard, and ID 1348
	/// from lottery points in steps of 100 (250 points gives 2). Callers use it to drop every
	/// selection at once.
	/// </summary>
	protected void InitData( )
	{
		m_eViewSkillCardMode = E_VIEW_SKILL_CARD_MODE.NEUTRAL;
		
		m_arEditList = new List<S_INFO_UID>( );
		m_arMaterialList = new List<S_INFO_CARD>( );
		foreach( S_INFO_CARD i in MgrGVPlayer.CARD_LIST.COMMISION_ARRAY )
		{
			if( i.IS_LOCK )
			{
				/* ロック中のカードは素材にしない。 */
				continue;
			}

			/* NPとスキルカードを補正する。 */
			switch( i.ID )
			{
			case 943 :
				// 読み込んで渡しておく。
				S_INFO_CARD rSkillCardR = MgrGVPlayer.CARD_LIST.FindSkillCard( i.ID );
				i.NUM = rSkillCardR.NUM;
				break;

			case 946 :
				// 読み込んで渡しておく。
				S_INFO_CARD rSkillCardSR = MgrGVPlayer.CARD_LIST.FindSkillCard( i.ID );
				i.NUM = rSkillCardSR.NUM;

				break;
			}

			/* NPカードの枚数はロッタリーポイントから算出する。 */
			if(i.ID == 1348)
			{
				// Integer division, so points below 100 give a count of 0, and such a card is
				// hidden on the material page.
				i.NUM = MgrGVPlayer.STATUS.LOTTERY_POINT / 100;
			}

			m_arMaterialList.Add( i );
		}
	}

	/// <summary>
	/// Opens the detail modal for one card with the caller's flag plus CLOSE, marked with
	/// CHARA_LIST and BRING_TARGET; its BRING_TARGET command comes back through FUNC_CHILD_DETAIL.
	/// nWid and nHei fill InfoWnd's position arguments, and the CalcWidth/CalcHeight values its
	/// size.
	/// </summary>
	protected void OpenDetail( E_FLAG_PARAM_OD _flag, ulong nID )
	{
		int nFlag = (int)_flag | (int)E_FLAG_PARAM_OD.CLOSE;
		
		int	nWid		= 130;
		int nHei		= 69;

		int	nSubX		= GVChildOfficerDetail.CalcWidth( );
		int	nSubY		= GVChildOfficerDetail.CalcHeight( );

		InfoWnd rInfo = new InfoWnd( ID_CHILD_DETAIL, nWid, nHei, nSubX, nSubY, this );

		GVCPOfficerDetail	rInterior = new GVCPOfficerDetail( nFlag );

		S_INFO_CARD rCard = MgrGVPlayer.CARD_LIST.FindAll( nID );
		rInterior.SetCardData( rCard );
		rInterior.FLAG |= (int)E_FLAG_PARAM_OD.CHARA_LIST;
		rInterior.FLAG |= (int)E_FLAG_PARAM_OD.BRING_TARGET;

		rInfo.PARAM = rInterior;
		rInfo.PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, true );

		MgrWnd.CreateModal<GVChildOfficerDetail>( rInfo, null, false );
	}

	/// <summary>
	/// Accepts the UID only if the card exists in the full list with a positive ID and UID; on
	/// failure m_nTargetUID keeps its old value.
	/// </summary>
	protected bool SetBringTarget( S_INFO_UID rUID )
	{
		S_INFO_CARD rCard = MgrGVPlayer.CARD_LIST.FindAll( rUID );
		if( rCard == null )
		{
			Debug.Log( "S_INFO_CARD is null. UID =" + rUID );
			return false;
		}

		if( rCard.ID <= 0 || rCard.UID <= 0 )
		{
			Debug.Log( "Invalid card id or uid. CharaID[" + rCard.ID + "], UID[" + rCard.UID + "]." );
			return false;
		}

		m_nTargetUID = rCard.UID;

		return( true );
	}

	/// <summary>
	/// Cost is the sum over slots of (target LV + material LV) times the target's BRING_COST, and 0
	/// with no slots or no target. A repeated UID counts once per slot. Example: target LV 20,
	/// BRING_COST 10, materials LV 1 and 5: 210+250=460.
	/// </summary>
	protected void CalculateCost( )
	{
		m_nCost = 0;
		if ( m_arEditList.Count <= 0 )
		{
			return;
		}
		S_INFO_CARD rInfoCardTarget = MgrGVPlayer.CARD_LIST.FindAll( m_nTargetUID );
		if( rInfoCardTarget == null )
		{
			return;
		}

		int nTagType = rInfoCardTarget.BRING_COST;
		foreach( S_INFO_UID rTargetUID in m_arEditList )
		{
			S_INFO_CARD rInfoCard = MgrGVPlayer.CARD_LIST.Find( rTargetUID );
			m_nCost += ( rInfoCardTarget.LV + rInfoCard.LV ) * nTagType;
		}
	}

	/// <summary>
	/// Computes per-slot exp for the target box and rounds each material half up with Floor(x+0.5).
	/// A rarity-10+ target with a rarity-7+ material uses the bonus formula; everything else uses
	/// the level formula. There a bring campaign multiplies by 1.5 and skill cards count 0. No
	/// BRING_EXP boost is applied here, unlike CalcAddExpTotal.
	/// </summary>
	protected void CalculateExp( )
	{
		S_INFO_CARD rTarget = MgrGVPlayer.CARD_LIST.FindAll( m_nTargetUID );
		int nTargetRarity = rTarget.GetRarity( );
		int nBonus = 0;
		m_nAddExp = 0;

		foreach( S_INFO_UID rTargetUID in m_arEditList )
		{
			S_INFO_CARD rCard = MgrGVPlayer.CARD_LIST.Find( rTargetUID );
			int _nRarity = rCard.GetRarity( );
			int nPeerage = rCard.PEERAGE;
			float nPeeragePcent = 0;
			float fRarity = 0;
			float nAdjust = 1;
			int nAddSkillBonus = 0;
			int nLengthRarity;
			int nLengthSkillLv;
			int nLevelexp;
			// Example: a rarity-10 material on a rarity-10 target at LV 3, different name, no
			// peerage: 6000*1*1.15*1 + 20*2 = 6940.
			if( nTargetRarity >= 10 && _nRarity >= 7 )
			{
				nBonus = 0;
				switch( _nRarity )
				{
				case 7: nBonus = 1000; break;
				case 8: nBonus = 2000; break;
				case 9: nBonus = 3000; break;
				case 10: nBonus = 6000; break;
				case 11: nBonus = 8000; break;
				case 12: nBonus = 10000; break;
				default: break;
				}
				
				/* 素材の爵位による倍率。 */
				if( nPeerage > 1 )
				{
					nPeeragePcent = nPeeragePcent + nPeerage*2;
				}
				nPeeragePcent = 1 + nPeeragePcent/100;

				// Same clamp as CalcAddExpIndividual_Extra: 1 + (6 + material rarity - target
				// rarity)*0.025, kept within 1..1.2.
				fRarity = Mathf.Min( 1.2f, Mathf.Max( 1, 1+(6+(_nRarity - nTargetRarity))*0.025f ) );

				/* 同名キャラクターが存在したらボーナス値を増やす。 */
				if(rTarget.GetSameNameOfficerID() == rCard.GetSameNameOfficerID())
				{
					nAdjust = 1.3f;
				}

				nLengthRarity	= 2 * _nRarity;
				nLengthSkillLv	= rCard.LV - 1;
				nLevelexp		= (int)(nLengthRarity * nLengthSkillLv);

				m_nAddExp += (int)Mathf.Floor( nBonus*nPeeragePcent*fRarity*nAdjust + nLevelexp + 0.5f);

				Debug.LogWarning(m_nAddExp+":"+nBonus+"*"+nPeeragePcent+"*"+fRarity+"*"+nAdjust+"+"+nLevelexp);
			}
			else
			{
				// Example: rarity 3, LV 5 on a rarity-5 target: 180+252=432, rate 90 gives 388.8,
				// which rounds to 389 with nothing else applied, or 583 during a campaign (583.2).
				nBonus = 60;
				int nRareLength = _nRarity*nBonus;
				int nSkillLvLength = (nBonus+_nRarity)*(rCard.LV-1);
				float expBase = nRareLength + nSkillLvLength;
				nAddSkillBonus = 0;
				if( nPeerage > 1 )
				{
					nAddSkillBonus = nAddSkillBonus + nPeerage*2;
				}

				fRarity = Mathf.Clamp( 100-(nTargetRarity-_nRarity-1)*10, 10, 120 );
				expBase = expBase * fRarity / 100;

				/* 素材のURによって追加経験加算 */
				int nAddExpAddUR = 0;
				switch( _nRarity )
				{
				case 10: nAddExpAddUR = 1500; break;
				case 11: nAddExpAddUR = 2000; break;
				case 12: nAddExpAddUR = 2500; break;
				default: break;
				}

				expBase = expBase * (1+nAddSkillBonus/100f) + nAddExpAddUR;
				/* キャンペーン中は1.5倍。 */
				if( MgrGVPlayer.CAMPAIGN_LIST.IsActiveBring() )
				{
					expBase = expBase * 150 / 100;
				}

				if(rCard != null)
				{
					if(rCard.IsSkillCard())
					{
						expBase = 0;
					}
				}

				m_nAddExp += (int)Mathf.Floor(expBase + 0.5f);
			}
		}
	}

	/// <summary>
	/// Builds the request from m_arEditList. Every slot UID goes into UIDS, and their count into
	/// NUM. UIDs equal to the two skill-card UIDs are also counted into slots 0 and 1 with their
	/// IDs, and the NP UID sets NP_BRING_FLAG and m_bNPused. Example: slots R,R,SR,X give
	/// SKILL_CARD_NUM [2,1] and NUM 4.
	/// </summary>
	protected bool SendBringRequest( )
	{
		/* 任命オブジェクトを作成。 */
		S_SEND_CHARA_BRING_DATA rSend = new S_SEND_CHARA_BRING_DATA( );
		rSend.UID = m_nTargetUID.ID;

		ArrayList arUIDs = new ArrayList( );
		/* スキルカード２種の数を計算する。 */
		rSend.SKILL_CARD_ID = new int[2];
		rSend.SKILL_CARD_NUM = new ushort[2];

		foreach( S_INFO_UID u in m_arEditList )
		{
			if( u.ID == S_INFO_CARD.GetSkillCard_R_UID() )
			{
				/* Rを追加する。 */
				rSend.SKILL_CARD_ID[0] = 943;
				rSend.SKILL_CARD_NUM[0]++;
			}
			else if( u.ID == S_INFO_CARD.GetSkillCard_SR_UID() )
			{
				/* SRを追加する。 */
				rSend.SKILL_CARD_ID[1] = 946;
				rSend.SKILL_CARD_NUM[1]++;
			}
			else if( u.ID == S_INFO_CARD.GetNPCard_UID() )
			{
				/* NP枠を選んでた場合は、NPフラグを立てておく。 */
				rSend.NP_BRING_FLAG = 1;
				m_bNPused = true;
			}

			arUIDs.Add( u.ID );
		}

		rSend.UIDS = (ulong[])arUIDs.ToArray( typeof( ulong ) );
		rSend.NUM = (byte)(arUIDs.Count);

		// Callbacks are registered before Send, so the reply is handled by CB_CHARA_BRING_S or
		// CB_CHARA_BRING_E.
		MgrGVProtcol.RegCallBack( E_PROTO.CHARA_BRING, CB_CHARA_BRING_S, CB_CHARA_BRING_E );
		MgrGVProtcol.Send( E_PROTO.CHARA_BRING, rSend );

		return( true );
	}

	/// <summary>
	/// Tutorial variant: sends an empty JSONPack and handles the reply in the T callbacks.
	/// </summary>
	protected bool SendBringRequestTutorial( )
	{
		MgrGVProtcol.RegCallBack( E_PROTO.CHARA_BRING_TUTORIAL, CB_CHARA_BRING_T_S, CB_CHARA_BRING_T_E );
		MgrGVProtcol.Send( E_PROTO.CHARA_BRING_TUTORIAL, new JSONPack() );
		return( true );
	}

	/// <summary>
	/// パラメータが指定参照型であるかどうかを返します。
	/// </summary>
	/// <param name="_param">チェック対象となるオブジェクト</param>
	/// <returns>指定のタイプであるかどうか</returns>
	protected bool IsValidParam( object _param )
	{
		// True only when the parameter's text parses as a nonzero Int64. Null, non-numeric text
		// and values beyond Int64 range all land in the catch and give false.
		try
		{
			long nInt = System.Int64.Parse( _param.ToString() );
			if( nInt == 0 )
			{
				return( false );
			}
			else
			{
				return( true );
			}
		}
		catch
		{
			return( false );
		}
	}

	/// <summary>
	/// 依頼デッキ生成に使用するポップアップのSubUIを生成して返します。
	/// </summary>
	/// <returns>依頼デッキ生成に使用するポップアップのSubUI</returns>
	protected GVCPCharaBringPopup CreateBringPopupParam( )
	{
		/* お金が足りないとき */
		if( m_nCost > MgrGVPlayer.STATUS.SILVER )
		{
			// A cost above current silver is the first check and yields an error popup.
			return new GVCPCharaBringPopup( false,
											MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_COST_NG ) );
		}

		// The remaining checks run in a fixed order and the first popup that applies is returned,
		// so order decides which message wins. In NEUTRAL mode the skill block always returns, so
		// the NP-only confirmation is reached only in NP_CARD_ONLY mode and the last fallback only
		// in NORMAL_CARD_ONLY mode.
		S_INFO_CARD rTarget = MgrGVPlayer.CARD_LIST.FindAll( m_nTargetUID );
		// A max-level target is refused here when it has no skill or its skill level is exactly
		// 10; the wording depends on whether the awake count is under 2.
		if( rTarget.LV >= rTarget.GetMaxLevel() )
		{
			/* もし、対象キャラが最大レベルでもスキルがLvMaxにできない状態だったら、エラー。 */
			if( rTarget.SKILL == 0
				|| rTarget.SKILL_LV == Y_BASE )
			{
				if( rTarget.GetAwakeCount() < 2 )
				{
					return new GVCPCharaBringPopup( false,
													MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_MAX_NG001 ) );
				}
				else
				{
					return new GVCPCharaBringPopup( false,
													MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_MAX_NG002 ) );
				}
			}
		}

		/* スキルカードのみホールド。 */
		if( m_eViewSkillCardMode == E_VIEW_SKILL_CARD_MODE.SKILL_CARD_ONLY
			|| m_eViewSkillCardMode == E_VIEW_SKILL_CARD_MODE.NEUTRAL )
		{
			/* もし、対象キャラがスキルが0であったり、MaxLvだったら、エラー */
			if( rTarget.SKILL == 0
				|| rTarget.SKILL_LV >= Y_BASE )
			{
				return new GVCPCharaBringPopup( false,
												MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_MAX_NG003 ) );
			}

			/* もし、スキル開放値を超えて指定しているカードがあったら、その旨を知らせておく。 */
			int nSkillAddition = 0;
			// Each 943 adds 6 and each 946 adds 10, so six 946 and four 943 sum to 84; the error
			// needs more than 100.
			foreach( S_INFO_UID rUID in m_arEditList )
			{
				S_INFO_CARD rMaterial = MgrGVPlayer.CARD_LIST.Find( rUID );

				if( rMaterial.ID == 943 )
				{
					nSkillAddition += 6;
				}
				else if( rMaterial.ID == 946 )
				{
					nSkillAddition += 10;
				}
			}
			
			if( nSkillAddition > 100 )
			{
				return new GVCPCharaBringPopup( false, 
												MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_MAX_NG004, nSkillAddition.ToString() ) );
			}
		}

		// At max level with fewer than 2 awakenings, any material with the target's ID that is
		// neither the target itself nor a captain brings up the awake warning with a checkbox.
		if(rTarget.LV >= rTarget.GetMaxLevel())
		{
			if(rTarget.GetAwakeCount() < 2)
			{
				int nCount = 0;
				foreach( S_INFO_UID rUID in m_arEditList )
				{
					S_INFO_CARD rMaterial = MgrGVPlayer.CARD_LIST.Find( rUID );
					if(rMaterial == null)
					{
						continue;
					}

					if(rTarget.UID == rMaterial.UID)
					{
						// 自分自身は入らなくていい。
						continue;
					}

					if(rTarget.ID != rMaterial.ID)
					{
						// IDの違うものはいらない。
						continue;
					}

					if(MgrGVPlayer.FLEET.IsCaptain(rMaterial.UID))
					{
						// キャップテン設定は見なくていい。
						continue;
					}

					nCount++;
				}

				if(nCount > 0)
				{
					return new GVCPCharaBringPopup( true, 
													MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_AWAKE_WARNING ),
													true, MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_AWAKE_CHKBOX ) );
				}
			}
		}

		/* ランクチェック */
		int nMaterialMaxRank = 1;
		foreach( S_INFO_UID rUID in m_arEditList )
		{
			S_INFO_CARD rMaterial = MgrGVPlayer.CARD_LIST.Find( rUID );
			S_FIX_CARD rFixMaterial = MgrGVFix.FindDataCard( rMaterial.ID );
			if ( rFixMaterial.RANK > nMaterialMaxRank )
			{
				nMaterialMaxRank = rFixMaterial.RANK;
			}
		}

		/* 通常カードのみホールド。 */
		if( m_eViewSkillCardMode == E_VIEW_SKILL_CARD_MODE.NORMAL_CARD_ONLY
			|| m_eViewSkillCardMode == E_VIEW_SKILL_CARD_MODE.NEUTRAL )
		{
			if ( nMaterialMaxRank >= 10 )
			{
				return new GVCPCharaBringPopup( true,
												MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RANK_WARNING_4 ),
												true,
												MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RANK_CHKBOX_4 ) );
			}
			else if ( nMaterialMaxRank >= 7 )
			{
				return new GVCPCharaBringPopup( true,
												MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RANK_WARNING_3 ),
												true,
												MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RANK_CHKBOX_3 ) );
			}
			else if ( nMaterialMaxRank >= 4 )
			{
				return new GVCPCharaBringPopup( true,
												MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RANK_WARNING ),
												true,
												MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RANK_CHKBOX ) );
			}
			else if ( nMaterialMaxRank >= 3 )
			{
				return new GVCPCharaBringPopup( true,
												MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RANK_WARNING_2 ),
												true,
												MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RANK_CHKBOX_2 ) );
			}

			/* レベル確認 */
			foreach( S_INFO_UID rUID in m_arEditList )
			{
				// A material already at its own max level triggers the level warning.
				S_INFO_CARD rMaterial = MgrGVPlayer.CARD_LIST.Find( rUID );
				if ( rMaterial.LV >= rMaterial.GetMaxLevel() )
				{
					return new GVCPCharaBringPopup( true,
													MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_LEVEL_WARNING ),
													true,
													MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_LEVEL_CHKBOX ) );
				}
			}

			/* スキル確認 */
			foreach( S_INFO_UID rUID in m_arEditList )
			{
				// A material with skill level above 2 gives a confirmation carrying the skill
				// notice.
				S_INFO_CARD rMaterial = MgrGVPlayer.CARD_LIST.Find( rUID );
				if ( rMaterial.SKILL_LV > 2 )
				{
					return new GVCPCharaBringPopup( true,
													MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_CONFIRMMES, m_nCost.ToString() ),
													false,
													MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_SKILL_NG ) );
				}
			}

			/* いずれのエラーもない場合、特殊メッセージを表示する。 */
			if( rTarget.LV >= rTarget.GetMaxLevel()
				 && rTarget.SKILL > 0
				 && rTarget.SKILL_LV < Y_BASE )
			{
				// A max-level target whose skill can still rise gets the confirmation with the
				// level notice.
				return new GVCPCharaBringPopup( true, 
													MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_CONFIRMMES, m_nCost.ToString() ), 
													false, 
													MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_LEVEL_NG ) );
			}
		}

		if(m_eViewSkillCardMode == E_VIEW_SKILL_CARD_MODE.NP_CARD_ONLY
			|| m_eViewSkillCardMode == E_VIEW_SKILL_CARD_MODE.NEUTRAL)
		{
			// With NP materials a max-level target is refused, worded by awake count.
			if( rTarget.LV >= rTarget.GetMaxLevel() )
			{
				if( rTarget.GetAwakeCount() < 2 )
				{
					return new GVCPCharaBringPopup( false, 
													MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_TRAIN_LEVEL_MAX_WARNING_1 ), 
													false, 
													MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_TRAIN_NP_BRING_NOTICE ) );
				}
				else
				{
					return new GVCPCharaBringPopup( false, 
													MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_TRAIN_LEVEL_MAX_WARNING_2 ), 
													false, 
													MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_TRAIN_NP_BRING_NOTICE ) );
				}
			}
		}

		if( m_eViewSkillCardMode == E_VIEW_SKILL_CARD_MODE.SKILL_CARD_ONLY
			|| m_eViewSkillCardMode == E_VIEW_SKILL_CARD_MODE.NEUTRAL )
		{
			// The popup shows the current skill level, the next level capped at 10 (9 gives 10, 10
			// stays 10), and the skill-card sum counted as above.
			int iNowSkillLv = rTarget.SKILL_LV;
			int iNextSkillLv = iNowSkillLv + 1;
			if( iNextSkillLv > 10 )
			{
				iNextSkillLv = 10;
			}
			
			/* スキルカードによる加算値を合計する。 */
			int iMaxAddSkillLv = 0;
			foreach( S_INFO_UID rUID in m_arEditList )
			{
				S_INFO_CARD rMaterial = MgrGVPlayer.CARD_LIST.Find( rUID );

				if( rMaterial.ID == 943 )
				{
					iMaxAddSkillLv += 6;
				}
				else if( rMaterial.ID == 946 )
				{
					iMaxAddSkillLv += 10;
				}
			}
			
			return new GVCPCharaBringPopup( true, 
											MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_SKILLUPCARD, m_nCost.ToString(), 
															iNowSkillLv.ToString(), iNextSkillLv.ToString(), iMaxAddSkillLv.ToString() ) );
		}

		if( m_eViewSkillCardMode == E_VIEW_SKILL_CARD_MODE.NP_CARD_ONLY
			|| m_eViewSkillCardMode == E_VIEW_SKILL_CARD_MODE.NEUTRAL )
		{
			return new GVCPCharaBringPopup( true, 
											MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_CONFIRMMES, m_nCost.ToString() ), 
											false, 
											MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_TRAIN_NP_BRING_NOTICE ) );
		}

		return new GVCPCharaBringPopup( true,
										MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_CONFIRMMES, m_nCost.ToString() ) );
	}

	/// <summary>
	/// Returning from the detail with BRING_TARGET moves to the material page, unless the only
	/// candidate is the target itself; in that case a message appears and the flow stays where it
	/// is.
	/// </summary>
	protected bool FUNC_CHILD_DETAIL( int _type, object _param )
	{
		int nCommandID = _type;
		
		switch( nCommandID )
		{
		case (int)GVChildOfficerDetail.E_COM.BRING_TARGET:	// 詳細から戻ってきたので、もう一回描きなおし。
											// 素材がなくなっていて、
											// かつ、素材候補になるカードがベースの１枚しかない場合、
											// そのままプログラムを進行したくないので処理を分ける。
			if(m_arMaterialList.Count == 1 && m_arMaterialList[0].UID == m_nTargetUID)
			{
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_NGMES001 ), DefsCol.UI )
									,  FUNC_IDLE_NONE_CALLBACK
									, null
									, false
									, true );
				return( true );
			}
			else
			{
				m_bInvalidate = true;
				m_eFlow = E_FLOW.MATERIAL;
			}
			break;

		default:
			break;
		}

		return( false );
	}

	/// <summary>
	/// Empty callback for message popups that need no follow-up.
	/// </summary>
	protected void FUNC_IDLE_NONE_CALLBACK(object _param)
	{

	}

	/// <summary>
	/// Sends the screen back to the target list.
	/// </summary>
	protected void FUNC_BACK_TO_TARGET( object _param )
	{
		m_bInvalidate = true;
		m_eFlow = E_FLOW.TARGET;
	}

	/// <summary>
	/// With any slot filled this clears everything through InitData. With none, it fills the slots
	/// from m_FirstCard according to its kind and locks the view mode to that kind. In both cases
	/// the list scroll is flagged to return to the top.
	/// </summary>
	protected bool FUNC_BTN_MATERIAL_LIST_RESET( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// The fill runs only when the last draw found a candidate with a positive UID.
			if( m_arEditList.Count > 0 )
			{
				/* 選んでいるキャラがいたら全選択を解除する。 */
				InitData( );
			}
			else if( m_FirstCard != null && m_FirstCard.UID.ID > 0 )
			{
				/* そうでなければ、先頭の候補カードを素材スロットに埋める。 */
				if( m_FirstCard.IsNPCard() )
				{
					/* NPカードスロット */
					m_eViewSkillCardMode = E_VIEW_SKILL_CARD_MODE.NP_CARD_ONLY;
					// Counted cards fill one slot per copy while NUM lasts: with NUM 3 it adds a
					// copy at 3, at 2, and at 1, then removes the entry and stops with three slots
					// filled.
					while( m_arEditList.Count < Y_BASE )
					{
						m_arEditList.Add( new S_INFO_UID( m_FirstCard.UID.ID ) );
						/* もしその残数が０になったら消す。 */
						if( m_FirstCard.NUM <= 1 )
						{
							m_arMaterialList.Remove( m_FirstCard );
							break;
						}
						else
						{
							m_FirstCard.NUM -= 1;
						}
					}
				}
				else if( m_FirstCard.IsSkillCard() )
				{
					// スキルカードだったら
					m_eViewSkillCardMode = E_VIEW_SKILL_CARD_MODE.SKILL_CARD_ONLY;
					
					// rInfoCardTarget remembers the starting card, which fixes the switch
					// direction. Starting from the R UID, the fill moves to the SR card when R
					// runs out; otherwise it moves to R. It stops when that other card is missing
					// or empty.
					S_INFO_CARD rInfoCardTarget = m_arMaterialList.Find(delegate( S_INFO_CARD c ){ return c.UID.ID == m_FirstCard.UID.ID; } );
					while( m_arEditList.Count < Y_BASE )
					{
						m_arEditList.Add( new S_INFO_UID( m_FirstCard.UID.ID ) );
						/* もしその残数が０になったら消す。 */
						if( m_FirstCard.NUM <= 1 )
						{
							m_arMaterialList.Remove( m_FirstCard );
							/* SKILL_CARD_R, SKILL_CARD_SRが０になったとき、もう一方のスキルカードに切り替える。 */
							/* UIDではなくIDで比較する。 */
							if( rInfoCardTarget.UID.ID == S_INFO_CARD.GetSkillCard_R_UID() )
							{
								m_FirstCard = m_arMaterialList.Find(delegate( S_INFO_CARD c ){ return c.UID.ID == S_INFO_CARD.GetSkillCard_SR_UID(); } );
								if( m_FirstCard == null || m_FirstCard.NUM < 1 )
								{
									break;
								}
							} 
							else
							{
								m_FirstCard = m_arMaterialList.Find(delegate( S_INFO_CARD c ){ return c.UID.ID == S_INFO_CARD.GetSkillCard_R_UID(); } );
								if( m_FirstCard == null || m_FirstCard.NUM < 1 )
								{
									break;
								}
							}
						}
						else
						{
							m_FirstCard.NUM -= 1;
						}
					}
				}
				else
				{
					// 通常キャラだったら
					m_eViewSkillCardMode = E_VIEW_SKILL_CARD_MODE.NORMAL_CARD_ONLY;
					// Normal cards use the precollected UIDs, each added once, lowering its NUM or
					// removing its entry.
					foreach( S_INFO_UID cardUID in m_arPreCardList )
					{
						m_arEditList.Add( cardUID );
						S_INFO_CARD rInfoCardTarget = m_arMaterialList.Find(delegate( S_INFO_CARD c ){ return c.UID.ID == cardUID.ID; } );

						/* もしその残数が０になったら消す。 */
						if( rInfoCardTarget.NUM <= 1 )
						{
							m_arMaterialList.Remove( rInfoCardTarget );
						}
						else
						{
							rInfoCardTarget.NUM--;
						}
					}
				}

				/* リストのスクロール位置を保持しておく。 */
				GVChildListCharaBring rListLeft = MgrWnd.Find( ID_LIST_MATERIAL ) as GVChildListCharaBring;
				// The current scroll is saved before the rebuild.
				m_fListVScrollPos = rListLeft.GetVScrollValue();
			}

			
			m_bResetVScrollPos = true;
			m_bInvalidate = true;
		}
		return( false );
	}

	/// <summary>
	/// Dropping every selection before going back keeps old materials from carrying over to a new
	/// target.
	/// </summary>
	protected bool FUNC_BTN_TARGET_EDIT( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			/* 選んでいるキャラがいたら全選択を解除する。 */
			InitData( );

			m_bInvalidate = true;
			m_eFlow = E_FLOW.TARGET;
		}
		return( false );
	}

	/// <summary>
	/// Open combos are closed first so none stays over the popup; the popup text comes from
	/// CreateBringPopupParam, and its answer returns through FUNC_WND_POPUP.
	/// </summary>
	protected bool FUNC_BTN_CHARA_BRING_DECIDE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			/* 押す瞬間にコンボボックスが開いていたら、それらを全て閉じておく。 */
			MgrWnd.ComboCloseAll( );

			int nX = 241;
			int nY = 169;
			GVCPCharaBringPopup rPopupData = CreateBringPopupParam( );
			MgrWnd.CreateModal<GVChildCharaBringPopup>( new InfoWnd( ID_WND_POPUP, GVChildCharaBringPopup.CalcWidth( ), GVChildCharaBringPopup.CalcHeight( ), this ) { PARAM = rPopupData
																			, PARAM_SUBUI = new WndParamSubUI( nX, nY, GVChildCharaBringPopup.CalcWidth( ), GVChildCharaBringPopup.CalcHeight( ), null, false ) }
														, null
														, false
														);

			return true;
		}
		return( false );
	}

	/// <summary>
	/// Yes sends the tutorial or normal request; No needs nothing because the page is unchanged.
	/// </summary>
	protected bool FUNC_WND_POPUP( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.YESNO_YES )
		{
			/* 規定内で送ってみる。 */
			if( TBL_TUTORIAL.IsCharaBringTutorial() )
			{
				SendBringRequestTutorial();
			}
			else
			{
				SendBringRequest( );
			}
			return true;
		}
		else if( _type == (int)E_COMMAND_TYPE.YESNO_NO )
		{
			/* これと何も変わらないのでそのまま。 */
			return true;
		}

		return( false );
	}

	/// <summary>
	/// A click on a filled slot passes its UID. One copy leaves the slots and goes back to the
	/// candidates: NP and skill cards by raising NUM on the existing entry, or by re-adding it if
	/// it was removed at zero; normal cards by re-adding. When the slots empty, the view mode
	/// resets so every kind shows again.
	/// </summary>
	protected bool FUNC_WND_MATERIAL_SELECTED( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			if( (ulong)_param > 0 )
			{
				// List.Remove drops only the first matching slot, so each click returns one of
				// several copies.
				m_arEditList.Remove( new S_INFO_UID( (ulong)_param ) );

				S_INFO_CARD rCardInfo = MgrGVPlayer.CARD_LIST.Find( new S_INFO_UID( (ulong)_param ) );

				if(rCardInfo == null)
				{
					Debug.Log("card == null:"+(ulong)_param);
					return( false );
				}

				
				/* NP枠とスキルカードはここからベースに戻す際に素材リストにすでに入っている。 */
				if(rCardInfo.IsSkillCard() || rCardInfo.IsNPCard())
				{
					S_INFO_CARD rInfoCardMaterialListData = m_arMaterialList.Find(delegate( S_INFO_CARD c ){ return c.UID.ID == (ulong)_param; } );

					Debug.Log("rInfoCardMaterialListData:"+rInfoCardMaterialListData);

					if(rInfoCardMaterialListData == null)
					{
						/* 素材リストにない場合ば追加する。 */
						m_arMaterialList.Add(rCardInfo);
					}
					else
					{
						/* 素材リストにある場合は数を足しこむ。 */
						rInfoCardMaterialListData.NUM = rInfoCardMaterialListData.NUM + 1;
					}
				}
				else
				{
					m_arMaterialList.Add( rCardInfo );
				}
				
				m_bInvalidate = true;
			}

			/* 素材が空になったら表示モードを戻す。 */
			if( m_arEditList.Count == 0 )
			{
				m_eViewSkillCardMode = E_VIEW_SKILL_CARD_MODE.NEUTRAL;
			}
			return true;
		}

		return( false );
	}

	/// <summary>
	/// Both list windows report here. A target pick sets the target and opens its detail; the
	/// material page follows via FUNC_CHILD_DETAIL. A material pick adds one slot while fewer than
	/// Y_BASE are filled, sets the view mode to that card's kind, and lowers NUM or removes the
	/// entry at 1.
	/// </summary>
	protected bool FUNC_CHILD_LIST( int _type, object _param )
	{
		if( _type == (int)GVChildListCharaBring.E_COM.DECIDE_TARGET )
		{
			if( !IsValidParam( _param ) )
			{
				/* パラメータが異常。 */
				return true;
			}

			SetBringTarget( new S_INFO_UID( (ulong)_param ) );
			OpenDetail( E_FLAG_PARAM_OD.COMMISSION, (ulong)_param );
			return true;
		} 
		else if ( _type == (int)GVChildListCharaBring.E_COM.DECIDE_MATERIAL )
		{
			if( !IsValidParam( _param ) )
			{
				/* パラメータが異常。 */
				return true;
			}

			if( m_arEditList.Count < Y_BASE )
			{
				m_arEditList.Add( new S_INFO_UID( (ulong)_param ) );

				S_INFO_CARD rInfoCardTarget = m_arMaterialList.Find(delegate( S_INFO_CARD c ){ return c.UID.ID == (ulong)_param; } );
				// The mode follows the card just picked, which already matches the kind the list
				// is limited to.
				if( rInfoCardTarget.IsNPCard() )
				{
					m_eViewSkillCardMode = E_VIEW_SKILL_CARD_MODE.NP_CARD_ONLY;
				}
				else if( rInfoCardTarget.IsSkillCard() )
				{
					/* スキルカード */
					m_eViewSkillCardMode = E_VIEW_SKILL_CARD_MODE.SKILL_CARD_ONLY;
				}
				else
				{
					m_eViewSkillCardMode = E_VIEW_SKILL_CARD_MODE.NORMAL_CARD_ONLY;
				}

				if(rInfoCardTarget.NUM <= 1)
				{
					m_arMaterialList.Remove( rInfoCardTarget );
				}
				else
				{
					rInfoCardTarget.NUM--;
				}

				/* リストのスクロール位置を保持しておく。 */
				GVChildListCharaBring rListLeft = MgrWnd.Find( ID_LIST_MATERIAL ) as GVChildListCharaBring;
				m_fListVScrollPos = rListLeft.GetVScrollValue();

				m_bInvalidate = true;
			} 
			return true;
		}
		else if( _type == (int)GVChildListCharaBring.E_COM.CANCEL_TARGET )
		{
			// Cancelling destroys the list window without changing the flow.
			MgrWnd.FindDestroy( ID_LIST_OFFICER );
			return true;
		}
		else if( _type == (int)GVChildListCharaBring.E_COM.CANCEL_MATERIAL )
		{
			MgrWnd.FindDestroy( ID_LIST_MATERIAL );
			return true;
		}
		
		return( false );
	}

	/// <summary>
	/// Material list commands are swallowed.
	/// </summary>
	protected bool FUNC_MATERIAL_LIST( int _type, object _param )
	{
		return true;
	}

	/// <summary>
	/// When the product page ends it is closed; an active scenario then takes over, and otherwise
	/// the result window opens.
	/// </summary>
	protected bool FUNC_WND_PRODUCT( int _type, object _param )
	{
		if( _type == (int)GVProductBase.E_COM.PRODUCT_END )
		{
			MgrWnd.FindDestroy( ID_WND_PRODUCT );

			/* シナリオクエストの場合はベースに戻らず、シナリオに戻らないといけない。 */
			if( MgrGVQuest.GetActiveScenario() != null )
			{
				MgrGVQuest.MoveToScenario( );
				return (true);
			}

			ResultPage( );

			return true;
		}
		return( false );
	}

	/// <summary>
	/// Closing the result undoes the Hide and LockAdd from ProductPage or Rebuild, reloads the
	/// candidates and returns to the material page with the same target.
	/// </summary>
	protected bool FUNC_WND_RESULT( int _type, object _param )
	{
		if( _type == (int)GVWndCharaBringResult.E_COM.CLOSE )
		{
			/* 素材選択画面を復活させる。 */
			Show( );
			MgrWnd.LockDel( );

			MgrWnd.FindDestroy( ID_WND_RESULT );
			InitData( );
			m_bInvalidate = true;
			m_eFlow = E_FLOW.MATERIAL;
			return true;
		}
		return( false );
	}

	/// <summary>
	/// Each combo stores the reported number cast to its enum and invalidates the window.
	/// </summary>
	protected bool FUNC_COMBO_TARGET_TYPE_FILTER( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMBO_CHANGE )
		{
			int nSelectedID = int.Parse( _param.ToString() );

			m_eTargetTypeFilter = (S_LIST_CARD.E_FILTER)nSelectedID;
			m_bInvalidate = true;
			return true;
		}
		return( false );
	}

	protected bool FUNC_COMBO_TARGET_SORTING( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMBO_CHANGE )
		{
			int	nSelectedID = int.Parse( _param.ToString() );

			m_eTargetSorting = (S_LIST_CARD.E_SORTING)nSelectedID;
			m_bInvalidate = true;
			return true;
		}
		return( false );
	}

	/// <summary>
	/// The material combos also reset the list scroll to the top because the list contents change.
	/// </summary>
	protected bool FUNC_COMBO_MATERIAL_SORTING( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMBO_CHANGE )
		{
			int nSelectedID = int.Parse( _param.ToString() );

			m_eMaterialSorting = (S_LIST_CARD.E_SORTING)nSelectedID;

			m_bResetVScrollPos = true;
			m_bInvalidate = true;
			return true;
		}
		return( false );
	}

	protected bool FUNC_COMBO_MATERIAL_LV2_FILTER( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMBO_CHANGE )
		{
			int nSelectedID = int.Parse( _param.ToString() );

			m_nMaterialLv2Filter = nSelectedID;

			m_bResetVScrollPos = true;
			m_bInvalidate = true;
			return true;
		}
		return( false );
	}
	
	protected bool FUNC_COMBO_MATERIAL_RARITY_FILTER( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMBO_CHANGE )
		{
			int nSelectedID = int.Parse( _param.ToString() );

			m_eMaterialRarityFilter = (E_RARITY_FILTER)nSelectedID;

			m_bResetVScrollPos = true;
			m_bInvalidate = true;
			return true;
		}
		return( false );
	}	

	/// <summary>
	/// Success path: the slots are cleared and SetBringResult runs before CARD_LIST.Init, so its
	/// lookups see the card list from before the reload. Then counted cards, lottery, silver and
	/// other status values are applied, the candidates are rebuilt, and the flow moves to RESULT.
	/// </summary>
	protected bool CB_CHARA_BRING_S( E_PROTO _proto, object _param )
	{
		m_arEditList.Clear( );	// 選んでいた素材情報も消す。

		S_RECV_CHARA_BRING_DATA rRecv = _param as S_RECV_CHARA_BRING_DATA;

		SetBringResult( rRecv );	// 取得経験値表示のために管理しておく。
		m_objResultData = rRecv;	// バインドデータを保持。
		MgrGVPlayer.CARD_LIST.Init( rRecv.GET_CARD() );		// プレイヤーが持つキャラ情報。
		
		// Skill-card entries with a zero ID or zero count are skipped.
		for ( int i = 0; i < rRecv.SKILL_CARD_ID.Length; ++i )
		{
			if ( rRecv.SKILL_CARD_ID[i] != 0 && rRecv.SKILL_CARD_NUM[i] != 0 )
			{
				Debug.Log( "SkillCard[" + i + "]:" + rRecv.SKILL_CARD_ID[i] + "," + rRecv.SKILL_CARD_NUM[i] );
				MgrGVPlayer.CARD_LIST.AddSkillCard( rRecv.SKILL_CARD_ID[i], rRecv.SKILL_CARD_NUM[i] );	// スキルカードも足しておく。
			}
		}

		MgrGVPlayer.CARD_LIST.AddNPCard( 1348, MgrGVPlayer.STATUS.LOTTERY_POINT / 100 );	// NPカード。

		/* プレイヤーの現在情報。 */
		MgrGVPlayer.STATUS.SetLottery( rRecv.LOT_POINT );
		MgrGVPlayer.STATUS.SetSilver( rRecv.SILVER );
		MgrGVPlayer.STATUS.SetBundleRewardNum( rRecv.NOTICE_BUNDLE_REWARD_NUM );
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag( rRecv.BEGINNER_CHALLENGE_NINA_FLAG );
		GVWndPlayerStatus.NotifyUpdate( );

		/* 素材情報を読み直して結果画面へ進む。 */
		InitData( );
		m_eFlow = E_FLOW.RESULT;
		m_bInvalidate = true;
		return( true );
	}

	/// <summary>
	/// Tutorial success reloads quests and cards and builds the product parameter from fix-data IDs
	/// 433 and 371; m_bNPused stays false, so Rebuild opens ProductPage.
	/// </summary>
	protected bool CB_CHARA_BRING_T_S( E_PROTO _proto, object _param )
	{
		S_RECV_CHARA_BRING_TUTORIAL_DATA rRecv = _param as S_RECV_CHARA_BRING_TUTORIAL_DATA;
		MgrGVPlayer.QUEST_LIST.Init( rRecv.GET_QUEST(), false );
		MgrGVPlayer.CARD_LIST.Init( rRecv.GET_CARD() );		// プレイヤーが持つキャラ情報。

		/* ベースと素材を生成する。 */
		S_FIX_CARD rMainCard = MgrGVFix.FindDataCard( 433 );
		List<S_FIX_CARD> rAssisCardList = new List<S_FIX_CARD>( );
		rAssisCardList.Add( MgrGVFix.FindDataCard( 371 ) );

		m_rBringParam = new GVPPBring( rMainCard, rAssisCardList.ToArray() );
		m_eFlow = E_FLOW.RESULT;
		m_bInvalidate = true;
		return( true );
	}

	protected bool CB_CHARA_BRING_T_E( E_PROTO _proto, object _param )
	{
		// A tutorial bring failure leaves this screen for the port.
		MgrScene.SetNext( (int)E_SYS_SCENE.PORT );
		return( true );
	}

	/// <summary>
	/// Builds the product parameter: the main card from the target UID, and one assist entry per
	/// returned UID in the same order. Entries whose card or fix data cannot be found stay null,
	/// and rMainCard stays null when the target is missing.
	/// </summary>
	protected void SetBringResult( S_RECV_CHARA_BRING_DATA rRecv )
	{
		S_FIX_CARD rMainCard = null;
		S_FIX_CARD[] rAssisCardList = new S_FIX_CARD[rRecv.UIDS.Length];

		S_INFO_CARD rInfoCardTarget = MgrGVPlayer.CARD_LIST.FindAll( rRecv.UID );
		if( rInfoCardTarget != null )
		{
			rMainCard = MgrGVFix.FindDataCard( rInfoCardTarget.ID );
		}

		for( int i = 0; i < rRecv.UIDS.Length; ++i )
		{
			S_INFO_UID nowUID = new S_INFO_UID( rRecv.UIDS[i] );

			/* 素材のキャラ情報を読み出して格納する。 */
			S_INFO_CARD rInfoCardTargetTemp = MgrGVPlayer.CARD_LIST.Find( nowUID );
			if ( rInfoCardTargetTemp == null )
			{
				continue;
			}

			S_FIX_CARD rInfoCardTargetTemp2 = MgrGVFix.FindDataCard( rInfoCardTargetTemp.ID );
			if( rInfoCardTargetTemp2 != null )
			{
				rAssisCardList[i] = rInfoCardTargetTemp2;
			}
		}

		m_rBringParam = new GVPPBring( rMainCard, rAssisCardList );
	}

	/// <summary>
	/// Failure only logs; the flow and the slots stay as they were.
	/// </summary>
	protected bool CB_CHARA_BRING_E( E_PROTO _proto, object _param )
	{
		Debug.Log( "CB_CHARA_BRING_E called." );
		return( true );
	}
}
