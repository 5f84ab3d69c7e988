/*
 * Parses one trade goods row into a CP amount, up to three category IDs and a localised name and
 * comment. It answers category queries in which 0 marks an unused slot.
 */
using UnityEngine;
using System;

public class S_FIX_TRADE_GOODS : S_FIX_BASE
{
	public const int NUM_CATEGORY = 3;	//!< 交易品の所属カテゴリ数
	protected int m_nCP;							//!< 交易品の効果量
	protected int[] m_nClass;					//!< 交易品の所属カテゴリ
	protected string m_strName = string.Empty;			//!< 交易品の名前
	protected string m_strComment = string.Empty;		//!< 交易品の詳細	

	//----------------------------------------------------
	// コンストラクタ
	//----------------------------------------------------
	public S_FIX_TRADE_GOODS(string _line, string _line_local)
	{		
		// Allocated before the null check, so the category array exists even for a null line, and
		// every slot then reads 0.
		m_nClass = new int[NUM_CATEGORY];
		
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);
			m_nID = ParseINT(work, 0);
			m_nCP = ParseINT(work, 1);
			
			for(int i=0; i<NUM_CATEGORY; ++i)
			{
				// Categories come from columns 2, 3 and 4, after the ID and CP; GetCategory
				// returns 0 for any index outside 0 to 2.
				m_nClass[i] = ParseINT(work, 2+i);
			}
		}
		
		if(_line_local != null && _line_local != string.Empty)
		{
			String[] work = _line_local.Split(","[0]);
			CheckLocalizeIndex(m_nID, int.Parse(work[0]));
			m_strName = work[1];
			m_strComment = work[2];
			
		}
	}
	
	//! ゲッタ    cp
	public int CP {
		get{ return m_nCP; }
	}
	
	//! ゲッタ    名前文字列
	public string NAME {
		get{ return m_strName; }
	}
	
	//! ゲッタ    詳細文字列
	public string COMMENT
	{
		get{ return m_strComment; }
	}
	
	//! 所属するカテゴリの取得
	//! @param[in] ループ数
	//! @retval    カテゴリのID
	public int GetCategory(int nIndex)
	{
		if(0>nIndex || NUM_CATEGORY<=nIndex){
			return 0;
		}
		
		return m_nClass[nIndex];
	}
	
	//! 所属カテゴリ数の取得
	//! @retval    カテゴリ数
	public int GetCategoryNum()
	{
		// Counts the non-zero slots; categories {5, 0, 7} give 2.
		int nCnt = 0;
		
		for(int i=0; i<NUM_CATEGORY; ++i){
			if(m_nClass[i] != 0){
				++nCnt;
			}
		}
		
		return nCnt;	
	}
}
