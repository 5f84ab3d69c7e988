/*
 * Parses one area feature row into 28 bonus flag bytes from columns 1 to 28 and a localised name.
 */
using UnityEngine;
using System;

public class S_FIX_TRADE_GOODS_AREA_FEATURE : S_FIX_BASE
{
	protected byte[] m_nFeatureFlag;					//!< 地域ボーナス
	protected string m_strName = string.Empty;			//!< 地域ボーナス名前
	
	//! コンストラクタ
	public S_FIX_TRADE_GOODS_AREA_FEATURE(string _line, string _line_local)
	{
		if(_line != null)
		{
			String[] work = _line.Split(","[0]);
			
			m_nID = ParseINT(work,0);
			// The flag array is created only here, so FEATURE_FLAG returns null for a record built
			// from a null line. Otherwise the getter hands out the stored array itself.
			m_nFeatureFlag = new byte[28];
			
			for( int j=0 ; j<28 ; ++j ){
				m_nFeatureFlag[j] = ParseBYTE(work, j+1);
			}
		}
		
		if(_line_local != null && _line_local != string.Empty)
		{
			String[] work = _line_local.Split(","[0]);
			
			CheckLocalizeIndex(m_nID, int.Parse(work[0]));
			m_strName = work[1];
		}
	}
	
	//! ゲッタ    地域ボーナス
	public byte[] FEATURE_FLAG{
		get{ return m_nFeatureFlag; }
	}
	
	//! ゲッタ    地域ボーナス名前文字列
	public string NAME{
		get{ return m_strName; }
	}
	
}
