/*
 * Natural cubic spline through values at integer parameters: Init solves per-segment coefficients,
 * and Culc evaluates the segment chosen by its argument's integer part.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 自然スプライン曲線.
/// </summary>
public class MathSpline {
	
	int m_nSplineSize;
	int m_nSplineNum;
	double []a;
	double []b;
	double []c;
	double []d;
	
	// コンストラクタ
	public MathSpline(){
	}
	
	// 寄与された補完点からスプラインデータ作成.
	public void Init(List<float> _spline) {
		m_nSplineSize = _spline.Count + 1;
		
		double []vt = new double[m_nSplineSize + 1];
		m_nSplineNum = _spline.Count - 1;
		a = new double[m_nSplineSize + 1];
		b = new double[m_nSplineSize + 1];
		c = new double[m_nSplineSize + 1];
		d = new double[m_nSplineSize + 1];
		double vh;
		
		for (int i = 0; i <= m_nSplineNum; i++) {
			a[i] = _spline[i];
		}
		
		// Zero curvature at both ends; values [0,1,0] give interior right-hand side c[1] = -6.
		c[0] = c[m_nSplineNum] = 0;
		for (int i = 1; i < m_nSplineNum; i++) {
			c[i] = 3 * (a[i - 1] - 2 * a[i] + a[i + 1]);
		}
		
		vt[0] = 0;
		// Solves the 1-4-1 tridiagonal system, vt holding normalised superdiagonals; [0,1,0]
		// yields c[1] = -1.5, then d[0] = -0.5, b[0] = 1.5.
		for (int i = 1; i < m_nSplineNum; i++) {
			vh = 4 - vt[i - 1];
			c[i] = (c[i] - c[i - 1]) / vh;
			vt[i] = 1/vh;
		}
		for (int i = m_nSplineNum - 1; i > 0; i--) {
			c[i] = c[i] - c[i + 1] * vt[i];
		}
		
		b[m_nSplineNum] = d[m_nSplineNum] = 0;
		for (int i = 0; i < m_nSplineNum; i++) {
			d[i] = (c[i + 1] - c[i]) / 3;
			b[i] = a[i + 1] - a[i] - c[i] - d[i];
		}
	}
	
	// 現在時刻から値を算出します.
	public float Culc( float _now ) {
		// Clamping makes arguments beyond the ends extrapolate the first or last cubic.
		int nInt = (int)Mathf.Floor( _now );
		if ( nInt < 0 ) {
			nInt = 0;
		} else if ( nInt >= m_nSplineNum ) {
			nInt = m_nSplineNum - 1;
		}
		double t = _now - nInt;
		
		return (float)( a[nInt] + (b[nInt] + (c[nInt]+ d[nInt] * t) * t) * t);
	}
}
