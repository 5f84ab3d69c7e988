/*
 * Collects what a detail window shows: a count, a view type and transit values from the
 * constructor, then an optional position, titles and explanations from setters. GetTitle and
 * GetExplain read entries by index.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 詳細表示ウィンドウ
/// </summary>
public class GVWPViewContents {
	private int					m_nWindowX;
    private int					m_nWindowY; 
	private int m_nShowNum;
	private GVWndViewBase.E_VIEW_TYPE m_eViewType;
	private List<int> m_arTransit;
	private List<string> m_arTitle;
	private List<string> m_arExplain;
     
	/// <summary>
	/// 生成
	/// </summary>
    public GVWPViewContents(	int					_nShow,
					GVWndViewBase.E_VIEW_TYPE	_eViewType, 
					int[] _arTransit)
	{
		m_nShowNum = _nShow;
		m_eViewType = _eViewType; 
		m_arTransit = new List<int>();
		// _arTransit must not be null, since AddRange throws on null; an empty array gives an
		// empty list.
		m_arTransit.AddRange(_arTransit);
	}

	public int WINDOW_X
	{
		get{ return m_nWindowX; }
	}

	public int WINDOW_Y
	{
		get{ return m_nWindowY; }
	}

	public int SHOW_NUM
	{
		get{ return m_nShowNum; }
	}

	public GVWndViewBase.E_VIEW_TYPE VIEW_TYPE
	{
		get{ return m_eViewType; }
	}

	public List<int> TRANSIT_LIST
	{
		get{ return m_arTransit; }
	}

	public List<string> TITLE_LIST
	{
		get{ return m_arTitle; }
	}

	public List<string> EXPLAIN_LIST
	{
		get{ return m_arExplain; }
	}


	public void SetWindowPos(int nX, int nY)
	{
		m_nWindowX = nX;
		m_nWindowY = nY;
    }
    
	public void SetTitle(string[] _arTitle)
	{
		// Null or empty input leaves any earlier titles in place rather than clearing them;
		// otherwise the array is copied into a new list.
		if (_arTitle == null || _arTitle.Length == 0) {
			return;
		}
		
		m_arTitle = new List<string>();
		m_arTitle.AddRange(_arTitle);
	}

	public void SetExplain(string[] _arExplain)
	{
		if ( _arExplain == null || _arExplain.Length == 0 ) {
			return;
		}

		m_arExplain = new List<string>();
		m_arExplain.AddRange(_arExplain);
	}

	public string GetTitle(int nIndex)
	{
		// Before any titles are set, or for an index past the end, this returns an empty string:
		// with two titles, GetTitle(2) gives an empty string.
		if (m_arTitle == null || m_arTitle.Count <= nIndex)
		{ 
			return string.Empty;
		}

		return m_arTitle[nIndex];
	}

	public string GetExplain(int nIndex)
	{
		if (m_arExplain == null || m_arExplain.Count <= nIndex)
		{
			return string.Empty;
		}

		return m_arExplain[nIndex];
	}
}
