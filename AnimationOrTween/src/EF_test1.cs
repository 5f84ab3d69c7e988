/*
 * In each LateUpdate, reads this object's particles and, after the first stop_time fraction of
 * their life, damps their velocity and adds a downward pull. Near the end of life it makes them
 * blink, then writes them back.
 */
using UnityEngine;

public class EF_test1 : MonoBehaviour {

	public float start_speed = 30f;
	public float stop_time = 0.03f;
	public float stop_speed = 0.03f;
	public float gravity_multiply = 1f;

	private Color RGBToUnity(int r , int g , int b , int a)
	{
		r = Mathf.Clamp(r,0,255);
		g = Mathf.Clamp(g,0,255);
		b = Mathf.Clamp(b,0,255);
		a = Mathf.Clamp(a,0,255);

		float fR = r / 255.0f;
		float fG = g / 255.0f;
		float fB = b / 255.0f;
		float fA = a / 255.0f;

		return new Color(fR,fG,fB,fA);

	}

	// Update is called once per frame
	void LateUpdate () {
	ParticleSystem.Particle[] p = new ParticleSystem.Particle[GetComponent<ParticleSystem>().particleCount + 1];
	 int l = GetComponent<ParticleSystem>().GetParticles(p);
	 int i = 0;
	 GetComponent<ParticleSystem>().startSpeed = start_speed;
	           while (i < l) 
				{
				// lifetime is the remaining time, so this ratio falls from 1 toward 0; with
				// stop_time 0.03 the damping starts after 3% of life.
				if(p[i].lifetime/p[i].startLifetime < 1.0f - stop_time)
				{
				 // Both sign branches do the same thing: each component keeps (1 - stop_speed) of
				 // itself each frame, for example 97% at 0.03.
				 if (p[i].velocity.x > 0)
				{ p[i].velocity -= new Vector3(p[i].velocity.x * stop_speed, 0, 0); }
	             if (p[i].velocity.x < 0)
				{ p[i].velocity -= new Vector3(p[i].velocity.x * stop_speed, 0, 0); }
				 
				 if (p[i].velocity.y > 0)
				{ p[i].velocity -= new Vector3(0, p[i].velocity.y * stop_speed, 0); }
	            if (p[i].velocity.y < 0)
				{ p[i].velocity -= new Vector3(0, p[i].velocity.y * stop_speed, 0); }
				 
				 if (p[i].velocity.z > 0)
				 { p[i].velocity -= new Vector3(0, 0, p[i].velocity.z * stop_speed); }
	             if (p[i].velocity.z < 0)
				 { p[i].velocity -= new Vector3(0, 0, p[i].velocity.z * stop_speed); }
				 
                  // This is applied per frame, not scaled by delta time; with gravity -9.81 and
                  // multiplier 1 it takes about 0.49 off y each frame.
                  float g = 0.05f * gravity_multiply * -Physics.gravity.y;
	             p[i].velocity -= new Vector3(0, g, 0);


				// In the last 40% of life, alpha cycles through 0, 255 and 510 (clamped to 255)
				// twenty steps a second, offset by index so particles don't blink together.
				if(p[i].lifetime/p[i].startLifetime < 0.4f)
				{
				p[i].color = RGBToUnity(p[i].color.r,p[i].color.g,p[i].color.b ,Mathf.CeilToInt(Time.time*20 + i)%3*255);
				}


				

				}
				i++;
	          
			
				
				
				
				

	     
			
               }

	     GetComponent<ParticleSystem>().SetParticles(p, l);


}
}
