/*
 * Shows a small popup that fades in while sliding left and animates a recipe's progress bar by a
 * gained amount. Each time the current recipe's limit is reached, it rolls over into the next
 * recipe, and it plays a rank change when rarity rose. Then it slides out and destroys itself.
 * Notify creates the popup and calls GainExp, which reads the fixed recipe data, fills the shared
 * progress and rarity fields, builds the parts in MakeParts and switches the state to UPDATE.
 * Update then starts the coroutine named for that state, CoUpdate, which consumes those fields and
 * finally sets the state back to NONE.
 */
using UnityEngine;
using System.Collections;

public class GVWndEventCateRecipeExp : WndBase
{
	/// <summary>
	/// NONE means idle or finished, and UPDATE means the animation is running; the value indexes
	/// STR_COROUTINE.
	/// </summary>
	public enum E_STATE
	{
		NONE,
		UPDATE,
	}

	const int	X_ICON	= 16;
	const int	Y_ICON	= 30;
	const int	STILL_W	= 64;
	const int	STILL_H	= 64;

	const int	X_NAME	= 92;
	const int	Y_NAME	= 52;

	const int	STILL_RANK_W	= 64;
	const int	STILL_RANK_H	= 64;

	const int	X_RANK	= 260;
	const int	Y_RANK	= 50;

	const int	X_BAR	= 88;
	const int	Y_BAR	= 25;
	const int	BAR_W	= 120;
	const int	BAR_H	= 18;

	const int	X_PROGRESS	= 211;
	const int	Y_PROGRESS	= 21;

	int				ID_WND_BACK		= MgrWnd.GetNewWindowID();
	int				ID_CHILD_BAR	= MgrWnd.GetNewWindowID();

	int				ID_RANK_START	= MgrWnd.GetNewWindowID();
	int				ID_RANK_END		= MgrWnd.GetNewWindowID();

	int				ID_LBL_NAME		= MgrWnd.GetNewWindowID();
	int				ID_LBL_PROGRESS	= MgrWnd.GetNewWindowID();

	E_STATE		m_eState		= E_STATE.NONE;
	/// <summary>
	/// Name of the coroutine Update started; ChangeState clears it to empty, so Update starts the
	/// coroutine for the new state on the next frame.
	/// </summary>
	string		m_strCoroutine;

	int			m_nRarityBefore		= 0;
	int			m_nRarityAdd		= 0;
	int			m_nProgressBefore	= 0;
	int			m_nProgressAdd		= 0;

	/// <summary>
	/// m_nNow holds the value last written to the label, m_nStart the value the bar fills from in
	/// the current recipe, and m_vMinMax the current range, with x always 0 and y the recipe's
	/// EVO_LIMIT.
	/// </summary>
	int			m_nNow				= 0;
	int			m_nStart			= 0;
	Vector2		m_vMinMax			= Vector2.zero;

	int			m_nRarity			= 0;
	int			m_nCurID			= 0;
	
	/// <summary>
	/// Coroutine name for each E_STATE value, in enum order; the empty entry for NONE means no
	/// coroutine is started.
	/// </summary>
	public static string[] STR_COROUTINE =
	{
		string.Empty,
		"CoUpdate",
	};

	// Use this for initialization
	public void Start ()
	{
		base.Start();
	}
	
	// Update is called once per frame
	public void Update ()
	{
		base.Update();

		// Starts the state's coroutine only once: after it starts, m_strCoroutine equals its name,
		// so later frames skip this block.
		string strNext = STR_COROUTINE[(int)m_eState];
		if ( strNext != string.Empty && strNext != m_strCoroutine )
		{
			StopCoroutine( m_strCoroutine );
			StartCoroutine( strNext );
			m_strCoroutine = strNext;
		}
	}

	public override void OnCreate()
	{
		const int POS_Y	= Y_RANK;
		var back = new InfoWnd( ID_WND_BACK, 0, 0, CalcWidth(), CalcHeight(), this );
		back.PARAM_SUBUI = new WndParamSubUI( 0, 0, CalcWidth(), CalcHeight(), this, false );
		MgrWnd.CreateSubUI<WndBase>( back, POS_Y );

		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 113*3;
	}

	public static int CalcHeight()
	{
		return 125;
	}

	/// <summary>
	/// aID and aProgress each need at least two entries. aID[0] is the recipe before and aID[1] the
	/// recipe after; aProgress[0] is the starting progress and aProgress[1] is stored as the amount
	/// CoUpdate adds.
	/// </summary>
	public void	GainExp( int[] aID, int[] aProgress )
	{
		int		nBeforeID		= aID[0];
		int		nAfterID		= aID[1];

		int		nProgressBefore	= aProgress[0];
		int		nProgressAfter	= aProgress[1];

		// Does nothing when the amount is zero or an animation has already started.
		if ( nProgressAfter == 0 || m_eState != E_STATE.NONE )	return;

		S_FIX_EVENT_CATE_RECIPE	rFixBefore	= MgrGVFix.FindDataEventCateRecipe( nBeforeID );
		S_FIX_EVENT_CATE_RECIPE	rFixAfter	= MgrGVFix.FindDataEventCateRecipe( nAfterID );

		if ( rFixBefore == null || rFixAfter == null ) return;

		m_nCurID	= nBeforeID;
		m_vMinMax	= new Vector2( 0, rFixBefore.EVO_LIMIT );
		var _vMinMax= m_vMinMax;
		int nMinCur	= (int)_vMinMax.x;
		int nMaxCur	= (int)_vMinMax.y;
		// The starting progress is clamped to 0..EVO_LIMIT of the first recipe, so 95 with a limit
		// of 80 becomes 80.
		nProgressBefore		= Mathf.Clamp( nProgressBefore, nMinCur, nMaxCur );

		m_nRarityBefore		= rFixBefore.RARITY;
		// Rarity difference between the two recipes; CoUpdate plays the rank-change animation only
		// when it is positive.
		m_nRarityAdd		= rFixAfter.RARITY - m_nRarityBefore;
		m_nProgressBefore	= nProgressBefore;
		m_nProgressAdd		= nProgressAfter;

		m_nNow		= nProgressBefore;
		m_nStart	= m_nProgressBefore;

		MakeParts();

		ChangeState( E_STATE.UPDATE );
	}

	public static void	Notify( int[] aID, int[] aProgress )
	{
		// With a fixed ID, a new notification first destroys any popup still showing under that
		// ID, then creates its own on the front layer.
		const int _ID		= 86;
		MgrWnd.FindDestroy( _ID );

		const int POS_X		= 960;
		const int POS_Y		= 290;

		GVWndEventCateRecipeExp	wnd	= MgrWnd.CreateWindow< GVWndEventCateRecipeExp >( new InfoWnd( _ID, POS_X, POS_Y, CalcWidth(), CalcHeight(), null ){ Z = MgrWnd.Inst.FindFrontLayer() } );

		if ( wnd != null )
		{
			wnd.GainExp( aID, aProgress );
		}
	}

	protected void MakeParts()
	{
		// All parts are created as children of the back sub-window that OnCreate made, found here
		// by its ID.
		var wndBack		= MgrWnd.Find( ID_WND_BACK );
		var _vMinMax	= m_vMinMax;
		int nMinCur		= (int)_vMinMax.x;
		int nMaxCur		= (int)_vMinMax.y;

		S_FIX_EVENT_CATE_RECIPE rFixRecipe = MgrGVFix.FindDataEventCateRecipe( m_nCurID );
		if ( rFixRecipe == null ) return;

		{
			int nStillID	= rFixRecipe.STILL_ID;
			var still		= new IWItemSpr( nStillID, X_ICON, Y_ICON, STILL_W, STILL_H, wndBack );
			still.PARAM		= new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );
			GVWndFStill.CreateFunc( still );
		}

		{
			string	strName	= MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DISCOVERY_VALUE ) + MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COLON ) + rFixRecipe.VALUE;
			var		label	= new InfoWndLbl( ID_LBL_NAME, strName, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, wndBack );
			MgrWnd.CreateLbl( label );
		}

		{
			// Bar values are in hundredths of a progress unit, so the bar moves finely while the
			// label changes on whole values. The progress label info built here is not passed to
			// CreateLbl; UpdateTxt creates the label the first time it finds none.
			var		bar		= new InfoWndBar( ID_CHILD_BAR, X_BAR, Y_BAR, BAR_W, BAR_H, nMinCur*100, m_nStart*100, nMaxCur*100, wndBack );
			var		label	= new InfoWndLbl( ID_LBL_PROGRESS, GetShowLbl( m_nNow ), DefsCol.UI, X_PROGRESS, Y_PROGRESS, MgrSystem.FS_W16, wndBack );

			GVWndBarLarge.CreateFunc( bar );
		}

		{
			// Start and end rank sprites share one rect; the end sprite stays hidden until
			// CoUpdate swaps them after a rank-up.
			E_SYS_TEXTCG eRarity		= GetRarityCGID( m_nRarityBefore );
			IWTextCGSpr	rank			= new IWTextCGSpr( ID_RANK_START, (int)eRarity, X_RANK, Y_RANK, wndBack );
			                rank.SetRect( X_RANK, Y_RANK, STILL_RANK_W, STILL_RANK_H );
			MgrWnd.CreateSpr( rank );
		}

		{
			E_SYS_TEXTCG	eRarity		= GetRarityCGID( m_nRarityBefore + m_nRarityAdd );
			IWTextCGSpr	rank			= new IWTextCGSpr( ID_RANK_END, (int)eRarity, X_RANK, Y_RANK, wndBack );
			                rank.SetRect( X_RANK, Y_RANK, STILL_RANK_W, STILL_RANK_H );
			var wndRank					= MgrWnd.CreateSpr( rank );
			wndRank.SetVisible( false );
		}
	}

	protected void ChangeState( E_STATE _state )
	{
		// NONE destroys the window; in every case the running coroutine is stopped and its name
		// cleared, so Update starts the coroutine for the new state.
		if ( _state == E_STATE.NONE )
		{
			Destroy();
		}

		m_eState	= _state;

		if ( m_strCoroutine != string.Empty )
		{
			StopCoroutine( m_strCoroutine );
		}

		m_strCoroutine = string.Empty;
	}

	protected string GetShowLbl( int nCurProgress )
	{
		return MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_X_PERCENT, nCurProgress );
	}

	private	void UpdateTxt( int nCurProgress )
	{
		// Sets the progress label's text, creating the label under the back window if none with
		// this ID exists yet, and stores the shown value in m_nNow.
		var wndLbl = MgrWnd.Find( ID_LBL_PROGRESS ) as WndLbl;

		if ( wndLbl != null )
		{
			wndLbl.SetText( GetShowLbl( nCurProgress ) );
		}
		else
		{
			var label = new InfoWndLbl( ID_LBL_PROGRESS, GetShowLbl( nCurProgress ), DefsCol.UI, X_PROGRESS, Y_PROGRESS, MgrSystem.FS_W16, MgrWnd.Find( ID_WND_BACK ) );
			MgrWnd.CreateLbl( label );
		}

		m_nNow = nCurProgress;
	}

	private E_SYS_TEXTCG	GetRarityCGID( int nRarity )
	{
		// Rarity 1 to 5 maps to D through S; any other value, including 0, falls back to E.
		E_SYS_TEXTCG eRarity = E_SYS_TEXTCG.EST_E;
		switch( nRarity )
		{
		case 1:		eRarity = E_SYS_TEXTCG.EST_D;	break;
		case 2:		eRarity = E_SYS_TEXTCG.EST_C;	break;
		case 3:		eRarity = E_SYS_TEXTCG.EST_B;	break;
		case 4:		eRarity = E_SYS_TEXTCG.EST_A;	break;
		case 5:		eRarity = E_SYS_TEXTCG.EST_S;	break;
		default: break;
		}
		return eRarity;
	}

	IEnumerator CoUpdate()
	{
		// The slide distance is the popup width plus 13: 339 + 13 = 352. The window fades in while
		// moving left by this amount and moves right by the same amount when leaving.
		int	nMoveW	= CalcWidth()+13;

		SetAlpha( 0 );
		SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.5f, null, 0 );
		SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( -nMoveW, 0 ), 0.5f, null, 0 );
		yield return new WaitForSeconds( 0.5f );

		S_FIX_EVENT_CATE_RECIPE	rFixCurRecipe = MgrGVFix.FindDataEventCateRecipe( m_nCurID );
		if ( rFixCurRecipe == null ) yield break;

		Vector2  _vMinMax = new Vector2( 0, rFixCurRecipe.EVO_LIMIT );
		// Each pass fills the bar to the smaller of start plus the remaining gain and the recipe's
		// limit, then subtracts what it used. With start 30, gain 100 and limit 80, this pass ends
		// at 80 and uses 50, leaving 50 for the next recipe.
		int nUpVal = m_nProgressAdd;
		while ( nUpVal > 0 )
		{
			int nMax = (int)_vMinMax.y;
			var wndBar = MgrWnd.Find( ID_CHILD_BAR ) as WndBar;
			wndBar.SetMinMaxValue( (int)_vMinMax.x * 100, nMax * 100 );

			int nEnd		= Mathf.Min( m_nStart + nUpVal, nMax );
			int nBarEnd		= nEnd * 100;
			int nDiff		= nEnd - m_nStart;
			nUpVal			-= nDiff;

			//------------------------
			float fTm		= 0;
			float fExpVal	= m_nStart;

			int nBarVal		= System.Convert.ToInt32( fExpVal * 100 );
			int nTxtVal		= System.Convert.ToInt32( fExpVal );

			// The value grows as start + diff × accumulated DeltaTime, so a pass ends when that
			// sum reaches about 1, whatever its size. The loop yields a frame only after the bar
			// or the label changed.
			while ( nBarVal < nBarEnd || nTxtVal < nEnd )
			{
				fExpVal		= m_nStart + nDiff * fTm;

				bool			bNeedRedraw		= false;
				{
					nBarVal	= System.Convert.ToInt32( fExpVal * 100 );
					if ( nBarVal < nBarEnd && wndBar.NOW != nBarVal )
					{
						wndBar.SetValue( nBarVal );
						bNeedRedraw	= true;
					}
				}

				{
					nTxtVal	= System.Convert.ToInt32( fExpVal );
					if ( nTxtVal < nEnd && m_nNow != nTxtVal )
					{
						// The label shows a percentage of the limit: 40 of 80 gives 50.
						int nCalcVal = (int)( nTxtVal * 100 / _vMinMax.y );
						UpdateTxt( nCalcVal );

						MgrGVSE.Play( E_SE.METER_UP );
						bNeedRedraw	= true;
					}
				}

				if ( bNeedRedraw )
				{
					yield return null;
				}

				fTm += MgrSystem.DeltaTime();
			}

			// Sets the exact end value, because the interpolation loop can stop one step short of
			// it.
			wndBar.SetValue( nBarEnd );
			{
				int nCalcVal	= (int)( nEnd * 100 / _vMinMax.y );
				UpdateTxt( nCalcVal );
			}

			yield return null;

			// Reaching the limit moves on to the NEXT_ID recipe. If that recipe has no positive
			// NEXT_ID, the remaining gain is dropped; otherwise the bar and label restart from 0
			// with the new limit.
			if ( nEnd == nMax )
			{
				m_nCurID		= rFixCurRecipe.NEXT_ID;
				rFixCurRecipe	= MgrGVFix.FindDataEventCateRecipe( m_nCurID );
				if ( rFixCurRecipe == null ) yield break;

				// 최대 도달한 경우
				if ( 0 >= rFixCurRecipe.NEXT_ID )
				{
					nUpVal	= 0;
				}
				// 다음 경험치 이동
				else
				{
					_vMinMax		= new Vector2( 0, rFixCurRecipe.EVO_LIMIT );
					int nNewMin		= (int)_vMinMax.x;
					int nNewMax		= (int)_vMinMax.y;

					wndBar.SetMinMaxValue( nNewMin * 100, nNewMax * 100 );
					m_nStart		= nNewMin;

					int nCalcVal	= (int)( m_nStart * 100 / _vMinMax.y );
					UpdateTxt( nCalcVal );

					wndBar.SetValue( nNewMin );
				}

				yield return null;
			}
		}

		// On a rank-up, the old rank and the name label shrink and fade out. Then the new rank,
		// and the name with the new recipe's VALUE, grow and fade in.
		if ( m_nRarityAdd > 0 )
		{
			var sRankStart = MgrWnd.Find( ID_RANK_START ) as WndSprite;
			sRankStart.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, Vector2.zero, 0.5f, null, 0 );
			sRankStart.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 0.5f, null, 0 );

			var lbName = MgrWnd.Find( ID_LBL_NAME ) as WndLbl;
			lbName.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( DELAY_STD_TIME, DELAY_STD_TIME ), 0.5f, null, 0 );
			lbName.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, DELAY_STD_TIME, 0.5f, null, 0 );

			yield return new WaitForSeconds( 0.5f );

			var sRankEnd = MgrWnd.Find( ID_RANK_END ) as WndSprite;
			sRankEnd.SetAlpha( DELAY_STD_TIME );
			sRankEnd.SetScale( DELAY_STD_TIME );
			sRankEnd.SetVisible( true );
			sRankEnd.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 10f, 10f ), 0.5f, null, 0 );
			sRankEnd.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 10f, 0.5f, null, 0 );

			string strName	= MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DISCOVERY_VALUE ) + MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COLON ) + rFixCurRecipe.VALUE;
			lbName.SetText( strName );
			lbName.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 10f, 10f ), 0.5f, null, 0 );
			lbName.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 10f, 0.5f, null, 0 );

			yield return new WaitForSeconds( 0.5f );
		}

		// Holds the result for 1.5 s, then fades and slides out; the 0.8 s wait covers the 0.5 s
		// tween before ChangeState destroys the window.
		yield return new WaitForSeconds( 1.5f );
		SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 0.5f, null, 0 );
		SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( nMoveW, 0 ), 0.5f, null, 0 );
		yield return new WaitForSeconds( 0.8f );

		ChangeState( E_STATE.NONE );
		yield return null;
	}
}
