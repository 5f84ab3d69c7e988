/*
 * Parses one ship-part colour row into a change flag, a default RGB triple and six RGB patterns,
 * and hands them out either as raw bytes or as Unity colours. Index 0 always means the default
 * triple, 1 to 6 select a pattern, and any other index logs an error and yields zeros or black.
 */
using UnityEngine;
using System;

public class S_FIX_SHIP_PARTS_COLOR : S_FIX_BASE
{
	public const int COL_PATTERN = 6;
	private const int COL_NUM = 3;

	protected byte m_nChangeFlag = 0;
	protected byte[] m_arDefaultColor = new byte[COL_NUM];
	/// <summary>
	/// Row i holds pattern index i+1, with its columns in red, green, blue order as read from the
	/// data line.
	/// </summary>
	protected byte[,] m_arColorPattern = new byte[COL_PATTERN, COL_NUM];

	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_SHIP_PARTS_COLOR(string _line, string _line_local)
	{
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);

			m_nID = ParseINT(work, 0);
			m_nChangeFlag = ParseBYTE(work, 1);
			m_arDefaultColor[0] = ParseBYTE(work, 2);
			m_arDefaultColor[1] = ParseBYTE(work, 3);
			m_arDefaultColor[2] = ParseBYTE(work, 4);

			for(int i = 0; i < COL_PATTERN; i++)
			{
				// Pattern i starts at column 5 + 3i, after the ID, the flag and the three default
				// bytes; for i = 2 that is columns 11, 12 and 13, so a full line has 23 columns.
				m_arColorPattern[i, 0] = ParseBYTE(work, (i * COL_NUM) + 5);
				m_arColorPattern[i, 1] = ParseBYTE(work, (i * COL_NUM) + 6);
				m_arColorPattern[i, 2] = ParseBYTE(work, (i * COL_NUM) + 7);
			}
		}
	}

	//----------------------------------------------------
	// ゲッタ
	//----------------------------------------------------
	public byte CHANGE_FLAG{get{ return m_nChangeFlag;}}
	
	/// <summary>
	/// Returns the stored array itself, not a copy, so writing into the result changes this
	/// record's default colour.
	/// </summary>
	public byte[] GetDefaultColorDataCheck()
	{
		return m_arDefaultColor;
	}

	//----------------------------------------------------
	// テクスチャインデックスを指定して、変換するためのカラーコードを返す
	//----------------------------------------------------
	public byte[] GetIndexColorDataCheck(int _index)
	{
		//デフォルトがインデックス0となる
		if(_index == 0)
		{
			return GetDefaultColorDataCheck();
		}

		//indexが小さいと大きい場合
		if(_index < 0 || COL_PATTERN < _index)
		{
			Debug.LogError("Index Out Of Range : " + _index);
			return new byte[COL_NUM];
		}

		// Pattern results are freshly built arrays; index 3 reads row 2.
		return new byte[]{m_arColorPattern[_index - 1, 0], m_arColorPattern[_index - 1, 1], m_arColorPattern[_index - 1, 2]};
	}

	//----------------------------------------------------
	// デフォルトカラー
	//----------------------------------------------------
	public Color GetDefaultColor()
	{
		// Each byte is scaled to Unity's 0..1 range, so 255 becomes 1.0 and 128 about 0.502.
		return new Color(m_arDefaultColor[0] / 255.0f, m_arDefaultColor[1] / 255.0f, m_arDefaultColor[2] / 255.0f);
	}
	
	//----------------------------------------------------
	// テクスチャインデックスを指定して、変換するためのカラーを返す
	//----------------------------------------------------
	public Color GetIndexColor(int _index)
	{
		//デフォルトがインデックス0となる
		if(_index == 0)
		{
			return GetDefaultColor();
		}
		
		//indexが小さいと大きい場合
		if(_index < 0 || COL_PATTERN < _index)
		{
			Debug.LogError("Index Out Of Range : " + _index);
			return new Color(0.0f, 0.0f, 0.0f);
		}
		
		return new Color(m_arColorPattern[_index - 1, 0] / 255.0f, m_arColorPattern[_index - 1, 1] / 255.0f, m_arColorPattern[_index - 1, 2] / 255.0f);
	}
}
