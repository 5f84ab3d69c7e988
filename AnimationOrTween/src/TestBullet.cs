/*
 * Test projectile launched along its forward axis with a small upward push. It waits fDelay
 * seconds, then falls under gravity until it drops below y 0, where it is destroyed and spawns a
 * miss effect.
 */
using UnityEngine;

public class TestBullet : MonoBehaviour
{
	public float fDelay;
	float m_fPastTime = 0.0f;

	Vector3 m_vVel = Vector3.zero;


	// Use this for initialization
	public void Start ()
	{
		m_vVel = 300 * this.transform.forward;
		m_vVel.y += 20;
		return;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		m_fPastTime += MgrSystem.DeltaTime();
		if(fDelay > m_fPastTime)
			return;

		{
			Vector3 vAccel = -30 * Vector3.up * MgrSystem.DeltaTime();
			m_vVel += vAccel;
			this.transform.Translate(m_vVel * MgrSystem.DeltaTime(), Space.World);

			if(transform.localPosition.y < 0)
			{
				// Unity defers Destroy to the end of the frame, so the transform is still readable
				// for the effect position.
				Destroy(this.gameObject);
				Vector3 vModif = this.transform.localPosition;
				vModif.y += 1;
				MgrGVEffect.Emit(E_EFFECT.MISS, vModif);
			}
		}
	}
}
