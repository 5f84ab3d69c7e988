using UnityEngine;

/// <summary>
/// ベクトル演算.
/// </summary>
public static class MathVector {

	/// <summary>
	/// X軸回転.
	/// </summary>
	public static Vector3 RotX( Vector3 _in, float _angle ) {
		// Rotates about the origin by an angle in degrees. A pure rotation matrix leaves no
		// translation.
		return MathMatrix.RotZYX( _angle, 0f, 0f ).MultiplyPoint( _in );
	}

	/// <summary>
	/// Y軸回転.
	/// </summary>
	public static Vector3 RotY( Vector3 _in, float _angle ) {
		return MathMatrix.RotZYX( 0f, _angle, 0f ).MultiplyPoint( _in );
	}

	/// <summary>
	/// Z軸回転.
	/// </summary>
	public static Vector3 RotZ( Vector3 _in, float _angle ) {
		return MathMatrix.RotZYX( 0f, 0f, _angle ).MultiplyPoint( _in );
	}
}
