/*
 * Each frame, in the editor as well, gives the attached particle system a random start color:
 * three channels drawn from 10 to 254 plus the alpha field, each clamped to 0–255 and divided by
 * 255.
 */
using UnityEngine;

[ExecuteInEditMode]
public class EF_particle_startcolorchange00 : MonoBehaviour {


	public int alpha=255;


	Color RGBToUnity(int r,int g,int b,int a)
	{
		r=Mathf.Clamp(r,0,255);
		g=Mathf.Clamp(g,0,255);
		b=Mathf.Clamp(b,0,255);
		a=Mathf.Clamp(a,0,255);

		
		float r1 = (float)(r)/255;
		float g1 = (float)(g)/255;
		float b1 = (float)(b)/255;
		float a1 = (float)(a)/255;
		Color col =new Color(r1,g1,b1,a1);

		return col;
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<ParticleSystem>().startColor=(RGBToUnity(Random.Range(10, 255),Random.Range(10, 255),Random.Range(10, 255), alpha));
	}
}
