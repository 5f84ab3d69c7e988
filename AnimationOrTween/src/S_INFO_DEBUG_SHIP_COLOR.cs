/*
 * Holds debug colour overrides for ship parts: one override flag per GVWndTesterView.E_KIND, and
 * one 0–255 channel value per colour and kind. Values are read back as raw ints or as a Unity
 * Color, and display labels are supplied for the tester UI.
 */
using System;

using UnityEngine;

public class S_INFO_DEBUG_SHIP_COLOR
{

	/// <summary>
	/// Both arrays are sized from the enum counts and indexed by casting enum values, so each value
	/// must lie in 0 .. count-1.
	/// </summary>
	public bool[]			m_bOverrideColor		= new bool[System.Enum.GetValues(typeof(GVWndTesterView.E_KIND)).Length];

	public int[,]			m_nColor				= new int[System.Enum.GetValues(typeof(GVWndTesterView.E_COLOR)).Length, 
													          System.Enum.GetValues(typeof(GVWndTesterView.E_KIND )).Length];

	public const int		MAX_COLOR				= 255;
	public const int		MIN_COLOR				= 0;


	/// <summary>
	/// 上書きフラグを取得
	/// </summary>
	public bool IsOverride(GVWndTesterView.E_KIND eKind)
	{
		return m_bOverrideColor[(int)eKind];
	}


	/// <summary>
	/// 数値を取得
	/// </summary>
	public int GetColor(GVWndTesterView.E_COLOR eCol, GVWndTesterView.E_KIND eKind)
	{
		return m_nColor[(int)eCol, (int)eKind];	
	}


	/// <summary>
	/// 数値をfloat型で取得
	/// </summary>
	public float GetColorAsFloat(GVWndTesterView.E_COLOR eCol, GVWndTesterView.E_KIND eKind)
	{
		// Example: 128 gives 128/255 ≈ 0.502. A stored 300 gives about 1.18 and clamps to 1, and a
		// negative value clamps to 0.
		float fColor = m_nColor[(int)eCol, (int)eKind] / (float)MAX_COLOR;
				
		return Mathf.Clamp01(fColor );
	}


	/// <summary>
	/// 色指定
	/// </summary>
	public Color GetColor(GVWndTesterView.E_KIND eKind)
	{
		float fR = GetColorAsFloat(GVWndTesterView.E_COLOR.RED,   eKind );
		float fG = GetColorAsFloat(GVWndTesterView.E_COLOR.GREEN, eKind );
		float fB = GetColorAsFloat(GVWndTesterView.E_COLOR.BLUE,  eKind );
		// Alpha is 1, because the three-argument Color constructor sets it.
		return new Color(fR, fG, fB);
	}


	#region スタティック

	/// <summary>
	/// 色ラベルを返します
	/// </summary>
	public static string GetColorLabel(GVWndTesterView.E_KIND eKind)
	{
		switch (eKind)
		{
		case GVWndTesterView.E_KIND.BODY: return "船体カラーの上書き";
		case GVWndTesterView.E_KIND.SAIL: return "帆カラーの上書き";
		}
		// Kinds without a case get an empty string.
		return string.Empty;
	}


	/// <summary>
	/// 色名を返します
	/// </summary>
	public static string GetColorName(GVWndTesterView.E_COLOR eCol)
	{
		switch(eCol)
		{
		case GVWndTesterView.E_COLOR.RED  : return "赤：";
		case GVWndTesterView.E_COLOR.GREEN: return "緑：";
		case GVWndTesterView.E_COLOR.BLUE : return "青：";
		}
		return string.Empty;
	}
	#endregion
}
