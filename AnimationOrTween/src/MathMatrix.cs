using UnityEngine;


/// <summary>
/// 行列作成.
/// </summary>
public static class MathMatrix {

	/// <summary>
	/// 移動行列を作成する.
	/// </summary>
	/// <returns>The xy.</returns>
	/// <param name="_x">移動値X.</param>
	/// <param name="_y">移動値Y.</param>
	public static Matrix4x4 TransXYZ( float _x, float _y, float _z ) {
		
		Matrix4x4 mat = Matrix4x4.identity;
		mat.SetTRS( new Vector3( _x, _y, _z ), Quaternion.identity, Vector3.one );
		
		return mat;
	}

	/// <summary>
	/// 移動行列を作成する.
	/// </summary>
	/// <returns>The xy.</returns>
	/// <param name="_trans">移動値.</param>
	public static Matrix4x4 TransXYZ( Vector3 _trans ) {
		
		Matrix4x4 mat = Matrix4x4.identity;
		mat.SetTRS( _trans, Quaternion.identity, Vector3.one );
		
		return mat;
	}

	/// <summary>
	/// 回転行列を作成する(Z,Y,X).
	/// </summary>
	/// <returns>The zyx.</returns>
	/// <param name="_x">回転X.</param>
	/// <param name="_y">回転Y.</param>
	/// <param name="_z">回転Z.</param>
	public static Matrix4x4 RotZYX( float _x, float _y, float _z ) {
		
		Matrix4x4 mat = Matrix4x4.identity;
		// Unity's Quaternion.Euler takes degrees and rotates about Z first, then X, then Y.
		mat.SetTRS( Vector3.zero, Quaternion.Euler( _x, _y, _z ), Vector3.one );
		
		return mat;
	}


	/// <summary>
	/// マトリックスからTransForm
	/// </summary>
	public static Vector3 PositionFromMatrix(Matrix4x4 m) {
		// The translation of a TRS matrix is in its fourth column.
		return (Vector3)m.GetColumn (3);
	}

	/// <summary>
	/// マトリックスからTransForm
	/// </summary>
	public static Quaternion QuaternionFromMatrix(Matrix4x4 m) {
		// Columns 2 and 1 are the local forward and up axes. LookRotation normalizes them, so
		// scale does not affect the result.
		return Quaternion.LookRotation(m.GetColumn(2), m.GetColumn(1));
	}

	/// <summary>
	/// マトリックスからTransForm
	/// </summary>
	public static Vector3 ScaleFromMatrix(Matrix4x4 m) {
		// Each column's length is that axis's scale. The sign is lost, so a mirrored axis comes
		// back positive.
		return new Vector3(m.GetColumn(0).magnitude, m.GetColumn(1).magnitude, m.GetColumn(2).magnitude);
	}
}
