/*
 * Holds front and back label colors for the normal and disabled states. The disabled pair stays
 * gray on black until SetDisableColor replaces both colors.
 */
using UnityEngine;

/// <summary>
/// ウィンドウ専用ラベル
/// </summary>
public class GVWPDecoLbl
{
	/// <summary>
	/// The constructor always overwrites the initializers of the normal pair.
	/// </summary>
	private Color m_rColFront = Color.white;
	private Color m_rColBack = Color.black;
	private Color m_rColFrontDisable = Color.gray;
	private Color m_rColBackDisable = Color.black;
	
	
	public GVWPDecoLbl( Color rColFront, Color rColBack )
	{
		m_rColFront = rColFront;
		m_rColBack = rColBack;
	}
	
	public Color FRONT
	{
		get
		{
			return m_rColFront;
		}
	}
	
	public Color BACK
	{
		get
		{
			return m_rColBack;
		}
	}
	
	public Color FRONT_D
	{
		get
		{
			return m_rColFrontDisable;
		}
	}
	
	public Color BACK_D
	{
		get
		{
			return m_rColBackDisable;
		}
	}
	
	/// <summary>
	/// 無効化時の表示設定
	/// </summary>
	public void SetDisableColor( Color rColFront, Color rColBack )
	{
		m_rColFrontDisable = rColFront;
		m_rColBackDisable = rColBack;
	}
}
