/*
 * Evaluates a one-dimensional Bézier curve: Init copies the control values and order, then Culc
 * sums each control value weighted by its Bernstein term from Brend.
 */
using System.Collections.Generic;

public class MathBezjer {
	double[] m_arPoint = null;
	int m_order = 3;

	public MathBezjer(){}

	public void Init( List<float> _point, int _order = 3 ){
		m_order = _order;
		m_arPoint = new double[_point.Count];
		for(int i=0;i<_point.Count;i++){
			m_arPoint[i] = (double)_point[i];
		}
	}

	public float Culc( float _t ){
		return (float)Bezier( (double)_t );
	}

	double Bezier(double _t){

		double ret = 0;

		// Reads m_arPoint[0..m_order], so Init must supply at least order+1 values.
		for (int i = 0; i <= m_order; i++) {
			
			double b = Brend( i, _t );
			
			ret = ret + m_arPoint[i] * b;
		}
		
		return ret;
	}
	
	
	double Brend( int _order, double _t ){
		
		// Binomial coefficient; e.g. order 3, index 1, t 0.5 gives 3·0.5·0.25 = 0.375.
		double  value = Factorial( _order ) * Factorial( m_order - _order);
		value = Factorial( m_order ) / value;
		
		double  p = 1;
		for (int i = 1; i <= _order; i++) {
			p *= _t;
		}
		
		_t = 1 - _t;
		
		double  q = 1;
		for (int i = 1; i <= m_order - _order; i++) {
			q *= _t;
		}
		
		double  ret = value * p * q;
		
		return ret;
	}
	
	
	public int Factorial(int n){
		int ret = 1;
		
		for (int i = 1; i <= n; i++) {
			ret *= i;
		}
		
		return ret;
	}
}
