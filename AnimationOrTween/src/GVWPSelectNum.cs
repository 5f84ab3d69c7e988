/*
 * Carries a number and a blank flag as public fields that the caller may read or change.
 */
using UnityEngine;

/// <summary>
/// 数値選択ウィンドウパラメータ
/// </summary>
public class GVWPSelectNum {
    public int m_nNum = 0;
    public bool m_bBlank = false;
	//! コンストラクタ
	public GVWPSelectNum( int nNum, bool bBlank ) {
        m_nNum = nNum;
        m_bBlank = bBlank;

	}
}  
