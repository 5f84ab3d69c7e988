/*
 * Moves a projectile along its forward direction at SPEED, pulled down at 40 units per second
 * squared, once its emit delay has passed. RecalcTarget uses the same speed and gravity to raise
 * an aim point by the expected drop.
 */
using UnityEngine;

public class BtlBullet : MonoBehaviour {
	public const float SPEED = 200.0f;

	private Vector3     m_vVelocity =Vector3.zero;
	private int         m_nEffID;
	private float       m_fPastTime;
	private float       m_fEmitTime;
	private bool        m_bUnderWater;

	public bool IsUNDER { get{ return m_bUnderWater;} }

	public void Start() {
		m_fPastTime = 0.0f;
		m_vVelocity = SPEED * transform.forward;
	}

	public void Update() {
		m_fPastTime += MgrSystem.DeltaTime();

		// Until the delay set by SetEmitTime has passed, the bullet neither emits its effect nor
		// moves.
		if( m_nEffID == 0 && m_fPastTime < m_fEmitTime ) { return; }

		if( m_fPastTime > m_fEmitTime && m_nEffID == 0 ) {
			m_nEffID = MgrGVEffect.Emit( E_EFFECT.BULLET_NORMAL_L , transform , false );
		}

		if( transform.position.y < 0.0f ) {
			// Set once the bullet goes below y 0 and never cleared.
			m_bUnderWater = true;
		}

		m_vVelocity.y -= 40.0f * MgrSystem.DeltaTime();
		Vector3 vDelta = m_vVelocity * MgrSystem.DeltaTime();

		transform.Translate( vDelta , Space.World );

	}

	public void SetEmitTime( float fDelay ) {
		m_fEmitTime = fDelay;
	}

	//---Recal--------------------------------------------
	public static Vector3 RecalcTarget( Vector3 vStart , Vector3 vTarget ) {
		Vector3 vPos1 = vStart;
		vPos1.y = 0.0f;
		Vector3 vPos2 = vTarget;
		vPos2.y = 0.0f;
		
		float fHorizontalDistance = Vector3.Distance( vPos1 , vPos2 );
		float fPastTime = fHorizontalDistance / SPEED;
		// 10*2 equals 40/2, matching the gravity in Update; a target 400 units away gives t 2 and
		// a lift of 80.
		float fFallDistance = 10*2* fPastTime * fPastTime;//(g*t^2)÷2		
		vTarget.y = vTarget.y + fFallDistance;
		return vTarget;
	}

}
