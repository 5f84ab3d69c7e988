/*
 * Builds a scrollable officer grid whose item size comes from the FLAG of its GVSPGridOfficer
 * parameter. MakeGridList creates the GVSelGridOfficer list under ID_LIST. Refresh, Replace,
 * SetCursor and SetBlink find that list again by the same ID and do nothing, or return false, when
 * it is absent. Replace installs new counts and data without recreating the list. The vertical
 * scroll bar is rebuilt here using the same FLAG rule as the list viewport.
 */
using System.Collections.Generic;

public class GVChildGridOfficer : ChildGridBase
{
	public enum E_MODE
	{
		NORMAL,		// default
		MATERIAL,
		ICON,
		AUTO_SCROLL,
	};

	/// <summary>
	/// Holds NORMAL, the zero value, until SetMode is called; within this class only MODE reads it.
	/// </summary>
	GVChildGridOfficer.E_MODE m_eMode;
	public E_MODE MODE { get { return m_eMode; } }
	public GVChildGridOfficer() {}
	public override void Start()
	{
		base.Start();
	}
	public override void Update()
	{
		base.Update();
	}
	protected override void MakeGridList()
	{
		GVSPGridOfficer rParam = GetParam<GVSPGridOfficer>();

		int		iItemPosX = 0;
		int		iItemPosY = 0;
		int		iItemWidth = CalcItemWidth() * m_nColMax;
		int		iItemHeight = CalcItemHeight() * m_nRowMax;

		InfoWnd rInfo =  new InfoWnd( ID_LIST, 
			0, 0, iItemWidth, iItemHeight, 
			this );
		rInfo.PARAM = rParam;
		int gsch = CalcGridShowHeight() ;
		// When bit 64 of FLAG is set, the viewport is 52 shorter; MakeVScroll applies the same cut
		// so the scroll bar matches the list height.
		if( 0 < (rParam.FLAG&64))
		{
			gsch -= 52;
		}
		rInfo.PARAM_SUBUI = new WndParamSubUI( iItemPosX, iItemPosY, CalcGridShowWidth(), gsch, this, false );

		MgrWnd.CreateSubUI<GVSelGridOfficer>(rInfo, 2 );
	}
	public void Refresh( List<GVSPItemOfficer> arList )
	{
		GVSelGridOfficer gv = MgrWnd.Find( ID_LIST ) as GVSelGridOfficer;
		if( null == gv ) return;

		gv.Refresh(arList);
	}
	/// <summary>
	/// The counts are updated before both scroll bars are rebuilt, and the bars are rebuilt before
	/// the list receives the new parameter.
	/// </summary>
	public void Replace(GVSPGridOfficer rInParam)
	{
		GVSelGridOfficer gv = MgrWnd.Find( ID_LIST ) as GVSelGridOfficer;
		if( null != gv )
		{
			m_nColShow = rInParam.COL_SHOW;
			m_nColMax  = rInParam.COL_MAX;

			m_nRowShow = rInParam.ROW_SHOW;
			m_nRowMax  = rInParam.ROW_MAX;

			MakeHScroll();
			MakeVScroll();
			gv.Replace( rInParam );
			m_infoInit.PARAM = rInParam;
		}
	}
	protected override int CalcItemWidth()
	{
		GVSPGridOfficer rParam = GetParam<GVSPGridOfficer>();
		return GVSelItemOfficer.CalcWidth(rParam.FLAG);
	}
	protected override int CalcItemHeight()
	{
		GVSPGridOfficer rParam = GetParam<GVSPGridOfficer>();
		return GVSelItemOfficer.CalcHeight(rParam.FLAG);
	}
	public static int CalcWidth( int _col, int _row, int _row_max, int _flag )
	{
		int iRet = GVSelItemOfficer.CalcWidth(_flag) * _col;
		if( _row_max > _row ) iRet += SCR_W;
		return iRet;
	}

	/// <summary>
	/// Unlike CalcWidth, no scroll-bar space is added here; the result is just item height times
	/// _row.
	/// </summary>
	public static int CalcHeight( int _row, int _col, int _col_max, int _flag )
	{
		int iRet = GVSelItemOfficer.CalcHeight(_flag) * _row;
		return iRet;
	}

	public void SetMode( E_MODE mode )
	{
		m_eMode = mode;
	}

	public bool SetCursor( S_INFO_UID rUID )
	{
		GVSelGridOfficer gv = MgrWnd.Find( ID_LIST ) as GVSelGridOfficer;
		if( null != gv )
		{
			return gv.Check( rUID );
		}
		return false;
 	}
	
	public void SetBlink(bool isBlink)
	{
		GVSelGridOfficer gv = MgrWnd.Find( ID_LIST ) as GVSelGridOfficer;
		if( null != gv )gv.SetBlink(isBlink);
	}

	protected override void MakeVScroll()
	{
		var rParam = GetParam<GVSPGridOfficer>();
		if( null == rParam)
		{
			base.MakeVScroll();
			return;
		}
		MgrWnd.FindDestroy( ID_V_SCROLL );

		ChildFlickable gv = MgrWnd.Find( ID_LIST ) as ChildFlickable;
		// When every row is shown, no bar is made and the list offset is reset to ratio 0.
		if( m_nRowShow == m_nRowMax)
		{
			if( null != gv)gv.SetOffsetByRatioY(0f);
			return;
		}
		int iPosX = (CalcGridShowWidth() + 4);
		int iPosY = 0;
		int iWidth = WndBase.SCR_W;
		int iHeight = CalcGridShowHeight() ;
		if( 0 < (rParam.FLAG&64))
		{
			iHeight -= 52;
		}
		
		// Slider size is the shown share of rows; for example, 3 of 12 rows gives 0.25.
		float fRatioH = (float)( m_nRowShow / (float)m_nRowMax );

		
		ChildScrollBar rScr = MgrWnd.CreateScr( new InfoWnd( ID_V_SCROLL,
			iPosX, iPosY, iWidth, iHeight, this )
			{
				PARAM = new ChildParamScrollBarV( fRatioH )
			} );

		if( null != gv )
		{
			// The new bar takes the list's current offset ratio, so rebuilding keeps the scroll
			// position; a NaN ratio leaves the slider at its default.
			float fVal = gv.GetOffsetRatioY();
			if( false == float.IsNaN(fVal) )rScr.SetSliderValue( fVal );
		}
	}

	// GVChildListCharaBring が読む GVSPGridOfficer.FLAG の選択モード (GVWndCharaAwake はターゲット一覧に 4104, 素材一覧に 8216 を渡す).
	public const int FLAG_SELECT_MODE_MULTI = 256;		// チェックボックス配置 (GVSelItemOfficer の FLAG_CHECK)
	public const int FLAG_SELECT_MODE_TARGET = 4096;	// ターゲット指定
	public const int FLAG_SELECT_MODE_MATERIAL = 8192;	// 素材選択
}
