/*
 * Shows a ship at rest: Start turns off gravity on every child Rigidbody and resets the body's
 * local rotation before the base start, and Update and LateUpdate do nothing.
 */
using UnityEngine;

public class ShipDisplay : ShipBase
{
	/// <summary>
	// Unityイベントここから
	//
	private void Start()
	{
		//物理演算していると、船が揺れるので物理演算を切る
		Rigidbody[]	rigidBodies	= this.GetComponentsInChildren<Rigidbody>();
		foreach( var rigidBody in rigidBodies )
		{
			rigidBody.useGravity		= false;
		}
		if( m_objBody != null )
		{
			m_objBody.transform.localRotation		= Quaternion.identity;
		}
		//-------------------------
		//親クラス呼び出し
		//-------------------------
		base.Start();
	}
	
	//毎フレーム
	private void Update()
	{
	}

	//毎フレーム・アニメーション後
	private void LateUpdate()
	{
	}
	//
	// Unityイベントここまで
	/////////////////////////////////////////////////////////////
}
