/*
 * Lays out a tree of windows: HORIZONTAL and VERTICAL nodes hold child nodes, and WIDGET leaves
 * carry an InfoWnd plus a factory that builds the window. Create walks the tree, placing each
 * child at a running cursor and advancing the cursor by that child's CalcWidth or CalcHeight.
 * Blank nodes take up space without creating anything, and their size is an int held in PARAM. The
 * REVERSE and FLEX cases measure against the root sizer's OFFSET_X or OFFSET_Y, so ROOT must be
 * set on any node that uses them.
 */
using System.Collections.Generic;
using UnityEngine;

/*
 * WndSizer 専用拡張
 * 
 * */

public class WndSizerNode
{
    public enum E_COORD
    {
        NORMAL, // 直前のノード位置
        REVERSE_X, // COORD_VALで指定した場所から追加したWidgetが収まる分左にずらす
        REVERSE_FLEX_X, // COORD_VALで指定した場所から追加したWidgetが収まる分左にずらす
    };

    public enum E_TYPE
    {
        HORIZONTAL,	// 横に並べる
        VERTICAL,	// 縦に並べる
        WIDGET,		// WND_BASE
        H_BLANK,
        V_BLANK,

		FLEX_H_BLANK,
		FLEX_V_BLANK,
    };

    private WndSizer m_rRoot;

    private E_TYPE m_eType = E_TYPE.WIDGET; // ノードの末端属性

    private E_COORD m_eCoord;   // エレメント座標の指定
    private int m_nCoord;   // 座標指定
    
	private RectOffset m_rcPad = new RectOffset(0, 0, 0, 0);

	private InfoWnd m_Info = null;
    private MgrWnd.CreateFunc m_Func = null;
    private List<WndSizerNode> m_arNode = null; // Nodeの配列

	/// <summary>
	/// Its meaning depends on TYPE: a widget passes it to the created window's SetParam, while
	/// every blank type needs a boxed int here, because the casts below unbox it and throw on null
	/// or on any other type.
	/// </summary>
	private object m_rParam = null;

	/// <summary>
	/// These hold the position handed to Create before padding is added; the flex cases measure
	/// from them, so they read 0 until Create has run on this node.
	/// </summary>
	private int m_nXOffset, m_nYOffset;

    public WndSizerNode() { }


    public WndSizer ROOT
    {
        get { return m_rRoot; }
        set { m_rRoot = value; }
    }


    public E_TYPE TYPE
    {
        get { return m_eType; }
        set { m_eType = value; }
    }


    public E_COORD COORD
    {
        get { return m_eCoord; }
        set { m_eCoord = value; }
    }

    public int COORD_VAL
    {
        get { return m_nCoord; }
        set { m_nCoord = value; }
    }
    

	public InfoWnd INFO
	{
		get { return m_Info; }
		set { m_Info = value; }
	}

	public MgrWnd.CreateFunc FUNC
	{
		get { return m_Func; }
		set { m_Func = value; }
	}

	public object PARAM
	{
		get { return m_rParam; }
		set { m_rParam = value; }
	}

    public void AddNode(WndSizerNode _node)
    {
        if (m_arNode == null)
            m_arNode = new List<WndSizerNode>();

        m_arNode.Add(_node);
    }


    public void Create(int _x, int _y)
	{
		m_nXOffset = _x;
		m_nYOffset = _y;

		switch (m_eType)
		{
			case E_TYPE.WIDGET:

				_x += m_rcPad.left;
				_y += m_rcPad.top;

				// for WND_BASE
				if (m_Info != null && m_Func != null)
				{
					if (m_Info is InfoWndLbl)
					{
                        _y+=0;
					}

					// Right-aligns the widget to COORD_VAL from the cursor: with COORD_VAL 200 and
					// WIDTH 80, x moves 120 right so the right edge ends at +200; a widget at
					// least as wide as COORD_VAL stays where it is.
					if (m_eCoord == E_COORD.REVERSE_X)
					{
						int nX = m_nCoord - m_Info.WIDTH;
						if (nX > 0)
							_x += nX;
					}
					else if(m_eCoord == E_COORD.REVERSE_FLEX_X)
					{
						// Right-aligns to root OFFSET_X + COORD_VAL: with root offset 10, start
						// 60, COORD_VAL 200 and WIDTH 80, nX = 200 - 80 - 50 = 70 and x = 130, so
						// the right edge lands at 210.
						int nX = m_nCoord 
							- m_Info.WIDTH 
							- (m_nXOffset - m_rRoot.OFFSET_X);
						
						if (nX > 0)
							_x = nX + m_nXOffset;
					}

					m_Info.SetRect(_x, _y, m_Info.WIDTH, m_Info.HEIGHT);
                    WndBase wnd = m_Func(m_Info);

                    if (m_rParam != null)
                        wnd.SetParam(m_rParam);
				}

				break;

			case E_TYPE.HORIZONTAL:
				if (m_arNode == null)
					break;

				foreach (WndSizerNode node in m_arNode)
	            {
		            // Each child is created at the running x and then advances it by its own width
		            // measured from that x, which the flex nodes rely on.
		            node.Create(_x, _y);
		            _x += node.CalcWidth(_x);
		        }

				break;

			case E_TYPE.VERTICAL:
				if (m_arNode == null)
					break;

				foreach (WndSizerNode node in m_arNode)
		        {
                    node.Create(_x, _y);
                    _y += node.CalcHeight();
		        }

				break;

			case E_TYPE.H_BLANK:
				break;

			case E_TYPE.V_BLANK:
				break;

			case E_TYPE.FLEX_H_BLANK:
				break;

			case E_TYPE.FLEX_V_BLANK:
				break;

			default:
				Debug.LogError("you have to add other case.");
				break;
        }
    }

	public int CalcWidth(int nAchiveX)
    {
        switch (m_eType)
        {
            case E_TYPE.WIDGET:

				// This matches the shift in Create: the node claims all of COORD_VAL, without
				// padding, so the next sibling starts after it; otherwise the normal width is
				// used.
				if (m_eCoord == E_COORD.REVERSE_X)
				{
					int nX = m_nCoord - m_Info.WIDTH;
					if (nX > 0)
						return m_nCoord;
				}
				else if (m_eCoord == E_COORD.REVERSE_FLEX_X)
				{
					// This is the width from the cursor to root OFFSET_X + COORD_VAL; in the
					// Create example it is 200 + 10 - 60 = 150, ending at 210.
					int nX = m_nCoord + m_rRoot.OFFSET_X - nAchiveX;

					if (nX > 0)
						return nX;
				}

				return m_Info.WIDTH + m_rcPad.horizontal;

            case E_TYPE.HORIZONTAL:
				int nWidth = 0;
                if (m_arNode == null)
                    break;

                foreach (WndSizerNode node in m_arNode)
                {
                    // The running x is passed on so that flex children inside a row measure from
                    // their real start.
                    nWidth += node.CalcWidth(nAchiveX + nWidth);
                }

                return nWidth;

            case E_TYPE.VERTICAL:
				int nMax = 0;
                if (m_arNode == null)
                    break;

                foreach (WndSizerNode node in m_arNode)
                {
                    int w = node.CalcWidth(nAchiveX);
                    if (nMax < w)
                        nMax = w;
                }

                return nMax;

			case E_TYPE.H_BLANK:
				return (int)m_rParam;

			case E_TYPE.V_BLANK:
				return 0;

			case E_TYPE.FLEX_H_BLANK:
				// Fills up to PARAM measured from the root: with PARAM 300, root OFFSET_X 10 and
				// this node at 110, the result is 200; it goes negative once the cursor is past
				// that point.
				int nAchieve = m_nXOffset - ROOT.OFFSET_X;
				int nFlex = (int)m_rParam - nAchieve;
				
				return nFlex;

			case E_TYPE.FLEX_V_BLANK:
				return 0;

			default:
                Debug.LogError("you have to add other case.");
                break;
        }

        return 0;
    }

    public int CalcHeight()
    {
        switch (m_eType)
        {
            case E_TYPE.WIDGET:

				if (m_Info is InfoWndLbl)
					return m_Info.HEIGHT + m_rcPad.vertical;

                return m_Info.HEIGHT + m_rcPad.vertical;

            case E_TYPE.HORIZONTAL:
	            int nMax = 0;
	            if (m_arNode == null)
	                break;

	            foreach (WndSizerNode node in m_arNode)
	            {
		            int w = node.CalcHeight();
		            if (nMax < w)
			            nMax = w;
	            }

	            return nMax;

            case E_TYPE.VERTICAL:
				int nHeight = 0;
                if (m_arNode == null)
                    break;

                foreach (WndSizerNode node in m_arNode)
                {
                    nHeight += node.CalcHeight();
                }

                return nHeight;

			case E_TYPE.H_BLANK:
				return 0;

			case E_TYPE.V_BLANK:
				return (int)m_rParam;

			case E_TYPE.FLEX_H_BLANK:
				return 0;

			case E_TYPE.FLEX_V_BLANK:
				// Works like the horizontal flex blank, but along y and against root OFFSET_Y.
				int nAchieve = m_nYOffset - ROOT.OFFSET_Y;
				int nFlex = (int)m_rParam - nAchieve;

				return nFlex;

			default:
                Debug.LogError("you have to add other case.");
                break;
        }

        return 0;

    }
}
