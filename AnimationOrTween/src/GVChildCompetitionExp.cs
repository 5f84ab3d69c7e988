/*
 * Builds a scrollable explanation by stacking heading and body pairs from the top down. AddText
 * places each pair at the running y and returns where the next pair starts. Once every section is
 * placed, the final y sizes an invisible drag layer and is kept as the height GetScrollHeight
 * reports, so that value is 0 until OnCreate has run.
 */
using UnityEngine;

/// <summary>
/// 大海戦の説明（開催期間・海域と勢力の説明・ボーナス・ルール）。GVWndCompetitionExp がスクロールして見せる.
/// </summary>
public class GVChildCompetitionExp : ChildBase
{
	private int	ID_LAYER	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// 折り返し文字数（GVChildEventExp と同じ幅で見せる）
	/// </summary>
	private int	CHAR_COUNT	= 41;
	private int	m_nHeight;

	public GVChildCompetitionExp()
	{
	}

	new public void	Start()
	{
		base.Start();
	}

	new public void	Update()
	{
		base.Update();
	}

	public override void	OnCreate()
	{
		S_INFO_COMPETITION	rInfo	= MgrGVPlayer.COMPETITION;
		int		y	= 2;

		// 開催期間.
		y = AddText( MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_EV_TERM_1 ),
					 rInfo.BEGIN.ToString( MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_YMDHMS ) ) + " - " +
					 rInfo.END.ToString( MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_YMDHMS ) ), y );

		// 海域と戦う勢力.
		string	strArea	= string.Empty;
		S_FIX_SEA	rSea	= MgrGVFix.FindDataSea( rInfo.SEAAREA_ID );
		// With no sea row the area name stays empty, but the section is still shown.
		if( rSea != null )
		{
			strArea = rSea.NAME;
		}
		y = AddText( MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_FORCEINFOMATION ), rInfo.GetCompetitionExpositionString( strArea ), y );

		// ボーナス.
		y = AddText( MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_COMPOINT_BONUS ), rInfo.GetCompetitionBonusString(), y );
		// Shown under the same heading as the previous section.
		y = AddText( MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_COMPOINT_BONUS ), rInfo.GetAreaBonusString(), y );

		// ルール.
		S_FIX_ARRAY_COMPETITION_RULE	arRule	= MgrGVFix.GetArrayCompetitionRule();
		if( arRule != null )
		{
			string	strHead	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_EV_TERM_2 );
			foreach( S_FIX_BASE rBase in arRule )
			{
				S_FIX_COMPETITION_RULE	rRule	= rBase as S_FIX_COMPETITION_RULE;
				// Rows that are not competition rules, or that have no text, add nothing; each
				// kept rule gets the same heading.
				if( rRule == null || rRule.RULE == string.Empty )	continue;
				y = AddText( strHead, rRule.RULE, y );
			}
		}

		MakeLayer( y );
		m_nHeight = y;

		base.OnCreate();
	}

	public int GetScrollHeight()
	{
		return m_nHeight;
	}

	/// <summary>
	/// 見出しと本文を積み、次の y を返す
	/// </summary>
	protected int AddText( string strHead, string strBody, int y )
	{
		WndLbl	rLabel	= MgrWnd.CreateLbl( new InfoWndLbl( strHead, DefsCol.UI, 7, y, MgrSystem.FS_W16, this ) );
		y = y + rLabel.INIT_INFO.HEIGHT + 10;

		InfoWndLbl	infoBody	= new InfoWndLbl( strBody, DefsCol.UI, 27, y, MgrSystem.FS_W16, this );
		infoBody.PARAM = new GVWPTextArea( CHAR_COUNT, -20 );
		GVWndTextArea.CreateFunc( infoBody );

		// For example, a heading 20 high at y 2 puts the body at 32; with a body 60 high, the next
		// section starts at 112.
		return y + GVWndTextArea.CalcHeight( CHAR_COUNT, MgrSystem.FS_W16, strBody, -20 ) + 20;
	}

	/// <summary>
	/// 文面の上を覆う見えないボタン：ドラッグを親に伝えてスクロールさせる
	/// </summary>
	protected void MakeLayer( int nY )
	{
		// Covers the full width and the whole text height, and sits two steps above this window's
		// Z to receive drags.
		MgrWnd.CreateBtn(
			new InfoWnd( ID_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 7, MY, m_infoInit.WIDTH, nY, this )
			{
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
				Z = GetZ() + 2,
			}
		);

		RegCommand( ID_LAYER, FUNC_LAYER );
	}

	protected bool	FUNC_LAYER( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.DRAG )
		{
			// Only drags are passed up, tagged with the layer's ID; other input is left unhandled.
			PostCommand( ID, _type, ID_LAYER );
			return true;
		}
		return false;
	}
}
