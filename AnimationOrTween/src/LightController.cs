/*
 * Lets a light's intensity be overridden and later restored: the first SetIntensity since the last
 * revert saves the original value, and RevertIntensity writes it back once, with -1 marking that
 * nothing is saved.
 */
using UnityEngine;

public class LightController 
{
	private Light	m_light		= null;
	private float		m_intensityBackup	= 0.0f;

	public LightController(Light light) 
	{
		m_light = light;
		m_intensityBackup = GetInvalidIntensity();
	}

	public void SetIntensity(float intensity)
	{
		if(m_intensityBackup == GetInvalidIntensity())
		{
			m_intensityBackup = m_light.intensity;
		}		
		m_light.intensity = intensity;
	}
	
	public void RevertIntensity()
	{
		if(m_intensityBackup == GetInvalidIntensity())
		{
			return;
		}
		m_light.intensity = m_intensityBackup;
		m_intensityBackup = GetInvalidIntensity();
	}

	private float GetInvalidIntensity()
	{
		return -1.0f;
	}


}
