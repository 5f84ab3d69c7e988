/*
 * MakeParts is the single builder. It destroys every part it made before, by window ID and by the
 * recorded button IDs, then rebuilds from the current GVCPOfficerBox, so OnCreate, Rebuild,
 * Replace and UpdateOfficerBox can all call it repeatedly. The card comes from the owned list by
 * UID, or from the rental slot for KIND. The previewed experience gain survives rebuilds in
 * m_nPresumeExp and reaches the bar through ApplyPresume, which does nothing while no bar exists.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An officer shown in a box (GVCPOfficerBox): the card face, scaled to the box's shape, with
/// what the shape adds to it. List and scout entries show the level (a scout entry marks a new
/// officer); the bring, awake and UR target boxes show the experience bar, whose gain
/// PresumeResult previews; the skill box names the skill that fires. The buttons of the
/// parameter sit at the bottom and their commands go up to the window that owns the box.
/// </summary>
public class GVChildOfficerBox : ChildBase
{
	//========================================
	// ■列挙型
	//========================================
	public enum E_SHAPE
	{
		SCOUT,					// スカウト結果
		REWARD,					// 報酬
		BRING_TARGET_LIST,		// 育成対象の一覧
		CONQUEST_TARGET_LIST,	// 本拠地の一覧
		BRING_TARGET_BOX,		// 育成・覚醒の対象枠
		UR_TARGET,				// URの対象枠
		SKILL_EMIT,				// スキル発動
	}

	//========================================
	// ■定数
	//========================================
	private const float	SCALE_LARGE	= 0.5f;		// 枠で表示するカードの縮尺
	private const float	SCALE_SMALL	= 0.35f;	// 一覧で表示するカードの縮尺
	private const int	H_LINE		= 24;		// レベル行の高さ
	private const int	W_BUTTON	= 120;
	private const int	H_BUTTON	= 40;
	private const int	W_SKILL		= 260;		// スキル名の幅

	//========================================
	// ■メンバ変数
	//========================================
	private int ID_OFFICER	= MgrWnd.GetNewWindowID();
	private int ID_LBL_LV	= MgrWnd.GetNewWindowID();
	private int ID_SPR_NEW	= MgrWnd.GetNewWindowID();
	private int ID_EXP		= MgrWnd.GetNewWindowID();
	private int ID_LBL_SKILL	= MgrWnd.GetNewWindowID();
	private List<int>	m_arButtonID	= new List<int>();
	/// <summary>
	/// 0 means no preview yet; Replace resets it, UpdateOfficerBox keeps it, and MakeParts falls
	/// back to the parameter's ADD_EXP while it is 0.
	/// </summary>
	private int			m_nPresumeExp	= 0;		// 見込みで加える経験値

	void Start() {}
	new void Update() { base.Update(); }

	//========================================
	// ■staticメソッド
	//========================================
	public static int CalcWidth( E_SHAPE eShape )
	{
		switch( eShape ){
		case E_SHAPE.BRING_TARGET_BOX:
		case E_SHAPE.UR_TARGET:
			// Wide enough for whichever is wider, the card or the experience bar.
			return Mathf.Max( CardWidth( eShape ), GVChildOfficerExp.CalcWidth() );
		case E_SHAPE.SKILL_EMIT:
			return CardWidth( eShape ) + W_SKILL;
		default:
			return CardWidth( eShape );
		}
	}

	public static int CalcHeight( E_SHAPE eShape )
	{
		switch( eShape ){
		case E_SHAPE.BRING_TARGET_BOX:
		case E_SHAPE.UR_TARGET:
			// Card, bar and one button row; the skill shape uses only the card height, since its
			// name sits beside the card.
			return CardHeight( eShape ) + GVChildOfficerExp.CalcHeight() + H_BUTTON;
		case E_SHAPE.SKILL_EMIT:
			return CardHeight( eShape );
		default:
			// Other shapes add one line under the card for the level and the buttons.
			return CardHeight( eShape ) + H_LINE;
		}
	}

	private static float CardScale( E_SHAPE eShape )
	{
		switch( eShape ){
		case E_SHAPE.SCOUT:
		case E_SHAPE.BRING_TARGET_BOX:
		case E_SHAPE.UR_TARGET:
			return SCALE_LARGE;
		default:
			return SCALE_SMALL;
		}
	}

	/// <summary>
	/// Atlas size times the shape's scale, truncated toward zero.
	/// </summary>
	private static int CardWidth( E_SHAPE eShape )	{ return (int)( MgrGVAtlas.WIDTH_OFFICER * CardScale( eShape ) ); }
	private static int CardHeight( E_SHAPE eShape )	{ return (int)( MgrGVAtlas.HEIGHT_OFFICER * CardScale( eShape ) ); }

	//========================================
	// ■Newメソッド
	//========================================
	public override void OnCreate()
	{
		MakeParts();
		base.OnCreate();
	}

	public override void Rebuild()
	{
		MakeParts();
		base.Rebuild();
	}

	/// <summary>
	/// 別の武将に差し替える（見込み経験値は消える）
	/// </summary>
	public void Replace( GVCPOfficerBox rParam )
	{
		m_nPresumeExp = 0;
		SetParam( rParam );
		MakeParts();
	}

	/// <summary>
	/// 表示を作り直す（見込み経験値は残す）
	/// </summary>
	public void UpdateOfficerBox( GVCPOfficerBox rParam )
	{
		SetParam( rParam );
		MakeParts();
	}

	/// <summary>
	/// 経験値 nAddExp を得た後のレベルと経験値を経験値バーに見込みで出す
	/// </summary>
	public void PresumeResult( int nAddExp )
	{
		m_nPresumeExp = nAddExp;
		ApplyPresume();
	}

	/// <summary>
	/// 一瞬 fScale 倍に膨らませて戻す
	/// </summary>
	public void ScaleAnime( float fScale, float fTime )
	{
		SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, new Vector2( fScale, fScale ), fTime );
	}

	//========================================
	// ■メソッド
	//========================================
	protected void MakeParts()
	{
		// Every part is destroyed by ID first, so repeated calls never stack duplicates.
		MgrWnd.FindDestroy( ID_OFFICER );
		MgrWnd.FindDestroy( ID_LBL_LV );
		MgrWnd.FindDestroy( ID_SPR_NEW );
		MgrWnd.FindDestroy( ID_EXP );
		MgrWnd.FindDestroy( ID_LBL_SKILL );
		foreach( int id in m_arButtonID ){
			MgrWnd.FindDestroy( id );
		}
		m_arButtonID.Clear();

		GVCPOfficerBox param = GetParam<GVCPOfficerBox>();
		// With no parameter the box stays empty after the clear.
		if( param == null ){
			return;
		}
		E_SHAPE eShape = param.SHAPE;
		int nCardW = CardWidth( eShape );
		int nCardH = CardHeight( eShape );
		S_INFO_CARD rCard = GetCard( param );

		// カード
		GVWPOfficer rFace = new GVWPOfficer( GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON );
		// A known card shows its own face and level; otherwise a nonzero CARD_ID shows the scout
		// face; otherwise the slot is drawn empty.
		if( rCard != null ){
			rFace.SetCommissionInfo( rCard.UID, rCard.LV, rCard.ID );
		}else if( param.CARD_ID != 0 ){
			rFace.SetScoutInfo( param.CARD_ID );
		}else{
			rFace = null;		// 空き枠
		}
		if( rFace != null ){
			// Created at the full atlas size and then scaled, so its size on screen matches
			// CardWidth and CardHeight.
			WndBase wndCard = MgrWnd.CreateWindow<GVChildOfficer>( new InfoWnd( ID_OFFICER, 0, 0, MgrGVAtlas.WIDTH_OFFICER, MgrGVAtlas.HEIGHT_OFFICER, this ){ PARAM = rFace } );
			wndCard.SetScale( CardScale( eShape ) );
		}

		switch( eShape ){
		case E_SHAPE.BRING_TARGET_BOX:
		case E_SHAPE.UR_TARGET:
			// 経験値
			if( rCard != null ){
				// The bar shows progress inside the current level: for a level spanning 100 to 250
				// with EXP 160, it shows 60 of 150.
				Vector2 vMinMax = MgrGVFix.GetArrayLvUpTable().GetMinMaxEXP( rCard.LV );
				InfoWnd rExpInfo = new InfoWnd( ID_EXP, 0, nCardH, GVChildOfficerExp.CalcWidth(), GVChildOfficerExp.CalcHeight(), this );
				rExpInfo.PARAM = new GVCPOfficerExp( rCard.LV, rCard.GetMaxLevel(), rCard.EXP - (int)vMinMax.x, (int)( vMinMax.y - vMinMax.x ), rCard.BREAK_COUNT );
				GVChildOfficerExp.CreateFunc( rExpInfo );
				if( m_nPresumeExp == 0 ){
					m_nPresumeExp = param.ADD_EXP;
				}
				ApplyPresume();
			}
			// The buttons go below where the bar would be, even when no card was found and no bar
			// was made.
			MakeButtons( param, nCardH + GVChildOfficerExp.CalcHeight() );
			break;

		case E_SHAPE.SKILL_EMIT:
			// 発動したスキル
			S_FIX_SKILL rSkill = MgrGVFix.FindDataSkill( param.SKILL_ID );
			if( rSkill != null ){
				// Vertically centred beside the card: half the card height minus half the font
				// size.
				WndLbl.CreateFunc( new InfoWndLbl( ID_LBL_SKILL, rSkill.NAME, DefsCol.UI, nCardW + 8, nCardH / 2 - MgrSystem.FS_W20 / 2, MgrSystem.FS_W20, this ) );
			}
			break;

		default:
			// レベル
			int nLv = ( rCard != null ) ? rCard.LV : param.LV;
			if( rFace != null && nLv > 0 ){
				string strLv = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_LEVEL ) + nLv.ToString();
				WndLbl.CreateFunc( new InfoWndLbl( ID_LBL_LV, strLv, DefsCol.UI, 4, nCardH + 2, MgrSystem.FS_W16, this ) );
			}
			// 新規
			if( eShape == E_SHAPE.SCOUT && param.NEW ){
				// The new mark sits 40 in from the card's right edge, on the level row.
				MgrWnd.CreateSpr( new IWIconSprFlex( ID_SPR_NEW, E_SYS_ICON.GEN_NEW, nCardW - 40, nCardH, this ) );
			}
			MakeButtons( param, nCardH );
			break;
		}
	}

	/// <summary>
	/// 枠の武将のカード（所持カード、またはレンタルの種別のカード）
	/// </summary>
	protected S_INFO_CARD GetCard( GVCPOfficerBox param )
	{
		// A positive UID looks up an owned card; otherwise the rental card for KIND is used, and
		// any other kind gives null.
		if( param.UID != null && param.UID > 0 ){
			return MgrGVPlayer.CARD_LIST.FindAll( param.UID );
		}
		switch( param.KIND ){
		case E_OFFICER_POW_KIND.AP:	return MgrGVPlayer.RENTAL.AP;
		case E_OFFICER_POW_KIND.BP:	return MgrGVPlayer.RENTAL.BP;
		case E_OFFICER_POW_KIND.CP:	return MgrGVPlayer.RENTAL.CP;
		}
		return null;
	}

	protected void MakeButtons( GVCPOfficerBox param, int nY )
	{
		int nX = 0;
		foreach( KeyValuePair<int, string> btn in param.BUTTONS ){
			// Each key becomes the button's window ID; buttons run left to right 124 apart, 36
			// high and 2 down inside a row 40 high.
			MgrWnd.CreateWindow<GVWndIconLblBtn>( new IWBtnBtn( btn.Key, 1, nX, nY + 2, W_BUTTON, H_BUTTON - 4, this ){ TITLE = btn.Value } );
			// Recorded so the next MakeParts can destroy them.
			m_arButtonID.Add( btn.Key );
			nX += W_BUTTON + 4;
		}
	}

	protected void ApplyPresume()
	{
		GVChildOfficerExp rExp = MgrWnd.Find( ID_EXP ) as GVChildOfficerExp;
		GVCPOfficerBox param = GetParam<GVCPOfficerBox>();
		// Does nothing for shapes without a bar, though PresumeResult has already stored the value
		// for the next build.
		if( rExp == null || param == null ){
			return;
		}
		S_INFO_CARD rCard = GetCard( param );
		if( rCard == null ){
			return;
		}
		rExp.PresumeResult( rCard.EXP, m_nPresumeExp, rCard );
	}
}
