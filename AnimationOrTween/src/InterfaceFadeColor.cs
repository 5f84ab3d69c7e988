using UnityEngine;

/// <summary>
/// The coloured screen effect of the sea camera (CameraSeaFunc.ManagerFade): Out tints the
/// screen up to an alpha in ApplyColor's colour, In clears it. Init restores the clear, white
/// start state.
/// </summary>
public class InterfaceFadeColor : InterfaceFade
{
	protected Color		m_Color		= Color.white;		// 画面を染める色

	public void Init()
	{
		m_fAlpha	= 0.0f;
		m_bDuring	= false;
		m_rCallBack	= null;
		m_Color		= Color.white;
	}

	public void ApplyColor( Color _color )
	{
		m_Color = _color;
	}
}
