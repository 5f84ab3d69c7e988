using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Route search (A*) over a chart's grid of nodes. A route moves to any of the eight neighbour
/// cells that is not an obstacle, a diagonal step costing √2; a diagonal step may pass an
/// obstacle's corner only when Search is asked to cut corners. The start and goal cells are
/// taken as they are, so a route may begin or end on a coast cell.
/// </summary>
public class ChartPathFinding<T> where T : ChartNode
{
	private static readonly int[]	DX = {  1, -1,  0,  0,  1,  1, -1, -1 };
	private static readonly int[]	DY = {  0,  0,  1, -1,  1, -1,  1, -1 };
	private const float				DIAGONAL = 1.41421356f;

	private T[,]	m_arGrid;
	private int		m_nWidth;
	private int		m_nHeight;

	public ChartPathFinding( T[,] _arGrid )
	{
		m_arGrid	= _arGrid;
		m_nWidth	= _arGrid.GetLength( 0 );
		m_nHeight	= _arGrid.GetLength( 1 );
	}

	/// <summary>
	/// The cells from the start's cell to the goal's cell, both included (a position falls in the
	/// cell its whole part names), or null when no route joins them.
	/// </summary>
	public LinkedList<T> Search( Vector2 _vStart, Vector2 _vGoal, bool _bCutCorner )
	{
		if( m_nWidth == 0 || m_nHeight == 0 ){
			return null;
		}
		int sx = ToCell( _vStart.x, m_nWidth );
		int sy = ToCell( _vStart.y, m_nHeight );
		int gx = ToCell( _vGoal.x, m_nWidth );
		int gy = ToCell( _vGoal.y, m_nHeight );

		int nCount	= m_nWidth * m_nHeight;
		float[] arCost	= new float[nCount];
		int[] arFrom	= new int[nCount];
		bool[] arClosed	= new bool[nCount];
		for( int i = 0; i < nCount; ++i ){
			arCost[i] = float.MaxValue;
			arFrom[i] = -1;
		}

		int nStart	= sy * m_nWidth + sx;
		int nGoal	= gy * m_nWidth + gx;
		OpenList open = new OpenList();
		arCost[nStart] = 0.0f;
		open.Push( nStart, Heuristic( sx, sy, gx, gy ) );

		while( open.COUNT > 0 ){
			int nCur = open.Pop();
			if( arClosed[nCur] ){
				continue;
			}
			if( nCur == nGoal ){
				return MakeRoute( arFrom, nGoal );
			}
			arClosed[nCur] = true;

			int cx = nCur % m_nWidth;
			int cy = nCur / m_nWidth;
			for( int d = 0; d < DX.Length; ++d ){
				int nx = cx + DX[d];
				int ny = cy + DY[d];
				if( nx < 0 || ny < 0 || nx >= m_nWidth || ny >= m_nHeight ){
					continue;
				}
				int nNext = ny * m_nWidth + nx;
				if( arClosed[nNext] ){
					continue;
				}
				if( nNext != nGoal && !IsWalkable( nx, ny ) ){
					continue;
				}
				bool bDiagonal = ( DX[d] != 0 && DY[d] != 0 );
				if( bDiagonal && !_bCutCorner && ( !IsWalkable( cx + DX[d], cy ) || !IsWalkable( cx, cy + DY[d] ) ) ){
					continue;
				}
				float fCost = arCost[nCur] + ( bDiagonal ? DIAGONAL : 1.0f );
				if( fCost < arCost[nNext] ){
					arCost[nNext] = fCost;
					arFrom[nNext] = nCur;
					open.Push( nNext, fCost + Heuristic( nx, ny, gx, gy ) );
				}
			}
		}
		return null;
	}

	private bool IsWalkable( int _x, int _y )
	{
		T node = m_arGrid[_x, _y];
		return node != null && !node.IS_OBSTACLE;
	}

	private static int ToCell( float _f, int _nSize )
	{
		return Mathf.Clamp( (int)_f, 0, Math.Max( _nSize - 1, 0 ) );
	}

	// 8方向移動の最短距離（障害物なし）
	private static float Heuristic( int _x, int _y, int _gx, int _gy )
	{
		int dx = Math.Abs( _x - _gx );
		int dy = Math.Abs( _y - _gy );
		return ( dx + dy ) + ( DIAGONAL - 2.0f ) * Math.Min( dx, dy );
	}

	private LinkedList<T> MakeRoute( int[] _arFrom, int _nGoal )
	{
		LinkedList<T> route = new LinkedList<T>();
		for( int n = _nGoal; n >= 0; n = _arFrom[n] ){
			route.AddFirst( m_arGrid[n % m_nWidth, n / m_nWidth] );
		}
		return route;
	}

	/// <summary>
	/// Cells to visit, lowest estimated cost first (a binary heap).
	/// </summary>
	private class OpenList
	{
		private List<int>	m_arCell	= new List<int>();
		private List<float>	m_arScore	= new List<float>();

		public int COUNT { get { return m_arCell.Count; } }

		public void Push( int _nCell, float _fScore )
		{
			m_arCell.Add( _nCell );
			m_arScore.Add( _fScore );
			int i = m_arCell.Count - 1;
			while( i > 0 ){
				int p = ( i - 1 ) / 2;
				if( m_arScore[p] <= m_arScore[i] ){
					break;
				}
				Swap( i, p );
				i = p;
			}
		}

		public int Pop()
		{
			int nTop = m_arCell[0];
			int last = m_arCell.Count - 1;
			Swap( 0, last );
			m_arCell.RemoveAt( last );
			m_arScore.RemoveAt( last );
			int i = 0;
			while( true ){
				int l = i * 2 + 1;
				int r = l + 1;
				int m = i;
				if( l < m_arCell.Count && m_arScore[l] < m_arScore[m] ) m = l;
				if( r < m_arCell.Count && m_arScore[r] < m_arScore[m] ) m = r;
				if( m == i ){
					break;
				}
				Swap( i, m );
				i = m;
			}
			return nTop;
		}

		private void Swap( int _a, int _b )
		{
			int c = m_arCell[_a];		m_arCell[_a] = m_arCell[_b];	m_arCell[_b] = c;
			float s = m_arScore[_a];	m_arScore[_a] = m_arScore[_b];	m_arScore[_b] = s;
		}
	}
}
