/*
 * Holds a target ID, a list of chart IDs kept by reference, and a current position that AddIndex
 * and SubIndex move through with wraparound.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 海図選択ウィンドウ情報
/// </summary>
public class GVWPSelectChart {

	private int				m_nTargetID;
	private List<int>		m_arChartID;
	private int				m_nIndex;

	//! コンストラクタ
	public GVWPSelectChart( int nTargetID, List<int> arChartID, int nIndex )
	{
		m_nTargetID			= nTargetID;
		m_arChartID			= arChartID;
		m_nIndex			= nIndex;
	}

	//! ターゲットID
	public int TARGET_ID {
		get{ return m_nTargetID; }
	}

	//! リスト
	public List<int> LIST {
		get{ return m_arChartID; }
	}

	public int INDEX {
		get{ return m_nIndex; }
	}

	public void AddIndex()
	{
		m_nIndex ++;
		// With 3 charts, index 2 becomes 3 and wraps to 0.
		if ( m_arChartID.Count <= m_nIndex ) {
			m_nIndex = 0;
		}
	}

	public void SubIndex()
	{
		m_nIndex --;
		// With 3 charts, index 0 becomes -1 and wraps to 2; with an empty list it stays at -1.
		if ( m_nIndex < 0 ) {
			m_nIndex = m_arChartID.Count - 1;
		}
	}
}
