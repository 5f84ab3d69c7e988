/*
 * Static layout helpers for flexible buttons that place each button from the right edge, using its
 * width plus 24 pixels of spacing per index.
 */
using UnityEngine;

public class GVWndComBtnFlex
{	
	public GVWndComBtnFlex(){
	}
	
	public static int ComX(int nWidth, E_SYS_BTN eBtn, int nIndex = 0)
	{
		int nBtnWidth = (int)GVWPComBtnFlex.WidthBtn(eBtn);
		return nWidth - nBtnWidth - SpanX(eBtn) * nIndex;
	}
	
	public static int ComY(int nHeight)
	{
		return nHeight - 4;
	}
	
	public static int SpanX(E_SYS_BTN eBtn)
	{
		int nBtnWidth = GVWPComBtnFlex.WidthBtn(eBtn);
		return nBtnWidth + 24;
	}
}
