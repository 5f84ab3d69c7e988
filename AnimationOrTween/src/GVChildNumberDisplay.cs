/*
 * Draws a non-negative integer taken from INIT_INFO.PARAM as one icon sprite per digit. OnCreate
 * takes digits from the least significant end, and PrintNum maps each one to an icon ID, places it
 * at m_nOffset and advances m_nOffset by that icon's width. CalcWidth sizes the window as the
 * width of icon 16 times the digit count.
 */
using UnityEngine;

/// <summary>
/// 数字表示枠
/// </summary>
public class GVChildNumberDisplay : ChildBase
{
	private int m_nNum;
	private int m_nOffset;

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVChildNumberDisplay()
		: base()
	{
	}

	/// <summary>
	/// 開始関数.
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 更新.
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 作成したとき
	/// </summary>
	public override void OnCreate()
	{
		m_nNum = (int)INIT_INFO.PARAM;
		// Digit count is floor(log10) + 1. For example, 305 gives 2 + 1 = 3, and zero is treated
		// as one digit.
		int digit = (m_nNum == 0) ? 1 : (int)Mathf.Log10(m_nNum) + 1;
		for (int i = 0; i < digit; i++)
		{
			// Digits come out lowest first: 305 yields 5, then 0, then 3.
			PrintNum(m_nNum % 10);
			m_nNum /= 10;

			if (m_nNum == 0)
			{
				break;
			}
		}
		base.OnCreate();
	}

	// 桁分に応じて、横幅を取得する.
	public static int CalcWidth(int nNum)
	{
		// Uses the same digit formula as OnCreate, with the width of icon 16 for every column.
		int nCol = (nNum == 0) ? 1 : (int)Mathf.Log10(nNum) + 1;
		int width = MgrGVAtlas.WidthIcon(16);
		return width * nCol;
	}
	// 桁分に応じて、縦幅を取得する.
	public static int CalcHeight(int nNum)
	{
		return MgrGVAtlas.HeightIcon(16);
	}

	private void PrintNum(int nValue)
	{
		int id = 0;
		if(nValue == 0)
		{
			// Zero maps to icon 16, and digits 1 to 9 map to 7 to 15. For example, 3 gives 7 + 3 −
			// 1 = 9.
			id = 16;
		}
		else
		{
			id = 7 + nValue - 1;
		}
		int width = MgrGVAtlas.WidthIcon(id);

		IWIconSprRB_SP sprNum = new IWIconSprRB_SP(id, m_nOffset, 0, this);
		MgrWnd.CreateSpr(sprNum);

		// The next digit is placed right after this one's width.
		m_nOffset += width;
	}
}
